using System.IO;

namespace SELRADEX.Utils
{
    /// <summary>
    /// Folders the helpers write to. The host sets them at start-up; until then the WhatsApp log
    /// goes to the system's temporary folder, which always exists.
    /// </summary>
    public static class Folder
    {
        public static string WALogPath { get; set; } = Path.GetTempPath();
    }
}
