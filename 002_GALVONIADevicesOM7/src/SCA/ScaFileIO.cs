/*
 * Implements IFileIO for a handheld by sending requests over one ScaConnection and checking the
 * device API level before features that need it: listing, creating and removing need level 8, and
 * reading files needs level 11. GetFile first calls ListDirectory on the remote path to learn the
 * file size. It then streams the answer chunk by chunk into a local file while reporting percent
 * progress. GetLogfiles asks the handheld for a log archive and either downloads it through
 * GetFile and deletes it remotely, or writes the bytes carried in the response itself.
 */
using System;
using System.Collections.Generic;
using GALVONIA.Devices.OM7.SCA.proto;
using System.IO;

namespace GALVONIA.Devices.OM7.SCA
{
    internal class ScaFileIO : IFileIO
    {
        /// <summary>
        /// Shared connection through which every request and upload of this class goes.
        /// </summary>
        ScaConnection _sca;
        internal ScaFileIO(ScaConnection sca)
        {
            _sca = sca;
        }

        public IList<proto.FileInfo> ListDirectory(string path)
        {
            // The level check runs before any request is built, so an older device gets
            // NotSupportedException without anything being sent.
            if (_sca.GetApiLevel().api_level < 8)
                throw new NotSupportedException("Showing directory content is only supported with API level >= 8; please upgrade");

            Request request = new Request();
            request.list_directory_or_file_request = new ListDirectoryOrFileRequest();
            request.list_directory_or_file_request.path = path;
            Response resp = _sca.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for ListDirectory request");
            if (resp.list_directory_or_file_response.result.error)
                throw new Exception("Error: " + resp.list_directory_or_file_response.result.error_text);
            return resp.list_directory_or_file_response.files;
        }

        public void CreateDirectory(string path, bool createParents = true)
        {
            if (_sca.GetApiLevel().api_level < 8)
                throw new NotSupportedException("Craeting directories is only supported with API level >= 8; please upgrade");

            Request request = new Request();
            request.create_directory_request = new CreateDirectoryRequest();
            // With the default createParents of true, the request also asks for missing parent
            // directories.
            request.create_directory_request.create_parents = createParents;
            request.create_directory_request.path = path;
            Response resp = _sca.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for CreateDirectory request");
            if (resp.create_directory_response.result.error)
                throw new Exception("Error: " + resp.create_directory_response.result.error_text);
        }

        public void RemoveDirectoryOrFile(string path)
        {
            if (_sca.GetApiLevel().api_level < 8)
                throw new NotSupportedException("Removing directories or files is only supported with API level >= 8; please upgrade");

            Request request = new Request();
            request.remove_directory_or_file_request = new RemoveDirectoryOrFileRequest();
            request.remove_directory_or_file_request.path = path;
            Response resp = _sca.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for RemoveDirectory request");
            if (resp.remove_directory_or_file_response.result.error)
                throw new Exception("Error: " + resp.remove_directory_or_file_response.result.error_text);
        }

        /// <summary>
        /// Returns only the archive's file name, not its full path; the file itself is written into
        /// targetDir.
        /// </summary>
        public string GetLogfiles(string targetDir, string logArchiveName = "", FileTransmittProgressDelegate readFileProgress = null)
        {
            if (!Directory.Exists(targetDir))
                Directory.CreateDirectory(targetDir);

            // retrieve the log file
            Request request = new Request();
            request.upload_log_files_request = new UploadLogFilesRequest();
            // From API level 13 the request sets dont_upload; below that level the field is left
            // at its default.
            if (_sca.GetApiLevel().api_level >= 13)
                request.upload_log_files_request.dont_upload = true;

            Response resp = _sca.SendRequest(request);
            if (resp == null)
                throw new Exception("ERROR: -unknown-");
            if (resp.upload_log_files_response.result.error)
                throw new Exception("ERROR: " + resp.upload_log_files_response.result.error_text);

            string handheldLogFile = resp.upload_log_files_response.filename;
            // A caller-supplied name always wins. Otherwise the handheld's file name is used, so
            // /data/logs/x.zip gives x.zip, and if both are empty the archive is called logs.zip.
            if (logArchiveName == "" && handheldLogFile != "")
                logArchiveName = Path.GetFileName(handheldLogFile);
            if (logArchiveName == "")
                logArchiveName = "logs.zip";

            // The download path needs a remote file name and API level 11, the minimum GetFile
            // checks for, which also meets RemoveDirectoryOrFile's level 8 requirement. Otherwise
            // the logs byte array from the response is written out.
            if (resp.upload_log_files_response.filename != "" && _sca.GetApiLevel().api_level >= 11)
            {
                GetFile(handheldLogFile, Path.Combine(targetDir, logArchiveName), readFileProgress);

                // remove the file on the handheld
                RemoveDirectoryOrFile(handheldLogFile);
            }
            else
            {
                // File.Create replaces any existing file of that name in targetDir.
                using (FileStream stream = File.Create(Path.Combine(targetDir, logArchiveName)))
                {
                    stream.Write(resp.upload_log_files_response.logs, 0, resp.upload_log_files_response.logs.Length);
                }
            }

            return logArchiveName;
        }

