/*
 * Reserves a temporary file path and deletes the file at that path on Dispose. Without an
 * extension, Path.GetTempFileName creates an empty file right away. With an extension, a
 * GUID-named path in the temp directory is only chosen, not created.
 */
namespace ZENTALIO.Core.Utils
{
    using System;
    using System.IO;

    public class TempFile : IDisposable
    {
        private const int MAX_ATTEMPT_COUNT = 10;

        private string fileName;

        public TempFile(string extension)
        {
            this.fileName = getTempFileName(extension);
        }

        public TempFile()
            : this(null)
        {
        }

        public string FileName
        {
            get { return this.fileName ?? string.Empty; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            deleteFile();
        }
        #endregion

        private string getTempFileName(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return Path.GetTempFileName();
            }
            else
            {
                int count = 0;
                // Both "txt" and ".txt" give the extension ".txt".
                string ext = extension.StartsWith(".") ? extension : "." + extension;
                // Up to ten fresh GUID names are tried. If each one already exists, the
                // constructor throws.
                while (count < TempFile.MAX_ATTEMPT_COUNT)
                {
                    string result = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ext);
                    if (!File.Exists(result))
                    {
                        return result;
                    }
                    count++;
                }
                throw new Exception("Failing temporary file create");
            }
        }

        private void deleteFile()
        {
            // Errors from deleting, such as a locked file, are swallowed, so Dispose never throws
            // from here.
            if (File.Exists(this.FileName))
            {
                try
                {
                    File.Delete(this.FileName);
                }
                catch
                {
                }
            }
        }
    }
}
