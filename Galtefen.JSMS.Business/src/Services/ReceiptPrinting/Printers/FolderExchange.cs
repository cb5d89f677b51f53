using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers
{
    /// <summary>
    /// The exchange with a fiscal printer's spooler program through two folders: the request file
    /// is written into the folder the spooler reads, and its answer is awaited in the folder the
    /// spooler writes.
    /// </summary>
    internal static class FolderExchange
    {
        public static TimeSpan ResponseTimeout = TimeSpan.FromSeconds(60);

        /// <summary>The answer's text, or null when none came before the timeout.</summary>
        public static string Send(string requestFolder, string requestFileName, string content,
            string responseFolder, string responseFileName, Encoding encoding)
        {
            Directory.CreateDirectory(requestFolder);
            var responsePath = Path.Combine(responseFolder, responseFileName);
            if (File.Exists(responsePath)) File.Delete(responsePath);

            // written under another name first, so the spooler never reads half a file
            var requestPath = Path.Combine(requestFolder, requestFileName);
            var partPath = requestPath + ".tmp";
            File.WriteAllText(partPath, content, encoding);
            if (File.Exists(requestPath)) File.Delete(requestPath);
            File.Move(partPath, requestPath);

            var deadline = DateTime.UtcNow + ResponseTimeout;
            while (DateTime.UtcNow < deadline)
            {
                if (File.Exists(responsePath))
                {
                    try
                    {
                        var text = File.ReadAllText(responsePath, encoding);
                        File.Delete(responsePath);
                        return text;
                    }
                    catch (IOException)
                    {
                        // the spooler is still writing it
                    }
                }
                Thread.Sleep(200);
            }
            return null;
        }
    }
}
