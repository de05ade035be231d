/*
 * Holds a spliced upload's file name, path, MD5 string and day count, plus a download-progress
 * record.
 */
namespace Shared.Model
{
    public class SpliceUploadItem
    {
        public string newFile;
        public string newFilePath;
        public string md5String;
        /// <summary>
        /// The day count starts at 30 unless the caller sets another value.
        /// </summary>
        public int days = 30;
    }

    public class SpliceDownItme
    {
        public int id;
        public int UploadProgress;
        public int fileId;
    }
}
