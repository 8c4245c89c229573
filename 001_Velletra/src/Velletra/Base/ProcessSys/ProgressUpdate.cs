namespace Velletra.Base.ProcessSys
{
    /// <summary>A progress report: the stage as text and the progress through it (0 to 1).</summary>
    public class ProgressUpdate
    {
        public string message;
        public float progress;
    }
}
