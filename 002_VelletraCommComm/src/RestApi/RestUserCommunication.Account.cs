/*
 * Sends the signed-in user's account changes as PATCH requests through Client, with paths relative
 * to its endpoint and the shared token Ct. ChangeAvatar copies an AvatarChangeArgs into an
 * AvatarSelectionRestSource and, on success, returns the token string from the TokenResult. The
 * email and username changes each send the new value together with the hashed password and return
 * only success or failure. Each method turns the operation's Ok(out error) check into
 * Result.Success or Result.PassError, so errors reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The path and object id are fixed at construction, while the source enum and the serialized
    /// data stay writable after it.
    /// </summary>
    public sealed class AvatarChangeArgs
    {
        public readonly string avatarPath;
        public readonly Guid? avatarObjectId;

        public AvatarSelectionRestSourceEnum avatarSelectionEnum;

        public string safeSerializedData;

        public AvatarChangeArgs(string avatarPath, Guid? avatarObjectId, AvatarSelectionRestSourceEnum avatarSelectionEnum, string safeSerializedData)
        {
            this.avatarPath = avatarPath;
            this.avatarObjectId = avatarObjectId;
            this.avatarSelectionEnum = avatarSelectionEnum;
            this.safeSerializedData = safeSerializedData;
        }

        /// <summary>
        /// Sets only the selection source; the path, the object id and the serialized data are all
        /// null.
        /// </summary>
        public static AvatarChangeArgs GetAvatarChangeArgsForReadyPlayerMe() => new AvatarChangeArgs(avatarPath: null, avatarObjectId: null, AvatarSelectionRestSourceEnum.ReadyPlayerMe, safeSerializedData: null);
    }

    partial class RestUserCommunication
    {
        public async Task<Result<string>> ChangeAvatar(AvatarChangeArgs args) 
        {
            var request = new AvatarSelectionRestSource(args.avatarPath, args.avatarObjectId, args.avatarSelectionEnum, args.safeSerializedData);

            const string Url = "user/meta/avatar";

            var result = await Client.Patch<AvatarSelectionRestSource, TokenResult>(Url, request, Ct);

            // On failure the error from the PATCH is passed through unchanged, and no token is
            // read.
            if (result.Ok(out var error))
            {
                return Result<string>.Success(result.Value.token);
            }
            else
            {
                return Result<string>.PassError(error);
            }
        }

        public async Task<Result> ChangeEmail(string newEmail, string hashedPassword)
        {
            // The request body holds the new email under "email" and the hashed password under
            // "password".
            var request = new Dictionary<string, string> { { "email", newEmail }, { "password", hashedPassword } };
            var url = $"user/meta/email";

            var result = await Client.Patch<Dictionary<string, string>, NilResult>(url, request, Ct);

            return result.Ok(out var error)
                ? Result.Success()
                : Result.PassError(error);
        }

        public async Task<Result> ChangeUsername(string newUsername, string hashedPassword)
        {
            const string Url = "user/username";

            // Unlike the email change, the body is a typed ChangeUserNameRestObj rather than a
            // dictionary.
            var result = await Client.Patch<ChangeUserNameRestObj, NilResult>(Url, new ChangeUserNameRestObj()
            {
                password = hashedPassword,
                username = newUsername
            }, Ct);

            return result.Ok(out var error) ? Result.Success() : Result.PassError(error);
        }
    }
}
