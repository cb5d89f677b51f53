/*
 * Checks that a DTE XML string has every required header and item field within its length limits,
 * then saves it to the processed folder under a name built from issuer RUT, document type and
 * folio. The check reads the document with XPath and stops at the first failure, returning that
 * message, or "OK" when all checks pass; it also leaves the document type in TipoDTE and the saved
 * path in archivoDTE for later steps. ConsultaCAF picks, from a list of CAF files, the first one
 * whose IDK matches the configured environment and whose folio range holds the folio taken from a
 * file name. getFechaVigenciaCAF and ValidaVencimientoCAF read a CAF's authorization date and test
 * it against fixed cutoffs and today's date. The nested SignDTESII class holds the source, CAF and
 * certificate paths, gathers the header values of a saved DTE into a keyed Collection and hands
 * them to GeneraTED, whose result SignDTE returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class Alrevan
    {
        /// <summary>
        /// Any result other than "OK" is an error message. Header fields are checked in a fixed
        /// order, then each Detalle item, and the first missing, blank or too long field ends the
        /// check. As side effects, the TipoDTE field is set once the type is read, even if a later
        /// check fails, and archivoDTE is set first to the bare file name and, on success, to the
        /// full saved path.
        /// </summary>
        private String validaCamposObligatorios(String xml)
        {
            String retorno = "OK";
            XmlDocument xmlDTE = new XmlDocument();
            // With the resolver cleared, LoadXml does not fetch external DTDs or entities
            // referenced by the incoming string.
            xmlDTE.XmlResolver = null;
            // Validamos Encabezado
            String Emisor = "";
            // Emisor and Folio, together with the TipoDTE field, later form the output file name;
            // the other locals are only checked and then dropped.
            String Folio = "";
            String FchEmis = "";
            String RznSocEmisor = "";
            String Acteco = "";
            String GiroEmisor = "";
            String DirOrigen = "";
            String CmnaOrigen = "";
            String RUTRecep = "";
            String RznSocRecep = "";
            String GiroRecep = "";
            String DirRecep = "";
            String CmnaRecep = "";
            String MntTotal = "";
            try
            {
                // Malformed XML throws here and reaches the catch below, which turns it into the
                // generic validation error. Each field after this follows the same three steps: a
                // missing node and a blank value both give the "Error de esquema" message, and a
                // value longer than its limit gives the length message. Length uses the untrimmed
                // text, so surrounding spaces count toward the limit.
                xmlDTE.LoadXml(xml);
                // RUTEmisor
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RUTEmisor")))
                {
                    Emisor = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RUTEmisor").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin RUTEmisor";
                    return retorno;
                }
                // An element containing only spaces passes the node check but fails here, because
                // Trim leaves an empty string.
                if (String.CompareOrdinal(Emisor.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin RUTEmisor";
                    return retorno;
                }
                // The limit counts characters of the raw InnerText: a value of 10 characters
                // passes and one of 11 fails.
                if (Emisor.Length > 10)
                {
                    retorno = "Error, RUTEmisor no puede ser mayor a 10 carácteres";
                    return retorno;
                }
                // TipoDTE
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/TipoDTE")))
                {
                    // Stored in the class field rather than a local, so the type stays available
                    // to other members after this method returns, even when a later check fails.
                    TipoDTE = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/TipoDTE").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin tipo de documento";
                    return retorno;
                }
                if (String.CompareOrdinal(TipoDTE.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin tipo de documento";
                    return retorno;
                }
                if (TipoDTE.Length > 3)
                {
                    retorno = "Error, TipoDTE no puede ser mayor a 3 carácteres";
                    return retorno;
                }
                // Folio
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/Folio")))
                {
                    Folio = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/Folio").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin folio";
                    return retorno;
                }
                if (String.CompareOrdinal(Folio.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin folio";
                    return retorno;
                }
                // Folio is only checked for presence and length here; it is not parsed as a
                // number.
                if (Folio.Length > 10)
                {
                    retorno = "Error, Folio no puede ser mayor a 10 carácteres";
                    return retorno;
                }
                // FchEmis
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/FchEmis")))
                {
                    FchEmis = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/IdDoc/FchEmis").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin fecha de emisión";
                    return retorno;
                }
                if (String.CompareOrdinal(FchEmis.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin fecha de emisión";
                    return retorno;
                }
                // FchEmis is only checked for length; its format is not parsed, so any text of up
                // to 10 characters passes.
                if (FchEmis.Length > 10)
                {
                    retorno = "Error, FchEmis no puede ser mayor a 10 carácteres";
                    return retorno;
                }
                // Built only after the three parts passed their checks, e.g. "A", "33" and "150"
                // give "A_33_150.xml"; the processed-folder prefix is added just before saving.
                this.archivoDTE = Emisor + "_" + TipoDTE + "_" + Folio + ".xml";
                // GetInvalidFileNameChars includes path separators, so a part such as "a/b" is
                // rejected here instead of turning the name into a subfolder path.
                if (this.archivoDTE.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    retorno = "Error, RUTEmisor, TipoDTE o Folio contienen carácteres no válidos para nombre de archivo";
                    return retorno;
                }
                // Types 39 and 41 name the issuer elements RznSocEmisor and GiroEmisor, while
                // every other type uses RznSoc and GiroEmis. Both spellings share the same limits
                // (100 and 80) but report different element names in the length message.
                if (String.CompareOrdinal(TipoDTE, "39") == 0 | String.CompareOrdinal(TipoDTE, "41") == 0)
                {
                    // RznSocEmisor
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RznSocEmisor")))
                    {
                        RznSocEmisor = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RznSocEmisor").InnerText;
                    }
                    else
                    {
                        retorno = "Error de esquema: XML sin razón social emisor";
                        return retorno;
                    }
                    if (String.CompareOrdinal(RznSocEmisor.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin razón social emisor";
                        return retorno;
                    }
                    if (RznSocEmisor.Length > 100)
                    {
                        retorno = "Error, RznSocEmisor no puede ser mayor a 100 carácteres";
                        return retorno;
                    }
                }
                else
                {
                    // RznSoc
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RznSoc")))
                    {
                        // A document of type 39 or 41 that uses RznSoc instead of RznSocEmisor, or
                        // the reverse for other types, fails as if the name were missing.
                        RznSocEmisor = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/RznSoc").InnerText;
                    }
                    else
                    {
                        retorno = "Error de esquema: XML sin razón social emisor";
                        return retorno;
                    }
                    if (String.CompareOrdinal(RznSocEmisor.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin razón social emisor";
                        return retorno;
                    }
                    if (RznSocEmisor.Length > 100)
                    {
                        retorno = "Error, RznSoc no puede ser mayor a 100 carácteres";
                        return retorno;
                    }
                }
                // Acteco
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/Acteco")))
                {
                    // Acteco is required for every document type, with a limit of 6 characters.
                    Acteco = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/Acteco").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin actividad económica del emisor";
                    return retorno;
                }
                if (String.CompareOrdinal(Acteco.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin actividad económica del emisor";
                    return retorno;
                }
                if (Acteco.Length > 6)
                {
                    retorno = "Error, Acteco no puede ser mayor a 6 carácteres";
                    return retorno;
                }
                // GiroEmis
                if (String.CompareOrdinal(TipoDTE, "39") == 0 | String.CompareOrdinal(TipoDTE, "41") == 0)
                {
                    // Same type split as for the business name, so the element name checked
                    // depends on TipoDTE.
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/GiroEmisor")))
                    {
                        GiroEmisor = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/GiroEmisor").InnerText;
                    }
                    else
                    {
                        retorno = "Error de esquema: XML sin giro del emisor";
                        return retorno;
                    }
                    if (String.CompareOrdinal(GiroEmisor.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin giro del emisor";
                        return retorno;
                    }
                    if (GiroEmisor.Length > 80)
                    {
                        retorno = "Error, GiroEmisor no puede ser mayor a 80 carácteres";
                        return retorno;
                    }
                }
                else
                {
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/GiroEmis")))
                    {
                        GiroEmisor = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/GiroEmis").InnerText;
                    }
                    else
                    {
                        retorno = "Error de esquema: XML sin giro del emisor";
                        return retorno;
                    }
                    if (String.CompareOrdinal(GiroEmisor.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin giro del emisor";
                        return retorno;
                    }
                    if (GiroEmisor.Length > 80)
                    {
                        retorno = "Error, GiroEmis no puede ser mayor a 80 carácteres";
                        return retorno;
                    }
                }
                // DirOrigen
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/DirOrigen")))
                {
                    DirOrigen = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/DirOrigen").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin dirección del emisor";
                    return retorno;
                }
                if (String.CompareOrdinal(DirOrigen.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin dirección del emisor";
                    return retorno;
                }
                // Address limits differ between the parties, 60 for the issuer and 70 for the
                // receiver, while both communes allow 20.
                if (DirOrigen.Length > 60)
                {
                    retorno = "Error, DirOrigen no puede ser mayor a 60 carácteres";
                    return retorno;
                }
                // CmnaOrigen
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/CmnaOrigen")))
                {
                    CmnaOrigen = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Emisor/CmnaOrigen").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin comuna del emisor";
                    return retorno;
                }
                if (String.CompareOrdinal(CmnaOrigen.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin comuna del emisor";
                    return retorno;
                }
                if (CmnaOrigen.Length > 20)
                {
                    retorno = "Error, CmnaOrigen no puede ser mayor a 20 carácteres";
                    return retorno;
                }
                // RUTRecep
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/RUTRecep")))
                {
                    RUTRecep = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/RUTRecep").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin RUT del receptor";
                    return retorno;
                }
                if (String.CompareOrdinal(RUTRecep.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin RUT del receptor";
                    return retorno;
                }
                // RUTRecep shares the issuer RUT's 10-character limit.
                if (RUTRecep.Length > 10)
                {
                    retorno = "Error, RUTRecep no puede ser mayor a 10 carácteres";
                    return retorno;
                }
                // RznSocRecep
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/RznSocRecep")))
                {
                    RznSocRecep = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/RznSocRecep").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin razón social del receptor";
                    return retorno;
                }
                if (String.CompareOrdinal(RznSocRecep.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin razón social del receptor";
                    return retorno;
                }
                if (RznSocRecep.Length > 100)
                {
                    retorno = "Error, RznSocRecep no puede ser mayor a 100 carácteres";
                    return retorno;
                }
                // GiroRecep
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/GiroRecep")))
                {
                    GiroRecep = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/GiroRecep").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin giro del receptor";
                    return retorno;
                }
                if (String.CompareOrdinal(GiroRecep.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin giro del receptor";
                    return retorno;
                }
                // The receiver's activity limit is 40, half of the issuer's 80.
                if (GiroRecep.Length > 40)
                {
                    retorno = "Error, GiroRecep no puede ser mayor a 40 carácteres";
                    return retorno;
                }
                // DirRecep
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/DirRecep")))
                {
                    DirRecep = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/DirRecep").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin dirección del receptor";
                    return retorno;
                }
                if (String.CompareOrdinal(DirRecep.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin dirección del receptor";
                    return retorno;
                }
                if (DirRecep.Length > 70)
                {
                    retorno = "Error, DirRecep no puede ser mayor a 70 carácteres";
                    return retorno;
                }
                // CmnaRecep
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/CmnaRecep")))
                {
                    CmnaRecep = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Receptor/CmnaRecep").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin comuna del receptor";
                    return retorno;
                }
                if (String.CompareOrdinal(CmnaRecep.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin comuna del receptor";
                    return retorno;
                }
                if (CmnaRecep.Length > 20)
                {
                    retorno = "Error, CmnaRecep no puede ser mayor a 20 carácteres";
                    return retorno;
                }
                // MntTotal
                if (!Information.IsNothing(xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Totales/MntTotal")))
                {
                    MntTotal = xmlDTE.SelectSingleNode("/DTE/Documento/Encabezado/Totales/MntTotal").InnerText;
                }
                else
                {
                    retorno = "Error de esquema: XML sin monto total";
                    return retorno;
                }
                if (String.CompareOrdinal(MntTotal.Trim(), "") == 0)
                {
                    retorno = "Error de esquema: XML sin monto total";
                    return retorno;
                }
                // MntTotal is checked only for presence and length and is not parsed, so any
                // non-blank text of up to 18 characters passes.
                if (MntTotal.Length > 18)
                {
                    retorno = "Error, MntTotal no puede ser mayor a 18 carácteres";
                    return retorno;
                }
                // Items
                XmlNodeList nItems = xmlDTE.SelectNodes("/DTE/Documento/Detalle");
                String nItem = "";
                int i = 0;
                // XPath positions start at 1, so the loop runs from 1 to Count. A document with no
                // Detalle elements skips the loop and is still accepted.
                for (i = 1; i <= nItems.Count; i++)
                {
                    // With a single item the plain path is used; with several, "[i]" picks the
                    // i-th Detalle, e.g. i = 2 gives /DTE/Documento/Detalle[2]/NmbItem.
                    if (nItems.Count == 1)
                    {
                        nItem = "/DTE/Documento/Detalle";
                    }
                    else
                    {
                        nItem = "/DTE/Documento/Detalle[" + Conversions.ToString(i) + "]";
                    }
                    // NmbItem
                    String NmbItem = "";
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode(nItem + "/NmbItem")))
                    {
                        NmbItem = xmlDTE.SelectSingleNode(nItem + "/NmbItem").InnerText;
                    }
                    else
                    {
                        // The message does not say which item failed, and the first failing item
                        // ends the check.
                        retorno = "Error de esquema: XML sin nombre de item";
                        return retorno;
                    }
                    if (String.CompareOrdinal(NmbItem.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin nombre de item";
                        return retorno;
                    }
                    if (NmbItem.Length > 80)
                    {
                        retorno = "Error, NmbItem no puede ser mayor a 80 carácteres";
                        return retorno;
                    }
                    // MontoItem
                    String MontoItem = "";
                    if (!Information.IsNothing(xmlDTE.SelectSingleNode(nItem + "/MontoItem")))
                    {
                        MontoItem = xmlDTE.SelectSingleNode(nItem + "/MontoItem").InnerText;
                    }
                    else
                    {
                        retorno = "Error de esquema: XML sin monto de item";
                        return retorno;
                    }
                    if (String.CompareOrdinal(MontoItem.Trim(), "") == 0)
                    {
                        retorno = "Error de esquema: XML sin monto de item";
                        return retorno;
                    }
                    // MontoItem is checked like MntTotal, by presence and length only.
                    if (MontoItem.Length > 18)
                    {
                        retorno = "Error, MontoItem no puede ser mayor a 18 carácteres";
                        return retorno;
                    }
                }
                // Guardamos DTE en ruta procesados
                this.archivoDTE = global::GarneTix.My.MySettingsProperty.Settings.rutaProcesados + @"/" + this.archivoDTE;
                // Reached only when every check passed. An I/O error while saving is caught below
                // and reported as a validation error, with archivoDTE already holding the full
                // path.
                xmlDTE.Save(archivoDTE);
                WriteLog("Archivo guardado: " + this.archivoDTE);
            }
            catch (Exception exc)
            {
                // Exception details go only to the log; the caller receives the generic message
                // without the exception text.
                WriteLog("Source: " + exc.Source);
                WriteLog("Message: " + exc.Message);
                WriteLog("StackTrace: " + exc.StackTrace);
                retorno = "Error en la validación de archivo XML";
            }
            // Still "OK" only when the try block completed without an early return.
            return retorno;
        }
        /// <summary>
        /// Returns the path of the first CAF file in dirs whose IDK equals the environment code
        /// chosen by the CAFProduccion setting and whose D..H range contains the folio in nombre.
        /// It returns "" when none matches or dirs is empty. Files are tried in array order, so
        /// with overlapping ranges the earlier entry wins.
        /// </summary>
        private String ConsultaCAF(String[] dirs, String nombre)
        {
            String retorno;
            String IDK = "";
            String desde = "";
            String hasta = "";
            String folio = "";
            String IDKAmbiente;
            String separador = "-";
            // The chosen code is compared as an exact string with each CAF's IDK, so an IDK with
            // extra spaces never matches.
            if (global::GarneTix.My.MySettingsProperty.Settings.CAFProduccion)
            {
                IDKAmbiente = "300";
            }
            else
            {
                IDKAmbiente = "100";
            }
            XmlDocument xmlCAF = new XmlDocument();
            xmlCAF.XmlResolver = null;
            // Obtenemos folio del nombre del xml
            if (nombre.Contains("_"))
            {
                separador = "_";
            }
            else
            {
                separador = "-";
            }
            // Names with an underscore are split on it and others on a hyphen, and the folio is
            // the last piece. For example, "A_33_150.xml" yields "150", and "A-150.XML" yields
            // "150" once the extension is removed. Only the exact ".XML" and ".xml" spellings are
            // stripped, so with ".Xml" the extension stays and the numeric conversion below
            // throws.
            String[] arrayFolio = Strings.Split(nombre, separador);
            folio = arrayFolio[arrayFolio.Length - 1];
            folio = folio.Replace(".XML", "").Replace(".xml", "");
            if ((dirs.Length > 0))
            {
                foreach (String d in dirs)
                {
                    // The same XmlDocument is reloaded for each file. IDK, desde and hasta are
                    // declared outside the loop, so a CAF lacking one of these nodes keeps the
                    // value read from the previous file. A file that is missing or not well formed
                    // throws out of this method, since nothing here catches it.
                    xmlCAF.Load(d);
                    if (!Information.IsNothing(xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/IDK")))
                    {
                        IDK = xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/IDK").InnerText;
                    }
                    if (!Information.IsNothing(xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/D")))
                    {
                        desde = xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/D").InnerText;
                    }
                    if (!Information.IsNothing(xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/H")))
                    {
                        hasta = xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/RNG/H").InnerText;
                    }
                    // The && stops after the IDK test, so the range bounds are only converted for
                    // files of the right environment. Conversions.ToLong throws on empty or
                    // non-numeric text. Both ends are inclusive: with D = 1 and H = 100, folios 1
                    // and 100 match and 101 does not.
                    if (String.CompareOrdinal(IDK, IDKAmbiente) == 0 && Conversions.ToLong(desde) <= Conversions.ToLong(folio) && Conversions.ToLong(folio) <= Conversions.ToLong(hasta))
                    {
                        retorno = d;
                        return retorno;
                    }
                }
            }
            else
            {
                // An empty string stands for both an empty list and no match, so the return value
                // alone cannot tell these cases apart.
                retorno = "";
                return retorno;
            }
            retorno = "";
            return retorno;
        }
        /// <summary>
        /// Returns the FA text of the CAF at the given path as stored, without parsing it, or ""
        /// when the node is missing.
        /// </summary>
        private String getFechaVigenciaCAF(String caf)
        {
            String retorno = "";
            XmlDocument xmlCAF = new XmlDocument();
            xmlCAF.XmlResolver = null;
            // Load failures propagate to the caller, since nothing here catches them.
            xmlCAF.Load(caf);
            if (!Information.IsNothing(xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/FA")))
            {
                retorno = xmlCAF.SelectSingleNode("/AUTORIZACION/CAF/DA/FA").InnerText;
            }
            return retorno;
        }
        /// <summary>
        /// Takes a date written year-month-day with hyphens, the form that FA is read in above, and
        /// returns a flag that depends on which range of the fixed cutoff constants below the date
        /// falls in. Fewer than three parts throws IndexOutOfRangeException, and a non-numeric part
        /// or an impossible date such as month 13 throws as well.
        /// </summary>
        private Boolean ValidaVencimientoCAF(String fecha)
        {
            Boolean retorno = false;
            String[] fechaDTE = fecha.Split('-');
            DateTime fechaCAF = new DateTime(Conversions.ToInteger(fechaDTE[0]), Conversions.ToInteger(fechaDTE[1]), Conversions.ToInteger(fechaDTE[2]));
            DateTime fechaLimite1 = new DateTime(2015, 12, 31);
            DateTime fechaLimite2L = new DateTime(2016, 01, 01);
            DateTime fechaLimite2H = new DateTime(2018, 06, 30);
            DateTime fechaLimite3 = new DateTime(2019, 01, 01);
            DateTime fechaLimite2 = new DateTime(2018, 07, 01);
            // Today as an integer of the form yyyyMMdd. agregaCero pads month and day to two
            // digits before the hyphens are removed, so month 3 and day 7 become "03" and "07".
            // Without the padding, month 1 day 12 and month 11 day 2 would both end in "112" and
            // could not be ordered.
            int fechaHoy = Conversions.ToInteger((Conversions.ToString(DateTime.Now.Year) + "-" + agregaCero(Conversions.ToString(DateTime.Now.Month)) + "-" + agregaCero(Conversions.ToString(DateTime.Now.Day))).Replace("-", ""));
            //Si la fecha es antes del 2015-12-31 vence en infinito
            if (DateTime.Compare(fechaCAF, fechaLimite1) <= 0)
            {
                // Dates on or before the first cutoff return true without looking at today's date.
                retorno = true;
            }
            else if ((DateTime.Compare(fechaCAF, fechaLimite2L) >= 0) & (DateTime.Compare(fechaCAF, fechaLimite2H) <= 0))
            {
                DateTime nuevaFecha = fechaCAF.AddMonths(18);
                if (DateTime.Compare(nuevaFecha, fechaLimite3) >= 0)
                {
                    retorno = true;
                }
                else
                {
                    retorno = true;
                }
            }
            else if (DateTime.Compare(fechaCAF, fechaLimite2) >= 0)
            {
                //entregado el 2018-07-01 a la fecha tiene que ser vigente de 6 meses
                DateTime nuevaFecha = fechaCAF.AddMonths(6);
                // The CAF date plus six months, in the same yyyyMMdd form as fechaHoy, so the
                // subtraction below follows calendar order. AddMonths clamps to the end of the
                // month: day 31 of month 8 plus six months gives the last day of month 2.
                int fechaVCAF = Conversions.ToInteger((Conversions.ToString(nuevaFecha.Year) + "-" + agregaCero(Conversions.ToString(nuevaFecha.Month)) + "-" + agregaCero(Conversions.ToString(nuevaFecha.Day))).Replace("-", ""));
                // Zero or a negative value means today is on or before that limit, giving false;
                // from the next day on the result is true. Example: a limit ending in 0715 and a
                // today ending in 0716 in the same year differ by 1, so the result is true.
                if ((fechaHoy - fechaVCAF) <= 0)
                {
                    retorno = false;
                }
                else
                {
                    retorno = true;
                }
            }
            return retorno;
        }
        /// <summary>
        /// Left-pads a one-character string with "0": "7" becomes "07", while "12" and an empty
        /// string come back unchanged. A null argument throws on Length.
        /// </summary>
        private String agregaCero(String dato)
        {
            String retorno;
            if (dato.Length == 1)
            {
                retorno = Conversions.ToString(0) + dato;
            }
            else
            {
                retorno = dato;
            }
            return retorno;
        }
        private partial class SignDTESII
        {
            /// <summary>
            /// Holds the inputs for one TED run: the path of the DTE XML, the CAF file, and a PFX
            /// certificate path and password. They are set through the five-argument constructor or
            /// the properties. SignDTE derives the _ted and _sign output names from SourceXML, so
            /// SourceXML must be set before SignDTE is called.
            /// </summary>
            const bool verbose = false;
            private String m_SourceXML;
            private String m_CAF_File;
            private String m_PFX_File;
            private String m_PFX_Password;
            private String m_XML_TED;
            private String m_XML_Sign;
            private bool m_SaveLog;
            private String m_Log;
            /// <summary>
            /// Leaves every path null and SaveLog false, so the properties must be filled before
            /// SignDTE is used.
            /// </summary>
            public SignDTESII()
            {
            }
            /// <summary>
            /// Sets all inputs in one call; the derived _ted and _sign names are only set later by
            /// SignDTE.
            /// </summary>
            public SignDTESII(String SourceXML, String CAF_File, String PFX_file, String PFX_Password, bool SaveLog)
            {
                this.m_SourceXML = SourceXML;
                this.m_CAF_File = CAF_File;
                this.m_PFX_File = PFX_file;
                this.m_PFX_Password = PFX_Password;
                this.m_SaveLog = SaveLog;
            }
            public String SourceXML
            {
                get
                {
                    String retorno = this.m_SourceXML;
                    return retorno;
                }
                set
                {
                    this.m_SourceXML = value;
                }
            }
            public String CAF_File
            {
                get
                {
                    String retorno = this.m_CAF_File;
                    return retorno;
                }
                set
                {
                    this.m_CAF_File = value;
                }
            }
            public String PFX_File
            {
                get
                {
                    String retorno = this.m_PFX_File;
                    return retorno;
                }
                set
                {
                    this.m_PFX_File = value;
                }
            }
            public String PFX_Password
            {
                get
                {
                    String retorno = this.m_PFX_Password;
                    return retorno;
                }
                set
                {
                    this.m_PFX_Password = value;
                }
            }
            public String Log
            {
                get
                {
                    String retorno = this.m_Log;
                    return retorno;
                }
            }
            /// <summary>
            /// The getter returns the stored flag. The setter stores the assigned value.
            /// </summary>
            public bool SaveLog
            {
                get
                {
                    bool retorno = this.m_SaveLog;
                    return retorno;
                }
                set
                {
                    this.m_SaveLog = value;
                }
            }
            /// <summary>
            /// Reads the header values from SourceXML first, so a missing or malformed source file
            /// throws before anything is logged. Values are looked up by element name, and the
            /// Collection indexer throws when a key such as RUTRecep or TmstFirma is absent. The
            /// result is GeneraTED's return value passed through unchanged; m_XML_TED and
            /// m_XML_Sign are only computed and logged here.
            /// </summary>
            public String SignDTE()
            {
                String retorno;
                Collection RespuestaDTE = this.GetTagDTEXML(this.SourceXML);
                WriteLog("=== Iniciando SignDTE ===");
                WriteLog("Parámetros:");
                WriteLog("SourceXML: " + this.SourceXML);
                WriteLog("CAF_File: " + this.CAF_File);
                WriteLog("PFX_File: " + this.PFX_File);
                // Drops the last four characters, expected to be the extension, and appends a
                // suffix: "doc/A_33_150.xml" gives "doc/A_33_150_ted.xml". Mid throws on a
                // negative length, so a path shorter than four characters fails here.
                this.m_XML_TED = Strings.Mid(this.SourceXML, 1, Strings.Len(this.SourceXML) - 4) + "_ted.xml";
                this.m_XML_Sign = Strings.Mid(this.SourceXML, 1, Strings.Len(this.SourceXML) - 4) + "_sign.xml";
                WriteLog("XML_TED: " + this.m_XML_TED);
                WriteLog("XML_SIGN: " + this.m_XML_Sign);
                WriteLog("Inicia ejecución de GeneraTED... ");
                // NmbItem holds the first Detalle's name only, since GetTagDTEXML stops after one
                // item.
                String genTED = GeneraTED(Conversions.ToString(RespuestaDTE["RUTEmisor"]), Conversions.ToString(RespuestaDTE["TipoDTE"]), Conversions.ToString(RespuestaDTE["Folio"]), Conversions.ToString(RespuestaDTE["FchEmis"]), Conversions.ToString(RespuestaDTE["RUTRecep"]), Conversions.ToString(RespuestaDTE["RznSocRecep"]), Conversions.ToString(RespuestaDTE["MntTotal"]), Conversions.ToString(RespuestaDTE["NmbItem"]), this.CAF_File, Conversions.ToString(RespuestaDTE["TmstFirma"]));
                WriteLog("Resultado GeneraTED: " + genTED);
                WriteLog("Insertando TED en XML...");
                retorno = genTED;
                return retorno;
            }
            /// <summary>
            /// Flattens the children of IdDoc, Emisor, Receptor, Totales, the first Detalle and
            /// TmstFirma into one Collection keyed by each child's local name, and logs each pair.
            /// Collection keys are unique and case-insensitive, so an element name that appears
            /// twice across these sections makes Add throw ArgumentException. Values are InnerText,
            /// so a child with nested elements contributes their joined text under its own name.
            /// </summary>
            public Collection GetTagDTEXML(String Filename)
            {
                Collection retorno = new Collection();
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(Filename);
                // SelectNodes returns an empty list when a section is absent, so that section adds
                // no keys and the failure surfaces later, when SignDTE looks up a key.
                XmlNodeList root = xmldoc.SelectNodes("/DTE/Documento/Encabezado/IdDoc");
                XmlNode tag;
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        WriteLog(tag.ChildNodes.Item(i).LocalName + " -> " + tag.ChildNodes.Item(i).InnerText);
                        // Add takes the item first and the key second, so each text is stored
                        // under its element's name.
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, tag.ChildNodes.Item(i).LocalName);
                    }
                }
                root = xmldoc.SelectNodes("/DTE/Documento/Encabezado/Emisor");
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo1 = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo1; i++)
                    {
                        WriteLog(tag.ChildNodes.Item(i).LocalName + " -> " + tag.ChildNodes.Item(i).InnerText);
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, tag.ChildNodes.Item(i).LocalName);
                    }
                }
                root = xmldoc.SelectNodes("/DTE/Documento/Encabezado/Receptor");
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo2 = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo2; i++)
                    {
                        WriteLog(tag.ChildNodes.Item(i).LocalName + " -> " + tag.ChildNodes.Item(i).InnerText);
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, tag.ChildNodes.Item(i).LocalName);
                    }
                }
                root = xmldoc.SelectNodes("/DTE/Documento/Encabezado/Totales");
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo3 = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo3; i++)
                    {
                        WriteLog(tag.ChildNodes.Item(i).LocalName + " -> " + tag.ChildNodes.Item(i).InnerText);
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, tag.ChildNodes.Item(i).LocalName);
                    }
                }
                root = xmldoc.SelectNodes("/DTE/Documento/Detalle");
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo4 = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo4; i++)
                    {
                        WriteLog(tag.ChildNodes.Item(i).LocalName + " -> " + tag.ChildNodes.Item(i).InnerText);
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, tag.ChildNodes.Item(i).LocalName);
                    }

                    // Only the first Detalle is read; a second item would repeat NmbItem and other
                    // names and make Add throw.
                    break;
                }
                root = xmldoc.SelectNodes("/DTE/Documento/TmstFirma");
                foreach (XmlNode tag_loopVariable in root)
                {
                    tag = tag_loopVariable;
                    int i = 0;
                    int loopTo5 = tag.ChildNodes.Count - 1;
                    for (i = 0; i <= loopTo5; i++)
                    {
                        // This loop walks the child nodes of TmstFirma itself, normally its single
                        // text node, whose LocalName would be "#text". The text is therefore
                        // stored under the fixed key "TmstFirma".
                        WriteLog("TmstFirma -> " + tag.ChildNodes.Item(i).InnerText);
                        retorno.Add(tag.ChildNodes.Item(i).InnerText, "TmstFirma");
                    }

                    break;
                }
                xmldoc = null;
                root = null;
                tag = null;
                return retorno;
            }
        }
    }
}
