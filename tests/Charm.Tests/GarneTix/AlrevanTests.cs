using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using GarneTix;
using Xunit;

namespace Charm.Tests.GarneTix
{
    /// <summary>
    /// Alrevan.procesaXML (009) as 017's Chile provider calls it, on an Alrevan folder laid out
    /// here: the folders it writes to, the shipped page layouts in pv\plantilla and a folio file
    /// (CAF) for folios 1 to 50 whose RSA key is made here.
    /// </summary>
    public class AlrevanTests : IDisposable
    {
        internal const string Rut = "76123456-0";
        private readonly string root = Path.Combine(Path.GetTempPath(), "alrevan-" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly RSACryptoServiceProvider key = new RSACryptoServiceProvider(512);

        public AlrevanTests()
        {
            LayOut(root);
        }

        /// <summary>The folders procesaXML works in, with the shipped page layouts (017's Chile tests lay out its root so too).</summary>
        internal static void LayOut(string root)
        {
            foreach (var dir in new[] { "log", "xml/procesados/queue", "xml/procesados/error", "pv/caf", "pv/plantilla", "pdf" })
            {
                Directory.CreateDirectory(Path.Combine(root, dir));
            }
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarneTix", "plantilla")))
            {
                File.Copy(file, Path.Combine(root, "pv", "plantilla", Path.GetFileName(file)), true);
            }
        }

        public void Dispose()
        {
            // procesaXML sets a comma-decimal culture on the calling thread.
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(root, true);
        }

        private void WriteCaf(string tipo, string rut = Rut) => WriteCaf(root, key, tipo, rut);

        /// <summary>A folio file of the issuer (76123456-0 unless given) for folios 1 to 50 of the type, signed with the key.</summary>
        internal static void WriteCaf(string root, RSACryptoServiceProvider key, string tipo, string rut = Rut)
        {
            RSAParameters p = key.ExportParameters(true);
            string pem = "-----BEGIN RSA PRIVATE KEY-----\n"
                + Convert.ToBase64String(Der(0x30, Concat(DerInt(new byte[] { 0 }), DerInt(p.Modulus), DerInt(p.Exponent), DerInt(p.D),
                    DerInt(p.P), DerInt(p.Q), DerInt(p.DP), DerInt(p.DQ), DerInt(p.InverseQ))), Base64FormattingOptions.InsertLineBreaks)
                + "\n-----END RSA PRIVATE KEY-----";
            string da = "<DA><RE>" + rut + "</RE><RS>COMERCIAL DE PRUEBA SPA</RS><TD>" + tipo + "</TD><RNG><D>1</D><H>50</H></RNG>"
                + "<FA>" + DateTime.Now.ToString("yyyy-MM-dd") + "</FA><RSAPK><M>" + Convert.ToBase64String(p.Modulus) + "</M><E>"
                + Convert.ToBase64String(p.Exponent) + "</E></RSAPK><IDK>300</IDK></DA>";
            string frma = Convert.ToBase64String(key.SignData(Encoding.GetEncoding("ISO-8859-1").GetBytes(da), "SHA1"));
            File.WriteAllText(Path.Combine(root, "pv", "caf", "FoliosSII" + rut.Split('-')[0] + tipo + "1" + DateTime.Now.ToString("yyyyMMddHHmm") + ".xml"),
                "<?xml version=\"1.0\"?>\n<AUTORIZACION>\n<CAF version=\"1.0\">\n" + da + "\n<FRMA algoritmo=\"SHA1withRSA\">" + frma
                + "</FRMA>\n</CAF>\n<RSASK>" + pem + "</RSASK>\n</AUTORIZACION>\n", Encoding.GetEncoding("ISO-8859-1"));
        }

        /// <summary>A DTE as 017's AlreVanInvoiceXML writes it, with two detail lines.</summary>
        private static string Dte(string tipo, int folio, string rut = Rut)
        {
            bool boleta = tipo == "39";
            return "<DTE version=\"1.0\">\n  <Documento ID=\"DTE-" + tipo + "-" + folio + "\">\n    <Encabezado>\n"
                + "      <IdDoc><TipoDTE>" + tipo + "</TipoDTE><Folio>" + folio + "</Folio><FchEmis>2026-12-18</FchEmis><FmaPago>1</FmaPago></IdDoc>\n"
                + "      <Emisor><RUTEmisor>" + rut + "</RUTEmisor>"
                + (boleta ? "<RznSocEmisor>COMERCIAL DE PRUEBA SPA</RznSocEmisor><GiroEmisor>VENTA AL POR MENOR DE VESTUARIO</GiroEmisor>"
                          : "<RznSoc>COMERCIAL DE PRUEBA SPA</RznSoc><GiroEmis>VENTA AL POR MENOR DE VESTUARIO</GiroEmis>")
                + "<Acteco>477110</Acteco><DirOrigen>AV. PROVIDENCIA 1234</DirOrigen><CmnaOrigen>PROVIDENCIA</CmnaOrigen></Emisor>\n"
                + "      <Receptor><RUTRecep>12345678-5</RUTRecep><RznSocRecep>JUAN PEREZ &amp; CIA</RznSocRecep><GiroRecep>PARTICULAR</GiroRecep>"
                + "<DirRecep>LOS ALERCES 55</DirRecep><CmnaRecep>NUNOA</CmnaRecep></Receptor>\n"
                + "      <Totales><MntNeto>25210</MntNeto><IVA>4790</IVA><MntTotal>30000</MntTotal></Totales>\n"
                + "    </Encabezado>\n    <TmstFirma>2026-12-18T10:15:00</TmstFirma>\n"
                + "    <Detalle><NroLinDet>1</NroLinDet><CdgItem><TpoCodigo>INT</TpoCodigo><VlrCodigo>CAM-001</VlrCodigo></CdgItem><NmbItem>DET1</NmbItem>"
                + "<DscItem>CAMISA MANGA LARGA AZUL</DscItem><QtyItem>2</QtyItem><PrcItem>10000</PrcItem><MontoItem>20000</MontoItem></Detalle>\n"
                + "    <Detalle><NroLinDet>2</NroLinDet><CdgItem><TpoCodigo>INT</TpoCodigo><VlrCodigo>CIN-002</VlrCodigo></CdgItem><NmbItem>DET2</NmbItem>"
                + "<DscItem>CINTURON DE CUERO</DscItem><QtyItem>1</QtyItem><PrcItem>10000</PrcItem><MontoItem>10000</MontoItem></Detalle>\n"
                + "  </Documento>\n</DTE>";
        }

        private static XmlDocument Reply(string reply)
        {
            var doc = new XmlDocument();
            doc.LoadXml(reply);
            return doc;
        }

        [Theory]
        [InlineData("33")]
        [InlineData("39")]
        public void StampsTheDocumentAndWritesItsPdf(string tipo)
        {
            WriteCaf(tipo);

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, tipo, Dte(tipo, 5)));

