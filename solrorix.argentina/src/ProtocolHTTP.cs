/*
 * Sends an XML command to a fiscal printer over HTTP and keeps the printer's reply for later
 * reading. sendCommand POSTs the command's UTF-8 bytes to /fiscal.xml on the given host and stores
 * the trimmed response body. getResponseXML then returns that stored text, so each successful send
 * overwrites the previous reply. Timeouts and the log file name are instance state and apply to
 * every later request. Transport failures reach callers as DalralorException.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Reflection;

namespace solrorix.argentina
{
    class ProtocolHTTP
    {
        /// <summary>
        /// Recreated whenever the log name changes, so later writes go to the new file.
        /// </summary>
        private Logger logger = null;
        private String responseXml = null;
        /// <summary>
        /// A relative name, so File.AppendText resolves it against the process's current directory.
        /// </summary>
        private String filename = "fiscal.log";
        /// <summary>
        /// Both values are in milliseconds. connTimeout bounds getting the request stream and the
        /// response; rwTimeout bounds each read or write on those streams.
        /// </summary>
        private int connTimeout = 10000;
        private int rwTimeout = 15000;

        public ProtocolHTTP()
        {
            initLogger();
        }

        public void setLogName(String filename) {
            // A null name keeps the current file and logger.
            if (filename == null) return;
            this.filename = filename;
            initLogger();
        }

        public int sendCommand(String http, int port, String command)
        {
            // Builds host:port with the port in decimal; for example, host "printer" and port 8080
            // give "printer:8080".
            String http_port = http + ":" + Convert.ToString(port, 10);
            return sendCommand(http_port, command);
        }

        /// <summary>
        /// Returns the number of request bytes sent, or 0 when no response object was obtained. The
        /// reply text is read separately through getResponseXML.
        /// </summary>
        public int sendCommand(String http, String command)
        {
            logger.info("Iniciando conexión: " + http);
            logger.info(command);
            SetAllowUnsafeHeaderParsing();
            // The host string goes straight into the URL, so it may already carry a :port suffix.
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create("http://" + http + "/fiscal.xml");
            request.KeepAlive = true;
            // With Expect: 100-continue disabled, the body is sent at once instead of waiting for
            // the server's go-ahead.
            request.ServicePoint.Expect100Continue = false;
            request.Method = "POST";
            request.ContentType = "text/xml";
            request.Timeout = connTimeout;
            request.ReadWriteTimeout = rwTimeout;               
            request.UserAgent = ".NET Framework Example Client";

            byte[] byte1 = Encoding.UTF8.GetBytes(command);
            // ContentLength must be the byte count, not the character count: UTF-8 encodes a
            // character such as 'ñ' in two bytes.
            request.ContentLength = byte1.Length;                                      
            try {
                using (Stream stream = request.GetRequestStream()) {            
                    stream.Write(byte1, 0, byte1.Length);
                }
            }
            catch(WebException e) 
            {
                Console.WriteLine("Conexión connect:");
                Console.WriteLine(e.Message);
                logger.info(e.Message);
                // Connection failures are logged and rethrown as DalralorException, so callers
                // handle a single exception type.
                throw new DalralorException(e.Message);
            }
            
            try {
                using (WebResponse response = request.GetResponse()) {
                    // Returning here leaves responseXml holding the previous reply.
                    if (response == null) return 0;                
                    using (StreamReader sr = new StreamReader(response.GetResponseStream())) {                            
                        responseXml = sr.ReadToEnd().Trim();                                                
                    }
                }
            }
            catch (WebException e) {
                // Closing the error response releases its connection before the exception is
                // rethrown.
                if (e.Response != null) e.Response.Close();
                Console.WriteLine("Respuesta response:");
                Console.WriteLine(e.Message);
                logger.info(e.Message);
                throw new DalralorException(e.Message);
            }          
                        
            return byte1.Length;                
                       
        }

        public String getResponseXML()
        {
            logger.info("*** Respuesta ***");
            // Each call also writes the reply to the log.
            logger.info(responseXml);
            return responseXml;
        }

        /// <summary>
        /// Affects only requests sent after this call.
        /// </summary>
        public void setTimeout(int connTimeout)
        {
            this.connTimeout = connTimeout;
        }

        public void setReadWriteTimeout(int readWriteTimeout)
        {
            rwTimeout = readWriteTimeout;
        }

        public static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class
            Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (aNetAssembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created allready the property will create it for us.
                    object anInstance = aSettingsType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        private void initLogger()
        {
            logger = new Logger(filename);
        }
    }
}
