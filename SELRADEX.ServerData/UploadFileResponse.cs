/*
 * A success flag, a message, a path and a file name, as plain properties.
 */
namespace SELRADEX.ServerData
{
    public class UploadFileResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
        public string path { get; set; }
        public string FileName { get; set; }
    }
}
