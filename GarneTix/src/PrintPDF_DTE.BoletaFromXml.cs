/*
 * Builds a boleta PDF on a narrow page from a DTE XML file and a layout properties file.
 * ParseXML_DTE must run first: it reads the XML into class-level lists of FieldXML entries, each
 * holding the index of its source node, a prefixed element name and its text, and it sets the
 * detail and reference line counts. GeneratePDF_Boleta then reads the properties file twice, once
 * for font definitions and once to draw each accepted field at the coordinates given there. D_ and
 * R_ fields repeat once per line, cession text is wrapped, and a PDF417 image is placed.
 * getTipoDTE and getIndTraslado each read one IdDoc value and return an empty string on any
 * failure.
 */
using System;
using System.Xml;

namespace GarneTix
{
    public partial class Alrevan
    {
        private partial class PrintPDF_DTE
        {
            /// <summary>
            /// Works in a fixed order: parse the XML, open the output stream, load fonts in a first
            /// pass over FileProperties, draw fields in a second pass, then close. Each property
            /// line has the form NAME=values, with the values split on commas, or on semicolons for
            /// S_CESION names. Index 0 is x, 1 is y, 3 goes to Alineacion and 4 to FormatText.
            /// Index 2 is a wrap width for cession articles, and index 5 is literal text for
            /// constants and cession lines. Cession lines are drawn only when Cedible is true.
            /// </summary>
            public void GeneratePDF_Boleta(string InputXML, string OutputPDF, string FileProperties, System.Drawing.Image Image_PDF417, bool Cedible)
            {
                // Width 216 and height 940 are in points. Everything is drawn on the direct
                // content, where y counts up from the bottom edge, so larger y values from the
                // properties file sit higher on the page.
                iTextSharp.text.Rectangle rPageSize = new iTextSharp.text.Rectangle(216f, 940f);
                iTextSharp.text.Document oDocument = new iTextSharp.text.Document(rPageSize, 0, 0, 0, 0);

                // Parsing XML File
                ParseXML_DTE(InputXML);
                
                string[] sNameFilePDF;
                // The output path is split on backslashes and its parts are handed to NombrePDF,
                // which builds the file name. The same call is made twice: once to keep the name
                // in mFileOutputPDF and once to open the stream.
                sNameFilePDF = OutputPDF.Split('\\');

                mFileOutputPDF = NombrePDF(sNameFilePDF, false);
                // FileMode.Create replaces any existing file at that path.
                System.IO.FileStream oStream = new System.IO.FileStream(NombrePDF(sNameFilePDF, false), System.IO.FileMode.Create);
                iTextSharp.text.pdf.PdfWriter oWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(oDocument, oStream);
                oDocument.Open();
                // Drawing goes through the writer's direct content, so every position is absolute
                // rather than laid out by the document flow.
                iTextSharp.text.pdf.PdfContentByte oCB = oWriter.DirectContent;
                oDocument.NewPage();
                // All drawing below, the PDF417 image included, happens between this BeginText and
                // the EndText after the second pass.
                oCB.BeginText();
                // Only the BaseFont of this Courier-Bold font is kept, so the size 12 given here
                // has no effect. The 9 point size set next applies until a SetFont call changes
                // it.
                iTextSharp.text.pdf.BaseFont bfCourier = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 12, 0).BaseFont;
                oCB.SetFontAndSize(bfCourier, 9f);
                oCB.SetColorFill(iTextSharp.text.BaseColor.Black);
                

                string sLinea;
                FieldXML lstFieldValue;
                string FieldText;
                string sText;
                string[] sFields;
                string[] sValues;


