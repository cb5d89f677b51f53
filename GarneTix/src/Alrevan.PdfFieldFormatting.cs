/*
 * Turns raw field values from a tax document into display text and draws support for a PDF:
 * barcode images, fonts and colours, and fixed-width string helpers. FormatTextExportacion
 * reformats a value according to a format keyword. ReturnFieldText picks the field list from the
 * name's two-character prefix, looks up a font entry in aP_Fuentes through ReturnFont and applies
 * it with SetFont, then returns the field's text. Because that font change is made on the shared
 * content byte, text drawn afterwards uses it, so ReturnFieldText must run before the value is
 * written. CampoValido screens field names by prefix, PDF417 renders a barcode bitmap, and the
 * remaining helpers pad, align and group digits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class Alrevan
    {
        private partial class PrintPDF_DTE
        {
            /// <summary>
            /// Dispatches on Formato and falls through to upper-casing for any keyword it does not
            /// recognise. A value that cannot be converted to a number raises InvalidCastException,
            /// and the original text is returned unchanged. A NullReferenceException yields an
            /// empty string instead.
            /// </summary>
            public string FormatTextExportacion(string Texto, string Formato)
            {
                string result;
                try
                {
                    string text = Formato;
                    if (string.Equals(text, "RUT"))
                    {
                        // Groups every digit except the last two characters and re-appends those
                        // two unchanged. For example, "12345678-9" splits into 12345678 and "-9",
                        // giving "12,345,678-9" when the culture groups with commas. The checked
                        // block turns an overflow in the length arithmetic into an exception
                        // rather than a wrapped value.
                        result = checked(Strings.Format(Conversions.ToLong(Strings.Mid(Texto, 1, Strings.Len(Texto) - 2)), "#,##0") + Strings.Mid(Texto, Strings.Len(Texto) - 1, 2));
                    }
                    else if (string.Equals(text, "TIPODOC"))
                    {
                        string text2 = Texto;
                        // The numeric codes are compared as strings, so " 33" or "033" does not
                        // match and falls to the else branch, which returns the code itself.
                        if (string.Equals(text2, Conversions.ToString(33)))
                        {
                            result = "FACTURA ELECTRÓNICA";
                        }
                        else if (string.Equals(text2, Conversions.ToString(34)))
                        {
                            result = "FACTURA EXENTA ELECTRÓNICA";
                        }
                        else if (string.Equals(text2, Conversions.ToString(39)))
                        {
                            result = "BOLETA ELECTRÓNICA";
                        }
                        else if (string.Equals(text2, Conversions.ToString(52)))
                        {
                            result = "GUIA DE DESPACHO ELECTRÓNICA";
                        }
                        else if (string.Equals(text2, Conversions.ToString(56)))
                        {
                            result = "NOTA DE DEBITO ELECTRÓNICA";
                        }
                        else if (string.Equals(text2, Conversions.ToString(61)))
                        {
                            result = "NOTA DE CREDITO ELECTRÓNICA";
                        }
                        else
                        {
                            result = Texto;
                        }
                    }
                    else if (string.Equals(text, "FOLIO"))
                    {
                        // Left-pads with zeros to nine characters, so "123" becomes "000000123";
                        // longer values are returned as they are.
                        result = Texto.PadLeft(9, '0');
                    }
                    else if (string.Equals(text, "FECHA"))
                    {
                        // Input longer than ten characters after trimming is taken to be already
                        // formatted and is passed through untouched.
                        if (Strings.Len(Strings.Trim(Texto)) > 10)
                        {
                            result = Texto;
                        }
                        else
                        {
                            // Reorders a "YYYY-MM-DD" value into "DD-MM-YYYY" by fixed character
                            // positions, so the separators in the input are never read.
                            result = Strings.Mid(Texto, 9, 2) + "-" + Strings.Mid(Texto, 6, 2) + "-" + Strings.Mid(Texto, 1, 4);
                        }
                    }
                    else if (string.Equals(text, "NUMERO"))
                    {
                        // Rounds to a whole number, groups thousands and appends a trailing space,
                        // so "1500" renders as "1,500 ".
                        result = Strings.Format(Conversions.ToLong(Texto), "#,##0") + " ";
                        if (string.Equals(result, ""))
                        {
                            result = "0";
                        }
                    }
                    else if (string.Equals(text, "DECIMAL"))
                    {
                        // Dots are turned into commas before parsing, so the value parses
                        // correctly only under a culture that uses the comma as its decimal
                        // separator. The format keeps four decimal places.
                        result = Strings.Format(Conversions.ToDouble(Texto.Replace(".", ",")), "#,#.#000") + " ";
                        if (string.Equals(result, ""))
                        {
                            result = "0 ";
                        }
                        // A zero value renders with no integer digit (",0000" under a
                        // comma-decimal culture), so it is replaced with "0 " to keep the
                        // trailing-space convention.
                        if (string.Equals(result.Trim(), ",0000"))
                        {
                            result = "0 ";
                        }
                    }
                    else
                    {
                        result = Strings.UCase(Texto);
                    }
                }
                catch (InvalidCastException ex)
                {
                    ProjectData.SetProjectError(ex);
                    result = Texto;
                    ProjectData.ClearProjectError();
                }
                catch (NullReferenceException ex3)
                {
                    ProjectData.SetProjectError(ex3);
                    result = "";
                    ProjectData.ClearProjectError();
                }
                return result;
            }

            /// <summary>
            /// Returns null when the prefix is not one of B_, E_, N_ or T_, or when no entry in the
            /// chosen list has exactly this name. In those cases the font is only changed if the
            /// prefix matched. Null list elements are read as default FieldXML values rather than
            /// throwing.
            /// </summary>
            private string ReturnFieldText(string sField, ref PdfContentByte PDF_Content)
            {
                string result = null;
                string left = Strings.Mid(sField, 1, 2);
                if (string.Equals(left, "B_"))
                {
                    // The font is applied before the lookup, so it stays in effect on PDF_Content
                    // even when no field is found.
                    SetFont(ref PDF_Content, ReturnFont("FUENTE_MEMBRETE"));
                    IEnumerator enumerator = aXML_Membrete.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object obj3 = enumerator.Current;
                        FieldXML fieldXML4 = obj3 == null ? default(FieldXML) : (FieldXML)obj3;
                        if (string.Equals(fieldXML4.FieldName, sField))
                        {
                            result = fieldXML4.FieldText;
                            break;
                        }
                    }
                }
                else if (string.Equals(left, "E_"))
                {
                    SetFont(ref PDF_Content, ReturnFont("FUENTE_ENCABEZADO"));
                    IEnumerator enumerator = aXML_Encabezado.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object obj = enumerator.Current;
                        FieldXML fieldXML = obj == null ? default(FieldXML) : (FieldXML)obj;
                        if (string.Equals(fieldXML.FieldName, sField))
                        {
                            // The coded header fields are translated into labels. A code outside
                            // each table leaves the result null rather than returning the raw
                            // code. Any other E_ field is returned verbatim.
                            if (string.Equals(fieldXML.FieldName, "E_IndTraslado"))
                            {
                                string text = fieldXML.FieldText;
                                switch (text)
                                {
                                    case "1":
                                        result = "OPERACION CONSTITUYE VENTA";
                                        break;
                                    case "2":
                                        result = "VENTAS POR EFECTUAR";
                                        break;
                                    case "3":
                                        result = "CONSIGNACIONES";
                                        break;
                                    case "4":
                                        result = "ENTREGA GRATUITA";
                                        break;
                                    case "5":
                                        result = "TRANSLADOS INTERNOS";
                                        break;
                                    case "6":
                                        result = "OTROS TRASLADOS NO VENTA";
                                        break;
                                    case "7":
                                        result = "GUÍA DE DEVOLUCION";
                                        break;
                                    case "8":
                                        result = "TRASLADO PARA EXPORTACIÓN (NO VENTA)";
                                        break;
                                    case "9":
                                        result = "VENTA PARA EXPORTACIÓN";
                                        break;
                                }
                            }
                            else if (string.Equals(fieldXML.FieldName, "E_FmaPago"))
                            {
                                string text2 = fieldXML.FieldText;
                                if (string.Equals(text2, "1"))
                                {
                                    result = "CONTADO";
                                }
                                else if (string.Equals(text2, "2"))
                                {
                                    result = "CRÉDITO";
                                }
                                else if (string.Equals(text2, "3"))
                                {
                                    result = "SIN COSTO (ENTREGA GRATUITA)";
                                }
                            }
                            else if (string.Equals(fieldXML.FieldName, "E_MedioPago"))
                            {
                                string text3 = fieldXML.FieldText;
                                switch (text3)
                                {
                                    case "CH":
                                        result = "CHEQUE";
                                        break;
                                    case "CF":
                                        result = "CHEQUE A FECHA";
                                        break;
                                    case "LT":
                                        result = "LETRA";
                                        break;
                                    case "EF":
                                        result = "EFECTIVO";
                                        break;
                                    case "PE":
                                        result = "PAGO A CTA. CTE.";
                                        break;
                                    case "TC":
                                        result = "TARJETA DE CRÉDITO";
                                        break;
                                    case "OT":
                                        result = "OTRO";
                                        break;
                                }
                            }
                            else
                            {
                                result = fieldXML.FieldText;
                            }
                            // Stops at the first entry whose name matches, so a later duplicate
                            // name is never read.
                            break;
                        }
                    }
                }
                else if (string.Equals(left, "N_"))
                {
                    // N_ fields are looked up in the same header list as E_ fields but are drawn
                    // with the tax font and without code translation.
                    SetFont(ref PDF_Content, ReturnFont("FUENTE_IMPUESTOS"));
                    IEnumerator enumerator = aXML_Encabezado.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object obj = enumerator.Current;
                        FieldXML fieldXML2 = obj == null ? default(FieldXML) : (FieldXML)obj;
                        if (string.Equals(fieldXML2.FieldName, sField))
                        {
                            result = fieldXML2.FieldText;
                            break;
                        }
                    }
                }
                else if (string.Equals(left, "T_"))
                {
                    SetFont(ref PDF_Content, ReturnFont("FUENTE_TOTALES"));
                    IEnumerator enumerator = aXML_Totales.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object obj2 = enumerator.Current;
                        FieldXML fieldXML3 = obj2 == null ? default(FieldXML) : (FieldXML)obj2;
                        if (string.Equals(fieldXML3.FieldName, sField))
                        {
                            result = fieldXML3.FieldText;
                            break;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Maps the font and colour names in Fuente to standard PDF fonts and fill colours.
            /// Unknown font names fall back to Courier-Bold and unknown colours to black, so
            /// drawing never fails on a bad name.
            /// </summary>
            private void SetFont(ref PdfContentByte PDF_Content, P_Font Fuente)
            {
                BaseFont baseFont;
                string text = Fuente.Font;
                switch (text)
                {
                    case "COURIER":
                        // The 12-point size requested here has no effect on the output, because
                        // only BaseFont is kept and the size is set from Fuente.Size below.
                        baseFont = FontFactory.GetFont("Courier", 12f, 0).BaseFont;
                        break;
                    case "COURIER_NEGRITA":
                        baseFont = FontFactory.GetFont("Courier-Bold", 12f, 0).BaseFont;
                        break;
                    case "TIMES":
                        baseFont = FontFactory.GetFont("Times", 12f, 0).BaseFont;
                        break;
                    case "TIMES_NEGRITA":
                        baseFont = FontFactory.GetFont("Times-Bold", 12f, 0).BaseFont;
                        break;
                    case "TIMES_CURSIVA":
                        baseFont = FontFactory.GetFont("Times-Italic", 12f, 0).BaseFont;
                        break;
                    case "TIMES_ROMAN":
                        baseFont = FontFactory.GetFont("Times-Roman", 12f, 0).BaseFont;
                        break;
                    case "HELVETICA":
                        baseFont = FontFactory.GetFont("Helvetica", 12f, 0).BaseFont;
                        break;
                    case "HELVETICA_NEGRITA":
                        baseFont = FontFactory.GetFont("Helvetica-Bold", 12f, 0).BaseFont;
                        break;
                    default:
                        baseFont = FontFactory.GetFont("Courier-Bold", 12f, 0).BaseFont;
                        break;
                }
                // Sets the font and size on the shared content byte, so the change lasts until the
                // next SetFont call.
                PDF_Content.SetFontAndSize(baseFont, (float)Fuente.Size);
                string text2 = Fuente.Color;
                switch (text2)
                {
                    case "NEGRO":
                        PDF_Content.SetColorFill(BaseColor.Black);
                        break;
                    case "AZUL":
                        PDF_Content.SetColorFill(BaseColor.Blue);
                        break;
                    case "CYAN":
                        PDF_Content.SetColorFill(BaseColor.Cyan);
                        break;
                    case "GRIS_OSCURO":
                        PDF_Content.SetColorFill(BaseColor.DarkGray);
                        break;
                    case "GRIS":
                        PDF_Content.SetColorFill(BaseColor.Gray);
                        break;
                    case "VERDE":
                        PDF_Content.SetColorFill(BaseColor.Green);
                        break;
                    case "GRIS_CLARO":
                        PDF_Content.SetColorFill(BaseColor.LightGray);
                        break;
                    case "MAGENTA":
                        PDF_Content.SetColorFill(BaseColor.Magenta);
                        break;
                    case "NARANJO":
                        PDF_Content.SetColorFill(BaseColor.Orange);
                        break;
                    case "ROSADO":
                        PDF_Content.SetColorFill(BaseColor.Pink);
                        break;
                    case "BLANCO":
                        PDF_Content.SetColorFill(BaseColor.White);
                        break;
                    case "ROJO":
                        PDF_Content.SetColorFill(BaseColor.Red);
                        break;
                    case "AMARILLO":
                        PDF_Content.SetColorFill(BaseColor.Yellow);
                        break;
                    default:
                        PDF_Content.SetColorFill(BaseColor.Black);
                        break;
                }
            }

            /// <summary>
            /// Performs a linear search by mName. Because result is overwritten on every pass, a
            /// name with no match returns the last element in aP_Fuentes rather than an empty
            /// entry. An empty list returns default(P_Font).
            /// </summary>
            private P_Font ReturnFont(string Font)
            {
                P_Font result = default(P_Font);
                IEnumerator enumerator = aP_Fuentes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object obj = enumerator.Current;
                    result = obj == null ? default(P_Font) : (P_Font)obj;
                    if (string.Equals(result.mName, Font))
                    {
                        break;
                    }
                }
                return result;
            }

            /// <summary>
            /// Accepts a name whose first two characters are one of the listed prefixes, or whose
            /// first six characters are "PDF417". Only B_, E_, N_ and T_ names are later resolved
            /// by ReturnFieldText.
            /// </summary>
            public bool CampoValido(string Campo)
            {
                bool result;
                if (string.Equals(Strings.Mid(Campo, 1, 2), "B_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "E_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "D_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "T_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "R_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 6), "PDF417"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "S_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "C_"))
                {
                    result = true;
                }
                else if (string.Equals(Strings.Mid(Campo, 1, 2), "N_"))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// Returns null for blank input. Otherwise it encodes the text as a PDF417 symbol with
            /// black bars on white and returns it as a System.Drawing bitmap. Any failure during
            /// rendering is rethrown as a plain Exception carrying the original message.
            /// </summary>
            public static Bitmap PDF417(string _code, int Scale = 1)
            {
                Bitmap result;
                if (string.Equals(_code.Trim(), ""))
                {
                    result = null;
                }
                else
                {
                    BarcodePdf417 barcodePDF = new BarcodePdf417();
                    // Options is set to 0, so the text is encoded with the default settings, and
                    // the error correction level is set to 8.
                    barcodePDF.Options = 0;
                    barcodePDF.ErrorLevel = 8;
                    barcodePDF.SetText(_code);
                    try
                    {
                        // The image is built through SkiaSharp, encoded as PNG in memory and
                        // reloaded with System.Drawing, which gives the caller a GDI+ bitmap.
                        Bitmap bitmap = new Bitmap(System.Drawing.Image.FromStream(new MemoryStream(barcodePDF.CreateDrawingImage(Color.Black, Color.White).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray())));
                        if (Scale != 1)
                        {
                            // An integer scale multiplies both dimensions; for example, a 200×60
                            // symbol at scale 3 becomes 600×180. The checked multiplication raises
                            // OverflowException on huge sizes, which the catch below wraps.
                            int width = checked(bitmap.Width*Scale);
                            int height = checked(bitmap.Height*Scale);
                            Bitmap bitmap2 = new Bitmap(width, height);
                            Graphics graphics = Graphics.FromImage(bitmap2);
                            graphics.ScaleTransform((float)Scale, (float)Scale);
                            graphics.SmoothingMode = SmoothingMode.HighQuality;
                            // Nearest-neighbour interpolation copies each module as a solid block
                            // instead of blending edges, which keeps the bars crisp for scanning.
                            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            graphics.DrawImage(bitmap, new Point(0, 0));
                            graphics.Dispose();
                            // The unscaled bitmap is disposed once it has been drawn, so only the
                            // scaled copy remains for the caller to dispose.
                            bitmap.Dispose();
                            result = bitmap2;
                        }
                        else
                        {
                            result = bitmap;
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        throw new Exception("Error generando PDF417. \r\nDescripción:" + ex2.Message);
                    }
                }
                return result;
            }

            /// <summary>
            /// Counts lines by reading until Peek reports end of stream. An empty file gives 0, and
            /// a final line without a trailing newline is still counted. Passing true lets the
            /// reader detect the encoding from a byte-order mark.
            /// </summary>
            public int CountLines(string FilenameCount)
            {
                StreamReader streamReader = new StreamReader(FilenameCount, true);
                int num = default(int);
                while (streamReader.Peek() >= 0)
                {
                    streamReader.ReadLine();
                    checked
                    {
                        num++;
                    }
                }
                streamReader.Close();
                return num;
            }

            public string FormatRut(string Rut)
            {
                // Like the RUT branch above but uses "##,###", then replaces commas with periods.
                // For example, "12345678-9" becomes "12.345.678-9" when the culture groups with
                // commas.
                Rut = checked(Strings.Format(Conversions.ToLong(Strings.Mid(Rut, 1, Strings.Len(Rut) - 2)), "##,###") + Strings.Mid(Rut, Strings.Len(Rut) - 1, 2));
                Rut = Rut.Replace(",", ".");
                return Rut;
            }

            public string FormatNumero(string Numero)
            {
                // With no "0" placeholder in "##,###", a value of zero formats as an empty string.
                // "1234567" becomes "1.234.567" once commas are swapped for periods.
                Numero = Strings.Format(Conversions.ToLong(Numero), "##,###");
                Numero = Numero.Replace(",", ".");
                return Numero;
            }
            /// <summary>
            /// Produces text exactly Largo characters wide by keeping the last Largo characters of
            /// the trimmed input and padding spaces on the left. For example, "abc" with Largo 5
            /// gives "  abc", and "abcdefg" gives "cdefg".
            /// </summary>
            public string AlinearIzquierda(string Texto, short Largo)
            {
                Texto = Strings.Trim(Strings.Right(Strings.Trim(Texto), Largo));
                checked
                {
                    // A blank or space-only Space string of length Largo is cut to the missing
                    // width. When the text already fills Largo, the length is zero and nothing is
                    // added.
                    Texto = Strings.Mid(Strings.Space(Largo), 1, Largo - Strings.Len(Texto)) + Texto;
                    return Texto;
                }
            }
            /// <summary>
            /// Pads to a fixed width on the right. The trimmed text is cut to Largo characters and
            /// then padded with spaces, so "abc" with Largo 5 gives "abc  " and "abcdefgh" gives
            /// "abcde".
            /// </summary>
            public string AjustarCampo(string Texto, short Largo)
            {
                checked
                {
                    Texto = Strings.Mid(Strings.Trim(Texto), 1, Largo);
                    Texto += Strings.Mid(Strings.Space(Largo), 1, Largo - Strings.Len(Texto));
                    return Texto;
                }
            }
        }
    }
}
