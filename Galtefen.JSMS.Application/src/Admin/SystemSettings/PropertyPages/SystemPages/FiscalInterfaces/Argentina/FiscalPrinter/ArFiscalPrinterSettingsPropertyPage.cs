/*
 * Builds a settings page for the Argentina fiscal printer's receipt template, where every template
 * line is edited through one TextEdit and three CheckEdits (wide, bold, centered). The constructor
 * first creates the controls, then creates a ReceiptTemplateConfigViewModel and fills 22
 * ReceiptTextConfig slots on it. Each slot is built from SettingsManager and a pair of setting
 * keys, one ending in Text and one ending in attr. Bind then ties each group of four controls to
 * its config object's Text, IsWide, IsBold and IsCentered properties. The bindings push every edit
 * into those objects as soon as a control value changes.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    public partial class ArFiscalPrinterSettingsPropertyPage :BaseSystemSettingPropertyPage
    {
        private XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// Controls come in groups of four that share a suffix (ZF1, ZD3, ZCB6 and so on): txtX
        /// holds the text and ckWideX, ckBoldX and ckCenteredX hold the attributes. The constructor
        /// binds each group to one ReceiptTextConfig, so a line added here also needs its own
        /// config and Bind call there.
        /// </summary>
        private TextEdit txtZF1;
        private CheckEdit ckCenteredZF1;
        private CheckEdit ckBoldZF1;
        private CheckEdit ckWideZF1;
        private BindingSource bindingSource1;
        private TextEdit txtZF2;
        private CheckEdit ckCenteredZF2;
        private CheckEdit ckBoldZF2;
        private CheckEdit ckWideZF2;
        private GroupControl groupControl6;
        private TextEdit txtZCB6;
        private CheckEdit ckCenteredZCB6;
        private CheckEdit ckBoldZCB6;
        private CheckEdit ckWideZCB6;
        private TextEdit txtZCB5;
        private CheckEdit ckCenteredZCB5;
        private CheckEdit ckBoldZCB5;
        private CheckEdit ckWideZCB5;
        private TextEdit txtZCB4;
        private CheckEdit ckCenteredZCB4;
        private CheckEdit ckBoldZCB4;
        private CheckEdit ckWideZCB4;
        private TextEdit txtZCB3;
        private CheckEdit ckCenteredZCB3;
        private CheckEdit ckBoldZCB3;
        private CheckEdit ckWideZCB3;
        private LabelControl labelControl21;
        private LabelControl labelControl22;
        private LabelControl labelControl23;
        private LabelControl labelControl24;
        private TextEdit txtZCB1;
        private TextEdit txtZCB2;
        private CheckEdit ckCenteredZCB2;
        private CheckEdit ckCenteredZCB1;
        private CheckEdit ckBoldZCB2;
        private CheckEdit ckWideZCB2;
        private CheckEdit ckWideZCB1;
        private CheckEdit ckBoldZCB1;
        private GroupControl groupControl5;
        private TextEdit txtZCA4;
        private CheckEdit ckCenteredZCA4;
        private CheckEdit ckBoldZCA4;
        private CheckEdit ckWideZCA4;
        private TextEdit txtZCA3;
        private CheckEdit ckCenteredZCA3;
        private CheckEdit ckBoldZCA3;
        private CheckEdit ckWideZCA3;
        private LabelControl labelControl17;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private TextEdit txtZCA1;
        private TextEdit txtZCA2;
        private CheckEdit ckCenteredZCA2;
        private CheckEdit ckCenteredZCA1;
        private CheckEdit ckBoldZCA2;
        private CheckEdit ckWideZCA2;
        private CheckEdit ckWideZCA1;
        private CheckEdit ckBoldZCA1;
        private GroupControl groupControl4;
        private TextEdit txtZEB3;
        private CheckEdit ckCenteredZEB3;
        private CheckEdit ckBoldZEB3;
        private CheckEdit ckWideZEB3;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private LabelControl labelControl16;
        private TextEdit txtZEB1;
        private TextEdit txtZEB2;
        private CheckEdit ckCenteredZEB2;
        private CheckEdit ckCenteredZEB1;
        private CheckEdit ckBoldZEB2;
        private CheckEdit ckWideZEB2;
        private CheckEdit ckWideZEB1;
        private CheckEdit ckBoldZEB1;
        private GroupControl groupControl3;
        private TextEdit txtZEA3;
        private CheckEdit ckCenteredZEA3;
        private CheckEdit ckBoldZEA3;
        private CheckEdit ckWideZEA3;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private TextEdit txtZEA1;
        private TextEdit txtZEA2;
        private CheckEdit ckCenteredZEA2;
        private CheckEdit ckCenteredZEA1;
        private CheckEdit ckBoldZEA2;
        private CheckEdit ckWideZEA2;
        private CheckEdit ckWideZEA1;
        private CheckEdit ckBoldZEA1;
        private GroupControl groupControl2;
        private TextEdit txtZD4;
        private CheckEdit ckCenteredZD4;
        private CheckEdit ckBoldZD4;
        private CheckEdit ckWideZD4;
        private TextEdit txtZD3;
        private CheckEdit ckCenteredZD3;
        private CheckEdit ckBoldZD3;
        private CheckEdit ckWideZD3;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txtZD1;
        private TextEdit txtZD2;
        private CheckEdit ckCenteredZD2;
        private CheckEdit ckCenteredZD1;
        private CheckEdit ckBoldZD2;
        private CheckEdit ckWideZD2;
        private CheckEdit ckWideZD1;
        private CheckEdit ckBoldZD1;
        private GroupControl groupControl1;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;

        /// <summary>
        /// The session is handed to the base page, and the body then reads SettingsManager from it.
        /// That member has to be usable by the time the constructor body runs, because every
        /// ReceiptTextConfig gets it straight away.
        /// </summary>
        public ArFiscalPrinterSettingsPropertyPage(IAppSession sess) : base(sess)
        {
            // This has to come before any Bind call, since it creates the controls that Bind adds
            // bindings to; calling Bind first would pass null controls and throw.
            InitializeComponent();
            // The view model lives only in this local and is not kept in a field. After the
            // constructor returns, the ReceiptTextConfig objects stay reachable only through the
            // Binding objects that reference them as their data source.
            var receiptPrintTemplateViewModel = new ReceiptTemplateConfigViewModel();
            
            // Every line follows the same two-step pattern: build a config from a Text key and an
            // attr key, then bind that line's four controls to it. The ZF controls map to
            // ZonaFantasia1 and ZonaFantasia2, ZD to ZonaDireccionDelEmisor, ZEA and ZEB to
            // Zona1Encabezada and Zona2Encabezada, and ZCA and ZCB to Zona1Cola and Zona2Cola.
            receiptPrintTemplateViewModel.ZonaFantasia1 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1attr);
            // Bind takes its arguments as wide, bold, centered, then text. Since all three check
            // boxes share one type, swapping two of them still compiles but ties a box to the
            // wrong attribute, so keep this order in every call.
            this.Bind(ckWideZF1,ckBoldZF1,ckCenteredZF1,txtZF1,receiptPrintTemplateViewModel.ZonaFantasia1);

            receiptPrintTemplateViewModel.ZonaFantasia2  = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2attr);
            this.Bind(ckWideZF2,ckBoldZF2,ckCenteredZF2,txtZF2,receiptPrintTemplateViewModel.ZonaFantasia2);

            // The property is named ZonaDireccionDelEmisor, but its setting keys use
            // ZonaDomicilioEmisor. Search for the key spelling when tracing where these values are
            // stored.
            receiptPrintTemplateViewModel.ZonaDireccionDelEmisor1  = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1attr);
            this.Bind(ckWideZD1,ckBoldZD1,ckCenteredZD1,txtZD1,receiptPrintTemplateViewModel.ZonaDireccionDelEmisor1);

            receiptPrintTemplateViewModel.ZonaDireccionDelEmisor2 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2attr);
            this.Bind(ckWideZD2, ckBoldZD2, ckCenteredZD2, txtZD2, receiptPrintTemplateViewModel.ZonaDireccionDelEmisor2);

            receiptPrintTemplateViewModel.ZonaDireccionDelEmisor3 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3attr);
            this.Bind(ckWideZD3, ckBoldZD3, ckCenteredZD3, txtZD3, receiptPrintTemplateViewModel.ZonaDireccionDelEmisor3);

            receiptPrintTemplateViewModel.ZonaDireccionDelEmisor4 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4attr);
            this.Bind(ckWideZD4, ckBoldZD4, ckCenteredZD4, txtZD4, receiptPrintTemplateViewModel.ZonaDireccionDelEmisor4);

            // The property names use Encabezada while their keys use Encabezado. ZEA controls go
            // with Zona1 and ZEB controls go with Zona2.
            receiptPrintTemplateViewModel.Zona1Encabezada1  = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1attr);
            this.Bind(ckWideZEA1, ckBoldZEA1, ckCenteredZEA1, txtZEA1, receiptPrintTemplateViewModel.Zona1Encabezada1);

            receiptPrintTemplateViewModel.Zona1Encabezada2 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2attr);
            this.Bind(ckWideZEA2, ckBoldZEA2, ckCenteredZEA2, txtZEA2, receiptPrintTemplateViewModel.Zona1Encabezada2);

            receiptPrintTemplateViewModel.Zona1Encabezada3 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3attr);
            this.Bind(ckWideZEA3, ckBoldZEA3, ckCenteredZEA3, txtZEA3, receiptPrintTemplateViewModel.Zona1Encabezada3);

            receiptPrintTemplateViewModel.Zona2Encabezada1 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1attr);
            this.Bind(ckWideZEB1, ckBoldZEB1, ckCenteredZEB1, txtZEB1, receiptPrintTemplateViewModel.Zona2Encabezada1);

            receiptPrintTemplateViewModel.Zona2Encabezada2 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2attr);
            this.Bind(ckWideZEB2, ckBoldZEB2, ckCenteredZEB2, txtZEB2, receiptPrintTemplateViewModel.Zona2Encabezada2);

            receiptPrintTemplateViewModel.Zona2Encabezada3 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3attr);
            this.Bind(ckWideZEB3, ckBoldZEB3, ckCenteredZEB3, txtZEB3, receiptPrintTemplateViewModel.Zona2Encabezada3);

            // The first tail zone has four lines (ZCA1 to ZCA4), while the second tail zone below
            // has six (ZCB1 to ZCB6).
            receiptPrintTemplateViewModel.Zona1Cola1  = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1attr);
            this.Bind(ckWideZCA1, ckBoldZCA1, ckCenteredZCA1, txtZCA1, receiptPrintTemplateViewModel.Zona1Cola1);

            receiptPrintTemplateViewModel.Zona1Cola2 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2attr);
            this.Bind(ckWideZCA2, ckBoldZCA2, ckCenteredZCA2, txtZCA2, receiptPrintTemplateViewModel.Zona1Cola2);

            receiptPrintTemplateViewModel.Zona1Cola3 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3attr);
            this.Bind(ckWideZCA3, ckBoldZCA3, ckCenteredZCA3, txtZCA3, receiptPrintTemplateViewModel.Zona1Cola3);

            receiptPrintTemplateViewModel.Zona1Cola4 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4attr);
            this.Bind(ckWideZCA4, ckBoldZCA4, ckCenteredZCA4, txtZCA4, receiptPrintTemplateViewModel.Zona1Cola4);

            receiptPrintTemplateViewModel.Zona2Cola1 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1attr);
            this.Bind(ckWideZCB1, ckBoldZCB1, ckCenteredZCB1, txtZCB1, receiptPrintTemplateViewModel.Zona2Cola1);

            receiptPrintTemplateViewModel.Zona2Cola2 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2attr);
            this.Bind(ckWideZCB2, ckBoldZCB2, ckCenteredZCB2, txtZCB2, receiptPrintTemplateViewModel.Zona2Cola2);

            receiptPrintTemplateViewModel.Zona2Cola3 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3attr);
            this.Bind(ckWideZCB3, ckBoldZCB3, ckCenteredZCB3, txtZCB3, receiptPrintTemplateViewModel.Zona2Cola3);

            receiptPrintTemplateViewModel.Zona2Cola4 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4attr);
            this.Bind(ckWideZCB4, ckBoldZCB4, ckCenteredZCB4, txtZCB4, receiptPrintTemplateViewModel.Zona2Cola4);

            // Only Zona2 tail lines reach numbers 5 and 6. Zona1 tails stop at 4, and each header
            // zone stops at 3.
            receiptPrintTemplateViewModel.Zona2Cola5 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5attr);
            this.Bind(ckWideZCB5, ckBoldZCB5, ckCenteredZCB5, txtZCB5, receiptPrintTemplateViewModel.Zona2Cola5);

            receiptPrintTemplateViewModel.Zona2Cola6 = new ReceiptTextConfig(SettingsManager, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6attr);
            this.Bind(ckWideZCB6, ckBoldZCB6, ckCenteredZCB6, txtZCB6, receiptPrintTemplateViewModel.Zona2Cola6);


        }

        /// <summary>
        /// Adds four simple Windows Forms bindings from the given controls to one config object. A
        /// control may not hold two bindings for the same property, so binding the same control
        /// twice would throw rather than replace the first binding. The ckText parameter is the
        /// TextEdit, despite its prefix.
        /// </summary>
        private void Bind(CheckEdit ckWide,CheckEdit ckBold, CheckEdit ckCentered, TextEdit ckText, ReceiptTextConfig source)
        {
            // Formatting is turned off here, so no format or parse conversion takes place and the
            // source property must match the control property's type: IsWide has to work as the
            // bool that Checked carries. OnPropertyChanged writes to the source as soon as the
            // check box changes, rather than waiting until the control is validated on losing
            // focus.
            ckWide.DataBindings.Add("Checked", source, nameof(ReceiptTextConfig.IsWide), false, DataSourceUpdateMode.OnPropertyChanged);
            // Same rule as the line above: IsBold receives the Checked value directly on every
            // toggle.
            ckBold.DataBindings.Add("Checked", source, nameof(ReceiptTextConfig.IsBold), false, DataSourceUpdateMode.OnPropertyChanged);
            // IsCentered follows the same pattern, so all three attributes of a line are updated
            // independently of each other.
            ckCentered.DataBindings.Add("Checked", source, nameof(ReceiptTextConfig.IsCentered), false, DataSourceUpdateMode.OnPropertyChanged);
            // Because of OnPropertyChanged, the config's Text property is set on every keystroke,
            // not only when the user leaves the box.
            ckText.DataBindings.Add("Text", source, nameof(ReceiptTextConfig.Text), false, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Uses the standard Windows Forms dispose pattern for this partial page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on an explicit Dispose call (disposing
            // true); during finalization other managed objects may already have been finalized, so
            // they are not touched. The null check covers a page whose container was never
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases, so the page's own resources and its child controls
            // are released by the base implementation.
            base.Dispose(disposing);
        }
    }
    
}
