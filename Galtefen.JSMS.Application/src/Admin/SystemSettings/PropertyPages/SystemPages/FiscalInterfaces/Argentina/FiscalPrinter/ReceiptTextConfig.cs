/*
 * Binds one receipt template line to two system settings and groups such lines by receipt zone.
 * ReceiptTextConfig loads the stored text and attribute string once into a ReceiptTextLine, then
 * serves every read from that object. Each write updates the object and stores the matching
 * setting at once. ReceiptTemplateConfigViewModel is only a holder of twenty-two such lines.
 */
using Galtefen.Charm.PrinterInterface.Argentina.Objects;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    /// <summary>
    /// One line of the fiscal printer's receipt template as the page edits it: its text and its
    /// wide / bold / centred flags, kept in two system settings (the text, and the flags as
    /// ReceiptTextLine writes them, which the printer's document service reads back).
    /// </summary>
    public class ReceiptTextConfig
    {
        private readonly SettingsManager _settings;
        private readonly string _textKey;
        private readonly string _attrKey;
        /// <summary>
        /// Every getter reads from this in-memory line, so a setting changed elsewhere after
        /// construction is not seen by this instance.
        /// </summary>
        private readonly ReceiptTextLine _line;

        public ReceiptTextConfig(SettingsManager settings, string textKey, string attrKey)
        {
            _settings = settings;
            _textKey = textKey;
            _attrKey = attrKey;
            // The text goes to the constructor and the flags arrive through SetAttributes, each
            // read from its own key.
            _line = new ReceiptTextLine(settings.getSettingAsString(textKey, ""));
            _line.SetAttributes(settings.getSettingAsString(attrKey, ""));
        }

        public string Text
        {
            get => _line.Text;
            set
            {
                _line.Text = value;
                // The text is stored as given under its own key, so editing it leaves the
                // attribute setting untouched.
                _settings.setSetting(_textKey, value);
            }
        }

        public bool IsWide
        {
            get => _line.IsWide;
            set { _line.IsWide = value; SaveAttributes(); }
        }

        public bool IsBold
        {
            get => _line.IsBold;
            set { _line.IsBold = value; SaveAttributes(); }
        }

        public bool IsCentered
        {
            get => _line.IsCentered;
            set { _line.IsCentered = value; SaveAttributes(); }
        }

        /// <summary>
        /// Each flag setter ends here and stores the line's full GetAttributes string, not just the
        /// flag that changed. Turning IsBold on while IsWide is already on therefore writes one
        /// string that carries the state of both.
        /// </summary>
        private void SaveAttributes() => _settings.setSetting(_attrKey, _line.GetAttributes());
    }

    /// <summary>The lines of the fiscal printer's receipt template, zone by zone.</summary>
    public class ReceiptTemplateConfigViewModel
    {
        /// <summary>
        /// There are two ZonaFantasia lines, four ZonaDireccionDelEmisor lines, three Encabezada
        /// lines each for Zona1 and Zona2, and four Cola lines in Zona1 against six in Zona2.
        /// </summary>
        public ReceiptTextConfig ZonaFantasia1 { get; set; }
        public ReceiptTextConfig ZonaFantasia2 { get; set; }
        public ReceiptTextConfig ZonaDireccionDelEmisor1 { get; set; }
        public ReceiptTextConfig ZonaDireccionDelEmisor2 { get; set; }
        public ReceiptTextConfig ZonaDireccionDelEmisor3 { get; set; }
        public ReceiptTextConfig ZonaDireccionDelEmisor4 { get; set; }
        public ReceiptTextConfig Zona1Encabezada1 { get; set; }
        public ReceiptTextConfig Zona1Encabezada2 { get; set; }
        public ReceiptTextConfig Zona1Encabezada3 { get; set; }
        public ReceiptTextConfig Zona2Encabezada1 { get; set; }
        public ReceiptTextConfig Zona2Encabezada2 { get; set; }
        public ReceiptTextConfig Zona2Encabezada3 { get; set; }
        public ReceiptTextConfig Zona1Cola1 { get; set; }
        public ReceiptTextConfig Zona1Cola2 { get; set; }
        public ReceiptTextConfig Zona1Cola3 { get; set; }
        public ReceiptTextConfig Zona1Cola4 { get; set; }
        public ReceiptTextConfig Zona2Cola1 { get; set; }
        public ReceiptTextConfig Zona2Cola2 { get; set; }
        public ReceiptTextConfig Zona2Cola3 { get; set; }
        public ReceiptTextConfig Zona2Cola4 { get; set; }
        public ReceiptTextConfig Zona2Cola5 { get; set; }
        public ReceiptTextConfig Zona2Cola6 { get; set; }
    }
}
