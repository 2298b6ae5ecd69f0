/*
 * Describes a file by local path and remote name, with a message, and reports whether either path
 * is set.
 */
using System;

namespace SELRADEX.ServerData
{
    public class ProductFile
    {
        public string LocalFilePath { get; set; }
        public string RemoteFileName { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Reading this replaces null paths with empty strings; a path of only spaces counts as
        /// absent, so "  " with null gives false.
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
