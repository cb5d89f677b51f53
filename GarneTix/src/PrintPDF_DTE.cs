/*
 * Reads single fields out of a DTE XML file and turns codes and raw values into text ready to
 * print in a PDF. Each get method loads the whole file again, selects one fixed absolute XPath,
 * and returns that node's inner text, or an empty string when anything fails. No fields are
 * shared, so the methods can be called in any order, but n getters on one file parse it n times.
 * The remaining helpers need no file: they clean free text, map numeric codes to labels, and
 * convert values and alignment keywords for the PDF grid.
 */
using System;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix 
{
    public partial class Alrevan
    {
        private partial class PrintPDF_DTE
        {

            /// <summary>
            /// Returns the NomCiaTransp text from the customs (Aduana) block under Transporte, or
            /// an empty string if the file cannot be read or has no such element.
            /// </summary>
            private string getNombreTransportista(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities the file refers
                // to, so only the file itself is read.
                xDoc.XmlResolver = null;
                // Starts empty so that every failure path below returns "" and never null.
                string sValor = "";
                try
                {
                    // Throws for a missing file or malformed XML; the empty catch below turns that
                    // into an empty result.
                    xDoc.Load(archivo);
                    // The unprefixed path matches only elements in no namespace, so a file whose
                    // elements carry a default namespace gives null here. Reading InnerText on
                    // null throws, and the catch leaves sValor as "".
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/NomCiaTransp").InnerText;
                }
                catch (Exception ex)
                {
                }
                // Callers cannot tell a missing element from an unreadable file; both come back as
                // "".
                return sValor;
            }

            /// <summary>
            /// Same load-and-select pattern as getNombreTransportista, reading IdAdicTransp under
            /// Transporte/Aduana.
            /// </summary>
            private string getPatenteRampla(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/IdAdicTransp").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Unlike most getters here, CmnaDest is read directly under Transporte, not inside the
            /// Aduana block.
            /// </summary>
            private string getCmnaDest(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/CmnaDest").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads NombreTransp under Transporte/Aduana; the same empty-string fallback applies.
            /// </summary>
            private string getNombreTransporte(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/NombreTransp").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads the Booking element under Transporte/Aduana as raw text with no trimming or
            /// reformatting.
            /// </summary>
            private string getBooking(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/Booking").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads the Operador element under Transporte/Aduana; an absent element yields "".
            /// </summary>
            private string getOperador(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/Operador").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads IdAdicPtoEmb under Transporte/Aduana, returned as raw text.
            /// </summary>
            private string getPuertoEmbarque(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/IdAdicPtoEmb").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads IdAdicPtoDesemb under Transporte/Aduana, the counterpart of getPuertoEmbarque.
            /// </summary>
            private string getPuertoDesembarque(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/IdAdicPtoDesemb").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Returns the PesoBruto text unparsed; its unit code is read separately by
            /// getUnidadPesoBruto.
            /// </summary>
            private string getPesoBruto(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/PesoBruto").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Returns the PesoNeto text unparsed; its unit code comes from getUnidadPesoNeto.
            /// </summary>
            private string getPesoNeto(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/PesoNeto").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }   

            /// <summary>
            /// Reads TotBultos under Transporte/Aduana as a string, so callers must convert it
            /// themselves if they need a number.
            /// </summary>
            private string getTotalBultos(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/TotBultos").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// IdContainer sits inside TipoBultos; if the file holds several TipoBultos elements,
            /// SelectSingleNode returns only the first one in document order.
            /// </summary>
            private string getIdContainer(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/TipoBultos/IdContainer").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads Sello inside TipoBultos; as with getIdContainer, only the first match in
            /// document order is returned.
            /// </summary>
            private string getSello(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/TipoBultos/Sello").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            } 

            /// <summary>
            /// Reads Receptor/DirPostal, the receiver's postal address element, and returns it as
            /// the result.
            /// </summary>
            private string getCliente(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/DirPostal").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads Receptor/CdgIntRecep and returns its text.
            /// </summary>
            private string getCN(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/CdgIntRecep").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads Receptor/CmnaPostal and returns its text as is.
            /// </summary>
            private string getSelloPlanta(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/CmnaPostal").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Reads Receptor/CiudadPostal and returns its text as is.
            /// </summary>
            private string getSelloControl(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/CiudadPostal").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }  

            /// <summary>
            /// Returns the CodUnidPesoBruto value as the raw code text, not as an abbreviation.
            /// </summary>
            private string getUnidadPesoBruto(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/CodUnidPesoBruto").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }

            /// <summary>
            /// Returns the CodUnidPesoNeto value as the raw code text, in the same form as
            /// getUnidadPesoBruto.
            /// </summary>
            private string getUnidadPesoNeto(string archivo)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                string sValor = "";
                try
                {
                    xDoc.Load(archivo);
                    sValor = xDoc.SelectSingleNode("/DTE/Documento/Encabezado/Transporte/Aduana/CodUnidPesoNeto").InnerText;
                }
                catch (Exception ex)
                {
                }
                return sValor;
            }            

            /// <summary>
            /// Keeps only ASCII letters, spaces, digits and the punctuation listed in carac, after
            /// folding Spanish accented vowels and ñ to plain letters. For example "Peña S.A. #12"
            /// becomes "Pena S.A. 12": ñ turns into n and # is dropped.
            /// </summary>
            private string LimpiaCamposTexto(string txt)
            {
                // Accumulator for the characters that pass the filter; an input with no allowed
                // characters returns "".
                string nc = "";
                // Besides letters and spaces, these are the only characters kept; anything else,
                // such as #, @, quotes or ü, is removed.
                string carac = ":-.,/()+_0123456789";
                txt.ToUpper();
                // Accents are replaced before filtering so that these letters survive as plain
                // ASCII instead of being dropped by the range checks below.
                txt = txt.Replace("ñ", "n");
                txt = txt.Replace("á", "a");
                txt = txt.Replace("é", "e");
                txt = txt.Replace("í", "i");
                txt = txt.Replace("ó", "o");
                txt = txt.Replace("ú", "u");
                txt = txt.Replace("Ñ", "N");
                txt = txt.Replace("Á", "A");
                txt = txt.Replace("É", "E");
                txt = txt.Replace("Í", "I");
                txt = txt.Replace("Ó", "O");
                txt = txt.Replace("Ú", "U");

                // Walks the string one character at a time; an empty string skips the loop and
                // returns "".
                for (int i = 0; i <= txt.Length - 1; i++)
                {
                    string l = txt.Substring(i, 1);
                    // Strings.Asc gives the character code: 65–90 are A–Z, 32 is space and 97–122
                    // are a–z. The bitwise & on two booleans evaluates both sides but gives the
                    // same result as &&.
                    if ((Strings.Asc(l) >= 65 & Strings.Asc(l) <= 90) ||
                    Strings.Asc(l) == 32 ||
                    (Strings.Asc(l) >= 97 & Strings.Asc(l) <= 122) ||
                    (carac.Contains(l)))
                    {
                        // Repeated concatenation builds a new string for each kept character,
                        // which is fine for short field values.
                        nc = nc + l;
                    }
                }
                return nc;
            }   

            /// <summary>
            /// Maps a unit-of-measure code string to a short abbreviation such as "1" to "TMB" or
            /// "10" to "U".
            /// </summary>
            private string getGlosaUnidadMedida(string codigo)
            {
                string glosa = "";
                // Matches exact strings only, so "01", " 1" or a code not listed (for example
                // "21") falls to the default and returns "".
                switch (codigo)
                {
                    case "1":
                        glosa = "TMB";
                        break;

                    case "10":
                        glosa = "U";
                        break;

                    case "11":
                        glosa = "DOC";
                        break;

                    case "12":
                        glosa = "U(JGO)";
                        break;

                    case "13":
                        glosa = "MU";
                        break;

                    case "14":
                        glosa = "MT";
                        break;

                    case "15":
                        glosa = "MT2";
                        break;

                    case "16":
                        glosa = "MCUB";
                        break;

                    case "17":
                        glosa = "PAR";
                        break;

                    case "18":
                        glosa = "KNFC";
                        break;

                    case "19":
                        glosa = "CARTON";
                        break;

                    case "2":
                        glosa = "QMB";
                        break;

                    case "20":
                        glosa = "KWH";
                        break;

                    case "23":
                        glosa = "BAR";
                        break;

                    case "24":
                        glosa = "M2/1MM";
                        break;

                    case "3":
                        glosa = "MKWH";
                        break;

                    case "4":
                        glosa = "TMN";
                        break;

                    case "5":
                        glosa = "KLT";
                        break;

                    case "6":
                        glosa = "KN";
                        break;

                    case "7":
                        glosa = "GN";
                        break;

                    case "8":
                        glosa = "HL";
                        break;

                    case "9":
                        glosa = "LT";
                        break;

                    // An unknown or empty code prints nothing, not the code itself.
                    default:
                        glosa = "";
                        break;
                }
                return glosa;
            }

            /// <summary>
            /// Maps a referenced document type code to its Spanish label, such as "33" to "FACTURA
            /// ELECTRÓNICA".
            /// </summary>
            private string ReturnTipoDocRef(string Codigo)
            {
                string sValor;
                // The cases are not in numeric order, but each one is an exact string match, so
                // order has no effect.
                switch (Codigo)
                {
                    case "30":
                        {
                            sValor = "FACTURA";
                            break;
                        }
                    case "32":
                        {
                            sValor = "FACTURA DE VENTA BIENES Y SERVICIOS NO AFECTOS O EXENTOS DE IVA";
                            break;
                        }
                    case "35":
                        {
                            sValor = "BOLETA";
                            break;
                        }
                    case "38":
                        {
                            sValor = "BOLETA EXENTA";
                            break;
                        }
                    case "45":
                        {
                            sValor = "FACTURA DE COMPRA";
                            break;
                        }
                    case "55":
                        {
                            sValor = "NOTA DE DÉBITO";
                            break;
                        }
                    case "60":
                        {
                            sValor = "NOTA DE CRÉDITO";
                            break;
                        }
                    case "103":
                        {
                            sValor = "LIQUIDACIÓN";
                            break;
                        }
                    case "40":
                        {
                            sValor = "LIQUIDACIÓN FACTURA";
                            break;
                        }
                    case "43":
                        {
                            sValor = "LIQUIDACIÓN-FACTURA ELECTRÓNICA";
                            break;
                        }
                    case "33":
                        {
                            sValor = "FACTURA ELECTRÓNICA";
                            break;
                        }
                    case "34":
                        {
                            sValor = "FACTURA NO AFECTA O EXENTA ELECTRÓNICA";
                            break;
                        }
                    case "39":
                        {
                            sValor = "BOLETA ELECTRÓNICA";
                            break;
                        }
                    case "41":
                        {
                            sValor = "BOLETA EXENTA ELECTRÓNICA";
                            break;
                        }
                    case "46":
                        {
                            sValor = "FACTURA DE COMPRA ELECTRÓNICA";
                            break;
                        }
                    case "56":
                        {
                            sValor = "NOTA DE DÉBITO ELECTRÓNICA";
                            break;
                        }
                    case "61":
                        {
                            sValor = "NOTA DE CRÉDITO ELECTRÓNICA";
                            break;
                        }
                    case "50":
                        {
                            sValor = "GUÍA DE DESPACHO";
                            break;
                        }
                    case "52":
                        {
                            sValor = "GUÍA DE DESPACHO ELECTRÓNICA";
                            break;
                        }
                    case "110":
                        {
                            sValor = "FACTURA DE EXPORTACIÓN ELECTRÓNICA";
                            break;
                        }
                    case "111":
                        {
                            sValor = "NOTA DE DÉBITO DE EXPORTACIÓN ELECTRÓNICA";
                            break;
                        }
                    case "112":
                        {
                            sValor = "NOTA DE CRÉDITO DE EXPORTACIÓN ELECTRÓNICA";
                            break;
                        }
                    case "801":
                        {
                            sValor = "ORDEN DE COMPRA";
                            break;
                        }
                    case "802":
                        {
                            sValor = "NOTA DE PEDIDO";
                            break;
                        }
                    case "803":
                        {
                            sValor = "CONTRATO";
                            break;
                        }
                    case "804":
                        {
                            sValor = "RESOLUCIÓN";
                            break;
                        }
                    case "805":
                        {
                            sValor = "PROCESO CHILECOMPRA";
                            break;
                        }
                    case "806":
                        {
                            sValor = "FICHA CHILECOMPRA";
                            break;
                        }
                    case "807":
                        {
                            sValor = "DUS";
                            break;
                        }
                    case "808":
                        {
                            sValor = "B/L (CONOCIMIENTO DE EMBARQUE)";
                            break;
                        }
                    case "809":
                        {
                            sValor = "AWB (AIR WILL BILL)";
                            break;
                        }
                    case "810":
                        {
                            sValor = "MIC/DTA";
                            break;
                        }
                    case "811":
                        {
                            sValor = "CARTA DE PORTE";
                            break;
                        }
                    case "812":
                        {
                            sValor = "RESOLUCIÓN DEL SNA DONDE CALIFICA SERVICIOS DE EXPORTACIÓN";
                            break;
                        }
                    case "813":
                        {
                            sValor = "PASAPORTE";
                            break;
                        }
                    case "814":
                        {
                            sValor = "CERTIFICADO DE DEPÓSITO BOLSA PROD. CHILE";
                            break;
                        }
                    case "815":
                        {
                            sValor = "VALE DE PRENDA BOLSA PROD. CHILE";
                            break;
                        }
                    default:
                        {
                            // Unknown codes come back unchanged so that something still prints. A
                            // null code reaches this default too and returns null.
                            sValor = Codigo;
                            break;
                        }
                }
                return sValor;
            }

            //=========================================================================
            // Devuelve la alineacion que tendran los datos del gridcontrol en el PDF
            //=========================================================================
            public int Alineacion(string Texto)
            {
                int sValor;
                if (Texto == "CENTRADO")
                {
                    // Conversions.ToInteger parses the literal, so this is simply 1.
                    sValor = Conversions.ToInteger("1");
                }
                else  if (Texto == "DERECHA")
                {
                    sValor = Conversions.ToInteger("2");
                }
                else 
                {
                    sValor = Conversions.ToInteger("0");
                }
                return sValor;
            }

            //==================================================================================
            // Devuelve un valor transformado de acuerdo al formato dado
            //==================================================================================
            public string FormatText(string Texto, string Formato)
            {
                string sValor;
                try
                {
                    // Keywords are compared exactly, so a lower-case "rut" falls through to the
                    // default upper-casing.
                    switch (Formato)
                    {
                        case "RUT":
                            {
                                // Splits off the last two characters, taken as separator and check
                                // digit, and groups the rest. For "12345678-9" the body 12345678
                                // is formatted as "12.345.678" under a culture that groups with
                                // dots, and "-9" is appended. A body that is not numeric makes
                                // ToLong throw InvalidCastException, so the input is returned.
                                // Input shorter than two characters gives Mid a negative length,
                                // which raises an ArgumentException that the catch below does not
                                // handle.
                                sValor = Strings.Format((object)Conversions.ToLong(Strings.Mid(Texto, 1, Strings.Len(Texto) - 2)), "#,##0") + Strings.Mid(Texto, Strings.Len(Texto) - 1, 2);
                                break;
                            }
                        case "TIPODOC":
                            {
                                // A smaller table than ReturnTipoDocRef, with slightly different
                                // wording, for example "GUIA" and "DEBITO" without accents and
                                // "FACTURA EXENTA ELECTRÓNICA" for 34.
                                switch (Texto)
                                {
                                    case "33":
                                        {
                                            sValor = "FACTURA ELECTRÓNICA";
                                            break;
                                        }
                                    case "34":
                                        {
                                            sValor = "FACTURA EXENTA ELECTRÓNICA";
                                            break;
                                        }
                                    case "39":
                                        {
                                            sValor = "BOLETA ELECTRÓNICA";
                                            break;
                                        }
                                    case "52":
                                        {
                                            sValor = "GUIA DE DESPACHO ELECTRÓNICA";
                                            break;
                                        }
                                    case "56":
                                        {
                                            sValor = "NOTA DE DEBITO ELECTRÓNICA";
                                            break;
                                        }
                                    case "61":
                                        {
                                            sValor = "NOTA DE CREDITO ELECTRÓNICA";
                                            break;
                                        }
                                    default:
                                        {
                                            // Codes outside this short list are printed as given.
                                            sValor = Texto;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "FOLIO":
                            {
                                // Left-pads with zeros to nine characters: "1234" becomes
                                // "000001234". Longer values are left as they are.
                                sValor = Texto.PadLeft(9, '0');
                                break;
                            }
                        case "FECHA":
                            {
                                // Values longer than ten characters after trimming are kept as
                                // they are, on the assumption that they are already formatted.
                                if (Strings.Len(Strings.Trim(Texto)) > 10)
                                {
                                    sValor = Texto;
                                }
                                else
                                {
                                    // Reorders a yyyy-MM-dd value into dd-MM-yyyy by position:
                                    // characters 9–10 are the day, 6–7 the month and 1–4 the year.
                                    sValor = Strings.Mid(Texto, 9, 2) + "-" + Strings.Mid(Texto, 6, 2) + "-" + Strings.Mid(Texto, 1, 4);
                                }

                                // An empty input makes all three Mid calls return "", which leaves
                                // only the two dashes. They are removed so that an empty date
                                // prints as empty. Partial inputs are not blanked.
                                if (sValor == "--")
                                {
                                    sValor = sValor.Replace("--", "");
                                }

                                break;
                            }
                        case "NUMERO":
                            {
                                // Parses as a long and groups thousands using the current culture,
                                // then appends a trailing space. For example "1234567" becomes
                                // "1.234.567 " where dots group. Non-numeric text throws
                                // InvalidCastException and is handled below.
                                sValor = Strings.Format((object)Conversions.ToLong(Texto), "#,##0") + " ";

                                sValor = sValor.Replace(",00", "");

                                if (sValor == "")
                                {
                                    sValor = "0";
                                }
                                break;
                            }
                        case "DECIMAL":
                            {
                                // Dots are turned into commas before parsing, so "1234.5" is read
                                // as 1234,5 under a culture whose decimal separator is a comma. It
                                // then prints as "1.234,5 ", with up to four decimals, trailing
                                // zeros dropped, and a trailing space.
                                sValor = Strings.Format((object)Conversions.ToDouble(Texto.Replace(".", ",")), "#,0.####") + " ";
                                if (sValor == "")
                                {
                                    sValor = "0";
                                }
                                break;
                            }

                        default:
                            {
                                // Any unrecognised format keyword, including an empty one, just
                                // upper-cases the text.
                                sValor = Strings.UCase(Texto);
                                break;
                            }
                    }
                }
                catch (InvalidCastException ex)
                {
                    // SetProjectError and ClearProjectError keep the Visual Basic Err state in
                    // step with the handled exception; they are used as a pair.
                    ProjectData.SetProjectError((Exception)ex);
                    InvalidCastException nex = ex;
                    // On a failed conversion the caller gets the untouched input, so unparsable
                    // numbers still print as they were written.
                    sValor = Texto;
                    ProjectData.ClearProjectError();
                }

                return sValor;
            }
        }
    }
}
