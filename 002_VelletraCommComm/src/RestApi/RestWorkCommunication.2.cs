/*
 * Starts object uploads and streams asset files to the upload endpoint under a base url.
 * UploadObject posts the canonical request and returns the server's upload info when it reports
 * success. UploadAssetData walks the recipes in order, streaming each one's file through
 * RestUtils.StreamingUploader while coordinating the recipe's wait handles, a timeout awaiter and
 * RestUtils.fileTransferBlocker, and returns the first successful result. A recipe that fails or
 * throws is logged and the next one tried; when none succeed, or the array is empty, the
 * EmptyResponseFromServer error is returned.
 */
#nullable enable
using Velletra.Base;
using Velletra.Comm.Content;
using System;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using static Velletra.Comm.Comm.RestApi.RestMetaCommunication;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestWorkCommunication
    {
        /// <summary>
        /// Extends the user login request with an optional API key field; the base64 username and
        /// password fields are inherited.
        /// </summary>
        public class ActualLoginRequestWork : RestUserCommunication.ActualLoginRequest
        {
            /// <summary>
            /// If not null, passes along your authorization and API key in a JSON dictionary parameter 
            /// </summary>
            public string? OptionalApiKey { get; set; }
        }

        /// <summary>
        /// Handles pushing new property content to all clients... Work object valariant
        /// </summary>
        public class UploadObjectCanonicalRequest : RestContentCommunication.ObjectInstantiationRequest
        {
            /// <summary>
            /// New upload the asset with the new workID into a new object
            /// </summary>
            public string? WorkId { get; init; }

            /// <summary>
            /// rename the primary file in the canonical object
            /// </summary>
            public string? PrimaryFile { get; init; }
        }

        public class UploadObjectAssetRequest
        {
            /// <summary>
            /// Upload the asset with a new file-path
            /// </summary>
            public string? AssetPath { get; init; }
        }

        public readonly string url;

        public RestWorkCommunication(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Initiate an object upload
        /// </summary>
        /// <param name="jwt"></param>
        public async Task<UploadObjectInfo> UploadObject(string jwt, UploadObjectCanonicalRequest req, ContentUploadRecipe[] uploadRecipes)
        {
            // Posts req as JSON to /upload using RestUtils' default method.
            UploadObjectInfo? response = await RestUtils.SendRequest<UploadObjectInfo>(jwt, req, $"{url}/upload", DataMarshalType.Json);

            // A failure is logged via ToString and replaced by the generic error, so the server's
            // own message is not returned.
            if (response.success)
            {
                return response;
            }
            else
            {
                VelletraLogger.LogWarning(response.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public async Task<ErrorInfo> UploadAssetData(string jwt, UploadObjectAssetRequest req, ContentUploadRecipe[] uploadRecipes)
        {
            // Counts down from the number of recipes while index Length - attemptsLeft walks them
            // front to back: with 3 recipes, attemptsLeft 3, 2, 1 picks indexes 0, 1, 2.
            int attemptsLeft = uploadRecipes.Length;

            while (attemptsLeft != 0)
            {
                ContentUploadRecipe uploadRecipe = uploadRecipes[uploadRecipes.Length - attemptsLeft];

                // Opened per recipe from its TargetObjectAssetPath and disposed in the finally
                // below on every path.
                StreamingRequest stream = new StreamingRequest(uploadRecipe.TargetObjectAssetPath);

                try
                { 
                    // A 30-second timeout handle whose ResultType is read after streaming as this
                    // recipe's outcome.
                    RestUtils.AutoResetEventWithTimeout awaiter = new RestUtils.AutoResetEventWithTimeout(TimeSpan.FromSeconds(30));

                    // Wrap in an async task so we don't block the main thread
                    await Task.Run(async () => {
                        // Holds a single entry used as a claim: whichever callback's TryTake
                        // succeeds first owns the completion work, and later TryTake calls find
                        // the bag empty.
                        ConcurrentBag<(string, string, long?, Action<long>, Action<float, string>, EventWaitHandle?)> cookie = new();

                        // Item6 is the awaiter itself, passed as an EventWaitHandle so whichever
                        // callback claims the entry can Set it.
                        cookie.Add((stream.StreamingFileName, url, stream.ContentLength, BytesProgress, InWebProgress, awaiter));

                        // Force a call here whenever the Streaming request takes longer than 30 seconds
                        RestUtils.StreamingUploader.ContinueUnsafe(() =>
                        {
                            // Ensures the closing BytesProgress call with the full length happens
                            // at most once even if the Completing callback runs more than once.
                            bool progressForced = false;

                            bool handled = false;

                            // If the entry is still unclaimed, this callback claims it and signals
                            // the awaiter; if another path already claimed it, handled is set
                            // instead.
                            awaiter.Completing.Link(() => {
                                if (cookie.TryTake(out var result))
                                {
                                    result.Item6?.Set();

                                    // Force a call here whenever the Streaming request takes longer than 30 seconds
                                    RestUtils.StreamingUploader.ContinueUnsafe(() => {
                                        if (cookie.TryTake(out var result))
                                        {
                                            uploadRecipe.StreamingComplete.Set();
                                        }
                                    });
                                }
                                else
                                {
                                    handled = true;
                                }

                                if (!progressForced)
                                {
                                    progressForced = true;

                                    // Reports the full length, or 0 when ContentLength is null, as
                                    // the final byte count.
                                    BytesProgress(stream.ContentLength ?? 0);
                                }
                            }, RestUtils.StreamingUploader);

                            // Stops here once the Completing callback has found the entry already
                            // claimed.
                            if (handled)
                                return;

                            if (cookie.TryTake(out var result))
                            {
                                // Blocks on fileTransferBlocker before the upload proceeds; the
                                // finally below Sets it again, so every exit from the inner
                                // callback releases it.
                                RestUtils.fileTransferBlocker.WaitOne();

                                /// Because we need it to jump over to the web thread first
                                /// before we block
                                Scheduling.Kaynakon(() =>
                                {
                                    try
                                    {
                                        // Sets the awaiter, then holds this callback until the
                                        // recipe's AwaitUploadCompletion is signalled.
                                        awaiter.Set();

                                        uploadRecipe.AwaitUploadCompletion.WaitOne();
                                    }
                                    catch (Exception e)
                                    {
                                        VelletraLogger.LogError($"UploadObject CONTINUE:{e.ToString()}");
                                    }
                                    finally
                                    {
                                        // Released even when the wait above throws, so later
                                        // transfers are not left blocked.
                                        RestUtils.fileTransferBlocker.Set();

                                        result.Item6?.Set();

                                        // Force a call here whenever the Streaming request takes longer than 30 seconds
                                        RestUtils.StreamingUploader.ContinueUnsafe(() => {
                                            if (cookie.TryTake(out var result))
                                            {
                                                uploadRecipe.StreamingComplete.Set();
                                            }
                                        });
                                    }
                                    return false;
                                });
                            }
                        });

                        // Holds this Task.Run worker, not the caller's thread, until the recipe's
                        // AwaitStreamCompletion is signalled.
                        uploadRecipe.AwaitStreamCompletion.WaitOne();
                    });

                    // Read after the stream wait; a success returns at once and skips any
                    // remaining recipes.
                    ErrorInfo res = awaiter.ResultType;

                    if (res.success)
                    {
                        return res;
                    }
                    else
                    {
                        VelletraLogger.LogError($"Upload fail from: {uploadRecipe.TargetObjectAssetPath}:  {res.ErrorMessage}");
                    }
                }
                catch (Exception e)
                {
                    // Any exception is logged with the asset path and the loop moves on to the
                    // next recipe.
                    VelletraLogger.LogError($"Upload fail exception from: {uploadRecipe.TargetObjectAssetPath}:  {e.ToString()}");
                }
                finally
                {
                    stream.Dispose();
                }
                attemptsLeft--;
            }

            // Reached when every recipe failed or threw, or when uploadRecipes was empty.
            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }


    /// <summary>
    /// Progress callbacks: BytesProgress takes a transferred byte count, InWebProgress a percent
    /// with a message.
    /// </summary>
    public interface StreamingProgressTracker
    {
        void BytesProgress(long transferred);

        void InWebProgress(float percent, string message);
    }
}
#nullable disable
