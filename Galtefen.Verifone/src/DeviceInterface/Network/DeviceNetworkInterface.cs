/*
 * Sends XML request documents to a payment device over TCP and rebuilds the device's reply as an
 * XDocument. Connect keeps one socket open, and later SendAsync calls reuse it. Without Connect,
 * each SendAsync opens and closes its own connection. SendSecondaryAsync always opens a fresh
 * connection to the secondary port. Every exchange, whether it succeeds or fails, is reported to
 * the optional network event logger with its timings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NLog;
using Galtefen.Verifone.DeviceInterface.Support;
using System.Xml;
using System.Xml.Linq;
using Ninject;

namespace Galtefen.Verifone.DeviceInterface.Network
{
    public class DeviceNetworkInterface : IDeviceNetworkInterface, IDisposable
    {
        private const bool StayConnected = false;

        /// <summary>
        /// Requests go out as indented UTF-8 XML without an XML declaration.
        /// </summary>
        private static readonly XmlWriterSettings WriterSettings = new XmlWriterSettings
        {
            OmitXmlDeclaration = true, 
            Encoding = Encoding.UTF8, 
            IndentChars = "\t", 
            Indent = true
        };

        /// <summary>
        /// CloseInput false lets the reader be closed without closing the socket stream. Fragment
        /// conformance accepts a reply with no declaration. Async must be set for ReadAsync to
        /// work.
        /// </summary>
        private static readonly XmlReaderSettings ReaderSettings = new XmlReaderSettings
        {
            CloseInput = false,
            IgnoreWhitespace = true,
            ConformanceLevel = ConformanceLevel.Fragment,
            Async = true
        };

        private readonly IDeviceNetworkEventLogger _networkLogger;
        /// <summary>
        /// When non-null, this is the persistent connection opened by Connect. While it is null,
        /// each send uses a short-lived connection.
        /// </summary>
        private TcpClient _tcpClient;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public IDeviceConfig DeviceConfig { get; set; }

        /// <summary>
        /// The logger may be absent; in that case exchanges are simply not logged. DeviceConfig
        /// must be assigned before any connect or send.
        /// </summary>
        public DeviceNetworkInterface([Optional]  IDeviceNetworkEventLogger networkLogger)
        {
            _networkLogger = networkLogger;
        }

        /// <summary>
        /// Throws if a persistent connection already exists, so Disconnect must come before a
        /// second Connect.
        /// </summary>
        public async Task Connect()
        {
            if (_tcpClient != null)
            {
                throw new InvalidOperationException("Already Connected");
            }
            _tcpClient = new TcpClient();
            await _tcpClient.ConnectAsync(DeviceConfig.Address, DeviceConfig.Port);
        }

        public void Disconnect()
        {
            if (_tcpClient == null)
            {
                throw new InvalidOperationException("Not Connected");
            }
            _tcpClient.Close();
            _tcpClient = null;
        }

        /// <summary>
        /// A persistent connection is reused and left open after the reply. Otherwise a connection
        /// is opened for this call only and disposed once the reply has been read.
        /// </summary>
        public async Task<XDocument> SendAsync(XDocument request)
        {
            // Persistent Connector
            if (_tcpClient != null) return await SendAsync(_tcpClient, request);

            // Non-Persistent Connector
            using (var client = new TcpClient())
            {
                await client.ConnectAsync(DeviceConfig.Address, DeviceConfig.Port);
                return await SendAsync(client, request);
            }
        }

        /// <summary>
        /// This always uses its own connection on SecondaryPort, so it does not touch a persistent
        /// connection on the main port.
        /// </summary>
        public async Task<XDocument> SendSecondaryAsync(XDocument request)
        {
            using (var client = new TcpClient())
            {
                await client.ConnectAsync(DeviceConfig.Address, DeviceConfig.SecondaryPort);
                return await SendAsync(client, request);
            }
        }

        /// <summary>
        /// The core exchange: write the request, then read nodes until the first top-level element
        /// closes. The connection stays open afterwards, so the reply's end has to be found from
        /// the XML structure rather than from the end of the stream.
        /// </summary>
        private async Task<XDocument> SendAsync(TcpClient socket, XDocument request)
        {
            var args = new DeviceNetworkMessageEvent
            {
                TimeStamp = DateTime.Now,
                SentXml = request.ToString(),
                DeviceConfig = DeviceConfig,
            };

            try
            {
                var st = Stopwatch.StartNew();
                Logger.Trace("Sending {0}", request.ToString());
                
                // Write Request
                using (var xwrite = XmlWriter.Create(socket.GetStream(), WriterSettings))
                {
                    // Disposing the writer flushes the request to the socket. CloseOutput keeps
                    // its default of false, so the stream stays open for the reply.
                    request.WriteTo(xwrite);
                }

                var reader = XmlReader.Create(socket.GetStream(), ReaderSettings);
                var response = new XDocument();

                // Read Response
                using (var writer = response.CreateWriter())
                {
                    // depth counts elements that are still open. started keeps the loop from
                    // stopping before the first element arrives.
                    var depth = 0;
                    var started = false;

                    writer.WriteStartDocument();
                    while (await reader.ReadAsync())
                    {
                        switch (reader.NodeType)
                        {
                            // Only elements, their attributes, and text are copied into the
                            // response document; other node types are skipped.
                            case XmlNodeType.Element:
                                started = true;
                                depth++;
                                writer.WriteStartElement(reader.Name);
                                writer.WriteAttributes(reader, false);
                                // A self-closing element produces no EndElement node, so it is
                                // closed and uncounted here. For example, <RESPONSE/> opens and
                                // closes at once, leaving depth at 0.
                                if (reader.IsEmptyElement)
                                {
                                    writer.WriteEndElement();
                                    depth--;
                                }
                                break;
                            case XmlNodeType.Text:
                                writer.WriteString(reader.Value);
                                break;
                            case XmlNodeType.EndElement:
                                writer.WriteEndElement();
                                depth--;
                                break;
                        }
                        // Stopping when the root closes keeps ReadAsync from waiting on a socket
                        // that sends nothing more.
                        if (started && depth == 0) break;
                    }
                    reader.Close();
                    writer.WriteEndDocument();
                    writer.Flush();
                    writer.Close();
                }
                Logger.Trace("Received {0}", response.ToString());
                Logger.Trace("In {0} ms", st.ElapsedMilliseconds);

                args.ReceivedXml = response.ToString();
                args.Duration = (int) st.ElapsedMilliseconds;
                args.Errored = false;
                return response;
            }
            catch (Exception ex)
            {
                args.Errored = true;
                args.ErrorMessage = ex.Message;
                throw;
            }
            finally
            {
                // The event is logged in finally, so both successful and failed exchanges are
                // reported.
                _networkLogger?.LogNetworkEvent(args);
            }
        }

        /// <summary>
        /// Disconnects only when a persistent connection is open, so calling Dispose after
        /// Disconnect does not throw.
        /// </summary>
        public void Dispose()
        {
            if (_tcpClient != null)
            {
                Disconnect();
            }
        }
    }
}
