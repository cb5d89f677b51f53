/*
 * Holds one line of the LAP sales file as strings. Most fields have _LEN, _SIDE and _CHAR
 * properties giving the fixed width, the side to pad on and the fill character that CompleteSpaces
 * in VentasLAPInterface applies. Fields without them (TIPDOC, FECDOC, MONEDA, ESTADO, FLGAPLIC,
 * FECHAFISCAL) are written with whatever length their value has. Changing a default here changes
 * the layout of every line written afterwards.
 */
using System;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.LAP_Peru.Objects
{
    public class InvoiceLAP {

        public String CONCES { get; set; }
        /// <summary>
        /// Side "L" pads on the left and, if the value is too long, keeps the rightmost characters:
        /// with width 4 and fill "0", "12" becomes "0012" and "123456" becomes "3456".
        /// </summary>
        public int CONCES_LEN { get; set; } = 4;
        public String CONCES_SIDE { get; set; } = "L";
        public String CONCES_CHAR { get; set; } = "0";

        /// <summary>
        /// TIPDOC has no width settings; the codes listed below are all three characters long.
        /// </summary>
        public String TIPDOC { get; set; }
        //001 - Factura
        //003 - Boleta
        //999 - Factura - Boleta de contingencia
        public String NRODOC { get; set; }
        /// <summary>
        /// Side "R" pads on the right and cuts from the right: a 9-character number like
        /// "F001-4567" gets 11 trailing spaces to reach 20.
        /// </summary>
        public int NRODOC_LEN { get; set; } = 20;
        public String NRODOC_SIDE { get; set; } = "R";
        public String NRODOC_CHAR { get; set; } = " ";

        /// <summary>
        /// Not padded; it is filled with the "dd/MM/yyyy HH:mm" format, which gives 16 characters.
        /// </summary>
        public String FECDOC { get; set; }
        public String FAMPROD { get; set; }

        public int FAMPROD_LEN { get; set; } = 5;
        public String FAMPROD_SIDE { get; set; } = "R";
        public String FAMPROD_CHAR { get; set; } = " ";

        public String SUBFAMPROD { get; set; }
        public int SUBFAMPROD_LEN { get; set; } = 5;
        public String SUBFAMPROD_SIDE { get; set; } = "R";
        public String SUBFAMPROD_CHAR { get; set; } = " ";

        public String CODART { get; set; }
        public int CODART_LEN { get; set; } = 20;
        public String CODART_SIDE { get; set; } = "R";
        public String CODART_CHAR { get; set; } = " ";
        public String DSCART { get; set; }
        public int DSCART_LEN { get; set; } = 40;
        public String DSCART_SIDE { get; set; } = "R";
        public String DSCART_CHAR { get; set; } = " ";

        /// <summary>
        /// Amounts are text and right-padded, so they end up left-aligned: "12.50" becomes "12.50"
        /// followed by five spaces, and longer values lose their rightmost characters.
        /// </summary>
        public String PREUNI { get; set; }
        public int PREUNI_LEN { get; set; } = 10;
        public String PREUNI_SIDE { get; set; } = "R";
        public String PREUNI_CHAR { get; set; } = " ";
        public String CANT { get; set; }
        public int CANT_LEN { get; set; } = 10;
        public String CANT_SIDE { get; set; } = "R";
        public String CANT_CHAR { get; set; } = " ";
        public String DSCTOS { get; set; }
        public int DSCTOS_LEN { get; set; } = 10;
        public String DSCTOS_SIDE { get; set; } = "R";
        public String DSCTOS_CHAR { get; set; } = " ";
        public String CARGOS { get; set; }
        public int CARGOS_LEN { get; set; } = 10;
        public String CARGOS_SIDE { get; set; } = "R";
        public String CARGOS_CHAR { get; set; } = " ";
        public String OTROS { get; set; }
        public int OTROS_LEN { get; set; } = 10;
        public String OTROS_SIDE { get; set; } = "R";
        public String OTROS_CHAR { get; set; } = " ";
        public String IGV { get; set; }
        public int IGV_LEN { get; set; } = 10;
        public String IGV_SIDE { get; set; } = "R";
        public String IGV_CHAR { get; set; } = " ";
        public String TOTAL { get; set; }
        public int TOTAL_LEN { get; set; } = 10;
        public String TOTAL_SIDE { get; set; } = "R";
        public String TOTAL_CHAR { get; set; } = " ";

        /// <summary>
        /// MONEDA and ESTADO are single-letter codes written without padding.
        /// </summary>
        public String MONEDA { get; set; }

        //S - SOLES
        //D - DOLARES
        public String ESTADO { get; set; }
        //A - Activo
        //N - Devuelto
        //E - Anulado
        //P - Pasivo
        public String TIPDOCREL { get; set; }
        /// <summary>
        /// Width 3 matches the document type codes; an empty value becomes three spaces.
        /// </summary>
        public int TIPDOCREL_LEN { get; set; } = 3;
        public String TIPDOCREL_SIDE { get; set; } = "R";
        public String TIPDOCREL_CHAR { get; set; } = " ";
        public String NRODOCREL { get; set; }
        public int NRODOCREL_LEN { get; set; } = 20;
        public String NRODOCREL_SIDE { get; set; } = "R";
        public String NRODOCREL_CHAR { get; set; } = " ";
        public String ADICIONALES { get; set; }
        public int ADICIONALES_LEN { get; set; } = 20;
        public String ADICIONALES_SIDE { get; set; } = "R";
        public String ADICIONALES_CHAR { get; set; } = " ";
        /// <summary>
        /// Written without padding, like FECHAFISCAL below.
        /// </summary>
        public String FLGAPLIC { get; set; }
        public String DSCFAMILIA { get; set; }
        public int DSCFAMILIA_LEN { get; set; } = 40;
        public String DSCFAMILIA_SIDE { get; set; } = "R";
        public String DSCFAMILIA_CHAR { get; set; } = " ";
        public String DSCSUBFAMILIA { get; set; }
        public int DSCSUBFAMILIA_LEN { get; set; } = 40;
        public String DSCSUBFAMILIA_SIDE { get; set; } = "R";
        public String DSCSUBFAMILIA_CHAR { get; set; } = " ";

        /// <summary>
        /// May be null; string concatenation treats null as empty.
        /// </summary>
        public String FECHAFISCAL { get; set; }

        public String DSCNACIONALIDAD { get; set; }
        public int DSCNACIONALIDAD_LEN { get; set; } = 40;
        public String DSCNACIONALIDAD_SIDE { get; set; } = "R";
        public String DSCNACIONALIDAD_CHAR { get; set; } = " ";
        public String DSCDESTINO { get; set; }
        public int DSCDESTINO_LEN { get; set; } = 40;
        public String DSCDESTINO_SIDE { get; set; } = "R";
        public String DSCDESTINO_CHAR { get; set; } = " ";
    }
}
