using System;
using System.IO;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace GarneTix
{
    public partial class Alrevan
    {
        private partial class SignDTESII
        {
            /// <summary>
            /// Builds the electronic stamp (TED) of the document: the DD block with the document's
            /// data, the CAF's authorization copied whole and the stamp time, signed SHA1withRSA
            /// with the CAF's private key (RSASK) into FRMT. The receiver's name and the first
            /// item are cut to 40 characters. The TED is also written to the _ted.xml file and
            /// returned as text.
            /// </summary>
            private String GeneraTED(String RE, String TD, String F, String FE, String RR, String RSR, String MNT, String IT1, String CAF, String TSTED)
            {
                XmlDocument xmlCAF = new XmlDocument();
                xmlCAF.XmlResolver = null;
                xmlCAF.Load(CAF);
                XmlDocument xmlTED = new XmlDocument();
                XmlElement ted = xmlTED.CreateElement("TED");
                ted.SetAttribute("version", "1.0");
                xmlTED.AppendChild(ted);
                XmlElement dd = xmlTED.CreateElement("DD");
                ted.AppendChild(dd);
                AgregaNodo(dd, "RE", RE);
                AgregaNodo(dd, "TD", TD);
                AgregaNodo(dd, "F", F);
                AgregaNodo(dd, "FE", FE);
                AgregaNodo(dd, "RR", RR);
                AgregaNodo(dd, "RSR", Strings.Left(RSR, 40));
                AgregaNodo(dd, "MNT", MNT);
                AgregaNodo(dd, "IT1", Strings.Left(IT1, 40));
                dd.AppendChild(xmlTED.ImportNode(xmlCAF.SelectSingleNode("/AUTORIZACION/CAF"), true));
                AgregaNodo(dd, "TSTED", TSTED);
                WriteLog("DD: " + dd.OuterXml);

                // The signature covers the DD exactly as it is written, with no whitespace between
                // elements, in the documents' ISO-8859-1 encoding.
                AsymmetricCipherKeyPair llave = (AsymmetricCipherKeyPair)new PemReader(new StringReader(xmlCAF.SelectSingleNode("/AUTORIZACION/RSASK").InnerText.Trim())).ReadObject();
                ISigner firmador = SignerUtilities.GetSigner("SHA1withRSA");
                firmador.Init(true, llave.Private);
                byte[] datos = Encoding.GetEncoding("ISO-8859-1").GetBytes(dd.OuterXml);
                firmador.BlockUpdate(datos, 0, datos.Length);
                XmlElement frmt = AgregaNodo(ted, "FRMT", Convert.ToBase64String(firmador.GenerateSignature()));
                frmt.SetAttribute("algoritmo", "SHA1withRSA");

                xmlTED.Save(this.m_XML_TED);
                WriteLog("TED: " + ted.OuterXml);
                return ted.OuterXml;
            }

            private static XmlElement AgregaNodo(XmlElement padre, String nombre, String texto)
            {
                XmlElement nodo = padre.OwnerDocument.CreateElement(nombre);
                nodo.InnerText = texto;
                padre.AppendChild(nodo);
                return nodo;
            }

            /// <summary>
            /// Adds the line to Log when SaveLog is set; verbose also echoes it to the console.
            /// </summary>
            private void WriteLog(String logMessage)
            {
                if (verbose)
                {
                    Console.WriteLine(logMessage);
                }
                if (this.m_SaveLog)
                {
                    this.m_Log = this.m_Log + logMessage + Environment.NewLine;
                }
            }
        }
    }
}
