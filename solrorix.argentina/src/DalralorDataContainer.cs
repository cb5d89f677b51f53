/*
 * Builds an XML request whose root element is named after a command, sends it through ProtocolHTTP
 * to the configured address and reads the XML reply back. A caller runs beginCommand, any
 * addCommandField calls and endCommand, then sendCommand; endCommand serializes and empties the
 * shared request document so the next command can start clean. sendCommand loads the reply into
 * responseDocument and parses it. Parsing throws DalralorException when the reply carries an Error
 * element, and sets the busy flag when the reply has no element for the last command. The getters
 * then query that stored reply, rooted at either the last command name or the busy element.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace solrorix.argentina {
    internal class DalralorDataContainer {
        /// <summary>
        /// ERROR and BUSY_STATE are element names looked up in replies; QUERY_BUSY_STATE is the
        /// command that queryBusyState sends.
        /// </summary>
        private const string ERROR = "Error";
        private const string STAT_PRN = "ConsultarPersistenciaError";
        private const string BUSY_STATE = "ControladorOcupado";
        private const string QUERY_BUSY_STATE = "ConsultarEstadoEspera";
        private const string PRINTER_ERROR = "ImpresoraEnError";

        /// <summary>
        /// Children of an Error element; errorParser maps them to the exception's message, source
        /// and error code.
        /// </summary>
        private const string DESCRIPCION  = "Descripcion";
        private const string CONTEXTO     = "Contexto";
        private const string IDENTIFICADOR = "Identificador";
        /// <summary>
        /// Encoding written into the XML declaration of every request.
        /// </summary>
        private const string CHARSETNAME   = "UTF-8";
        
        private string ipAddress = "127.0.0.1";
        private string filename = "comando.xml";

        /// <summary>
        /// Request under construction; one instance is reused for every command and emptied by
        /// endCommand.
        /// </summary>
        private XmlDocument doc            = null;
        /// <summary>
        /// Last parsed reply; it is replaced only when a non-null answer arrives, so the getters
        /// may read an older reply.
        /// </summary>
        private XmlDocument responseDocument = null;
        /// <summary>
        /// Set by parserResponse when the reply lacks a root for lastCommand, which switches the
        /// bit-field lookups to the BUSY_STATE root; cleared at the start of each sendCommand.
        /// </summary>
        private bool        receivedBusy   = false;
        /// <summary>
        /// Serialized request text produced by endCommand and posted by sendCommand.
        /// </summary>
        private string      command        = null;
        /// <summary>
        /// Name of the last command other than the busy query; replies are read under this root, so
        /// after queryBusyState lookups still point at the previous command.
        /// </summary>
        private string      lastCommand    = null;
        /// <summary>
        /// Element that addCommandField appends to; it is null until beginCommand runs, so adding
        /// fields before that throws.
        /// </summary>
        private XmlElement  root = null;

        private ProtocolHTTP sendHttp = new ProtocolHTTP();
    
        public DalralorDataContainer() {
            init();
        }

        public  DalralorDataContainer(string filename) {
            this.filename = filename;
            init();
        }

        public void setFilename(string filename) {
            this.filename = filename;
        }

        public void setLogName(string filename) {
            sendHttp.setLogName(filename);
        }

        public void setTarget(string ipAddress) {
            this.ipAddress = ipAddress;
        }

        public void setTarget(string ipAddress, int port) {
            this.ipAddress = ipAddress + ":" + port.ToString();
        }

        public void setTarget(string ipAddress, string username, string password) {
            this.ipAddress = ipAddress;

        }

        public void setTarget(String ipAddress, int port, string username, string password) {
            this.ipAddress = ipAddress + ":" + port.ToString();
        }

        public string getTarget() {
            return ipAddress;
        }

        public void setTimeout(int connTimeout) {
            sendHttp.setTimeout( connTimeout);
        }

        public void setReadWriteTimeout(int rwTimeout) {
            sendHttp.setReadWriteTimeout(rwTimeout);
        }

        /// <summary>
        /// Needs an empty request document (a new instance or one after endCommand): a document
        /// accepts one declaration and one root element, so a second beginCommand without
        /// endCommand throws.
        /// </summary>
        public void beginCommand(string command) {
            XmlNode decl = doc.CreateXmlDeclaration("1.0",CHARSETNAME, null);
            doc.AppendChild(decl);
            root = doc.CreateElement(command);
            doc.AppendChild(root);

            if (! command.Equals(QUERY_BUSY_STATE))
                lastCommand = command;
        }

        /// <summary>
        /// Adds one text child under the command root; a null value becomes empty text.
        /// </summary>
        public void addCommandField(string fieldname, string fieldvalue) {
            XmlNode node = doc.CreateElement(fieldname != null?fieldname:"");
            node.AppendChild(doc.CreateTextNode(fieldvalue != null? fieldvalue:""));
            root.AppendChild(node);
        }

        /// <summary>
        /// Adds a field marked type="list" with one Atributos child per entry, in list order; null
        /// entries become empty Atributos elements, so ["a", null] yields an Atributos holding a
        /// followed by an empty one.
        /// </summary>
        public void addCommandField(string fieldname, System.Collections.Generic.List<string> fieldvalue) {
            XmlNode node = doc.CreateElement(fieldname != null?fieldname:"");
            XmlAttribute attr = doc.CreateAttribute("type");
            attr.Value = "list";
            node.Attributes.Append(attr);    
            root.AppendChild(node);
            foreach(string p in fieldvalue) {
                XmlNode subnode = doc.CreateElement("Atributos");
                XmlText text = doc.CreateTextNode(p != null? p:"");
                subnode.AppendChild(text);
                node.AppendChild(subnode);
            }
            root.AppendChild(node);
        }

        /// <summary>
        /// Captures the finished request as text, then clears the declaration and root so
        /// beginCommand can build the next one; the request is also echoed to standard output.
        /// </summary>
        public void endCommand() {
            command = doc.OuterXml;
            doc.RemoveAll();            
            Console.Out.WriteLine(command);
        }

        /// <summary>
        /// Resets the busy flag first so that it reflects only this reply, then posts, loads and
        /// parses; parserResponse can throw DalralorException.
        /// </summary>
        public void sendCommand() {
            receivedBusy = false;
            sendHttp.sendCommand(ipAddress, command);
            String responseXML = sendHttp.getResponseXML();
            answerXML(responseXML);
            parserResponse();
        }

        /// <summary>
        /// A null answer returns early and keeps the previous reply loaded; malformed XML makes
        /// LoadXml throw XmlException.
        /// </summary>
        public void answerXML(String answer) {
            if (answer == null)
                return;
            
            responseDocument = new XmlDocument();
            responseDocument.LoadXml(answer);
        }

        /// <summary>
        /// Returns the text of tag under the lastCommand root, or an empty string when there is no
        /// reply, no such root or no such tag; unlike the bit-field getters it never switches to
        /// the busy root.
        /// </summary>
        public string getAnswerTagValue(string tag) {
            String str = "";
            if (responseDocument == null)
                return str;

            XmlNode rootnode = responseDocument.SelectSingleNode(lastCommand);
            if (rootnode == null)
                return str;
            
            XmlNode tagnode = rootnode.SelectSingleNode(tag);
            if (tagnode == null)
                return str;

            return tagnode.InnerText;
        }

        /// <summary>
        /// Selects field under the busy root or the lastCommand root and returns true if any
        /// child's text equals bitField exactly (case-sensitive); a missing field gives false.
        /// </summary>
        public bool getAnswerBitField(string field, string bitField) {
            XmlNode tagnode = responseDocument.SelectSingleNode((receivedBusy?BUSY_STATE:lastCommand) + "/" + field);
            if (tagnode == null)
                return false;
            foreach(XmlNode node in tagnode.ChildNodes) {
                if (node.InnerText.Equals(bitField))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same lookup and matching as getAnswerBitField; getStatus goes through this method.
        /// </summary>
        public bool getBitField(string field, string bitField) {
            XmlNode tagnode = responseDocument.SelectSingleNode((receivedBusy?BUSY_STATE:lastCommand) + "/" + field);
            if (tagnode == null)
                return false;
            foreach(XmlNode node in tagnode.ChildNodes) {
                if (node.InnerText.Equals(bitField))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// With lastCommand Cmd, getStatus("X", "Y") selects Cmd/Estado/X and returns true if one
        /// of its children has the text Y.
        /// </summary>
        public bool getStatus(string status, string fieldName) {
            return getBitField("Estado/" + status, fieldName);
        }

        public string getCommandName() {
            return lastCommand;
        }

        public bool wasBusy() {
            return receivedBusy;
        }

        /// <summary>
        /// Any DalralorException is rethrown as a new one built from getMessage, so code, source
        /// and description end up joined in its message and its error code is null.
        /// </summary>
        public void queryBusyState() {
            try {
                beginCommand( QUERY_BUSY_STATE );
                endCommand();
                sendCommand();
            } catch (DalralorException httpe) {
                throw new DalralorException(httpe.getMessage());
            }
        }

        /// <summary>
        /// An Error child of the lastCommand root leads to errorParser; a reply with no lastCommand
        /// root marks the controller busy; otherwise nothing happens and the caller reads fields
        /// through the getters.
        /// </summary>
        private void parserResponse() {
            // An Error element under the command root means the device rejected the command. It is
            // turned into a DalralorException.
            XmlNode nodoError = responseDocument.SelectSingleNode(lastCommand + "/" + ERROR);
            if (nodoError == null) {
                XmlNode nodoRoot = responseDocument.SelectSingleNode(lastCommand);
                // Any reply without a lastCommand root is treated as busy, whatever its own root
                // element is.
                if (nodoRoot == null) {
                    XmlNode busynd = responseDocument.SelectSingleNode(lastCommand + "/" + BUSY_STATE);
                    receivedBusy = true;
                }
                else {
                    XmlNode nodoPrnStat = responseDocument.SelectSingleNode(lastCommand + "/" + ERROR);
                    if (nodoPrnStat != null) {
                      errorParser(lastCommand + "/" + ERROR);
                    }
                }
            }
            else {
                errorParser(lastCommand + "/" + ERROR);
            }
        }

        /// <summary>
        /// Reads Descripcion, Contexto and Identificador under errorSource and throws them as
        /// message, source and error code; all three children are expected to exist.
        /// </summary>
        private void errorParser(string errorSource) {
            String descripcion = null;
            String contexto = null;
            String identificador = null;
            XmlNode node = responseDocument.SelectSingleNode(errorSource + "/" + DESCRIPCION);
            descripcion = node.InnerText;
            if (descripcion == null)
                return;

            node = responseDocument.SelectSingleNode(errorSource + "/" + CONTEXTO);
            contexto = node.InnerText;
            node = responseDocument.SelectSingleNode(errorSource + "/" + IDENTIFICADOR);
            identificador = node.InnerText;
            throw new DalralorException(identificador, contexto, descripcion);
        }

        /// <summary>
        /// Gives each instance its own empty request document; both constructors call it.
        /// </summary>
        private void init() {
            doc = new XmlDocument();
        }
    }
}
