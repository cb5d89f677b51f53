/*
 * Runs a document-processing pipeline for a point of sale and answers every step with a small XML
 * string: Codigo 0 on success, or 1 with a Glosa on failure. procesaXML checks the issuer RUT with
 * the modulo-11 digit from ValidaRut, checks the DTE type and required fields, finds a CAF folio
 * range on disk, signs the file, renders a PDF and moves the file into the queue folder. It stores
 * the issuer in Emisor and dvEmisor and works on the file named by archivoDTE. The folder-taking
 * constructor rebuilds all folder settings under one root. Both constructors set comma decimals on
 * the thread culture. Every step logs through WriteLog.
 */
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS8618
#pragma warning disable CS8600
#pragma warning disable CS8625

using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing.Printing;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Net.Security;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
public partial class Alrevan
{
    /// <summary>
    /// A field initializer runs before any constructor body, so this uses whatever rutaLog held at
    /// construction; the folder-taking constructor recomputes it once the settings point at the new
    /// root.
    /// </summary>
    private string LogFilename = My.MySettingsProperty.Settings.rutaLog + @"\GarneTix.log";

    /// <summary>
    /// Full path of the DTE file being processed. procesaXML signs, prints and moves the file at
    /// this path, so it must name that file before the signing step.
    /// </summary>
    private string archivoDTE = "";

    /// <summary>
    /// RUT number without its check digit, and that digit, set by procesaXML once the RUT passes
    /// validation; both are later used in the CAF file pattern and the certificate file name.
    /// </summary>
    private string Emisor = "";

    private string dvEmisor = "";

    private string TipoDTE = "";

    /// <summary>
    /// Root folder; the second constructor replaces it and builds every settings path under it.
    /// </summary>
    private string pathC = "C:\\Alrevan";

    public Alrevan()
    {
        // es-ES with comma decimals and dot grouping, so numbers parsed or formatted on this
        // thread read "1.234,5" as 1234.5.
        CultureInfo cultureInfo = new CultureInfo("es-ES");
        cultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
        cultureInfo.NumberFormat.CurrencyGroupSeparator = ".";
        cultureInfo.NumberFormat.NumberDecimalSeparator = ",";
        cultureInfo.NumberFormat.NumberGroupSeparator = ".";
        cultureInfo.NumberFormat.PercentDecimalSeparator = ",";
        cultureInfo.NumberFormat.PercentGroupSeparator = ".";
        Thread.CurrentThread.CurrentCulture = cultureInfo;
    }

    public Alrevan(string rutaCarpeta)
    {
        // Each path is first set to its relative part and then prefixed with the root; for
        // rutaCarpeta "D:\\pos" rutaQueue becomes "D:\\pos\\xml\\procesados\\queue".
        pathC = rutaCarpeta;
        My.MySettingsProperty.Settings.rutaLog = "\\log";
        My.MySettingsProperty.Settings.rutaLog = pathC + My.MySettingsProperty.Settings.rutaLog;
        My.MySettingsProperty.Settings.rutaQueue = "\\xml\\procesados\\queue";
        My.MySettingsProperty.Settings.rutaQueue = pathC + My.MySettingsProperty.Settings.rutaQueue;
        My.MySettingsProperty.Settings.rutaXML = "\\xml";
        My.MySettingsProperty.Settings.rutaXML = pathC + My.MySettingsProperty.Settings.rutaXML;
        My.MySettingsProperty.Settings.rutaProcesados = "\\xml\\procesados";
        My.MySettingsProperty.Settings.rutaProcesados = pathC + My.MySettingsProperty.Settings.rutaProcesados;
        My.MySettingsProperty.Settings.rutaError = "\\xml\\procesados\\error";
        My.MySettingsProperty.Settings.rutaError = pathC + My.MySettingsProperty.Settings.rutaError;
        My.MySettingsProperty.Settings.rutaConvertido = "\\xml\\procesados\\convertido";
        My.MySettingsProperty.Settings.rutaConvertido = pathC + My.MySettingsProperty.Settings.rutaConvertido;
        My.MySettingsProperty.Settings.rutaPuntoVenta = "\\pv";
        My.MySettingsProperty.Settings.rutaPuntoVenta = pathC + My.MySettingsProperty.Settings.rutaPuntoVenta;
        My.MySettingsProperty.Settings.rutaPDF = "\\pdf";
        My.MySettingsProperty.Settings.rutaPDF = pathC + My.MySettingsProperty.Settings.rutaPDF;
        // Recomputed here because the field initializer ran against the previous rutaLog before
        // these assignments.
        LogFilename = My.MySettingsProperty.Settings.rutaLog + "\\GarneTix.log";
        CultureInfo cultureInfo = new CultureInfo("es-ES");
        cultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
        cultureInfo.NumberFormat.CurrencyGroupSeparator = ".";
        cultureInfo.NumberFormat.NumberDecimalSeparator = ",";
        cultureInfo.NumberFormat.NumberGroupSeparator = ".";
        cultureInfo.NumberFormat.PercentDecimalSeparator = ",";
        cultureInfo.NumberFormat.PercentGroupSeparator = ".";
        Thread.CurrentThread.CurrentCulture = cultureInfo;
    }

