using System;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The room roles one member of a room is to have (RestRoomCommunication.UpdateMemberRoles).
    /// </summary>
    public class IndividualMemberRolePermissions
    {
        public Guid userId;
        public string[] roles;
    }

    /// <summary>
    /// One property of an object instance and its new value (RestContentCommunication.UpdateObject).
    /// </summary>
    public class InstanceProperty
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Which invites a join configuration's guests can receive; its values come with the calls that read them.
    /// </summary>
    public enum InviteDataMaterializationOptions
    {
    }

    /// <summary>
    /// The metadata state a room's instance needs at least; its values come with the calls that read them.
    /// </summary>
    public enum RoomMetadataState_Packed
    {
    }
}
