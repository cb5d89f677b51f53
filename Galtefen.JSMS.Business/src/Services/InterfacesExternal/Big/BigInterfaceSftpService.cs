/*
 * Uploads a local file to the SFTP site named in the Big interface settings, using the configured
 * user and password and an optional remote folder, and logs each step.
 */
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using NLog;
using Galtefen.JSMS.Business.Model.Interface.Big;
using Renci.SshNet;
using System;
using System.IO;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
	public class BigInterfaceSftpService : IBigInterfaceSftpService
	{
		private IBigInterfaceRepository _repository;

		public BigInterfaceSftpService(IBigInterfaceRepository repository)
		{
			_repository = repository;
		}

		private static NLog.Logger _logger = LogManager.GetCurrentClassLogger(); 

		public void SendFile(string filenameAndPath)
		{
			// Both checks throw InvalidOperationException before any connection is opened.
			if (!File.Exists(filenameAndPath))
				throw new InvalidOperationException("File not found");

			var config = _repository.GetConfig();

			if (config == null)
				throw new InvalidOperationException("Not Configured?");

			_logger.Debug($"Connecting to {config.SftpSite}");

			using (var client = new SftpClient(config.SftpSite, config.SftpUser, config.SftpPassword))
			{
				client.Connect();

				if (!string.IsNullOrWhiteSpace(config.SftpFolder))
				{
					_logger.Debug($"Changing to folder {config.SftpFolder}");
					client.ChangeDirectory(config.SftpFolder);
				}

				_logger.Info($"Uploading {filenameAndPath}");

				using (var fs = File.OpenRead(filenameAndPath))
				{
					// Only the file name is used on the server; the local directory part is
					// dropped.
					client.UploadFile(fs, Path.GetFileName(filenameAndPath));
				}
			}
			// This is reached only when the upload returned without throwing, after the client has
			// been disposed.
			_logger.Info("Done");
		}
	}
}
