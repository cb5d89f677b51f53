/*
 * Turns a semicolon-delimited receipt export into a narrow PDF receipt, and extracts item detail
 * rows from a DTE XML document. GenerateBoletaPDF reads every line of the text file. It uses ENC
 * rows for the header and for footer values, and DET rows for item lines. It then stacks the
 * header, items, totals, a supplied PDF417 barcode image and a closing stamp block in that order.
 * FormatoFecha reformats a date string to day-month-year, falling back to the input.
 * obtieneDatosXMLDetalle walks the Detalle nodes of the XML and rebuilds the shared arregloDet
 * field from index zero, one semicolon-joined row per item.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class Alrevan
    {
        private partial class PrintPDF_DTE
        {
            /// <summary>
            /// Field positions are fixed: ENC rows are read up to index 41 and DET rows up to index
            /// 10, so shorter rows throw IndexOutOfRangeException. The output path comes from
            /// NombrePDF applied to the backslash-separated segments of OutputPDF, and the same
            /// path is stored in mFileOutputPDF.
            /// </summary>
            private void GenerateBoletaPDF(string InputTXT, string OutputPDF, Image Image_PDF417)
            {
                // The true argument lets the reader detect the encoding from a byte order mark.
                // Each line is split on ';' with no quoting, so a semicolon inside a value shifts
                // every later field.
                var srBoleta = new StreamReader(InputTXT, true);
                string line="";
                int i2 = 0;
                // Sized from CountLines, so that count must match what ReadLine returns. Fewer
                // lines leave null entries that fail at tmpArray[0] below, and more lines overflow
                // the array.
                var arreglo = new string[(CountLines(InputTXT) - 1) + 1][];
                while (srBoleta.Peek() >= 0)
                {
                    line = srBoleta.ReadLine();
                    arreglo[i2] = line.Split(';');
                    i2++;
                }
                srBoleta.Close();

                // Each DET row reserves 20 points of page height, two lines at the 10-point
                // leading set below. For example, 3 DET rows give a page 216 points wide and 560
                // high.
                i2 = 0;
                foreach (var tmpArray in arreglo)
                {
                    if ((tmpArray[0]==("DET")))
                    {
                        i2 += 20;
                    }
                }
                var rec = new iTextSharp.text.Rectangle(216f, (float)(500 + i2));
                // Margins are left 1, right 5, top 10 and bottom 20 points. Content beyond the
                // page height flows onto a further page of the same size.
                var doc = new iTextSharp.text.Document(rec, 1f, 5f, 10f, 20f);
                // The stream is opened before the try, so the finally block can dispose it even if
                // writer setup or layout throws.
                var fsPDF = new FileStream(NombrePDF(OutputPDF.Split('\\'), false), FileMode.Create);
                try
                {
                var wri = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fsPDF);
                mFileOutputPDF = NombrePDF(OutputPDF.Split('\\'), false);
                var fontFactory = new iTextSharp.text.Font(iTextSharp.text.FontFactory.GetFont("Courier", 8f, iTextSharp.text.Font.BOLD));
                var optional_fontFactory = new iTextSharp.text.Font(iTextSharp.text.FontFactory.GetFont("Courier", 8f, iTextSharp.text.Font.BOLD));
                var fuente_normal = new iTextSharp.text.Font(iTextSharp.text.FontFactory.GetFont("Courier", 8f, iTextSharp.text.Font.NORMAL));
                var fuente_bold = new iTextSharp.text.Font(iTextSharp.text.FontFactory.GetFont("Courier-Bold", 8f, iTextSharp.text.Font.BOLD));
                var bloque_encabezado = new iTextSharp.text.Phrase();
                var bloque_encabezado2 = new iTextSharp.text.Phrase();
                var bloque_detalle = new iTextSharp.text.Phrase();
                var bloque_finboleta = new iTextSharp.text.Phrase();
                var bloque_finboleta2 = new iTextSharp.text.Phrase();
                doc.AddAuthor("ALREVAN TECHNOLOGY SPA");
                doc.AddCreator("ALREVAN TECHNOLOGY SPA");
                doc.AddCreationDate();
                doc.AddTitle("PDF Generator - ALREVAN TECHNOLOGY SPA");
                doc.Open();


                iTextSharp.text.Chunk linea;
                string formaPago = "";
                string cliNombre = "";
                string cliGiro = "";
                string consumidorFinal = "";
                string vendedor = "";
                string tipoMoneda = "";
                string totalBoleta = "";
                foreach (var tmpArray in arreglo)
                {
                    // Rows whose first field is neither ENC nor DET are ignored. A second ENC row
                    // would repeat the header and overwrite the footer values captured from the
                    // first.
                    string tmp = tmpArray[0];
                    if ((tmp==("ENC")))
                    {
                        //Bloque Encabezado Boleta
                        linea = new iTextSharp.text.Chunk("        " + tmpArray[12] + "\r\n", fontFactory);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("MATRIZ: Calle Falsa 123, Villa Ejemplo, CIUDAD\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("GIRO: " + tmpArray[13] + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("R.U.T.: " + FormatRut(tmpArray[11]) + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("SUCURSAL: " + tmpArray[18] + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("TERMINAL: " + tmpArray[14] + " " + tmpArray[19] + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk(tmpArray[15] + ", " + tmpArray[16] + ", " + tmpArray[17] + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        // The folio in field 3 is zero-padded to nine digits, so 1234 prints as
                        // 000001234. A non-numeric value throws from Conversions.ToLong.
                        linea = new iTextSharp.text.Chunk("BOLETA ELECTRONICA N° " + Strings.Format(Conversions.ToLong(tmpArray[3]), "000000000") + "\r\n", fontFactory);
                        bloque_encabezado.Add(linea);
                        // Field 4 is parsed as a date under the VB conversion rules of the current
                        // culture and printed day-month-year. Field 10 is printed as given.
                        linea = new iTextSharp.text.Chunk("FECHA: " + Strings.Format(Conversions.ToDate(tmpArray[4]), "dd-MM-yyyy") + "    HORA: " + tmpArray[10] + "\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("ARTICULO         CANT    V.UNIT   SUBTOTAL\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);
                        linea = new iTextSharp.text.Chunk("------------------------------------------\r\n", fuente_normal);
                        bloque_encabezado.Add(linea);

                        // variable de pie
                        formaPago = tmpArray[21];
                        // Footer values are only captured here, so without an ENC row they stay
                        // empty strings and the footer prints bare labels.
                        cliNombre = tmpArray[22];
                        // The name is blanked when, after trimming, it is exactly 66666666-6 by
                        // ordinal comparison, so that value never reaches the CLIENTE line.
                        if (string.CompareOrdinal(cliNombre.Trim(), "66666666-6") == 0)
                        {
                            cliNombre = "";
                        }
                        cliGiro = tmpArray[24];
                        vendedor = tmpArray[20];
                        consumidorFinal = tmpArray[41];
                        tipoMoneda = tmpArray[40];
                        totalBoleta = tmpArray[35];
                    }
                    else if ((tmp==("DET")))
                    {
                        // First item line: field 3 fitted by AjustarCampo to 16, field 5 aligned
                        // in 5, then " X" and field 7 aligned in 8, each number passed through
                        // FormatNumero. The fixed-width Courier font keeps these columns lined up.
                        linea = new iTextSharp.text.Chunk(AjustarCampo(tmpArray[3], 16) + AlinearIzquierda(FormatNumero(tmpArray[5]), 5) + " X" + AlinearIzquierda(FormatNumero(tmpArray[7]), 8) + "\r\n", fuente_normal);
                        bloque_detalle.Add(linea);

                        // A non-empty field 9 selects the three-line discounted layout. An empty
                        // string takes the else branch, which prints field 10 directly as the
                        // amount.
                        if (tmpArray[9] != (""))
                        {
                            // Operators.MultiplyObject converts the two string fields to numbers
                            // before multiplying, so quantity 3 and unit price 1500 give 4500 as
                            // the gross amount. Non-numeric text throws InvalidCastException.
                            linea = new iTextSharp.text.Chunk(AjustarCampo(tmpArray[4], 30) + AlinearIzquierda(FormatNumero(Conversions.ToString(Operators.MultiplyObject(tmpArray[5], tmpArray[7]))), 11) + "\r\n", fuente_normal);
                            bloque_detalle.Add(linea);

                            // The discount line shows field 8 beside a % sign and field 10 in the
                            // amount column.
                            linea = new iTextSharp.text.Chunk(AjustarCampo("DESCUENTO", 24) + AlinearIzquierda(FormatNumero(tmpArray[8]), 5) + " %  " + AlinearIzquierda(FormatNumero(tmpArray[10]), 8) + "\r\n", fuente_normal);
                            bloque_detalle.Add(linea);
                        }
                        else
                        {
                            linea = new iTextSharp.text.Chunk(AjustarCampo(tmpArray[4], 30) + AlinearIzquierda(FormatNumero(tmpArray[10]), 11) + "\r\n", fuente_normal);
                            bloque_detalle.Add(linea);
                        }
                    }
                }

                // pie de pagina

                linea = new iTextSharp.text.Chunk(AjustarCampo("", 17) + AlinearIzquierda(FormatNumero(tipoMoneda), 5) + "\r\n", fuente_normal);
                // The line built just above from tipoMoneda is appended to the item block rather
                // than the totals block, so it prints directly under the last item and before the
                // ===== rule.
                bloque_detalle.Add(linea);

                linea = new iTextSharp.text.Chunk("==========================================\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                // TOTAL BOLETA prints field 35 of the ENC row as captured; it is not a sum of the
                // DET lines.
                linea = new iTextSharp.text.Chunk("         TOTAL BOLETA  $ " + AlinearIzquierda(FormatNumero(totalBoleta), 17) + "\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                linea = new iTextSharp.text.Chunk("FORMA DE PAGO: " + formaPago + "\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                linea = new iTextSharp.text.Chunk("\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                // The name and field 24 are joined by a space, so the line still carries field 24
                // when the name was blanked above.
                linea = new iTextSharp.text.Chunk("CLIENTE: " + cliNombre + " " + cliGiro + "\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                linea = new iTextSharp.text.Chunk("VENDEDOR: " + vendedor + "\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                linea = new iTextSharp.text.Chunk(consumidorFinal + "\r\n", fuente_normal);
                bloque_finboleta.Add(linea);

                linea = new iTextSharp.text.Chunk("          TIMBRE ELECTRONICO S.I.I.     \r\n", fuente_normal);
                bloque_finboleta2.Add(linea);

                linea = new iTextSharp.text.Chunk("             RES. 80 DE 22-08-2014      \r\n", fuente_normal);
                bloque_finboleta2.Add(linea);

                linea = new iTextSharp.text.Chunk("      Verifique documento : www.alrevan.cl\r\n", fuente_normal);
                bloque_finboleta2.Add(linea);

                // The 10-point leading per line is what the 20-points-per-item page allowance
                // above is based on.
                bloque_encabezado.Leading = 10f;
                bloque_detalle.Leading = 10f;
                bloque_finboleta.Leading = 10f;
                bloque_finboleta2.Leading = 10f;

                // The barcode is passed through ImagenBytes with the BMP format before iTextSharp
                // loads it, and is then scaled to 71 percent of its natural size.
                var imgBarCode2 = iTextSharp.text.Image.GetInstance(ImagenBytes(Image_PDF417, System.Drawing.Imaging.ImageFormat.Bmp));
                imgBarCode2.ScalePercent(71);

                // The order of these Add calls is the printed order: header, items, totals and
                // client, barcode, then the stamp text under the barcode.
                doc.Add(bloque_encabezado);
                doc.Add(bloque_detalle);
                doc.Add(bloque_finboleta);
                doc.Add(imgBarCode2);
                doc.Add(bloque_finboleta2);

                // Closing the document writes the PDF and closes the FileStream passed to the
                // writer; the StreamReader opened above is closed once it has been read.
                doc.Close();
                }
                finally
                {
                    // Disposing a stream the writer already closed has no effect. When an
                    // exception skips doc.Close, this call still releases the output file.
                    fsPDF.Dispose();
                }
            }

            /// <summary>
            /// Returns the input reformatted as dd-MM-yyyy when Conversions.ToDate can parse it. A
            /// parse failure is caught and the original string is returned unchanged, so "--" or
            /// empty input comes back as it was.
            /// </summary>
            private string FormatoFecha(string fecha)
            {
                try
                {
                    string fecha2 = Strings.Format(Conversions.ToDate(fecha), "dd-MM-yyyy");
                    if ((fecha.Trim().CompareTo("--") == 0))
                    {
                        fecha = "";
                    }

                    return fecha2;
                }
                catch (Exception excep)
                {
                    return fecha;
                }
            }

            /// <summary>
            /// Each Detalle node yields seven fields in this order: VlrCodigo, DscItem, QtyRef,
            /// QtyItem, UnmdItem, PrcItem and MontoItem, each followed by ';'. Splitting a row on
            /// ';' therefore gives eight entries, the last one empty. A missing element contributes
            /// an empty field, which keeps the positions fixed.
            /// </summary>
            private void obtieneDatosXMLDetalle(object rutaXML)
            {
                var xDoc = new XmlDocument();
                // With XmlResolver set to null, external DTDs and entities referenced by the file
                // are not fetched while loading.
                xDoc.XmlResolver = null;
                xDoc.Load(Conversions.ToString(rutaXML));
                string nodosXML;
                var i1 = (short)0;
                string item;
                string informacionADN;
                string unidadMedida;
                string cantDes;
                string QtyItem;
                string unidadDes;
                string descItem;
                string nombreProducto;
                string sDetalle;
                nodosXML = "";
                sDetalle = "";
                i1 = 0;

                // These absolute paths match only when DTE is the root and the elements carry no
                // namespace. With no matches the loop never runs, and arregloDet keeps what it
                // held before.
                var nodeList = xDoc.SelectNodes("/DTE/Documento/Detalle");
                int count = nodeList.Count;
                int i = 1;
                while (i <= count)
                {
                    // XPath positions are 1-based, which is why i starts at 1. A lone node is
                    // addressed without an index.
                    if ((nodeList.Count == 1))
                    {
                        nodosXML = "/DTE/Documento/Detalle";
                    }
                    else
                    {
                        nodosXML = "/DTE/Documento/Detalle" + "[" + Conversions.ToString(i) + "]";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/CdgItem/VlrCodigo")) is null))
                    {
                        cantDes = xDoc.SelectSingleNode(nodosXML + "/CdgItem/VlrCodigo").InnerText;
                    }
                    else
                    {
                        cantDes = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/DscItem")) is null))
                    {
                        descItem = xDoc.SelectSingleNode(nodosXML + "/DscItem").InnerText;
                        // Only one trailing ampersand is removed; any earlier ones stay.
                        if (descItem.EndsWith("&", StringComparison.Ordinal))
                        {
                            descItem = descItem.Substring(0, descItem.Length - 1);
                        }
                    }
                    else
                    {
                        descItem = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/QtyRef")) is null))
                    {
                        nombreProducto = xDoc.SelectSingleNode(nodosXML + "/QtyRef").InnerText;
                    }
                    else
                    {
                        nombreProducto = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/QtyItem")) is null))
                    {
                        QtyItem = xDoc.SelectSingleNode(nodosXML + "/QtyItem").InnerText;
                    }
                    else
                    {
                        QtyItem = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/UnmdItem")) is null))
                    {
                        unidadMedida = xDoc.SelectSingleNode(nodosXML + "/UnmdItem").InnerText;
                    }
                    else
                    {
                        unidadMedida = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/PrcItem")) is null))
                    {
                        unidadDes = xDoc.SelectSingleNode(nodosXML + "/PrcItem").InnerText;
                    }
                    else
                    {
                        unidadDes = "";
                    }
                    if (!((xDoc.SelectSingleNode(nodosXML + "/MontoItem")) is null))
                    {
                        informacionADN = xDoc.SelectSingleNode(nodosXML + "/MontoItem").InnerText;
                    }
                    else
                    {
                        informacionADN = "";
                    }
                    // Semicolons in the description become spaces, so the joined row contains only
                    // its seven separators.
                    descItem = descItem.Replace(";", " ");
                    sDetalle = cantDes + ";" + descItem + ";" + nombreProducto + ";" + QtyItem + ";" + unidadMedida + ";" + unidadDes + ";" + informacionADN + ";";
                    bool flgArreglo;
                    try
                    {
                        // Length is never negative, so this test is true whenever arregloDet
                        // exists. A null field throws NullReferenceException, and the catch then
                        // sets the flag to false.
                        if(arregloDet.Length >= 0){
                            flgArreglo = true;
                        }else{
                            flgArreglo = false;
                        }
                    }
                    catch (Exception excep)
                    {
                        flgArreglo = false;
                    }

                    // Both branches resize to i1 + 1, with i1 starting at 0 on each call. The
                    // first item therefore shrinks or grows any earlier arregloDet to one element,
                    // and each later item appends one. For example, 3 Detalle nodes leave exactly
                    // 3 rows at indexes 0 to 2.
                    if (flgArreglo)
                    {
                        // need more than one row
                        Array.Resize(ref arregloDet, i1 + 1);
                        arregloDet[i1] = sDetalle;
                        i1 = (short)(i1 + 1);
                    }
                    else
                    {
                        // create new row
                        i1 = 0;
                        // Array.Resize on a null array creates a new one, which is how the first
                        // row appears when arregloDet did not yet exist.
                        Array.Resize(ref arregloDet, i1 + 1);
                        arregloDet[i1] = sDetalle;
                        i1 = (short)(i1 + 1);
                    }
                    i = i + 1;
                }
            }
        }
    }
}