                // First pass: only lines starting with FUENTE_ go into aP_Fuentes. This way every
                // font definition is already there when the second pass starts drawing, wherever
                // it sits in the file. Each such line needs at least three comma values after the
                // equals sign, with the second an integer, or the indexing or conversion throws.
                using (Microsoft.VisualBasic.FileIO.TextFieldParser reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(FileProperties))
                {
                    // The fixed-width setting does not shape what is read here, since only
                    // ReadLine is used and it returns each raw line.
                    reader.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.FixedWidth;

                    while (!reader.EndOfData)
                    {
                        // Trimming first means a leading # or the FUENTE_ prefix is still found
                        // after leading spaces.
                        sLinea = Microsoft.VisualBasic.Strings.Trim(reader.ReadLine());
                        if (Microsoft.VisualBasic.Strings.Mid(sLinea, 1, 1) != "#" && Microsoft.VisualBasic.Strings.Mid(sLinea, 1, 7) == "FUENTE_")
                        {
                            sValues = Microsoft.VisualBasic.Strings.Split(sLinea, "=", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                            FieldText = Microsoft.VisualBasic.Strings.Trim(LimpiaCamposTexto(sValues[0]));
                            sFields = Microsoft.VisualBasic.Strings.Split(sValues[1], ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                            // Builds a P_Font from the cleaned name and the three comma values,
                            // converting the second value to an integer.
                            aP_Fuentes.Add(new P_Font(FieldText, sFields[0], Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[1]), sFields[2]));
                        }
                    }
                }

                // Second pass: every line not starting with # is split at the equals sign and
                // drawn if CampoValido accepts its cleaned name, and FUENTE_ lines also reach that
                // check. An accepted line must contain an equals sign and enough values for the
                // branch it falls into, or an index error stops the whole PDF.
                using (Microsoft.VisualBasic.FileIO.TextFieldParser reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(FileProperties))
                {
                    reader.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.FixedWidth;

                    while (!reader.EndOfData)
                    {
                        sLinea = Microsoft.VisualBasic.Strings.Trim(reader.ReadLine());
                        if (Microsoft.VisualBasic.Strings.Mid(sLinea, 1, 1) != "#")
                        {
                            sValues = Microsoft.VisualBasic.Strings.Split(sLinea, "=", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                            FieldText = Microsoft.VisualBasic.Strings.Trim(LimpiaCamposTexto(sValues[0]));
                            
                            if (CampoValido(FieldText)) {
                                // Cession names are split on semicolons, so the literal text at
                                // index 5 can contain commas.
                                if (FieldText.Contains("S_CESION")) {
                                    sFields = Microsoft.VisualBasic.Strings.Split(sValues[1], ";", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                }
                                else {
                                    sFields = Microsoft.VisualBasic.Strings.Split(sValues[1], ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                }
                                // Branches are tried in this order: PDF417 anywhere in the name,
                                // then names starting with D_ or R_, then names containing C_CONST
                                // or S_CESION. Anything else goes to ReturnFieldText.
                                if (!FieldText.Contains("PDF417"))
                                {
                                    if (Microsoft.VisualBasic.Strings.Mid(FieldText, 1, 2) == "D_")
                                    {
                                        // D_ fields print one row per detail line. Each row looks
                                        // for the aXML_Detalle entry with this name whose ID
                                        // equals the zero-based line index. If none exists the row
                                        // stays blank, but y still steps down. Example: y 500 with
                                        // three detail lines draws at 500, 494 and 488.
                                        SetFont(ref oCB, ReturnFont("FUENTE_DETALLE"));
                                        int yCoord = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[1]);
                                        
                                        for (int i = 1; i <= Lineas_Detalle; i++)
                                        {
                                            foreach (object lstFieldValue_loopVariable in aXML_Detalle)
                                            {
                                                // A null element is turned into default(FieldXML)
                                                // before its name and ID are read.
                                                lstFieldValue = lstFieldValue_loopVariable == null ? default(FieldXML) : (FieldXML)lstFieldValue_loopVariable;
                                                
                                                // ID is converted to a double, so it is compared
                                                // with i - 1 as a number. The break means only the
                                                // first matching entry is drawn for the line.
                                                if (lstFieldValue.FieldName == FieldText & Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(lstFieldValue.ID) == (i - 1))
                                                {
                                                    sText = lstFieldValue.FieldText;
                                                    oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(sText, sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), yCoord, 0);
                                                    break;
                                                }
                                            }
                                            // Rows are 6 points apart, counting down from the y in
                                            // the property line.
                                            yCoord -= 6;
                                        }
                                    }

                                    else if (Microsoft.VisualBasic.Strings.Mid(FieldText, 1, 2) == "R_")
                                    {
                                        // Uses the same per-line layout as the detail block, over
                                        // aXML_Referencia and Lineas_Referencia, in the reference
                                        // font.
                                        SetFont(ref oCB, ReturnFont("FUENTE_REFERENCIA"));
                                        int yRef = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[1]);
                                        for (int i = 1; i <= Lineas_Referencia; i++)
                                        {
                                            foreach (object lstFieldValue_loopVariable in aXML_Referencia)
                                            {
                                                lstFieldValue = lstFieldValue_loopVariable == null ? default(FieldXML) : (FieldXML)lstFieldValue_loopVariable;
                                                
                                                if (lstFieldValue.FieldName == FieldText & Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(lstFieldValue.ID) == (i - 1))
                                                {
                                                    // Only R_TpoDocRef is translated through
                                                    // ReturnTipoDocRef; every other reference field
                                                    // prints its raw text.
                                                    if (lstFieldValue.FieldName == "R_TpoDocRef")
                                                    {
                                                        sText = ReturnTipoDocRef(lstFieldValue.FieldText);
                                                    }
                                                    else
                                                    {
                                                        sText = lstFieldValue.FieldText;
                                                    }
                                                    
                                                    oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(sText, sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), yRef, 0);
                                                    break;
                                                }
                                            }
                                            yRef -= 6;
                                        }
                                    }

                                    else if (FieldText.Contains("C_CONST")) {
                                        // Constants print the literal text at index 5, not a value
                                        // from the XML, at the fixed x and y.
                                        SetFont(ref oCB, ReturnFont("FUENTE_CONSTANTES"));
                                        oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(sFields[5], sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[1]), 0);
                                    }
                                    else if (FieldText.Contains("S_CESION"))
                                    {
                                        // When Cedible is false, S_CESION lines draw nothing. The
                                        // checks use Contains, so a name is handled by the first
                                        // of FILA, ARTICULO or LEYENDA that it holds.
                                        if (Cedible) { 
                                            //Si la firma es cedible insertar textos y valores correspondientes a cada campo
                                            if (FieldText.Contains("S_CESION_FILA"))
                                            {
                                                // Fila and leyenda lines each draw the literal text
                                                // at index 5 once, at the fixed x and y, each in its
                                                // own font.
                                                SetFont(ref oCB, ReturnFont("FUENTE_FILA_CESION"));
                                                oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(sFields[5], sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[1]), 0);
                                            }
                                            else if (FieldText.Contains("S_CESION_ARTICULO")) {
                                                // Wraps the text at index 5 into lines no longer
                                                // than the width at index 2, each drawn 6 points
                                                // below the one before. Carrying on the example
                                                // given further down with width 10: after "uno dos "
                                                // the rest "tres cuatro" has 11 characters, so it
                                                // breaks again as "tres ", and "cuatro" is left for
                                                // the final line. That gives three lines, at y, y -
                                                // 6 and y - 12.
                                                string resto = sFields[5];
                                                string parMostrar;
                                                int yCord = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[1]);
                                                
                                                Int16 j;

                                                SetFont(ref oCB, ReturnFont("FUENTE_ARTICULO_CESION"));
                                                // The loop runs only while the remainder is longer
                                                // than the width. A text that already fits skips it
                                                // and is drawn whole by the lines after the loop.
                                                while ((Microsoft.VisualBasic.Strings.Len(resto) > Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(sFields[2])))
                                                {
                                                    // j counts how many characters have been cut from
                                                    // the right end of the current chunk.
                                                    j = 0;
                                                    parMostrar = Microsoft.VisualBasic.Strings.Mid(resto, 1, Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[2]));

                                                    // Walks back one character at a time from the width
                                                    // limit until the chunk ends in a space, so lines
                                                    // break between words. If the text has no space
                                                    // within that width, the chunk is cut at the full
                                                    // width instead.
                                                    while (Microsoft.VisualBasic.Strings.Len(parMostrar) > 0 && Microsoft.VisualBasic.Strings.Mid(parMostrar, Microsoft.VisualBasic.Strings.Len(parMostrar), 1) != " ")
                                                    {
                                                        // The cast is needed because adding 1 to an Int16
                                                        // gives an int in C#.
                                                        j = (short)(j + 1);
                                                        // Math.Round turns the width minus j back into an
                                                        // integer length. When j reaches the width the
                                                        // length is 0, Mid returns an empty string, and the
                                                        // walk-back loop ends.
                                                        parMostrar = Microsoft.VisualBasic.Strings.Mid(resto, 1, (int)Math.Round(Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(sFields[2]) - j));
                                                    }
                                                    if (Microsoft.VisualBasic.Strings.Len(parMostrar) == 0)
                                                    {
                                                        parMostrar = Microsoft.VisualBasic.Strings.Mid(resto, 1, Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[2]));
                                                    }
                                                    // Mid is 1-based, so starting at Len(parMostrar) + 1
                                                    // leaves the chunk's trailing space out of the next
                                                    // chunk. Example: width 10 and
                                                    // "uno dos tres cuatro" give the chunk "uno dos "
                                                    // (length 8), and the rest starts at position 9 as
                                                    // "tres cuatro".
                                                    resto = Microsoft.VisualBasic.Strings.Mid(resto, Microsoft.VisualBasic.Strings.Len(parMostrar) + 1);
                                                    oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(parMostrar, sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), yCord, 0);
                                                    yCord -= 6;
                                                }
                                                // After the loop the remainder is no longer than the
                                                // width, so this takes all of it and draws it as the
                                                // last line.
                                                parMostrar = Microsoft.VisualBasic.Strings.Mid(resto, 1, Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sFields[2]));
                                                oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(parMostrar, sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), yCord, 0);
                                            }
                                            else if (FieldText.Contains("S_CESION_LEYENDA"))
                                            {
                                                SetFont(ref oCB, ReturnFont("FUENTE_LEYENDA_CESION"));
                                                oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(sFields[5], sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[1]), 0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // ReturnFieldText gets the field name and the canvas by
                                        // reference. Its result is formatted with index 4 and
                                        // drawn at the given x and y.
                                        oCB.ShowTextAligned(Alineacion(sFields[3]), FormatText(ReturnFieldText(FieldText, ref oCB), sFields[4]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[0]), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[1]), 0);
                                    }
                                }
                                else
                                {
                                    // The PDF417 image is turned into BMP bytes through
                                    // ImagenBytes and shown at 52 percent of its size. Its lower
                                    // left corner is placed 20 points right of the given x, at the
                                    // given y.
                                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(ImagenBytes(Image_PDF417, System.Drawing.Imaging.ImageFormat.Bmp));
                                    gif.ScalePercent(52f);
                                    gif.SetAbsolutePosition((float)(Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(sFields[0]) + 20d), Microsoft.VisualBasic.CompilerServices.Conversions.ToSingle(sFields[1]));
                                    oCB.AddImage(gif);
                                }
                            }
                        }
                    }
                }

                // EndText closes the text block opened before the first pass. Flush and Close then
                // write the page and finish the document before the stream itself is closed.
                oCB.EndText();
                oWriter.Flush();
                oDocument.Close();
                // The LGPL port of iTextSharp does not close the stream it was handed.
                oStream.Close();

            }

            /// <summary>
            /// Fills five class-level lists from the DTE XML. Each entry is a FieldXML of the
            /// zero-based index of the node it came from, restarting at 0 for each XPath, plus the
            /// child element's local name with a prefix and its InnerText. GeneratePDF_Boleta reads
            /// D_ and R_ entries per line by that index. Missing sections add nothing, while a
            /// missing or malformed file makes Load throw.
            /// </summary>
            private void ParseXML_DTE(string sPathXML)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(sPathXML);
                // Clearing first keeps entries from an earlier document out of this one, since the
                // lists live beyond a single call.
                aXML_Membrete.Clear();
                aXML_Encabezado.Clear();
                aXML_Totales.Clear();
                aXML_Detalle.Clear();
                aXML_Referencia.Clear();

                // Each IdDoc child is stored twice, as a B_ name in aXML_Membrete and as an E_
                // name in aXML_Encabezado.
                XmlNodeList xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/IdDoc");
                int X = 0;

                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    // Child nodes are taken as they come, so a text or comment child would also
                    // become an entry under its LocalName. InnerText of a child with its own
                    // children is all their text joined.
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "B_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Membrete.Add(lstFieldValue);

                        lstFieldValue = new FieldXML(X, "E_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }


                // A second pass over IdDoc adds the same children again under N_ names, so each
                // IdDoc value can be found by either its E_ or its N_ name.
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/IdDoc");
                X = 0;
                foreach (XmlNode xNode in xList)
                {
                    int j;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (j = 0; j <= nLast; j++)
                    {
                        lstFieldValue = new FieldXML(X, "N_" + xNode.ChildNodes.Item(j).LocalName, xNode.ChildNodes.Item(j).InnerText);
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }

                //RUT EMISOR
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Emisor");
                X = 0;

                foreach (XmlNode xNode in xList)
                {
                    //Configuración del Rut Emisor, este se repetirá por cada nodo (aparición que se tenga) del mismo.
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "E_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }


                //RUT RECEPTOR
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Receptor");
                X = 0;

                foreach (XmlNode xNode in xList)
                {
                    //Configuración del Rut Receptor, este se repetirá por cada nodo (aparición que se tenga) del mismo.
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        // This first FieldXML has no prefix and serves only to test the raw name.
                        // CorreoRecep gets an N_ name and every other Receptor child an E_ name.
                        lstFieldValue = new FieldXML(X, xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        if (lstFieldValue.FieldName == "CorreoRecep")
                        {
                            lstFieldValue = new FieldXML(X, "N_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        }
                        else
                        {
                            lstFieldValue = new FieldXML(X, "E_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        }
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }

                //TRANSPORTE
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte");
                X = 0;
                XmlNodeList SubxList;

                // Transporte children are added under N_ names here and under E_ names in the next
                // loop.
                foreach (XmlNode xNode1 in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode1.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "N_" + xNode1.ChildNodes.Item(i).LocalName, xNode1.ChildNodes.Item(i).InnerText);
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }

                //TRANSPORTE
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte");
                X = 0;

                foreach (XmlNode xNode1 in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode1.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "E_" + xNode1.ChildNodes.Item(i).LocalName, xNode1.ChildNodes.Item(i).InnerText);
                        aXML_Encabezado.Add(lstFieldValue);
                    }
                    X++;
                }

                //TRANSPORTE
                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte");
                X = 0;

                // In this third Transporte pass, Chofer and Aduana are replaced by their children
                // instead of being added as one entry. Chofer children keep N_ names, Aduana
                // children get E_ names, and a TipoBultos child of Aduana is expanded once more
                // into its own children.
                foreach (XmlNode xNode1 in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode1.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "N_" + xNode1.ChildNodes.Item(i).LocalName, xNode1.ChildNodes.Item(i).InnerText);
                        if (lstFieldValue.FieldName == "N_Chofer")
                        {
                            // The XPath starts at the document root, so it selects Chofer under
                            // every Transporte, and all of them get the index X of the Transporte
                            // being read.
                            SubxList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte/Chofer");
                            foreach (XmlNode xNode in SubxList)
                            {
                                int j;
                                int nLastChofer = xNode.ChildNodes.Count - 1;
                                for (j = 0; j <= nLastChofer; j++)
                                {
                                    lstFieldValue = new FieldXML(X, "N_" + xNode.ChildNodes.Item(j).LocalName, xNode.ChildNodes.Item(j).InnerText);
                                    aXML_Encabezado.Add(lstFieldValue);
                                }
                            }
                        }
                        else if (lstFieldValue.FieldName == "N_Aduana")
                        {
                            SubxList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte/Aduana");
                            foreach (XmlNode xNode in SubxList)
                            {
                                int j;
                                int nLastAduana = xNode.ChildNodes.Count - 1;
                                for (j = 0; j <= nLastAduana; j++)
                                {
                                    lstFieldValue = new FieldXML(X, "E_" + xNode.ChildNodes.Item(j).LocalName, xNode.ChildNodes.Item(j).InnerText);
                                    if (lstFieldValue.FieldName == "E_TipoBultos")
                                    {
                                        XmlNodeList SubSubList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Transporte/Aduana/TipoBultos");
                                        foreach (XmlNode xNodeListX in SubSubList)
                                        {
                                            int k;
                                            int nLastBultos = xNodeListX.ChildNodes.Count - 1;
                                            for (k = 0; k <= nLastBultos; k++)
                                            {
                                                lstFieldValue = new FieldXML(X, "E_" + xNodeListX.ChildNodes.Item(k).LocalName, xNodeListX.ChildNodes.Item(k).InnerText);
                                                aXML_Encabezado.Add(lstFieldValue);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        aXML_Encabezado.Add(lstFieldValue);
                                    }
                                }
                            }
                        }
                        else
                        {
                            aXML_Encabezado.Add(lstFieldValue);
                        }
                    }
                    X++;
                }

                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Totales");
                X = 0;

                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "E_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        // ImptoReten is replaced by its children. Reusing xList here does not stop
                        // the outer foreach, which keeps its own enumerator over the first Totales
                        // list.
                        if (lstFieldValue.FieldName == "E_ImptoReten")
                        {
                            xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Totales/ImptoReten");
                            foreach (XmlNode xNode1 in xList)
                            {
                                int j;
                                int nLastImpto = xNode1.ChildNodes.Count - 1;
                                for (j = 0; j <= nLastImpto; j++)
                                {
                                    lstFieldValue = new FieldXML(X, "E_" + xNode1.ChildNodes.Item(j).LocalName, xNode1.ChildNodes.Item(j).InnerText);
                                    aXML_Encabezado.Add(lstFieldValue);
                                }
                            }
                        }
                        else
                        {
                            aXML_Encabezado.Add(lstFieldValue);
                        }
                    }
                    X++;
                }

                xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Totales");
                X = 0;

                // The same Totales children go into aXML_Totales under T_ names, with ImptoReten
                // expanded in the same way.
                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "T_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        if (lstFieldValue.FieldName == "T_ImptoReten")
                        {
                            xList = xDoc.SelectNodes("/DTE/Documento/Encabezado/Totales/ImptoReten");
                            foreach (XmlNode xNode1 in xList)
                            {
                                int j;
                                int nLastImpto = xNode1.ChildNodes.Count - 1;
                                for (j = 0; j <= nLastImpto; j++)
                                {
                                    lstFieldValue = new FieldXML(X, "T_" + xNode1.ChildNodes.Item(j).LocalName, xNode1.ChildNodes.Item(j).InnerText);
                                    aXML_Totales.Add(lstFieldValue);
                                }
                            }
                        }
                        else
                        {
                            aXML_Totales.Add(lstFieldValue);
                        }
                    }
                    X++;
                }


                //SUB-TOTAL
                xList = xDoc.SelectNodes("/DTE/Documento/SubTotInfo");
                X = 0;

                // Each SubTotInfo node adds its children to aXML_Totales as T_ entries, numbered
                // by node index.
                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "T_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Totales.Add(lstFieldValue);
                    }
                    X++;
                }


                //DESCUENTO Y RECARGO
                xList = xDoc.SelectNodes("/DTE/Documento/DscRcgGlobal");
                X = 0;

                // Each DscRcgGlobal node likewise adds its children to aXML_Totales as T_ entries,
                // with its own index.
                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "T_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Totales.Add(lstFieldValue);
                    }
                    X++;
                }


                //DETALLE FACTURA
                xList = xDoc.SelectNodes("/DTE/Documento/Detalle");
                X = 0;
                // Lineas_Detalle counts Detalle nodes and ends equal to X. GeneratePDF_Boleta
                // loops that many times and matches each ID to the zero-based loop index. Example:
                // three Detalle nodes give IDs 0, 1 and 2 and a count of 3.
                Lineas_Detalle = 0;
                FieldXML lstFieldValue1;

                foreach (XmlNode xNode in xList)
                {
                    int i;
                    int noCdgItem;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "D_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        // CdgItem itself is not stored. Its children are stored instead under D_
                        // names with this Detalle's index, so a Detalle with several CdgItem
                        // elements adds the children of each.
                        if (lstFieldValue.FieldName == "D_CdgItem")
                        {
                            // The xList variable is reused here, but the foreach above already
                            // holds its own enumerator, so the outer detail loop keeps going. This
                            // query takes only the CdgItem child being read, and its entries get
                            // the index of the Detalle they sit in.
                            xList = xNode.ChildNodes.Item(i).SelectNodes(".");
                            noCdgItem = 0;
                            foreach (XmlNode xNode1 in xList)
                            {
                                int j;
                                int nLastCdg = xNode1.ChildNodes.Count - 1;
                                for (j = 0; j <= nLastCdg; j++)
                                {
                                    lstFieldValue1 = new FieldXML(X, "D_" + xNode1.ChildNodes.Item(j).LocalName, xNode1.ChildNodes.Item(j).InnerText);
                                    aXML_Detalle.Add(lstFieldValue1);
                                }
                                noCdgItem++;
                            }
                        }
                        else
                        {
                            aXML_Detalle.Add(lstFieldValue);
                        }
                    }
                    Lineas_Detalle++;
                    X++;
                }

                //REFERENCIAS
                xList = xDoc.SelectNodes("/DTE/Documento/Referencia");
                X = 0;
                // Referencia nodes are numbered like Detalle, with Lineas_Referencia as their
                // count, and none of their children is expanded.
                Lineas_Referencia = 0;

                foreach (XmlNode xNode in xList)
                {
                    int i;
                    FieldXML lstFieldValue;
                    int nLast = xNode.ChildNodes.Count - 1;
                    for (i = 0; i <= nLast; i++)
                    {
                        lstFieldValue = new FieldXML(X, "R_" + xNode.ChildNodes.Item(i).LocalName, xNode.ChildNodes.Item(i).InnerText);
                        aXML_Referencia.Add(lstFieldValue);
                    }
                    Lineas_Referencia++;
                    X++;
                }
            }


            /// <summary>
            /// Returns the TipoDTE text from IdDoc, or an empty string if the file cannot be loaded
            /// or the node is missing. In the second case SelectSingleNode returns null, and
            /// reading InnerText throws inside the try.
            /// </summary>
            private string getTipoDTE(string archivo)
            {
                XmlDocument doc = new XmlDocument();
                string TipoDTE = "";

                try
                {
                    doc.Load(archivo);
                    TipoDTE = doc.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/TipoDTE").InnerText;
                }
                catch (Exception)
                {
                    
                }

                return TipoDTE;
            }

            /// <summary>
            /// Follows the same pattern as getTipoDTE for IndTraslado: any exception, including one
            /// from a missing node, yields an empty string.
            /// </summary>
            private string getIndTraslado(string archivo)
            {
                XmlDocument doc = new XmlDocument();
                string IndTraslado = "";

                try
                {
                    doc.Load(archivo);
                    IndTraslado = doc.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/IndTraslado").InnerText;
                }
                catch (Exception)
                {
                   
                }

                return IndTraslado;
            }



        }

    }
}
