using System;

namespace Velletra.Comm.Common.RestDataModels
{
    /// <summary>
    /// The join code the server created for a room.
    /// </summary>
    public class JoinCodeCreation
    {
        public string code;
    }

    /// <summary>
    /// Someone invited to a new room by e-mail, with who invited them.
    /// </summary>
    public class CreateRoomUsersRest
    {
        public string invitee;
        public string inviter;
    }

    public class CreateRoomMembersRest
    {
        public Guid userId;
        public string inviter;
    }

    public class CreateRoomGuestsRest
    {
        public string username;
        public string inviter;
    }

    public class CreateRoomGroupsRest
    {
        public Guid groupId;
        public string inviter;
    }

    /// <summary>
    /// Room options of a join configuration; their fields come with the room calls that read them.
    /// </summary>
    public class JoinConfigCreationRequestRoomOptions
    {
    }

    public class JoinConfigResponseRoomOptions
    {
    }
}
