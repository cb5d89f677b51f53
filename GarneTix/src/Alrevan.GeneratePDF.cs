/*
 * Renders one electronic tax document as a PDF by writing text, and a PDF417 barcode image, over
 * page 1 of a template PDF. It first reads the document type and the detail data from the input
 * XML, plus shipping data for type 52. It then opens the output file named by NombrePDF and
 * records its path in mFileOutputPDF or mFileOutputPDFCedible, depending on Cedible. The
 * properties file is read three times: once to load FUENTE_ font entries, once to draw header,
 * reference, constant, assignment and barcode fields, and once to collect D_ column positions.
 * Those positions place each arregloDet row, and a fixed shipping block may follow before the
 * document is closed.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Drawing.Imaging;

namespace GarneTix
{
    public partial class Alrevan
    {
        private partial class PrintPDF_DTE
        {
            /// <summary>
            /// Template is the background PDF, InputXML the document source, OutputPDF a
            /// backslash-separated path passed to NombrePDF, and FileProperties the layout file of
            /// name=value lines. Cedible both picks the output name and enables the S_CESION
            /// assignment fields. Any exception not caught below leaves the method. If that happens
            /// after the output stream is opened, the stream is not closed here.
            /// </summary>
            public void GeneratePDF(string Template, string InputXML, string OutputPDF, string FileProperties, System.Drawing.Image Image_PDF417, bool Cedible)
            {
                Document document = new Document(PageSize.Letter, 0F, 0F, 0F, 0F);
                PdfContentByte directContent;
                BaseFont bfTimes;
                FieldXML value;
                string textoCampo;
                string nombreCampo;
                string lineaConfig;
                string[] partes;
                string[] parametros;
                // Document type code read from the XML. The shipping getters, the code length, the
                // export price format and the zero-amount rule for detail rows all branch on it.
                string TipoDTE = "";
                // Detail column coordinates, filled only by the third pass over the properties
                // file. A column with no matching detail data keeps 0 here. After each detail row
                // every Y is lowered by 8 points per printed line.
                int X_Codigo = 0;
                int Y_Codigo = 0;
                int Y_Nombre = 0;
                int X_Descripcion = 0;
                int Y_Descripcion = 0;
                int X_cantidad = 0;
                int Y_cantidad = 0;
                int X_cantRef = 0;
                int Y_cantRef = 0;
                int X_U = 0;
                int Y_U = 0;
                int X_Precio = 0;
                int Y_Precio = 0;
                int Y_Descuento = 0;
                int X_Total = 0;
                int Y_Total = 0;
                // Alignment and format pairs by number: 1 code, 2 description, 3 quantity, 4
                // reference quantity, 5 unit, 6 price, 7 line amount. These are the same columns
                // 0, 1, 3, 2, 4, 5 and 6 of each arregloDet row.
                string alig1 = "";
                string alig2 = "";
                string alig3 = "";
                string alig4 = "";
                string alig5 = "";
                string alig6 = "";
                string alig7 = "";
                string formato1 = "";
                string formato2 = "";
                string formato3 = "";
                string formato4 = "";
                string formato5 = "";
                string formato6 = "";
                string formato7 = "";
                // Shipping fields are filled only when TipoDTE is "52". Otherwise they stay empty,
                // and they are printed only in the final shipping block.
                string nombreTransporte = "";
                string booking = "";
                string operador = "";
                string puertoEmbarque = "";
                string puertoDesembarque = "";
                string pesoBruto = "";
                string pesoNeto = "";
                string numBultos = "";
                string numContainer = "";
                string numSelloNaviera = "";
                string indicadorTraslado = "";
                string nombreTransportista = "";
                string patenteRampla = "";
                string numCliente = "";
                string numCN = "";
                string numSelloPlanta = "";
                string numSelloControl = "";
                string unidadPesoBruto = "";
                string unidadPesoNeto = "";
                try
                {
                    // If reading the type throws, TipoDTE stays empty and the type-specific
                    // branches below fall through to their defaults.
                    TipoDTE = getTipoDTE(InputXML);
                }
                catch (Exception)
                {
                    TipoDTE = "";
                }
                try
                {
                    // Errors while loading detail data are swallowed, so generation continues with
                    // whatever detail state that call left.
                    obtieneDatosXMLDetalle(InputXML);
                }
                catch (Exception)
                {
                }
                try
                {
                    // CompareString with false is a binary, case-sensitive comparison that returns
                    // 0 on equality. That pattern is used for every string test in this method.
                    if (Operators.CompareString(TipoDTE, "52", false) == 0)
                    {
                        // All getters share one try block, so the first one that throws stops the
                        // rest. Fields after it stay empty and the error is ignored.
                        getCmnaDest(InputXML);
                        nombreTransporte = getNombreTransporte(InputXML);
                        booking = getBooking(InputXML);
                        operador = getOperador(InputXML);
                        puertoEmbarque = getPuertoEmbarque(InputXML);
                        puertoDesembarque = getPuertoDesembarque(InputXML);
                        pesoBruto = getPesoBruto(InputXML);
                        pesoNeto = getPesoNeto(InputXML);
                        numBultos = getTotalBultos(InputXML);
                        numContainer = getIdContainer(InputXML);
                        numSelloNaviera = getSello(InputXML);
                        indicadorTraslado = getIndTraslado(InputXML);
                        nombreTransportista = getNombreTransportista(InputXML);
                        patenteRampla = getPatenteRampla(InputXML);
                        numCliente = getCliente(InputXML);
                        numCN = getCN(InputXML);
                        numSelloPlanta = getSelloPlanta(InputXML);
                        numSelloControl = getSelloControl(InputXML);
                        unidadPesoBruto = getUnidadPesoBruto(InputXML);
                        unidadPesoNeto = getUnidadPesoNeto(InputXML);
                    }
                }
                catch (Exception)
                {
                }
                // Not guarded, so a failure here leaves the method before the output file is
                // created.
                ParseXML_DTE(InputXML);
                PdfReader reader = new PdfReader(Template);
                document = new Document(reader.GetPageSizeWithRotation(1));
                // The path is split on backslashes and the pieces are handed to NombrePDF, which
                // builds the final file name for either the plain or the assignable copy.
                string[] rutaSalida = OutputPDF.Split(new char[] { '\\' });
                FileStream os;
                if (Cedible)
                {
                    // The chosen name is stored in the field for the matching copy, so callers can
                    // find the file afterwards. FileMode.Create overwrites an existing file with
                    // that name.
                    mFileOutputPDFCedible = NombrePDF(rutaSalida, Cedible);
                    os = new FileStream(NombrePDF(rutaSalida, Cedible), FileMode.Create, FileAccess.Write);
                }
                else
                {
                    mFileOutputPDF = NombrePDF(rutaSalida, Cedible);
                    os = new FileStream(NombrePDF(rutaSalida, Cedible), FileMode.Create, FileAccess.Write);
                }
                // The writer must be bound to the stream before document.Open. DirectContent is
                // only read after the open.
                PdfWriter writer = PdfWriter.GetInstance(document, os);
                document.Open();
                directContent = writer.DirectContent;
                document.NewPage();
                directContent.BeginText();
                // Courier-Bold is fetched at size 12, but only its base font is kept and it is
                // drawn at 9 points. It is the font in effect until the first SetFont call.
                bfTimes = FontFactory.GetFont("Courier-Bold", 12f, 0).BaseFont;
                directContent.SetFontAndSize(bfTimes, 9f);
                directContent.SetColorFill(BaseColor.Black);
                // The template page is stamped at the origin, so every configured coordinate is
                // measured from the bottom-left corner of that page.
                PdfImportedPage page = writer.GetImportedPage(reader, 1);
                directContent.AddTemplate(page, 0f, 0f);
                // First pass: only FUENTE_ lines are read. It runs first so aP_Fuentes holds every
                // such entry before the later passes call ReturnFont with FUENTE_ names. Only
                // ReadLine is used, which returns each whole line whatever TextFieldType is set.
                using (TextFieldParser parser = new TextFieldParser(FileProperties))
                {
                    parser.TextFieldType = FieldType.FixedWidth;
                    while (!parser.EndOfData)
                    {
                        lineaConfig = Strings.Trim(parser.ReadLine());
                        // The line is trimmed first, so leading spaces do not hide a "#" comment
                        // or the FUENTE_ prefix. Mid is 1-based and returns an empty string for an
                        // empty line, so blank lines are skipped here.
                        if ((Operators.CompareString(Strings.Mid(lineaConfig, 1, 1), "#", false) != 0) && (Operators.CompareString(Strings.Mid(lineaConfig, 1, 7), "FUENTE_", false) == 0))
                        {
                            // Each font line must hold an "=" and at least three comma-separated
                            // values: the font name, an integer size and a third parameter. A
                            // shorter line throws out of the method.
                            partes = Strings.Split(lineaConfig, "=", -1, CompareMethod.Binary);
                            nombreCampo = Strings.Trim(LimpiaCamposTexto(partes[0]));
                            parametros = Strings.Split(partes[1], ",", -1, CompareMethod.Binary);
                            aP_Fuentes.Add(new P_Font(nombreCampo, parametros[0], Conversions.ToInteger(parametros[1]), parametros[2]));
                        }
                    }
                }
                // Second pass: draws every field except the D_ detail columns, in the order the
                // lines appear in the file. A field drawn with SetFont leaves that font in effect
                // for later fields that don't set one.
                using (TextFieldParser parser2 = new TextFieldParser(FileProperties))
                {
                    parser2.TextFieldType = FieldType.FixedWidth;
                    while (!parser2.EndOfData)
                    {
                        lineaConfig = Strings.Trim(parser2.ReadLine());
                        if (Operators.CompareString(Strings.Mid(lineaConfig, 1, 1), "#", false) != 0)
                        {
                            partes = Strings.Split(lineaConfig, "=", -1, CompareMethod.Binary);
                            nombreCampo = Strings.Trim(LimpiaCamposTexto(partes[0]));
                            if (CampoValido(nombreCampo))
                            {
                                // Assignment fields are split on semicolons, so their free text in
                                // parametros[5] may contain commas. All other fields use commas.
                                if (nombreCampo.Contains("S_CESION"))
                                {
                                    parametros = Strings.Split(partes[1], ";", -1, CompareMethod.Binary);
                                }
                                else
                                {
                                    parametros = Strings.Split(partes[1], ",", -1, CompareMethod.Binary);
                                }
                                // The parameter layout used below is: [0] x, [1] y, [2] maximum
                                // characters per line (assignment article only), [3] alignment,
                                // [4] format and [5] fixed text.
                                if (!nombreCampo.Contains("PDF417"))
                                {
                                    if (Operators.CompareString(Strings.Mid(nombreCampo, 1, 2), "D_", false) == 0)
                                    {
                                        // D_ detail columns are skipped here, because the third
                                        // pass collects their positions and the arregloDet loop
                                        // prints them.
                                        continue;
                                    }
                                    if (Operators.CompareString(Strings.Mid(nombreCampo, 1, 2), "R_", false) == 0)
                                    {
                                        // Reference fields print one row per detail line number,
                                        // starting at the configured y and going down 6 points per
                                        // row.
                                        SetFont(ref directContent, ReturnFont("FUENTE_REFERENCIA"));
                                        int posYReferencia = Conversions.ToInteger(parametros[1]);
                                        // Lineas_Detalle also bounds the reference rows, and item
                                        // IDs are 0-based, so row linea matches ID linea - 1.
                                        // Because y drops 6 points even when no item matches,
                                        // missing rows leave blank gaps. With y 200 and three
                                        // lines, rows sit at 200, 194 and 188.
                                        for (int linea = 1; linea <= Lineas_Detalle; linea++)
                                        {
                                            foreach (object item in aXML_Referencia)
                                            {
                                                value = item == null ? new FieldXML() : (FieldXML)item;
                                                // The non-short-circuit & evaluates both sides, so
                                                // the ID of every item is converted to a number,
                                                // even for items whose name differs.
                                                if ((Operators.CompareString(value.FieldName, nombreCampo, false) == 0) & (Conversions.ToDouble(value.ID) == linea - 1))
                                                {
                                                    if (Operators.CompareString(value.FieldName, "R_TpoDocRef", false) == 0)
                                                    {
                                                        // Only the document-type column of a reference is
                                                        // translated through ReturnTipoDocRef. Other
                                                        // reference columns are printed as read.
                                                        textoCampo = ReturnTipoDocRef(value.FieldText);
                                                    }
                                                    else
                                                    {
                                                        textoCampo = value.FieldText;
                                                    }
                                                    directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(textoCampo, parametros[4]), Conversions.ToSingle(parametros[0]), posYReferencia, 0f);
                                                    // Only the first item that matches the name and line
                                                    // is printed for that row.
                                                    break;
                                                }
                                            }
                                            posYReferencia -= 6;
                                        }
                                    }
                                    else if (nombreCampo.Contains("C_CONST"))
                                    {
                                        // Constant fields print their own text from parametros[5],
                                        // not data from the XML.
                                        SetFont(ref directContent, ReturnFont("FUENTE_CONSTANTES"));
                                        directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(parametros[5], parametros[4]), Conversions.ToSingle(parametros[0]), Conversions.ToSingle(parametros[1]), 0f);
                                    }
                                    else if (nombreCampo.Contains("S_CESION"))
                                    {
                                        // Assignment fields are drawn only on the assignable copy.
                                        // On the plain copy these lines draw nothing.
                                        if (Cedible)
                                        {
                                            if (nombreCampo.Contains("S_CESION_FILA"))
                                            {
                                                SetFont(ref directContent, ReturnFont("FUENTE_FILA_CESION"));
                                                directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(parametros[5], parametros[4]), Conversions.ToSingle(parametros[0]), Conversions.ToSingle(parametros[1]), 0f);
                                            }
                                            else if (nombreCampo.Contains("S_CESION_ARTICULO"))
                                            {
                                                string fragmento;
                                                int recorte;
                                                string textoArticulo = parametros[5];
                                                int posYArticulo = Conversions.ToInteger(parametros[1]);
                                                SetFont(ref directContent, ReturnFont("FUENTE_ARTICULO_CESION"));
                                                // The article text is wrapped to at most
                                                // parametros[2] characters per line, 6 points apart.
                                                // Each line is first cut at the limit, then
                                                // shortened one character at a time until it ends in
                                                // a space; with no space in it, it is cut at the limit.
                                                while (Strings.Len(textoArticulo) > Conversions.ToDouble(parametros[2]))
                                                {
                                                    recorte = 0;
                                                    // Example with a limit of 6 and the text "abc
                                                    // defghij klm": the cut gives "abc de", then "abc
                                                    // d", then "abc ", which ends in a space and becomes
                                                    // the line. On the next round "defghi" has no space,
                                                    // so it is cut at 6 and "j klm" is left.
                                                    fragmento = Strings.Mid(textoArticulo, 1, Conversions.ToInteger(parametros[2]));
                                                    while (Strings.Len(fragmento) > 0 && Operators.CompareString(Strings.Mid(fragmento, Strings.Len(fragmento), 1), " ", false) != 0)
                                                    {
                                                        recorte++;
                                                        fragmento = Strings.Mid(textoArticulo, 1, (int)Math.Round(Conversions.ToDouble(parametros[2]) - recorte));
                                                    }
                                                    // The inner loop empties the fragment only when the
                                                    // first parametros[2] characters hold no space at
                                                    // all. This restores the hard cut, so each round
                                                    // still makes progress.
                                                    if (Strings.Len(fragmento) == 0)
                                                    {
                                                        fragmento = Strings.Mid(textoArticulo, 1, Conversions.ToInteger(parametros[2]));
                                                    }
                                                    // Mid starts just after the fragment, so its
                                                    // trailing space is left out: in the example above
                                                    // the remainder is "defghij klm".
                                                    textoArticulo = Strings.Mid(textoArticulo, Strings.Len(fragmento) + 1);
                                                    directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(fragmento, parametros[4]), Conversions.ToSingle(parametros[0]), posYArticulo, 0f);
                                                    posYArticulo -= 6;
                                                }
                                                // Whatever remains, at most parametros[2] characters
                                                // after the loop, is printed on the last line at the
                                                // current y.
                                                fragmento = Strings.Mid(textoArticulo, 1, Conversions.ToInteger(parametros[2]));
                                                directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(fragmento, parametros[4]), Conversions.ToSingle(parametros[0]), posYArticulo, 0f);
                                            }
                                            else if (nombreCampo.Contains("S_CESION_LEYENDA"))
                                            {
                                                SetFont(ref directContent, ReturnFont("FUENTE_LEYENDA_CESION"));
                                                directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(parametros[5], parametros[4]), Conversions.ToSingle(parametros[0]), Conversions.ToSingle(parametros[1]), 0f);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // All other fields take their text from ReturnFieldText.
                                        // It receives directContent by reference, so it can change
                                        // the font before the text is drawn.
                                        directContent.ShowTextAligned(Alineacion(parametros[3]), FormatText(ReturnFieldText(nombreCampo, ref directContent), parametros[4]), Conversions.ToSingle(parametros[0]), Conversions.ToSingle(parametros[1]), 0f);
                                    }
                                    continue;
                                }
                                // A PDF417 line places the caller's barcode image. The image is
                                // converted to BMP bytes, scaled to 52 percent, and placed 20
                                // points right of the configured x at the configured y.
                                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(ImagenBytes(Image_PDF417, ImageFormat.Bmp));
                                image.ScalePercent(52f);
                                image.SetAbsolutePosition((float)(Conversions.ToDouble(parametros[0]) + 20.0), Conversions.ToSingle(parametros[1]));
                                directContent.AddImage(image);
                            }
                        }
                    }
                }
                // Third pass: for D_ fields only, it records position, alignment and format into
                // the locals. It draws nothing and must finish before the arregloDet loop reads
                // those values.
                using (TextFieldParser parser = new TextFieldParser(FileProperties))
                {
                    parser.TextFieldType = FieldType.FixedWidth;
                    while (!parser.EndOfData)
                    {
                        lineaConfig = Strings.Trim(parser.ReadLine());
                        if (Operators.CompareString(Strings.Mid(lineaConfig, 1, 1), "#", false) != 0)
                        {
                            partes = Strings.Split(lineaConfig, "=", -1, CompareMethod.Binary);
                            nombreCampo = Strings.Trim(LimpiaCamposTexto(partes[0]));
                            if (CampoValido(nombreCampo))
                            {
                                if (nombreCampo.Contains("S_CESION"))
                                {
                                    parametros = Strings.Split(partes[1], ";", -1, CompareMethod.Binary);
                                }
                                else
                                {
                                    parametros = Strings.Split(partes[1], ",", -1, CompareMethod.Binary);
                                }
                                if (!nombreCampo.Contains("PDF417") && Operators.CompareString(Strings.Mid(nombreCampo, 1, 2), "D_", false) == 0)
                                {
                                    SetFont(ref directContent, ReturnFont("FUENTE_DETALLE"));
                                    for (int linea = 1; linea <= Lineas_Detalle; linea++)
                                    {
                                        foreach (object item in aXML_Detalle)
                                        {
                                            value = item == null ? new FieldXML() : (FieldXML)item;
                                            // Values are recorded only when at least one detail
                                            // item with this name exists on a line from 1 to
                                            // Lineas_Detalle. Otherwise the column keeps its
                                            // initial 0 or empty values.
                                            if ((Operators.CompareString(value.FieldName, nombreCampo, false) == 0) & (Conversions.ToDouble(value.ID) == linea - 1))
                                            {
                                                if (Operators.CompareString(nombreCampo, "D_VlrCodigo", false) == 0)
                                                {
                                                    X_Codigo = Conversions.ToInteger(parametros[0]);
                                                    Y_Codigo = Conversions.ToInteger(parametros[1]);
                                                    alig1 = parametros[3];
                                                    formato1 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_NmbItem", false) == 0)
                                                {
                                                    Conversions.ToInteger(parametros[0]);
                                                    Y_Nombre = Conversions.ToInteger(parametros[1]);
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_DscItem", false) == 0)
                                                {
                                                    X_Descripcion = Conversions.ToInteger(parametros[0]);
                                                    Y_Descripcion = Conversions.ToInteger(parametros[1]);
                                                    alig2 = parametros[3];
                                                    formato2 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_QtyItem", false) == 0)
                                                {
                                                    X_cantidad = Conversions.ToInteger(parametros[0]);
                                                    Y_cantidad = Conversions.ToInteger(parametros[1]);
                                                    alig3 = parametros[3];
                                                    formato3 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_QtyRef", false) == 0)
                                                {
                                                    X_cantRef = Conversions.ToInteger(parametros[0]);
                                                    Y_cantRef = Conversions.ToInteger(parametros[1]);
                                                    alig4 = parametros[3];
                                                    formato4 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_UnmdItem", false) == 0)
                                                {
                                                    X_U = Conversions.ToInteger(parametros[0]);
                                                    Y_U = Conversions.ToInteger(parametros[1]);
                                                    alig5 = parametros[3];
                                                    formato5 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_PrcItem", false) == 0)
                                                {
                                                    X_Precio = Conversions.ToInteger(parametros[0]);
                                                    Y_Precio = Conversions.ToInteger(parametros[1]);
                                                    alig6 = parametros[3];
                                                    formato6 = parametros[4];
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_DescuentoMonto", false) == 0)
                                                {
                                                    Conversions.ToInteger(parametros[0]);
                                                    Y_Descuento = Conversions.ToInteger(parametros[1]);
                                                }
                                                if (Operators.CompareString(nombreCampo, "D_MontoItem", false) == 0)
                                                {
                                                    X_Total = Conversions.ToInteger(parametros[0]);
                                                    Y_Total = Conversions.ToInteger(parametros[1]);
                                                    alig7 = parametros[3];
                                                    formato7 = parametros[4];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Each arregloDet entry is one detail row of semicolon-separated columns: code,
                // description, reference quantity, quantity, unit, price and amount. Columns are
                // read by index, so a row with fewer than seven columns throws.
                if (!Information.IsNothing(arregloDet))
                {
                    SetFont(ref directContent, ReturnFont("FUENTE_DETALLE"));
                    for (int indice = 0; indice <= arregloDet.Length - 1; indice++)
                    {
                        string[] columnas = Strings.Split(arregloDet[indice], ";", -1, CompareMethod.Binary);
                        // Counts the printed lines this row's description takes. After the row,
                        // every column's y drops by that count times 8 points.
                        int lineasItem = 1;
                        // A description with embedded line breaks keeps each break as a line of
                        // its own. Each piece longer than 60 characters is further wrapped on
                        // spaces.
                        if (columnas[1].Contains(Environment.NewLine))
                        {
                            string[] lineasDescripcion = Strings.Split(columnas[1], Environment.NewLine, -1, CompareMethod.Binary);
                            int posYDescripcion = Y_Descripcion;
                            lineasItem = lineasDescripcion.Length;
                            for (int nLinea = 0; nLinea <= lineasDescripcion.Length - 1; nLinea++)
                            {
                                // Pieces of 60 characters or fewer are printed as they are, 8
                                // points apart.
                                if (lineasDescripcion[nLinea].Length > 60)
                                {
                                    string textoLinea = "";
                                    string textoAnterior = "";
                                    string[] palabras = Strings.Split(lineasDescripcion[nLinea], " ", -1, CompareMethod.Binary);
                                    // Words are appended with a trailing space. Once the
                                    // accumulated text reaches 60 characters, the previous text is
                                    // printed and a new line starts with the current word, so each
                                    // printed line is shorter than 60 characters.
                                    for (int nPalabra = 0; nPalabra <= palabras.Length - 1; nPalabra++)
                                    {
                                        textoAnterior = textoLinea;
                                        textoLinea = textoLinea + palabras[nPalabra] + " ";
                                        // On the last word, if adding it reached 60 characters,
                                        // the earlier text and that word are printed as two lines.
                                        // Otherwise the whole remainder is printed as one.
                                        if (nPalabra == palabras.Length - 1)
                                        {
                                            if (textoLinea.Length >= 60)
                                            {
                                                directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoAnterior.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                                posYDescripcion -= 8;
                                                directContent.ShowTextAligned(Alineacion(alig2), FormatText(palabras[nPalabra].Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                                posYDescripcion -= 8;
                                                lineasItem++;
                                                break;
                                            }
                                            directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoLinea.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                            posYDescripcion -= 8;
                                            break;
                                        }
                                        if (textoLinea.Length >= 60)
                                        {
                                            directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoAnterior.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                            posYDescripcion -= 8;
                                            textoLinea = palabras[nPalabra] + " ";
                                            lineasItem++;
                                        }
                                    }
                                }
                                else
                                {
                                    directContent.ShowTextAligned(Alineacion(alig2), FormatText(lineasDescripcion[nLinea], formato2), X_Descripcion, posYDescripcion, 0f);
                                    posYDescripcion -= 8;
                                }
                            }
                        }
                        else
                        {
                            // Same word wrap for a description without line breaks. Example: seven
                            // 9-letter words (69 characters) reach 60 on the sixth word, so five
                            // words print on one line and the last two on the next, giving
                            // lineasItem 2.
                            int largoDescripcion = columnas[1].Length;
                            int posYDescripcion = Y_Descripcion;
                            if (largoDescripcion > 60)
                            {
                                string textoLinea = "";
                                string textoAnterior = "";
                                string[] palabras = Strings.Split(columnas[1], " ", -1, CompareMethod.Binary);
                                for (int nPalabra = 0; nPalabra <= palabras.Length - 1; nPalabra++)
                                {
                                    textoAnterior = textoLinea;
                                    textoLinea = textoLinea + palabras[nPalabra] + " ";
                                    if (nPalabra == palabras.Length - 1)
                                    {
                                        if (textoLinea.Length >= 60)
                                        {
                                            directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoAnterior.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                            posYDescripcion -= 8;
                                            directContent.ShowTextAligned(Alineacion(alig2), FormatText(palabras[nPalabra].Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                            posYDescripcion -= 8;
                                            lineasItem++;
                                            break;
                                        }
                                        directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoLinea.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                        posYDescripcion -= 8;
                                        break;
                                    }
                                    if (textoLinea.Length >= 60)
                                    {
                                        directContent.ShowTextAligned(Alineacion(alig2), FormatText(textoAnterior.Trim(), formato2), X_Descripcion, posYDescripcion, 0f);
                                        posYDescripcion -= 8;
                                        textoLinea = palabras[nPalabra] + " ";
                                        lineasItem++;
                                    }
                                }
                            }
                            else
                            {
                                directContent.ShowTextAligned(Alineacion(alig2), FormatText(columnas[1], formato2), X_Descripcion, posYDescripcion, 0f);
                                posYDescripcion -= 8;
                            }
                        }
                        // The formatted amount is computed once, and a formatting failure yields
                        // an empty string. For type 110 it decides whether the quantity, amount,
                        // code and reference quantity are shown.
                        string s = "";
                        try
                        {
                            s = FormatText(columnas[6], formato7);
                        }
                        catch (Exception)
                        {
                            s = "";
                        }
                        // For type 110, these four columns are skipped when the amount formats to
                        // exactly "0". Every other type shows them always. TipoDTE is converted to
                        // a number here, so an empty or non-numeric type throws.
                        if (Conversions.ToDouble(TipoDTE) != 110.0)
                        {
                            // Quantity, unit, price, amount, code and reference quantity are drawn
                            // at their column y. That y matches the first description line, not
                            // the wrapped ones.
                            directContent.ShowTextAligned(Alineacion(alig3), FormatText(columnas[3], formato3), X_cantidad, Y_cantidad, 0f);
                        }
                        else if (Operators.CompareString(s.Trim(), "0", false) != 0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig3), FormatText(columnas[3], formato3), X_cantidad, Y_cantidad, 0f);
                        }
                        // The unit column is printed for every row and every type.
                        directContent.ShowTextAligned(Alineacion(alig5), FormatText(columnas[4], formato5), X_U, Y_U, 0f);
                        // Export types 110, 111 and 112 format the price with
                        // FormatTextExportacion. All other types use FormatText.
                        if ((Operators.CompareString(TipoDTE, "110", false) == 0) || (Operators.CompareString(TipoDTE, "111", false) == 0) || (Operators.CompareString(TipoDTE, "112", false) == 0))
                        {
                            directContent.ShowTextAligned(Alineacion(alig6), FormatTextExportacion(columnas[5], formato6), X_Precio, Y_Precio, 0f);
                        }
                        else
                        {
                            directContent.ShowTextAligned(Alineacion(alig6), FormatText(columnas[5], formato6), X_Precio, Y_Precio, 0f);
                        }
                        if (Conversions.ToDouble(TipoDTE) != 110.0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig7), FormatText(columnas[6], formato7), X_Total, Y_Total, 0f);
                        }
                        else if (Operators.CompareString(s.Trim(), "0", false) != 0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig7), FormatText(columnas[6], formato7), X_Total, Y_Total, 0f);
                        }
                        // The code is cut to 11 characters on type 52 and to 17 characters on
                        // every other type.
                        if (Operators.CompareString(TipoDTE, "52", false) == 0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig1), FormatText(Strings.Mid(columnas[0], 1, 11), formato1), X_Codigo, Y_Codigo, 0f);
                        }
                        else if (Conversions.ToDouble(TipoDTE) != 110.0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig1), FormatText(Strings.Mid(columnas[0], 1, 17), formato1), X_Codigo, Y_Codigo, 0f);
                        }
                        else if (Operators.CompareString(s.Trim(), "0", false) != 0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig1), FormatText(Strings.Mid(columnas[0], 1, 17), formato1), X_Codigo, Y_Codigo, 0f);
                        }
                        if (Conversions.ToDouble(TipoDTE) != 110.0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig4), FormatText(columnas[2], formato4), X_cantRef, Y_cantRef, 0f);
                        }
                        else if (Operators.CompareString(s.Trim(), "0", false) != 0)
                        {
                            directContent.ShowTextAligned(Alineacion(alig4), FormatText(columnas[2], formato4), X_cantRef, Y_cantRef, 0f);
                        }
                        // Moving every column's y down by the lines used keeps the next row below
                        // the longest description. For example, a row whose description wrapped to
                        // three lines moves all columns down 24 points.
                        Y_Codigo -= lineasItem * 8;
                        Y_Nombre -= lineasItem * 8;
                        Y_Descripcion -= lineasItem * 8;
                        Y_cantidad -= lineasItem * 8;
                        Y_cantRef -= lineasItem * 8;
                        Y_U -= lineasItem * 8;
                        Y_Precio -= lineasItem * 8;
                        Y_Total -= lineasItem * 8;
                        Y_Descuento -= lineasItem * 8;
                    }
                }
                // The shipping block is printed only for type 52 with transfer indicator 8 or 9;
                // an indicator missing from the guide (or left unread) is empty and prints none.
                // Positions are fixed at x 145, starting at y 354 and stepping down 7 points,
                // except 6 for the last row. The weight and package lines use the "DECIMAL"
                // format; the rest use "LETRA".
                if ((Operators.CompareString(TipoDTE, "52", false) == 0) && ((Operators.CompareString(indicadorTraslado.Trim(), "8", false) == 0) || (Operators.CompareString(indicadorTraslado.Trim(), "9", false) == 0)))
                {
                    // The shipping block uses the detail font and fixed coordinates, independent
                    // of the properties file.
                    SetFont(ref directContent, ReturnFont("FUENTE_DETALLE"));
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Cliente: " + numCliente, "LETRA"), 145f, 354f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("CN: " + numCN, "LETRA"), 145f, 347f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Transporte: " + nombreTransporte, "LETRA"), 145f, 340f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Nº Reserva: " + booking, "LETRA"), 145f, 333f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Operador: " + operador, "LETRA"), 145f, 326f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Embarque: " + puertoEmbarque, "LETRA"), 145f, 319f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Desembarque: " + puertoDesembarque, "LETRA"), 145f, 312f, 0f);
                    // The weights are followed by the text getGlosaUnidadMedida returns for the
                    // unit codes read from the XML.
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Peso Bruto: " + pesoBruto + " " + getGlosaUnidadMedida(unidadPesoBruto), "DECIMAL"), 145f, 305f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Peso Neto: " + pesoNeto + " " + getGlosaUnidadMedida(unidadPesoNeto), "DECIMAL"), 145f, 298f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Total Bultos: " + numBultos, "DECIMAL"), 145f, 291f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("ID Container: " + numContainer, "LETRA"), 145f, 284f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Sello Naviera: " + numSelloNaviera, "LETRA"), 145f, 277f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Sello Planta: " + numSelloPlanta, "LETRA"), 145f, 270f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Sello Control: " + numSelloControl, "LETRA"), 145f, 263f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Nombre Transportista: " + nombreTransportista, "LETRA"), 145f, 256f, 0f);
                    directContent.ShowTextAligned(Alineacion("IZQUIERDA"), FormatText("Patente Rampla: " + patenteRampla, "LETRA"), 145f, 250f, 0f);
                }
                directContent.EndText();
                writer.Flush();
                // Closing the document writes the PDF structure to the stream.
                document.Close();
                // The LGPL port of iTextSharp does not close the stream it was handed.
                os.Close();
            }
        }
    }
}
