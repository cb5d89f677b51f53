using System.Collections;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;

namespace GarneTix
{
    public partial class Alrevan
    {
        /// <summary>
        /// Writes the PDF of a stamped DTE. The page layouts are read from the plantilla folder of
        /// the point of sale: DTE.pdf (the page drawn under the fields) with DTE.properties for
        /// invoices, notes and guides, and Boleta.properties for the receipt-width boletas.
        /// </summary>
        private partial class PrintPDF_DTE
        {
            private ArrayList aXML_Membrete = new ArrayList();
            private ArrayList aXML_Encabezado = new ArrayList();
            private ArrayList aXML_Totales = new ArrayList();
            private ArrayList aXML_Detalle = new ArrayList();
            private ArrayList aXML_Referencia = new ArrayList();
            private ArrayList aP_Fuentes = new ArrayList();
            private int Lineas_Detalle;
            private int Lineas_Referencia;
            private string[] arregloDet;
            private string mFileOutputPDF = "";
            private string mFileOutputPDFCedible = "";

            private static string RutaPlantillas
            {
                get { return My.MySettingsProperty.Settings.rutaPuntoVenta + "\\plantilla\\"; }
            }

            /// <summary>
            /// Boletas (39 and 41): one receipt-width page, with the TED as its PDF417 stamp.
            /// </summary>
            public PrintPDF_DTE(string InputXML, string OutputPDF, string TED)
            {
                GeneratePDF_Boleta(InputXML, OutputPDF, RutaPlantillas + "Boleta.properties", PDF417(TED), false);
            }

            /// <summary>
            /// Every other type: the page on the DTE template and, when Cedible is set, the
            /// assignable copy beside it.
            /// </summary>
            public PrintPDF_DTE(string InputXML, string OutputPDF, string TED, bool Cedible)
            {
                System.Drawing.Image timbre = PDF417(TED);
                GeneratePDF(RutaPlantillas + "DTE.pdf", InputXML, OutputPDF, RutaPlantillas + "DTE.properties", timbre, false);
                if (Cedible)
                {
                    GeneratePDF(RutaPlantillas + "DTE.pdf", InputXML, OutputPDF, RutaPlantillas + "DTE.properties", timbre, true);
                }
            }

            /// <summary>
            /// The PDF's path from the requested one split on backslashes: the same folder, the
            /// name prefixed "dte-" with its underscores turned into hyphens ("a_33_5.pdf" gives
            /// "dte-a-33-5.pdf"), and "-cedible" before the extension for the assignable copy.
            /// </summary>
            private string NombrePDF(string[] Ruta, bool Cedible)
            {
                string nombre = "dte-" + Ruta[Ruta.Length - 1].Replace("_", "-");
                if (Cedible)
                {
                    nombre = Strings.Mid(nombre, 1, Strings.Len(nombre) - 4) + "-cedible.pdf";
                }
                if (Ruta.Length == 1)
                {
                    return nombre;
                }
                return string.Join("\\", Ruta, 0, Ruta.Length - 1) + "\\" + nombre;
            }

            /// <summary>
            /// The image encoded in the given format, as the bytes iTextSharp's Image.GetInstance
            /// reads.
            /// </summary>
            private static byte[] ImagenBytes(System.Drawing.Image Imagen, ImageFormat Formato)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    Imagen.Save(stream, Formato);
                    return stream.ToArray();
                }
            }

            /// <summary>
            /// One value of the DTE: ID is the zero-based index of the node it came from (the
            /// detail line or reference), FieldName the layout key (prefix and element name).
            /// </summary>
            private struct FieldXML
            {
                public int ID;
                public string FieldName;
                public string FieldText;

                public FieldXML(int ID, string FieldName, string FieldText)
                {
                    this.ID = ID;
                    this.FieldName = FieldName;
                    this.FieldText = FieldText;
                }
            }

            /// <summary>
            /// A FUENTE_ line of the layout: its name, font family, size and colour.
            /// </summary>
            private struct P_Font
            {
                public string mName;
                public string Font;
                public int Size;
                public string Color;

                public P_Font(string Name, string Font, int Size, string Color)
                {
                    this.mName = Name;
                    this.Font = Font;
                    this.Size = Size;
                    this.Color = Color;
                }
            }
        }
    }
}