        public void SendFile(string fileToSendPath, string remotePath, FileTransmittProgressDelegate sendFileProgress = null)
        {
            _sca.SendFile(fileToSendPath, remotePath, sendFileProgress);
        }

        public void GetFile(string remotePath, string storeFileToPath, FileTransmittProgressDelegate readFileProgress = null)
        {
			if (_sca.GetApiLevel().api_level < 11)
				throw new NotSupportedException("Reading files from a handheld is only supported with API level >= 11; please upgrade");

			// The callback below captures this variable, so it accumulates across all chunks of
			// one transfer.
			long bytesRead = 0;
            // The remote path must list as exactly one entry, whose length becomes the total for
            // progress; zero or several entries throw before any local file is created.
            IList<proto.FileInfo> li = ListDirectory(remotePath);
            if (li.Count != 1)
                throw new Exception("Not able to query file size");
            long fileSize = li[0].length;

            // The local file stays open across every callback invocation and is closed once
            // SendRequest returns or throws.
            using (FileStream fs = File.Create(storeFileToPath))
            {
                Request reqGet = new Request();
                reqGet.get_file_request = new GetFileRequest();
                reqGet.get_file_request.URI = remotePath;
                // The callback handles one response at a time: it writes the chunk, updates
                // progress, and returns true only when the chunk type is CHUNK_LAST or
                // CHUNK_SINGLE.
                _sca.SendRequest(reqGet,
                    (Response resp) =>
                    {
                        if (resp == null)
                            throw new Exception("ERROR: -unknown-");
                        if (resp.get_file_response.result.error)
                            throw new Exception("ERROR: " + resp.get_file_response.result.error_text);

                        // Every chunk's content is written whatever its type; only the progress
                        // count below depends on the type.
                        fs.Write(resp.get_file_response.file_content, 0, resp.get_file_response.file_content.Length);
                        // Chunks marked CHUNK_FIRST, CHUNK_OTHER or CHUNK_UNKNOWN are counted toward
                        // progress. Example: 500 of 2000 bytes read gives 25.
                        if (readFileProgress != null && (resp.get_file_response.chunk_type == ChunkType.CHUNK_FIRST || resp.get_file_response.chunk_type == ChunkType.CHUNK_OTHER || resp.get_file_response.chunk_type == ChunkType.CHUNK_UNKNOWN))
                        {
                            bytesRead += resp.get_file_response.file_content.Length;
                            // A zero-length remote file would divide by zero here. bytesRead * 100
                            // is done in long, so large files do not overflow.
                            readFileProgress((int)((bytesRead * 100) / fileSize));
                        }

                        // CHUNK_LAST and CHUNK_SINGLE chunks are written but not added to
                        // bytesRead; instead, progress is set to exactly 100 here.
                        if (resp.get_file_response.chunk_type == ChunkType.CHUNK_LAST || resp.get_file_response.chunk_type == ChunkType.CHUNK_SINGLE)
                        {
                            if (readFileProgress != null)
                                readFileProgress(100);
                            return true;
                        }

                        return false;
                    }
                );
            }
        }
    }
}