            Assert.Equal("0", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            string pdf = reply.SelectSingleNode("/ProcesaXML/PDF").InnerText;
            Assert.EndsWith("dte-76123456-0-" + tipo + "-5.pdf", pdf);
            byte[] bytes = File.ReadAllBytes(pdf);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
            // Invoices get the assignable copy beside the PDF; boletas don't.
            Assert.Equal(tipo == "33", File.Exists(pdf.Substring(0, pdf.Length - 4) + "-cedible.pdf"));
            // The stamped DTE is queued under the issuer, type and folio.
            Assert.True(File.Exists(Path.Combine(root, "xml", "procesados", "queue", Rut + "_" + tipo + "_5.xml")));

            var ted = new XmlDocument { PreserveWhitespace = true };
            ted.LoadXml(reply.SelectSingleNode("/ProcesaXML/TED").InnerText);
            Assert.Equal("5", ted.SelectSingleNode("/TED/DD/F").InnerText);
            Assert.Equal(tipo, ted.SelectSingleNode("/TED/DD/TD").InnerText);
            Assert.Equal("30000", ted.SelectSingleNode("/TED/DD/MNT").InnerText);
            Assert.Equal("DET1", ted.SelectSingleNode("/TED/DD/IT1").InnerText);
            Assert.Equal("1", ted.SelectSingleNode("/TED/DD/CAF/DA/RNG/D").InnerText);
            // FRMT is the CAF key's signature of the DD block.
            byte[] dd = Encoding.GetEncoding("ISO-8859-1").GetBytes(ted.SelectSingleNode("/TED/DD").OuterXml);
            byte[] frmt = Convert.FromBase64String(ted.SelectSingleNode("/TED/FRMT").InnerText);
            Assert.True(key.VerifyData(dd, "SHA1", frmt));
        }

        [Fact]
        public void WritesThePdfOfADispatchGuideWithoutATransferIndicator()
        {
            WriteCaf("52");

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, "52", Dte("52", 5)));

