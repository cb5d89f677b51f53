// ******************************************************************************
// * Notas: Desarrollar una interfaz para controlador fiscal compatible RG 3561.
// ******************************************************************************

using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using solrorix.argentina.Estados_Fiscales_RG3561;

// ReSharper disable once CheckNamespace
namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        // ENUMERACIONES PRIVADAS

        private string fromTiposAutorizacionFacturaElectronicaToString(TiposAutorizacionFacturaElectronica value)
        {
            // Each listed authorization kind maps to text spelled exactly like its member name.
            // These strings must stay identical to the ones tested in
            // fromStringToTiposAutorizacionFacturaElectronica, or a value will not survive a round
            // trip.
            switch (value)
            {
                case TiposAutorizacionFacturaElectronica.NO_AUTORIZADO:     return "NO_AUTORIZADO";
                case TiposAutorizacionFacturaElectronica.CAE:               return "CAE";
                case TiposAutorizacionFacturaElectronica.CAEA:              return "CAEA";
            }
            // Only an enum value outside the three cases reaches this line, for example an integer
            // cast to the enum. The caller then gets null rather than an exception, so it has to
            // handle a null string.
            return null;
        }
        private TiposAutorizacionFacturaElectronica fromStringToTiposAutorizacionFacturaElectronica(string value)
        {
            // Any text other than the three exact strings falls back to NO_AUTORIZADO. That
            // includes null, the empty string and other casing such as "cae".
            TiposAutorizacionFacturaElectronica defaultValue = TiposAutorizacionFacturaElectronica.NO_AUTORIZADO;
            // The literal is the receiver of Equals, so a null argument returns false instead of
            // throwing. The comparison is ordinal and case-sensitive.
            if ("NO_AUTORIZADO".Equals(value)) return TiposAutorizacionFacturaElectronica.NO_AUTORIZADO;
            if ("CAE".Equals(value)) return TiposAutorizacionFacturaElectronica.CAE;
            if ("CAEA".Equals(value)) return TiposAutorizacionFacturaElectronica.CAEA;
            else return defaultValue;
        }
        private string fromTiposDeAjustesToString(TiposDeAjustes value)
        {
            // The texts use camel case ("AjusteNeg") while the members use upper snake case
            // (AJUSTE_NEG). The mapping is therefore written out case by case rather than derived
            // from member names.
            switch (value)
            {
                case TiposDeAjustes.AJUSTE_NEG:                 return "AjusteNeg";
                case TiposDeAjustes.AJUSTE_POS:                 return "AjustePos";
                case TiposDeAjustes.BONIFICACION_GENERAL:       return "BonificacionGeneral";
            }
            // An unlisted value yields null, as in the other enum-to-text converters here.
            return null;
        }
        private TiposDeAjustes fromStringToTiposDeAjustes(string value)
        {
            // Unmatched text becomes AJUSTE_NEG. For example, "ajustepos" in lower case matches no
            // test and returns AJUSTE_NEG, not AJUSTE_POS, and no error is raised.
            TiposDeAjustes defaultValue = TiposDeAjustes.AJUSTE_NEG;
            if ("AjusteNeg".Equals(value)) return TiposDeAjustes.AJUSTE_NEG;
            if ("AjustePos".Equals(value)) return TiposDeAjustes.AJUSTE_POS;
            // The trailing else pairs only with this last test. Every earlier test returns, so all
            // unmatched input still ends at the default.
            if ("BonificacionGeneral".Equals(value)) return TiposDeAjustes.BONIFICACION_GENERAL;
            else return defaultValue;
        }
        private string fromTiposDeCodigoDeBarrasToString(TiposDeCodigoDeBarras value)
        {
            switch (value)
            {
                // The acronyms EAN13, EAN8, UPCA and I2OF5 keep their upper case inside the
                // camel-case text, and the reverse method matches that exact casing.
                case TiposDeCodigoDeBarras.CODIGO_DE_BORRADO:   return "CodigoDeBorrado";
                case TiposDeCodigoDeBarras.CODIGO_TIPO_EAN13:   return "CodigoTipoEAN13";
                case TiposDeCodigoDeBarras.CODIGO_TIPO_EAN8:    return "CodigoTipoEAN8";
                case TiposDeCodigoDeBarras.CODIGO_TIPO_UPCA:    return "CodigoTipoUPCA";
                case TiposDeCodigoDeBarras.CODIGO_TIPO_I2OF5:   return "CodigoTipoI2OF5";
            }
            // An unlisted barcode kind yields null.
            return null;
        }
        private TiposDeCodigoDeBarras fromStringToTiposDeCodigoDeBarras(string value)
        {
            // The default equals the member for "CodigoDeBorrado". After conversion, an
            // unrecognised string therefore cannot be told apart from that one.
            TiposDeCodigoDeBarras defaultValue = TiposDeCodigoDeBarras.CODIGO_DE_BORRADO;

            if ("CodigoDeBorrado".Equals(value)) return TiposDeCodigoDeBarras.CODIGO_DE_BORRADO;
            if ("CodigoTipoEAN13".Equals(value)) return TiposDeCodigoDeBarras.CODIGO_TIPO_EAN13;
            if ("CodigoTipoEAN8".Equals(value)) return TiposDeCodigoDeBarras.CODIGO_TIPO_EAN8;
            if ("CodigoTipoUPCA".Equals(value)) return TiposDeCodigoDeBarras.CODIGO_TIPO_UPCA;
            if ("CodigoTipoI2OF5".Equals(value)) return TiposDeCodigoDeBarras.CODIGO_TIPO_I2OF5;
            else return defaultValue;
        }
        private string fromTiposDeDocumentoClienteToString(TiposDeDocumentoCliente value)
        {
            switch (value)
            {
                // Eight document kinds are mapped, TIPO_NINGUNO among them. A missing document is
                // thus sent as the explicit text "TipoNinguno", not as null.
                case TiposDeDocumentoCliente.TIPO_CUIT:         return "TipoCUIT";
                case TiposDeDocumentoCliente.TIPO_CUIL:         return "TipoCUIL";
                case TiposDeDocumentoCliente.TIPO_LE:           return "TipoLE";
                case TiposDeDocumentoCliente.TIPO_LC:           return "TipoLC";
                case TiposDeDocumentoCliente.TIPO_DNI:          return "TipoDNI";
                case TiposDeDocumentoCliente.TIPO_PASAPORTE:    return "TipoPasaporte";
                case TiposDeDocumentoCliente.TIPO_CI:           return "TipoCI";
                case TiposDeDocumentoCliente.TIPO_NINGUNO:      return "TipoNinguno";
            }
            // Null comes back only for a value none of the eight cases lists.
            return null;
        }
        private TiposDeDocumentoCliente fromStringToTiposDeDocumentoCliente(string value)
        {
            // Unmatched or null text becomes TIPO_CUIT, not TIPO_NINGUNO. A bad string such as
            // "TipoDni" therefore reads as a CUIT document.
            TiposDeDocumentoCliente defaultValue = TiposDeDocumentoCliente.TIPO_CUIT;
            if ("TipoCUIT".Equals(value)) return TiposDeDocumentoCliente.TIPO_CUIT;
            if ("TipoCUIL".Equals(value)) return TiposDeDocumentoCliente.TIPO_CUIL;
            if ("TipoLE".Equals(value)) return TiposDeDocumentoCliente.TIPO_LE;
            if ("TipoLC".Equals(value)) return TiposDeDocumentoCliente.TIPO_LC;
            if ("TipoDNI".Equals(value)) return TiposDeDocumentoCliente.TIPO_DNI;
            if ("TipoPasaporte".Equals(value)) return TiposDeDocumentoCliente.TIPO_PASAPORTE;
            if ("TipoCI".Equals(value)) return TiposDeDocumentoCliente.TIPO_CI;
            // The tests run in the same order as the cases in fromTiposDeDocumentoClienteToString.
            // Each text is distinct, so the order does not change any result.
            if ("TipoNinguno".Equals(value)) return TiposDeDocumentoCliente.TIPO_NINGUNO;
            else return defaultValue;
        }
        private string fromTiposDeEstacionToString(TiposDeEstacion value)
        {
            switch (value)
            {
                // ESTACION_POR_DEFECTO is a distinct member with its own text
                // "EstacionPorDefecto", separate from the ticket and slip stations.
                case TiposDeEstacion.ESTACION_TICKET:           return "EstacionTicket";
                case TiposDeEstacion.ESTACION_SLIP:             return "EstacionSlip";
                case TiposDeEstacion.ESTACION_POR_DEFECTO:      return "EstacionPorDefecto";
            }
            // An unlisted station yields null.
            return null;
        }
        private TiposDeEstacion fromStringToTiposDeEstacion(string value)
        {
            // The fallback is ESTACION_TICKET, not ESTACION_POR_DEFECTO. Unrecognised text
            // "EstacionDefecto", for instance, selects the ticket station.
            TiposDeEstacion defaultValue = TiposDeEstacion.ESTACION_TICKET;
            if ("EstacionTicket".Equals(value)) return TiposDeEstacion.ESTACION_TICKET;
            if ("EstacionSlip".Equals(value)) return TiposDeEstacion.ESTACION_SLIP;
            if ("EstacionPorDefecto".Equals(value)) return TiposDeEstacion.ESTACION_POR_DEFECTO;
            else return defaultValue;
        }
        private string fromTiposDeOperacionesGlobalesIVAToString(TiposDeOperacionesGlobalesIVA value)
        {
            switch (value)
            {
                // These five global VAT operations map one to one. The reverse method accepts
                // exactly the same five strings.
                case TiposDeOperacionesGlobalesIVA.BONIFICACION_IVA:	 return "BonificacionIVA";
                case TiposDeOperacionesGlobalesIVA.RECARGO_IVA:			 return "RecargoIVA";
                case TiposDeOperacionesGlobalesIVA.DEVOLUCION_ENVASES:	 return "DevolucionEnvases";
                case TiposDeOperacionesGlobalesIVA.COBRO_ANTICIPO:		 return "CobroAnticipo";
                case TiposDeOperacionesGlobalesIVA.DESCUENTO_ANTICIPO:	 return "DescuentoAnticipo";
            }
            // An unlisted operation yields null.
            return null;
        }
        private TiposDeOperacionesGlobalesIVA fromStringToTiposDeOperacionesGlobalesIVA(string value)
        {
            // Unknown text becomes BONIFICACION_IVA. A misspelled "RecargoIva" (lower-case "va")
            // is therefore read as a bonus, not a surcharge.
            TiposDeOperacionesGlobalesIVA defaultValue = TiposDeOperacionesGlobalesIVA.BONIFICACION_IVA;
            if ("BonificacionIVA".Equals(value)) return TiposDeOperacionesGlobalesIVA.BONIFICACION_IVA;
            if ("RecargoIVA".Equals(value)) return TiposDeOperacionesGlobalesIVA.RECARGO_IVA;
            if ("DevolucionEnvases".Equals(value)) return TiposDeOperacionesGlobalesIVA.DEVOLUCION_ENVASES;
            if ("CobroAnticipo".Equals(value)) return TiposDeOperacionesGlobalesIVA.COBRO_ANTICIPO;
            if ("DescuentoAnticipo".Equals(value)) return TiposDeOperacionesGlobalesIVA.DESCUENTO_ANTICIPO;
            else return defaultValue;
        }
        private string fromTiposDeRegistroInformeToString(TiposDeRegistroInforme value)
        {
            switch (value)
            {
                // Five record kinds are listed. "RegistroDetalladoDNFH" and
                // "RegistroDetalladoDNFHNoAcum" share a prefix but are matched as whole strings,
                // so neither is mistaken for the other.
                case TiposDeRegistroInforme.REGISTRO_FINAL:             return "RegistroFinal";
                case TiposDeRegistroInforme.REGISTRO_DETALLADO_DF:      return "RegistroDetalladoDF";
                case TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH:    return "RegistroDetalladoDNFH";
                case TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM:    return "RegistroDetalladoDNFHNoAcum";
                case TiposDeRegistroInforme.REGISTRO_GLOBAL:            return "RegistroGlobal";
            }
            // An unlisted record kind yields null.
            return null;
        }
        private TiposDeRegistroInforme fromStringToTiposDeRegistroInforme(string value)
        {
            // Unmatched text becomes REGISTRO_FINAL. "RegistroDetalladoDNFHNoAcumulado", for
            // example, matches no test and returns REGISTRO_FINAL.
            TiposDeRegistroInforme defaultValue = TiposDeRegistroInforme.REGISTRO_FINAL;
            if ("RegistroFinal".Equals(value)) return TiposDeRegistroInforme.REGISTRO_FINAL;
            if ("RegistroDetalladoDF".Equals(value)) return TiposDeRegistroInforme.REGISTRO_DETALLADO_DF;
            if ("RegistroDetalladoDNFH".Equals(value)) return TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH;
            if ("RegistroDetalladoDNFHNoAcum".Equals(value)) return TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM;
            if ("RegistroGlobal".Equals(value)) return TiposDeRegistroInforme.REGISTRO_GLOBAL;
            else return defaultValue;
        }
        private string fromTiposDeResponsabilidadesClienteToString(TiposDeResponsabilidadesCliente value)
        {
            switch (value)
            {
                // Nine customer responsibility categories map here, the social and eventual
                // variants included. The text for each must match the reverse method exactly.
                case TiposDeResponsabilidadesCliente.RESPONSABLE_INSCRIPTO: return "ResponsableInscripto";
                case TiposDeResponsabilidadesCliente.RESPONSABLE_EXENTO:    return "ResponsableExento";
                case TiposDeResponsabilidadesCliente.NO_RESPONSABLE:        return "NoResponsable";
                case TiposDeResponsabilidadesCliente.CONSUMIDOR_FINAL:      return "ConsumidorFinal";
                case TiposDeResponsabilidadesCliente.NO_CATEGORIZADO:       return "NoCategorizado";
                case TiposDeResponsabilidadesCliente.MONOTRIBUTO:           return "Monotributo";
                case TiposDeResponsabilidadesCliente.MONOTRIBUTO_SOCIAL:    return "MonotributoSocial";
                case TiposDeResponsabilidadesCliente.EVENTUAL:              return "Eventual";
                case TiposDeResponsabilidadesCliente.EVENTUAL_SOCIAL:       return "EventualSocial";
            }
            // An unlisted category yields null.
            return null;
        }
        private TiposDeResponsabilidadesCliente fromStringToTiposDeResponsabilidadesCliente(string value)
        {
            // Unknown text becomes RESPONSABLE_INSCRIPTO. A typo therefore picks a concrete
            // category, not CONSUMIDOR_FINAL or NO_CATEGORIZADO.
            TiposDeResponsabilidadesCliente defaultValue = TiposDeResponsabilidadesCliente.RESPONSABLE_INSCRIPTO;
            if ("ResponsableInscripto".Equals(value)) return TiposDeResponsabilidadesCliente.RESPONSABLE_INSCRIPTO;
            if ("ResponsableExento".Equals(value)) return TiposDeResponsabilidadesCliente.RESPONSABLE_EXENTO;
            if ("NoResponsable".Equals(value)) return TiposDeResponsabilidadesCliente.NO_RESPONSABLE;
            if ("ConsumidorFinal".Equals(value)) return TiposDeResponsabilidadesCliente.CONSUMIDOR_FINAL;
            if ("NoCategorizado".Equals(value)) return TiposDeResponsabilidadesCliente.NO_CATEGORIZADO;
            if ("Monotributo".Equals(value)) return TiposDeResponsabilidadesCliente.MONOTRIBUTO;
            // "Monotributo" is tested before "MonotributoSocial", but Equals compares whole
            // strings. The shorter text never captures the longer one, and reordering is harmless.
            if ("MonotributoSocial".Equals(value)) return TiposDeResponsabilidadesCliente.MONOTRIBUTO_SOCIAL;
            if ("Eventual".Equals(value)) return TiposDeResponsabilidadesCliente.EVENTUAL;
            if ("EventualSocial".Equals(value)) return TiposDeResponsabilidadesCliente.EVENTUAL_SOCIAL;
            else return defaultValue;
        }
        private string fromTiposDeResponsabilidadesImpresorToString(TiposDeResponsabilidadesImpresor value)
        {
            switch (value)
            {
                // These are the printer's own responsibility categories. Every text carries an
                // "IF" prefix, so none is equal to the customer category strings above.
                case TiposDeResponsabilidadesImpresor.IF_RESPONSABLE_INSCRIPTO:     return "IFResponsableInscripto";
                case TiposDeResponsabilidadesImpresor.IF_RESPONSABLE_EXENTO:        return "IFResponsableExento";
                case TiposDeResponsabilidadesImpresor.IF_NO_RESPONSABLE:            return "IFNoResponsable";
                case TiposDeResponsabilidadesImpresor.IF_MONOTRIBUTO:               return "IFMonotributo";
                case TiposDeResponsabilidadesImpresor.IF_MONOTRIBUTO_SOCIAL:        return "IFMonotributoSocial";
            }
            // An unlisted printer category yields null.
            return null;
        }
        private TiposDeResponsabilidadesImpresor fromStringToTiposDeResponsabilidadesImpresor(string value)
        {
            // Unmatched text becomes IF_RESPONSABLE_INSCRIPTO. That includes the customer-side
            // "ResponsableInscripto" without the "IF" prefix.
            TiposDeResponsabilidadesImpresor defaultValue = TiposDeResponsabilidadesImpresor.IF_RESPONSABLE_INSCRIPTO;

            if ("IFResponsableInscripto".Equals(value)) return TiposDeResponsabilidadesImpresor.IF_RESPONSABLE_INSCRIPTO;
            if ("IFResponsableExento".Equals(value)) return TiposDeResponsabilidadesImpresor.IF_RESPONSABLE_EXENTO;
            if ("IFNoResponsable".Equals(value)) return TiposDeResponsabilidadesImpresor.IF_NO_RESPONSABLE;
            if ("IFMonotributo".Equals(value)) return TiposDeResponsabilidadesImpresor.IF_MONOTRIBUTO;
            if ("IFMonotributoSocial".Equals(value)) return TiposDeResponsabilidadesImpresor.IF_MONOTRIBUTO_SOCIAL;

            else return defaultValue;
        }
        private string fromTiposInterlineadoToString(TiposInterlineado value)
        {
            switch (value)
            {
                // INTERLINEADO_NO_DEFINIDO has its own text. "not defined" is therefore sent
                // explicitly rather than as null.
                case TiposInterlineado.INTERLINEADO_NO_DEFINIDO:    return "InterlineadoNoDefinido";
                case TiposInterlineado.INTERLINEADO_MINIMO:         return "InterlineadoMinimo";
                case TiposInterlineado.INTERLINEADO_NORMAL:         return "InterlineadoNormal";
                case TiposInterlineado.INTERLINEADO_MAXIMO:         return "InterlineadoMaximo";
            }
            // An unlisted spacing value yields null.
            return null;
        }
        private TiposInterlineado fromStringToTiposInterlineado(string value)
        {
            // Here the fallback equals the "not defined" member. Unknown text and
            // "InterlineadoNoDefinido" both yield INTERLINEADO_NO_DEFINIDO.
            TiposInterlineado defaultValue = TiposInterlineado.INTERLINEADO_NO_DEFINIDO;
            if ("InterlineadoNoDefinido".Equals(value)) return TiposInterlineado.INTERLINEADO_NO_DEFINIDO;
            if ("InterlineadoMinimo".Equals(value)) return TiposInterlineado.INTERLINEADO_MINIMO;
            if ("InterlineadoNormal".Equals(value)) return TiposInterlineado.INTERLINEADO_NORMAL;
            if ("InterlineadoMaximo".Equals(value)) return TiposInterlineado.INTERLINEADO_MAXIMO;
            else return defaultValue;
        }
        private string fromTiposReporteAFIPToString(TiposReporteAFIP value)
        {
            switch (value)
            {
                // Only two report kinds exist, the complete report and the fiscal memory report.
                case TiposReporteAFIP.REPORTE_AFIP_COMPLETO:        return "ReporteAFIPCompleto";
                case TiposReporteAFIP.REPORTE_AFIP_MEMORIA_FISCAL:  return "ReporteAFIPMemoriaFiscal";
            }
            // An unlisted report kind yields null.
            return null;
        }
        private TiposReporteAFIP fromStringToTiposReporteAFIP(string value)
        {
            // Any text other than "ReporteAFIPMemoriaFiscal" becomes REPORTE_AFIP_COMPLETO, null
            // included.
            TiposReporteAFIP defaultValue = TiposReporteAFIP.REPORTE_AFIP_COMPLETO;
            if ("ReporteAFIPCompleto".Equals(value)) return TiposReporteAFIP.REPORTE_AFIP_COMPLETO;
            if ("ReporteAFIPMemoriaFiscal".Equals(value)) return TiposReporteAFIP.REPORTE_AFIP_MEMORIA_FISCAL;
            else return defaultValue;
        }
        private string fromUnidadesToString(Unidades value)
        {
            switch (value)
            {
                // Seven measurement units map to single camel-case words, such as NIVEL_CARGA to
                // "NivelCarga".
                case Unidades.HORAS:            return "Horas";
                case Unidades.CORTES:           return "Cortes";
                case Unidades.MILIMETROS:       return "Milimetros";
                case Unidades.PAGINAS:          return "Paginas";
                case Unidades.NIVEL_CARGA:      return "NivelCarga";
                case Unidades.ESTADO_BINARIO:   return "EstadoBinario";
                case Unidades.CARACTERES:       return "Caracteres";
            }
            // An unlisted unit yields null.
            return null;
        }
        private Unidades fromStringToUnidades(string value)
        {
            // Unknown text becomes HORAS. A misspelled unit such as "Milímetros" with an accent is
            // read as hours.
            Unidades defaultValue = Unidades.HORAS;
            if ("Horas".Equals(value)) return Unidades.HORAS;
            if ("Cortes".Equals(value)) return Unidades.CORTES;
            if ("Milimetros".Equals(value)) return Unidades.MILIMETROS;
            if ("Paginas".Equals(value)) return Unidades.PAGINAS;
            if ("NivelCarga".Equals(value)) return Unidades.NIVEL_CARGA;
            if ("EstadoBinario".Equals(value)) return Unidades.ESTADO_BINARIO;
            if ("Caracteres".Equals(value)) return Unidades.CARACTERES;
            else return defaultValue;
        }
        private string fromXMLsPorBajadaToString(XMLsPorBajada value)
        {
            switch (value)
            {
                // Two download modes are covered: a single XML or several XMLs.
                case XMLsPorBajada.XML_UNICO:       return "XMLUnico";	
                case XMLsPorBajada.VARIOS_XMLS:     return "VariosXMLs";	
            }
            // An unlisted mode yields null.
            return null;
        }
        private XMLsPorBajada fromStringToXMLsPorBajada(string value)
        {
            // Any text other than "VariosXMLs" selects XML_UNICO. "VariosXmls" in different
            // casing, for example, gives the single-XML mode.
            XMLsPorBajada defaultValue = XMLsPorBajada.XML_UNICO;
            if ("XMLUnico".Equals(value)) return XMLsPorBajada.XML_UNICO;
            if ("VariosXMLs".Equals(value)) return XMLsPorBajada.VARIOS_XMLS;
            else return defaultValue;
        }
        private string fromZonasDeLineasDeUsuarioToString(ZonasDeLineasDeUsuario value)
        {
            switch (value)
            {
                // The six user-line zones are listed: fantasy name, issuer address, two header
                // zones and two trailer zones, each with its own fixed text.
                case ZonasDeLineasDeUsuario.ZONA_FANTASIA:			    return "ZonaFantasia";
                case ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR:      return "ZonaDomicilioEmisor";
                case ZonasDeLineasDeUsuario.ZONA_1_ENCABEZADO:			return "Zona1Encabezado";
                case ZonasDeLineasDeUsuario.ZONA_2_ENCABEZADO:			return "Zona2Encabezado";
                case ZonasDeLineasDeUsuario.ZONA_1_COLA:				return "Zona1Cola";
                case ZonasDeLineasDeUsuario.ZONA_2_COLA:				return "Zona2Cola";
            }
            // An unlisted zone yields null.
            return null;
        }
        private ZonasDeLineasDeUsuario fromStringToZonasDeLineasDeUsuario(string value)
        {
            // Unknown text becomes ZONA_FANTASIA. "Zona3Encabezado", for example, matches no test
            // and selects the fantasy-name zone.
            ZonasDeLineasDeUsuario defaultValue = ZonasDeLineasDeUsuario.ZONA_FANTASIA;
            if ("ZonaFantasia".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_FANTASIA;
            if ("ZonaDomicilioEmisor".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR;
            if ("Zona1Encabezado".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_1_ENCABEZADO;
            if ("Zona2Encabezado".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_2_ENCABEZADO;
            if ("Zona1Cola".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_1_COLA;
            if ("Zona2Cola".Equals(value)) return ZonasDeLineasDeUsuario.ZONA_2_COLA;
            else return defaultValue;
        }

        // CONSULTAS FASE 2

        public int ObtenerVersionProtocolo()
        {
            // The protocol version is fixed at 2 and does not depend on any printer response.
            return 2;
        }
        public int ObtenerRevision()
        {
            // The value comes from the constant Revision.SOLRORIX_REVISION, so it only changes
            // when that constant does.
            return Revision.SOLRORIX_REVISION;
        }
        public void abortar()
        {
            // This only raises the aborted flag. Nothing in this file clears it or stops an
            // operation directly; any effect depends on code that reads the flag.
            aborted = true;
        }
        public EstadoFiscal ObtenerUltimoEstadoFiscal()
        {
            // Returns the stored UltimoEstadoFiscal field without contacting the printer. The
            // result is whatever was last assigned, and may be null if nothing has been stored
            // yet.
            return UltimoEstadoFiscal;
        }
        public EstadoImpresora ObtenerUltimoEstadoImpresora()
        {
            // Like the fiscal state, the stored printer state is returned as is, with no new
            // query.
            return UltimoEstadoImpresora;
        }
    }
}
