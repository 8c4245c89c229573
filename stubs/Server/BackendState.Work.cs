// Stand-in for the backend's storage of the organisation (work) objects: each object's assets, bounds, metadata
// and thumbnail, and the room thumbnails (the part of BackendState the work area keeps).
using System.Collections.Generic;

namespace Server
{
    public class WorkAsset
    {
        public string Category;
        public string Url;
        public long Length;
        public string Md5Hash;
        public string AssetParameter;
        public string AssetCategoryParameter;
    }

    public class WorkObject
    {
        public string Id;
        public string OwnerId;
        public float[] Bounds;
        public string HoloVersion;
        public Dictionary<string, string> Metadata = new Dictionary<string, string>();
        public List<WorkAsset> Assets = new List<WorkAsset>();
        public string ThumbnailUrl;
    }

    public partial class BackendState
    {
        public readonly Dictionary<string, WorkObject> WorkObjects = new Dictionary<string, WorkObject>();
        public readonly Dictionary<string, string> RoomThumbnails = new Dictionary<string, string>();
    }
}
