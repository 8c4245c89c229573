namespace Velletra.Comm.Comm
{
    /// <summary>
    /// Where a room's collaboration session file is, and the file of its quality settings.
    /// </summary>
    public class CollabSessionFileInfo
    {
        public string path;
        public QualitySettingInfo qualitySettingInfo;

        public class QualitySettingInfo
        {
            public string filePath;
        }
    }
}
