/*
 * Builds a settings page with seven editors and binds each editor's EditValue to the same-named
 * property of an EcFiscalInterfaceSettingsViewModel built over the page's SettingsManager. The
 * editors are an Enabled check box, three URL boxes, an API key box and two short code boxes. Each
 * edit is pushed into the view model when the editor's value changes. The binding also listens to
 * the view model's PropertyChanged to refresh the editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Ecuador.Azur
{
    public class EcAzurInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        EcFiscalInterfaceSettingsViewModel _vm;
        private IContainer components;
        private TextEdit txtURLFacturas;
        private TextEdit txtURLNotasdeCredito;
        private TextEdit txtURLEstadoComprobante;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit txtAPIKey;
        private LabelControl labelControl4;
        private CheckEdit ckEnabled;
        private TextEdit txtEstablecimiento;
        private TextEdit txtPuntoEmision;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;

        public EcAzurInterfaceSettingsPropertyPage(IAppSession appSession)
            : base(appSession)
        {
            InitializeComponent();

            // This must come after InitializeComponent, which creates the editors. It must also
            // come before the bindings below, because the Binding helper reads _vm as each binding
            // is built.
            _vm = new EcFiscalInterfaceSettingsViewModel(this.SettingsManager);

            ckEnabled.DataBindings.Add("EditValue", _vm, nameof(_vm.Enabled), false, DataSourceUpdateMode.OnPropertyChanged);

            txtURLFacturas.DataBindings.Add(Binding(nameof(_vm.URLFacturas)));
            txtURLNotasdeCredito.DataBindings.Add(Binding(nameof(_vm.URLNotasdeCredito)));
            txtURLEstadoComprobante.DataBindings.Add(Binding(nameof(_vm.URLEstadoComprobante)));

            txtAPIKey.DataBindings.Add(Binding(nameof(_vm.APIKey)));

            txtEstablecimiento.DataBindings.Add(Binding(nameof(_vm.Establecimiento)));
            txtPuntoEmision.DataBindings.Add(Binding(nameof(_vm.PuntoEmision)));

        }

        /// <summary>
        /// Uses the same arguments as the check box binding above: formatting is off and the update
        /// mode is OnPropertyChanged. The source is therefore written whenever EditValue changes,
        /// not when the editor is validated.
        /// </summary>
        private Binding Binding(string fieldName)
        {
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtURLFacturas = new TextEdit();
            txtURLNotasdeCredito = new TextEdit();
            txtURLEstadoComprobante = new TextEdit();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            txtAPIKey = new TextEdit();
            labelControl4 = new LabelControl();
            ckEnabled = new CheckEdit();
            txtEstablecimiento = new TextEdit();
            txtPuntoEmision = new TextEdit();
            labelControl5 = new LabelControl();
            labelControl6 = new LabelControl();
            labelControl7 = new LabelControl();
            ((ISupportInitialize)txtURLFacturas.Properties).BeginInit();
            ((ISupportInitialize)txtURLNotasdeCredito.Properties).BeginInit();
            ((ISupportInitialize)txtURLEstadoComprobante.Properties).BeginInit();
            ((ISupportInitialize)txtAPIKey.Properties).BeginInit();
            ((ISupportInitialize)ckEnabled.Properties).BeginInit();
            ((ISupportInitialize)txtEstablecimiento.Properties).BeginInit();
            ((ISupportInitialize)txtPuntoEmision.Properties).BeginInit();
            SuspendLayout();
            // 
            // txtURLFacturas
            // 
            txtURLFacturas.Location = new System.Drawing.Point(198, 66);
            txtURLFacturas.Name = "txtURLFacturas";
            txtURLFacturas.Size = new System.Drawing.Size(336, 20);
            txtURLFacturas.TabIndex = 1;
            // 
            // txtURLNotasdeCredito
            // 
            txtURLNotasdeCredito.Location = new System.Drawing.Point(198, 96);
            txtURLNotasdeCredito.Name = "txtURLNotasdeCredito";
            txtURLNotasdeCredito.Size = new System.Drawing.Size(336, 20);
            txtURLNotasdeCredito.TabIndex = 2;
            // 
            // txtURLEstadoComprobante
            // 
            txtURLEstadoComprobante.Location = new System.Drawing.Point(198, 126);
            txtURLEstadoComprobante.Name = "txtURLEstadoComprobante";
            txtURLEstadoComprobante.Size = new System.Drawing.Size(336, 20);
            txtURLEstadoComprobante.TabIndex = 3;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(101, 69);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(91, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "URL para facturas:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(63, 99);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(129, 13);
            labelControl2.TabIndex = 4;
            labelControl2.Text = "URL para notas de crédito:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(25, 129);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(167, 13);
            labelControl3.TabIndex = 5;
            labelControl3.Text = "URL para estado del comprobante:";
            // 
            // txtAPIKey
            // 
            txtAPIKey.Location = new System.Drawing.Point(198, 156);
            txtAPIKey.Name = "txtAPIKey";
            txtAPIKey.Size = new System.Drawing.Size(336, 20);
            txtAPIKey.TabIndex = 4;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(150, 159);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(42, 13);
            labelControl4.TabIndex = 7;
            labelControl4.Text = "API Key:";
            // 
            // ckEnabled
            // 
            ckEnabled.Location = new System.Drawing.Point(198, 24);
            ckEnabled.Name = "ckEnabled";
            ckEnabled.Properties.Caption = "Enabled";
            ckEnabled.Size = new System.Drawing.Size(75, 19);
            ckEnabled.TabIndex = 0;
            // 
            // txtEstablecimiento
            // 
            txtEstablecimiento.Location = new System.Drawing.Point(198, 207);
            txtEstablecimiento.Name = "txtEstablecimiento";
            txtEstablecimiento.Size = new System.Drawing.Size(96, 20);
            txtEstablecimiento.TabIndex = 5;
            // 
            // txtPuntoEmision
            // 
            txtPuntoEmision.Location = new System.Drawing.Point(198, 233);
            txtPuntoEmision.Name = "txtPuntoEmision";
            txtPuntoEmision.Size = new System.Drawing.Size(96, 20);
            txtPuntoEmision.TabIndex = 6;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(114, 210);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(78, 13);
            labelControl5.TabIndex = 15;
            labelControl5.Text = "Establecimiento:";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(107, 236);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(85, 13);
            labelControl6.TabIndex = 16;
            labelControl6.Text = "Punto de emisión:";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new System.Drawing.Point(198, 259);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(100, 13);
            labelControl7.TabIndex = 17;
            labelControl7.Text = "(Código de 3 dígitos)";
            // 
            // EcAzurInterfaceSettingsPropertyPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(txtPuntoEmision);
            Controls.Add(txtEstablecimiento);
            Controls.Add(ckEnabled);
            Controls.Add(labelControl4);
            Controls.Add(txtAPIKey);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(txtURLEstadoComprobante);
            Controls.Add(txtURLNotasdeCredito);
            Controls.Add(txtURLFacturas);
            Name = "EcAzurInterfaceSettingsPropertyPage";
            Size = new System.Drawing.Size(575, 362);
            Controls.SetChildIndex(txtURLFacturas, 0);
            Controls.SetChildIndex(txtURLNotasdeCredito, 0);
            Controls.SetChildIndex(txtURLEstadoComprobante, 0);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(labelControl2, 0);
            Controls.SetChildIndex(labelControl3, 0);
            Controls.SetChildIndex(txtAPIKey, 0);
            Controls.SetChildIndex(labelControl4, 0);
            Controls.SetChildIndex(ckEnabled, 0);
            Controls.SetChildIndex(txtEstablecimiento, 0);
            Controls.SetChildIndex(txtPuntoEmision, 0);
            Controls.SetChildIndex(labelControl5, 0);
            Controls.SetChildIndex(labelControl6, 0);
            Controls.SetChildIndex(labelControl7, 0);
            ((ISupportInitialize)txtURLFacturas.Properties).EndInit();
            ((ISupportInitialize)txtURLNotasdeCredito.Properties).EndInit();
            ((ISupportInitialize)txtURLEstadoComprobante.Properties).EndInit();
            ((ISupportInitialize)txtAPIKey.Properties).EndInit();
            ((ISupportInitialize)ckEnabled.Properties).EndInit();
            ((ISupportInitialize)txtEstablecimiento.Properties).EndInit();
            ((ISupportInitialize)txtPuntoEmision.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
