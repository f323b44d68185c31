namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// Progress of a file transfer in percent.
    /// </summary>
    public delegate void FileTransmittProgressDelegate(int percent);

    /// <summary>
    /// Remote file access on a handheld.
    /// </summary>
    public interface IFileIO
    {
        void CreateDirectory(string path, bool createParents = true);

        void RemoveDirectoryOrFile(string path);

        string GetLogfiles(string targetDir, string logArchiveName = "", FileTransmittProgressDelegate readFileProgress = null);

        void SendFile(string fileToSendPath, string remotePath, FileTransmittProgressDelegate sendFileProgress = null);

        void GetFile(string remotePath, string storeFileToPath, FileTransmittProgressDelegate readFileProgress = null);
    }
}
