/*
 * Describes a file by key, local path and remote name, with a message, and reports whether either
 * path is set.
 */
namespace SELRADEX.ServerData
{
    public class CMSFile
    {
        public string Key { get; set; }
        public string LocalFilePath { get; set; }
        public string RemoteFileName { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Reading this turns null paths into empty strings as a side effect; whitespace-only
        /// values count as absent, so "  " and null give false.
        /// </summary>
        public bool HasFile
        {
            get
            {
                if (LocalFilePath == null) LocalFilePath = string.Empty;
                if (RemoteFileName == null) RemoteFileName = string.Empty;

                return LocalFilePath.Trim().Length > 0 || RemoteFileName.Trim().Length > 0;
            }
        }
    }
}