            Assert.Equal("0", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(reply.SelectSingleNode("/ProcesaXML/PDF").InnerText), 0, 4));
        }

        [Fact]
        public void CedibleCopyIsWrittenWhenTheArticleHasAWordWiderThanItsLine()
        {
            WriteCaf("33");
            string plantilla = Path.Combine(root, "pv", "plantilla", "DTE.properties");
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string[] lines = File.ReadAllLines(plantilla, latin1);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("S_CESION_ARTICULO=")) lines[i] = "S_CESION_ARTICULO=330;88;70;IZQUIERDA;LETRA;" + new string('X', 80) + " recibido.";
            }
            File.WriteAllLines(plantilla, lines, latin1);

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, "33", Dte("33", 6)));

            Assert.Equal("0", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            string pdf = reply.SelectSingleNode("/ProcesaXML/PDF").InnerText;
            Assert.True(File.Exists(pdf.Substring(0, pdf.Length - 4) + "-cedible.pdf"));
        }

        [Fact]
        public void RefusesAnIssuerRutWithAWrongCheckDigit()
        {
            WriteCaf("33");

            XmlDocument reply = Reply(new Alrevan(root).procesaXML("76123456-7", "33", Dte("33", 5, "76123456-7")));

            Assert.Equal("1", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            Assert.Equal("RUT Emisor inválido", reply.SelectSingleNode("/ProcesaXML/Glosa").InnerText);
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "pdf")));
        }

        [Fact]
        public void StampsTheDocumentOfAnIssuerWithASevenDigitRut()
        {
            // 7654321: 1*2+2*3+3*4+4*5+5*6+6*7+7*2 = 126, 126 mod 11 = 5, and 11-5 gives 6.
            WriteCaf("33", "7654321-6");

            XmlDocument reply = Reply(new Alrevan(root).procesaXML("7654321-6", "33", Dte("33", 5, "7654321-6")));

            Assert.Equal("0", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            Assert.EndsWith("dte-7654321-6-33-5.pdf", reply.SelectSingleNode("/ProcesaXML/PDF").InnerText);
        }

        [Fact]
        public void MovesAFolioOutsideTheCafRangeToError()
        {
            WriteCaf("33");

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, "33", Dte("33", 51)));

            Assert.Equal("1", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            Assert.Equal("Rango CAF no disponible, moviendo archivo a error", reply.SelectSingleNode("/ProcesaXML/Glosa").InnerText);
            Assert.True(File.Exists(Path.Combine(root, "xml", "procesados", "error", Rut + "_33_51.xml")));
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "pdf")));
        }

        [Fact]
        public void QueuesTheDocumentStampedAgainInPlaceOfItsEarlierCopy()
        {
            WriteCaf("33");
            new Alrevan(root).procesaXML(Rut, "33", Dte("33", 7));

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, "33", Dte("33", 7).Replace("JUAN PEREZ", "ANA SOTO")));

            Assert.Equal("0", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
            Assert.Contains("ANA SOTO", File.ReadAllText(Path.Combine(root, "xml", "procesados", "queue", Rut + "_33_7.xml")));
        }

        [Fact]
        public void ReportsAnErrorWhenTheStampedDocumentCannotBeQueued()
        {
            WriteCaf("33");
            Directory.Delete(Path.Combine(root, "xml", "procesados", "queue"));

            XmlDocument reply = Reply(new Alrevan(root).procesaXML(Rut, "33", Dte("33", 5)));

            Assert.Equal("1", reply.SelectSingleNode("/ProcesaXML/Codigo").InnerText);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var stream = new MemoryStream();
            foreach (var part in parts)
            {
                stream.Write(part, 0, part.Length);
            }
            return stream.ToArray();
        }

        /// <summary>A DER INTEGER in its minimal form (RSAParameters may pad with leading zeros).</summary>
        private static byte[] DerInt(byte[] value)
        {
            int start = 0;
            while (start < value.Length - 1 && value[start] == 0)
            {
                start++;
            }
            byte[] trimmed = new byte[value.Length - start];
            Array.Copy(value, start, trimmed, 0, trimmed.Length);
            return Der(0x02, (trimmed[0] & 0x80) != 0 ? Concat(new byte[] { 0 }, trimmed) : trimmed);
        }

        private static byte[] Der(byte tag, byte[] content)
        {
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length }
                : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return Concat(new[] { tag }, length, content);
        }
    }
}
