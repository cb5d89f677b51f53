/*
 * Uploads one local file to the SFTP site named in the Clutch settings, using SSH.NET with the
 * configured user and password. Each call reads the settings again and opens its own connection.
 * It changes to the configured folder when one is set, then uploads the file under its bare name.
 */
using NLog;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Renci.SshNet;
using System;
using System.IO;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    public class ClutchInterfaceSftpService : IClutchInterfaceSftpService
    {
        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        IClutchInterfaceRepository _repository;

        public ClutchInterfaceSftpService(IClutchInterfaceRepository repository)
        {
            _repository = repository;
        }

        public void SendFile(string filenameAndPath)
        {
            // This is checked before connecting, so a missing file throws without any network
            // call, and the exception ends the runner's current run.
            if (!File.Exists(filenameAndPath))
            {
                throw new InvalidOperationException("File not found");
            }

            var config = _repository.GetConfig();
            if (config == null)
            {
                throw new InvalidOperationException("Not Configured?");
            }

            _logger.Debug("Connecting to "+config.SftpSite);
            using (var o = new SftpClient(config.SftpSite, config.SftpUser, config.SftpPassword))
            {
                // Connects using a password alone, and the client is disconnected and disposed
                // when this block ends.
                o.Connect();
                // A blank or whitespace-only folder leaves the session in the folder it starts in
                // after login.
                if (!string.IsNullOrWhiteSpace(config.SftpFolder))
                {
                    _logger.Debug("Changing to folder "+config.SftpFolder);
                    o.ChangeDirectory(config.SftpFolder);
                }

                _logger.Info("Uploading "+filenameAndPath);
                using (var fileStream = File.OpenRead(filenameAndPath))
                {
                    // Path.GetFileName drops the local folders, so a file at /tmp/out/x.csv is
                    // stored as x.csv in the current remote folder.
                    o.UploadFile(fileStream, Path.GetFileName(filenameAndPath));
                }
            }
            _logger.Info("Done");
        }
    }
}
