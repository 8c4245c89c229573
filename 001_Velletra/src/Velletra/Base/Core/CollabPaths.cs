using System;
using System.IO;

namespace Velletra.Base.Core
{
    public static class CollabPaths
    {
        /// <summary>The machine-wide folder for the program's settings files (e.g. proxy.txt).</summary>
        public static string ProgramDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Velletra");
    }
}