    public string consultaCAFLocal(object tipoDTE)
    {
        string text = "";
        // CAF files are read from the "caf" subfolder of the point-of-sale folder; a missing
        // folder throws and yields the Codigo 1 reply.
        string path = My.MySettingsProperty.Settings.rutaPuntoVenta + "\\caf";
        XmlDocument xmlDocument = new XmlDocument();
        string text2 = "";
        WriteLog("##############################################################");
        WriteLog(Conversions.ToString(Operators.ConcatenateObject((object)"Tipo DTE: ", tipoDTE)));
        try
        {
            string[] array = Directory.GetFiles(path);
            // Any file at all counts here, but only *.XML files are scanned; a folder holding only
            // other files gives Codigo 0 "Procesado OK" with no CAF entries.
            if (Enumerable.Count(array) > 0)
            {
                FileInfo[] files = new DirectoryInfo(path).GetFiles("*.XML");
                FileInfo[] array2 = files;
                foreach (FileInfo fileInfo in array2)
                {
                    // One XmlDocument is reused; Load replaces its content, and a file that fails
                    // to parse aborts the whole scan into the error reply.
                    xmlDocument.Load(fileInfo.FullName);
                    string text3 = "";
                    XmlNode val = xmlDocument.SelectSingleNode("/AUTORIZACION/CAF/DA/RE");
                    if (!Information.IsNothing((object)val))
                    {
                        text3 = val.InnerText;
                    }
                    // Only CAFs whose RE element equals this fixed RUT, compared case-sensitively
                    // after trimming, are considered.
                    if (Operators.CompareString(text3.Trim(), "12345678-5", false) == 0)
                    {
                        string text4 = "";
                        val = xmlDocument.SelectSingleNode("/AUTORIZACION/CAF/DA/TD");
                        if (!Information.IsNothing((object)val))
                        {
                            text4 = val.InnerText;
                        }
                        // tipoDTE is late-bound, so it must expose a Trim method (VB late binding
                        // ignores case in "trim"); the trimmed TD text is then compared with it.
                        if (Operators.ConditionalCompareObjectEqual((object)text4.Trim(), NewLateBinding.LateGet(tipoDTE, (Type)null, "trim", new object[0], (string[])null, (Type[])null, (bool[])null), false))
                        {
                            string text5 = "";
                            string text6 = "";
                            val = xmlDocument.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/D");
                            if (!Information.IsNothing((object)val))
                            {
                                text5 = val.InnerText;
                            }
                            val = xmlDocument.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/H");
                            if (!Information.IsNothing((object)val))
                            {
                                text6 = val.InnerText;
                            }
                            // One entry per matching file, in directory order; files for 1-100 and
                            // 101-200 give
                            // "<CAF><D>1</D><H>100</H></CAF><CAF><D>101</D><H>200</H></CAF>". A
                            // missing D or H node leaves that element empty.
                            text2 = text2 + "<CAF><D>" + text5 + "</D><H>" + text6 + "</H></CAF>";
                        }
                    }
                }
                // Codigo stays 0 even when no file matches, so callers must look for CAF elements
                // rather than the code.
                text = "<ResultadoCAF><Codigo>0</Codigo><Glosa>Procesado OK</Glosa>" + text2 + "</ResultadoCAF>";
            }
            else
            {
                text = "<ResultadoCAF><Codigo>0</Codigo><Glosa>No se encontraron CAF en carpeta</Glosa></ResultadoCAF>";
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex2 = ex;
            WriteLog("Source: " + ex2.Source);
            WriteLog("Message: " + ex2.Message);
            WriteLog("StackTrace: " + ex2.StackTrace);
            text = "<ResultadoCAF><Codigo>1</Codigo><Glosa>Error en el proceso consulta CAF</Glosa></ResultadoCAF>";
            ProjectData.ClearProjectError();
        }
        WriteLog(text);
        return text;
    }

    public string procesaXML(string rutEmisor, string tipoDTE, string xml)
    {
        // Culture is per thread, so it is set again here for calls that arrive on a thread other
        // than the constructing one.
        CultureInfo cultureInfo = new CultureInfo("es-ES");
        cultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
        cultureInfo.NumberFormat.CurrencyGroupSeparator = ".";
        cultureInfo.NumberFormat.NumberDecimalSeparator = ",";
        cultureInfo.NumberFormat.NumberGroupSeparator = ".";
        cultureInfo.NumberFormat.PercentDecimalSeparator = ",";
        cultureInfo.NumberFormat.PercentGroupSeparator = ".";
        Thread.CurrentThread.CurrentCulture = cultureInfo;
        string text = "";
        WriteLog("##############################################################");
        WriteLog("RUT Emisor: " + rutEmisor);
        WriteLog("Tipo DTE: " + tipoDTE);
        WriteLog("XML: " + xml);
        try
        {
            checked
            {
                // The number before '-' is run through ValidaRut and the result must equal the
                // whole input exactly. "12345678-5" passes. "12345678-k" fails, since ValidaRut
                // yields upper-case "K". Input with no '-' fails, since ValidaRut appends one.
                // Non-digits make ValidaRut return "", which also fails.
                if (Operators.CompareString(ValidaRut(rutEmisor.Split(new char[1] { '-' })[0]).Trim(), rutEmisor, false) != 0)
                {
                    WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>RUT Emisor inválido</Glosa></ProcesaXML>");
                    return "<ProcesaXML><Codigo>1</Codigo><Glosa>RUT Emisor inválido</Glosa></ProcesaXML>";
                }
                // Index 1 exists because the check above only passes input containing '-'.
                Emisor = rutEmisor.Split(new char[1] { '-' })[0];
                dvEmisor = rutEmisor.Split(new char[1] { '-' })[1];
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex2 = ex;
            WriteLog("Source: " + ex2.Source);
            WriteLog("Message: " + ex2.Message);
            WriteLog("StackTrace: " + ex2.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error al validar RUT del emisor</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error al validar RUT del emisor</Glosa></ProcesaXML>";
        }
        try
        {
            // Type codes must match exactly, so " 33" with a space is rejected.
            if (!validaTipoDTE(tipoDTE))
            {
                WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Tipo DTE inválido</Glosa></ProcesaXML>");
                return "<ProcesaXML><Codigo>1</Codigo><Glosa>Tipo DTE inválido</Glosa></ProcesaXML>";
            }
        }
        catch (Exception ex3)
        {
            ProjectData.SetProjectError(ex3);
            Exception ex4 = ex3;
            WriteLog("Source: " + ex4.Source);
            WriteLog("Message: " + ex4.Message);
            WriteLog("StackTrace: " + ex4.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error al validar Tipo DTE</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error al validar Tipo DTE</Glosa></ProcesaXML>";
        }
        try
        {
            text = validaCamposObligatorios(xml);
        }
        catch (Exception ex5)
        {
            ProjectData.SetProjectError(ex5);
            Exception ex6 = ex5;
            WriteLog("Source: " + ex6.Source);
            WriteLog("Message: " + ex6.Message);
            WriteLog("StackTrace: " + ex6.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error en proceso de validación de esquema, revisar archivo XML</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error en proceso de validación de esquema, revisar archivo XML</Glosa></ProcesaXML>";
        }
        // Any answer other than "OK" is returned to the caller as the Glosa text.
        if (Operators.CompareString(text.Trim(), "OK", false) != 0)
        {
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>" + text + "</Glosa></ProcesaXML>");
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>" + text + "</Glosa></ProcesaXML>";
        }
        WriteLog("Procesando archivo: " + archivoDTE);
        WriteLog("Firmando DTE...");
        // CAF files are found by name; issuer 12345678 and type 33 give the pattern
        // "FoliosSII1234567833*.xml".
        string[] files = Directory.GetFiles(My.MySettingsProperty.Settings.rutaPuntoVenta + "\\caf", "FoliosSII" + Emisor + tipoDTE + "*.xml");
        string text2 = ConsultaCAF(files, archivoDTE);
        // && means ObtenerCAFDTE runs only when no range was found; if it reports success, the
        // folder is listed again and looked up once more.
        if (Operators.CompareString(text2.Trim(), "", false) == 0 && ObtenerCAFDTE(tipoDTE))
        {
            files = Directory.GetFiles(My.MySettingsProperty.Settings.rutaPuntoVenta + "\\caf", "FoliosSII" + Emisor + tipoDTE + "*.xml");
            text2 = ConsultaCAF(files, archivoDTE);
        }
        if (Operators.CompareString(text2.Trim(), "", false) == 0)
        {
            // File.Move throws when the target exists, so an earlier copy in the error folder is
            // deleted before moving.
            if (File.Exists(My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE)))
            {
                File.Delete(My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
                File.Move(archivoDTE, My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
            }
            else
            {
                File.Move(archivoDTE, My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
            }
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Rango CAF no disponible, moviendo archivo a error</Glosa></ProcesaXML>");
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Rango CAF no disponible, moviendo archivo a error</Glosa></ProcesaXML>";
        }
        // CAF expiry is checked only for types 33, 56 and 61; a true result from
        // ValidaVencimientoCAF sends the file to the error folder.
        if ((Operators.CompareString(tipoDTE, "33", false) == 0) | (Operators.CompareString(tipoDTE, "56", false) == 0) | (Operators.CompareString(tipoDTE, "61", false) == 0))
        {
            string vigenciaCAF = getFechaVigenciaCAF(text2);
            if (ValidaVencimientoCAF(vigenciaCAF))
            {
                if (File.Exists(My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE)))
                {
                    File.Delete(My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
                    File.Move(archivoDTE, My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
                }
                else
                {
                    File.Move(archivoDTE, My.MySettingsProperty.Settings.rutaProcesados + "\\error\\" + Path.GetFileName(archivoDTE));
                }
                WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Rango CAF vencido, moviendo archivo a error</Glosa></ProcesaXML>");
                return "<ProcesaXML><Codigo>1</Codigo><Glosa>Rango CAF vencido, moviendo archivo a error</Glosa></ProcesaXML>";
            }
        }
        string text3 = "";
        try
        {
            // The certificate is read from pv\cert\<Emisor>-<dvEmisor>.pfx, for example
            // "12345678-5.pfx". SignDTE returns the signed text, which is sent back inside the TED
            // element.
            SignDTESII signDTESII = new SignDTESII(archivoDTE, text2, My.MySettingsProperty.Settings.rutaPuntoVenta + "\\cert\\" + Emisor + "-" + dvEmisor + ".pfx", Emisor + "-" + dvEmisor + "_alrevan", true);
            WriteLog("DTE Firmado...");
            text3 = signDTESII.SignDTE();
            WriteLog(signDTESII.Log);
        }
        catch (Exception ex7)
        {
            ProjectData.SetProjectError(ex7);
            Exception ex8 = ex7;
            WriteLog("Source: " + ex8.Source);
            WriteLog("Message: " + ex8.Message);
            WriteLog("StackTrace: " + ex8.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error al firmar el DTE</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error al firmar el DTE</Glosa></ProcesaXML>";
        }
        WriteLog("Generando PDF...");
        string path;
        try
        {
            // Mid keeps all but the last four characters, so "...\\pdf\\a_33_7.xml" becomes
            // "...\\pdf\\a_33_7.pdf" for PrintPDF_DTE. This assumes a four-character extension.
            path = My.MySettingsProperty.Settings.rutaPDF + "\\" + Path.GetFileName(archivoDTE);
            // Only types 39 and 41 omit the trailing true argument; every other type, listed here
            // or not, passes it.
            if ((Operators.CompareString(tipoDTE, "33", false) == 0) | (Operators.CompareString(tipoDTE, "34", false) == 0) | (Operators.CompareString(tipoDTE, "52", false) == 0) | (Operators.CompareString(tipoDTE, "46", false) == 0))
            {
                new PrintPDF_DTE(archivoDTE, Strings.Mid(path, 1, checked(Strings.Len(path) - 4)) + ".pdf", text3, true);
            }
            else if ((Operators.CompareString(tipoDTE, "39", false) == 0) | (Operators.CompareString(tipoDTE, "41", false) == 0))
            {
                new PrintPDF_DTE(archivoDTE, Strings.Mid(path, 1, checked(Strings.Len(path) - 4)) + ".pdf", text3);
            }
            else
            {
                new PrintPDF_DTE(archivoDTE, Strings.Mid(path, 1, checked(Strings.Len(path) - 4)) + ".pdf", text3, true);
            }
            Console.WriteLine(path);
            // The path returned to the caller is derived separately: "a_33_7.xml" becomes
            // "dte-a-33-7.pdf" in the PDF folder, with underscores turned into hyphens.
            path = My.MySettingsProperty.Settings.rutaPDF + "\\dte-" + Path.GetFileName(path).Replace("_", "-").Replace(".xml", ".pdf").Replace(".XML", ".pdf");
            Console.WriteLine(path);
        }
        catch (Exception ex9)
        {
            ProjectData.SetProjectError(ex9);
            Exception ex10 = ex9;
            WriteLog("Source: " + ex10.Source);
            WriteLog("Message: " + ex10.Message);
            WriteLog("StackTrace: " + ex10.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error al generar el PDF del DTE</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error al generar el PDF del DTE</Glosa></ProcesaXML>";
        }
        // A failure while queuing or cleaning up (e.g. no queue folder) is reported with code 1.
        try
        {
            string text4 = "";
            // The folio is read from the file before the move below, since the file is no longer
            // at archivoDTE afterward; a read failure gives "".
            text4 = getFolioDTE(archivoDTE);
            // The queued name is <rutEmisor>_<tipo>_<folio>.xml. If the folio cannot be read, it
            // ends in "_.xml". File.Move throws if the target already exists, so an earlier copy
            // of this folio in the queue is deleted first.
            string queued = My.MySettingsProperty.Settings.rutaQueue + "/" + rutEmisor + "_" + tipoDTE + "_" + text4 + ".xml";
            File.Delete(queued);
            File.Move(archivoDTE, queued);
            // Intermediate _ted and _sign files for the same folio are removed from the processed
            // folder; File.Delete does nothing when the file is absent.
            File.Delete(My.MySettingsProperty.Settings.rutaProcesados + "/" + rutEmisor + "_" + tipoDTE + "_" + text4 + "_ted.xml");
            File.Delete(My.MySettingsProperty.Settings.rutaProcesados + "/" + rutEmisor + "_" + tipoDTE + "_" + text4 + "_sign.xml");
        }
        catch (Exception ex11)
        {
            ProjectData.SetProjectError(ex11);
            Exception ex12 = ex11;
            WriteLog("Source: " + ex12.Source);
            WriteLog("Message: " + ex12.Message);
            WriteLog("StackTrace: " + ex12.StackTrace);
            WriteLog("<ProcesaXML><Codigo>1</Codigo><Glosa>Error al encolar el DTE</Glosa></ProcesaXML>");
            ProjectData.ClearProjectError();
            return "<ProcesaXML><Codigo>1</Codigo><Glosa>Error al encolar el DTE</Glosa></ProcesaXML>";
        }
        try
        {
            // Escaping the ampersands and angle brackets lets the signed TED travel as text inside
            // the TED element, instead of as child elements of the reply, and come back whole
            // (with its own &amp;) from the element's text.
            text3 = text3.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
        catch (Exception ex13)
        {
            // A failure while escaping is ignored, and the unescaped text is returned.
            ProjectData.SetProjectError(ex13);
            Exception ex14 = ex13;
            ProjectData.ClearProjectError();
        }
        WriteLog("<ProcesaXML><Codigo>0</Codigo><Glosa>Procesado OK</Glosa><PDF>" + path + "</PDF><TED>" + text3 + "</TED></ProcesaXML>");
        return "<ProcesaXML><Codigo>0</Codigo><Glosa>Procesado OK</Glosa><PDF>" + path + "</PDF><TED>" + text3 + "</TED></ProcesaXML>";
    }

    /// <summary>
    /// Loads the XML file at the given path and returns the Folio under Encabezado/IdDoc. A missing
    /// node gives "", and so does any load or parse failure.
    /// </summary>
    private string getFolioDTE(string xml)
    {
        string result = "";
        XmlDocument xmlDocument = new XmlDocument();
        try
        {
            xmlDocument.Load(xml);
            XmlNode val = xmlDocument.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/Folio");
            if (!Information.IsNothing((object)val))
            {
                result = val.InnerText;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            result = "";
            ProjectData.ClearProjectError();
        }
        return result;
    }

    private bool imprimirPDF(string pdf)
    {
        try
        {
            // Prints through the shell's "print" verb for the file type, with a hidden window. Any
            // exception, including one from WaitForInputIdle, yields false.
            ProcessStartInfo val = new ProcessStartInfo();
            val.UseShellExecute = true;
            val.Verb = "print";
            val.FileName = pdf;
            val.WindowStyle = ProcessWindowStyle.Hidden;
            val.ErrorDialog = false;
            val.Arguments = "/p";
            Process.Start(val).WaitForInputIdle();
            return true;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex2 = ex;
            ProjectData.ClearProjectError();
            return false;
        }
    }

    private bool validaTipoDTE(string tipo)
    {
        // Accepts exactly twelve codes, compared case-sensitively with no trimming; anything else,
        // including null, gives false.
        bool result = false;
        try
        {
            if (Operators.CompareString(tipo, "33", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "34", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "39", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "41", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "43", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "46", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "52", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "56", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "61", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "110", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "111", false) == 0)
            {
                return true;
            }
            if (Operators.CompareString(tipo, "112", false) == 0)
            {
                return true;
            }
            return result;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex2 = ex;
            ProjectData.ClearProjectError();
            return false;
        }
    }

    /// <summary>
    /// Chilean check digit by modulo 11. All the number's digits are read right to left with weights 2
    /// to 7 repeating. For 12345678: 8*2+7*3+6*4+5*5+4*6+3*7+2*2+1*3 = 138, 138 mod 11 = 6, and
    /// 11-6 gives 5, so the result is "12345678-5".
    /// </summary>
    private string ValidaRut(string ElNumero)
    {
        string text = "";
        // num is the weight, num3 the running sum and num4 the 1-based position, read from the
        // last character backward.
        int num = 2;
        int num2 = 0;
        int num3 = 0;
        try
        {
            int num4 = ElNumero.Length;
            while (num4 >= 1)
            {
                // A non-digit character makes ToInteger throw, and the catch returns "".
                num2 = Conversions.ToInteger(Strings.Mid(ElNumero, num4, 1));
                num3 = checked(num3 + num2 * num);
                num = checked(num + 1);
                // Weights cycle 2 to 7: after 7 the weight goes back to 2.
                if (num == 8)
                {
                    num = 2;
                }
                num4 = checked(num4 - 1);
            }
            // 11 minus the remainder gives 1 to 11. 10 becomes "K" and 11 becomes "0"; a sum of
            // 143 gives 143 mod 11 = 0, so the digit is "0". An empty input skips the loop, giving
            // "-0".
            text = Conversions.ToString(checked(11 - num3 % 11));
            if (Operators.CompareString(text, "10", false) == 0)
            {
                text = "K";
            }
            if (Operators.CompareString(text, "11", false) == 0)
            {
                text = "0";
            }
            return ElNumero + "-" + text;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex2 = ex;
            ProjectData.ClearProjectError();
            return "";
        }
    }

    private string consultaDTEEmitido(string tipoDTE, string folio)
    {
        checked
        {
            try
            {
                // The service object is used only through late binding, so its Timeout property
                // and consultaEmitido method are resolved by name at run time.
                object obj = new global::GarneTix.ConsultaDTEEmitido.ConsultaDTEService();
                WriteLog("##############################################################");
                WriteLog("WS Consulta DTE");
                WriteLog("Tipo DTE: " + tipoDTE);
                WriteLog("Folio: " + folio);
                // This ServicePointManager setting is process-wide, so it also affects other HTTP
                // calls in the process.
                ServicePointManager.Expect100Continue = false;
                // 5000 milliseconds, so a slow service ends in the Codigo 6 reply.
                NewLateBinding.LateSet(obj, (Type)null, "Timeout", new object[1] { 5000 }, (string[])null, (Type[])null);
                object[] array = new object[4] { "12345678", "5", tipoDTE, folio };
                // True flags mark tipoDTE and folio as by-reference arguments. The late binder
                // writes changed values back into the array, and the lines below copy them into
                // the locals.
                bool[] array2 = new bool[4] { false, false, true, true };
                object obj2 = NewLateBinding.LateGet(obj, (Type)null, "consultaEmitido", array, (string[])null, (Type[])null, array2);
                if (array2[2])
                {
                    tipoDTE = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[2]), typeof(string));
                }
                if (array2[3])
                {
                    folio = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[3]), typeof(string));
                }
                // Whatever the service returns is converted to a string, logged and passed to the
                // caller unchanged.
                string text = Conversions.ToString(obj2);
                WriteLog(text);
                return text;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                WriteLog("Source: " + ex2.Source);
                WriteLog("Message: " + ex2.Message);
                WriteLog("StackTrace: " + ex2.StackTrace);
                // Every failure, including a timeout, gets Codigo 6 with an empty Estado.
                WriteLog("<ConsultaDTEEmitido><Codigo>6</Codigo><Estado></Estado><Glosa>Error en el proceso</Glosa></ConsultaDTEEmitido>");
                ProjectData.ClearProjectError();
                return "<ConsultaDTEEmitido><Codigo>6</Codigo><Estado></Estado><Glosa>Error en el proceso</Glosa></ConsultaDTEEmitido>";
            }
        }
    }

    private void WriteLog(string logMessage)
    {
        checked
        {
            // The log file name gets the current date in yyyy-MM-dd form, as in
            // GarneTix_<yyyy-MM-dd>.log, in the folder from the settings.
            LogFilename = LogFilename.Replace("GarneTix.log", "GarneTix_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            try
            {
                // AppendText creates the file if needed. Each entry starts on a new line with a
                // timestamp in the current culture's format, and any write error is swallowed so
                // logging never breaks the caller.
                using (StreamWriter streamWriter = File.AppendText(LogFilename))
                {
                    streamWriter.Write("\r\n[" + Conversions.ToString(DateAndTime.Now) + "] ");
                    streamWriter.WriteLine(logMessage);
                    streamWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
        }
    }
}
}
