/*
 * Moves EDI files between local storage and a vendor's FTP server, using the host, folders and
 * login held on a ProductVendor. Uploads go to the outbox folder and listings come from the inbox
 * folder. Download and DeleteFileFromFTP append the given name straight after the host, so the
 * name must already include any folder path. Download strips the inbox folder only to name its
 * local copy. The one piece of instance state is the streamedFile field, which Download sets and
 * clears within a single call.
 */
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Galtefen.JSMS.Business.Services.EDI
{
    public class VendorFTPService
    {

        /// <summary>
        /// Set only while Download writes its local copy and reset to null in that call's finally
        /// block, so it holds nothing between calls.
        /// </summary>
        FileStream streamedFile;

        public VendorFTPService()
        {
        }

        /// <summary>
        /// Copies fStream from its current position to the vendor's outbox. Once past the request
        /// setup, fStream is closed whether the upload succeeds or fails, so the caller gives the
        /// stream up.
        /// </summary>
        public void SendToOutbox(ProductVendor vendor, String ediFileName, FileStream fStream)
        {

            int Length = 2048;
            Int32 bytesRead;
            Byte[] buffer = new Byte[Length];

            WebRequest request = WebRequest.Create("ftp://" + vendor.ftpHost + "/" + vendor.ftpOutboxFolder + "/" + ediFileName);
            request.Credentials = new NetworkCredential(vendor.ftpUsername, vendor.ftpPassword);
            request.Method = WebRequestMethods.Ftp.UploadFile;

            Stream writeStream = null;
            try
            {
                writeStream = request.GetRequestStream();
                // A 5000-byte file goes out as reads of 2048, 2048 and 904 bytes, and then a read
                // of 0 ends the loop.
                bytesRead = fStream.Read(buffer, 0, 2048);

                while (bytesRead != 0)
                {
                    writeStream.Write(buffer, 0, bytesRead);
                    bytesRead = fStream.Read(buffer, 0, 2048);
                }
            }
            finally
            {
                if (writeStream != null)
                {
                    writeStream.Close();
                }
                fStream.Close();
            }

            // The transfer is confirmed by the server's response; GetResponse throws a
            // WebException when the server reports a failure.
            request.GetResponse().Close();
        }

        public List<String> GetFileList(ProductVendor vendor)
        {
            StringBuilder result = new StringBuilder();
            List<String> files = new List<string>();
            WebResponse localWebResponse = null;
            StreamReader ftpFileDetailsReader = null;

            // Any failure, from connecting to splitting, is caught and dropped, and names are only
            // added after the split succeeds, so the caller gets either the whole listing or an
            // empty list.
            try
            {
                // Requests bare names (ListDirectory) from the inbox folder in active mode, with
                // no proxy and a single-use connection.
                FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + vendor.ftpHost + "/" + vendor.ftpInboxFolder));
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.Credentials = new NetworkCredential(vendor.ftpUsername, vendor.ftpPassword);
                ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpWebRequest.Proxy = null;
                ftpWebRequest.KeepAlive = false;
                ftpWebRequest.UsePassive = false;

                localWebResponse = ftpWebRequest.GetResponse();
                ftpFileDetailsReader = new StreamReader(localWebResponse.GetResponseStream());

                // Each line is appended with a trailing newline, so names a, b and c build
                // "a\nb\nc\n".
                String str = ftpFileDetailsReader.ReadLine();
                while (str != null)
                {
                    result.Append(str);
                    result.Append("\n");
                    str = ftpFileDetailsReader.ReadLine();
                }

                // Removes the last newline so Split yields no empty final entry. On an empty
                // listing LastIndexOf returns -1 and Remove throws, which the catch turns into an
                // empty result.
                result.Remove(result.ToString().LastIndexOf('\n'), 1);

                String[] fileList = result.ToString().Split('\n');

                foreach (String f in fileList )
                {
                    files.Add(f);

                }
              
            }
            catch (Exception)
            {
            }
            finally
            {
                if (ftpFileDetailsReader != null)
                {
                    ftpFileDetailsReader.Close();
                }

                if (localWebResponse != null)
                {
                    localWebResponse.Close();
                }
            }

            return files;
        }

        /// <summary>
        /// Fetches file into the temp directory and returns the local path. Any failure, including
        /// the temp-folder check below, is rethrown as a plain Exception that carries only the
        /// original message.
        /// </summary>
        public String Download(ProductVendor vendor, string file)
        {

            try
            {
                Uri serverUri = new Uri("ftp://" + vendor.ftpHost + "/" + file);
                if (serverUri.Scheme != Uri.UriSchemeFtp)
                {
                    return null;
                }

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + vendor.ftpHost + "/" + file));
                request.Credentials = new NetworkCredential(vendor.ftpUsername, vendor.ftpPassword);
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;
                request.Proxy = null;
                request.UsePassive = false;

                String fileForSaving;

                //  remove any file path
                fileForSaving = file.Replace(vendor.ftpInboxFolder + "/", "");

                // With inbox folder "in" and file "in/po1.edi", the Replace above leaves
                // "po1.edi". Replace removes every occurrence of the folder plus slash, not only a
                // leading one.
                fileForSaving = Path.GetTempPath() + "\\" + fileForSaving;

                String tempFolder = Path.GetFullPath(Path.GetTempPath());
                // The trailing separator keeps a sibling folder such as Temp2 from passing a
                // StartsWith check meant for Temp.
                if (!tempFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    tempFolder += Path.DirectorySeparatorChar;
                }
                String fullSavePath = Path.GetFullPath(fileForSaving);
                // The name must resolve strictly inside the temp folder before anything is
                // fetched. A name like "..\x.edi" resolves outside it, and an empty name resolves
                // to the folder itself, so both throw.
                if (!fullSavePath.StartsWith(tempFolder, StringComparison.OrdinalIgnoreCase) || fullSavePath.Length == tempFolder.Length)
                {
                    throw new IOException("File name '" + file + "' does not resolve to a location inside the temp directory.");
                }

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                try
                {
                    Stream responseStream = response.GetResponseStream();

                    // FileMode.Create overwrites any earlier temp file with the same name.
                    streamedFile = new FileStream(fileForSaving, FileMode.Create);
                    int Length = 2048;
                    Byte[] buffer = new Byte[Length];
                    int bytesRead = responseStream.Read(buffer, 0, Length);

                    while (bytesRead > 0)
                    {
                        streamedFile.Write(buffer, 0, bytesRead);
                        bytesRead = responseStream.Read(buffer, 0, Length);
                    }
                }
                finally
                {
                    // The response and the local file are closed even when the copy fails, and the
                    // field is cleared for the next call.
                    response.Close();
                    if (streamedFile != null)
                    {
                        streamedFile.Close();
                        streamedFile = null;
                    }
                }

                response = null;

                // Returns the path as built rather than fullSavePath; both point to the same file.
                return fileForSaving;
            }
            catch (WebException ex)
            {
                // Both handlers use the same text and attach no inner exception, so callers cannot
                // tell a network error from a rejected path.
                throw new Exception("FTP Web Exception Occurred, Cannot Download Files to Temp Directory, " + ex.Message);
            }
            catch (Exception ex)
            {
                throw new Exception("FTP Web Exception Occurred, Cannot Download Files to Temp Directory, " + ex.Message);
            }

        }

        /// <summary>
        /// Deletes a path given relative to the server root, as in Download. Errors from
        /// GetResponse are not caught and pass to the caller.
        /// </summary>
        internal void DeleteFileFromFTP(ProductVendor vendor, string fileToDelete)
        {
            Uri serverUri = new Uri("ftp://" + vendor.ftpHost + "/" + fileToDelete);

            if (serverUri.Scheme != Uri.UriSchemeFtp)
            {
                return;
            }

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(serverUri);
            request.Credentials = new NetworkCredential(vendor.ftpUsername, vendor.ftpPassword);
            request.KeepAlive = false;
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();

        }

    }
}
