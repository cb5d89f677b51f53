/*
 * A DevExpress settings page that creates its editors in InitializeComponent, builds a view model
 * from the base page's SettingsManager, and then binds each editor's EditValue to one view model
 * property. Every binding uses OnPropertyChanged updates with formatting off. The editors are laid
 * out in six group boxes placed directly on the page. The page also moves and resizes
 * panelControl2, which is not declared here and so comes from the base class. Disposal releases
 * the components container when it exists and then always defers to the base page.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// Settings page for the electronic invoicing link; every editor is bound two-way to one view
    /// model, so the page holds no field values of its own.
    /// </summary>
    public class PanamaSiteckSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Protected, so derived pages can reach the same instance the editors are bound to; it is
        /// assigned in the constructor, after InitializeComponent.
        /// </summary>
        protected PanamaSiteckInterfaceSettingsViewModel _vm;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the Dispose check
        /// skips it.
        /// </summary>
        private IContainer components = null;
        private CheckEdit ckEnabled;
        private GroupControl groupControl2;
        private RadioGroup grpAmbiente;
        private GroupControl groupControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txtContrasena;
        private TextEdit txtUsuario;
        private GroupControl groupControl3;
        private LabelControl labelControl7;
        private TextEdit txtDV;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit txtRUC;
        private TextEdit txtEmpresa;
        private GroupControl groupControl5;
        private LabelControl labelControl9;
        private LabelControl labelControl2;
        private MemoEdit txtCertificado;
        private TextEdit txtQR;
        private LabelControl labelControl10;
        private MemoEdit txtClaveCertificado;
        private TextEdit txtURL;
        private LabelControl labelControl1;
        private LabelControl labelControl16;
        private TextEdit txtdCorElectEmi;
        private LabelControl labelControl8;
        private TextEdit txtSucursal;
        private GroupControl groupControl4;
        private LabelControl labelControl15;
        private TextEdit txtdDistr;
        private LabelControl labelControl11;
        private TextEdit txtdProv;
        private LabelControl labelControl12;
        private TextEdit txtdCorreg;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private TextEdit txtdCodUbi;
        private TextEdit txtdCoordEm;
        private GroupControl groupControl6;
        private TextEdit txtApiPass;
        private TextEdit txtApiUser;
        private LabelControl labelControl19;
        private TextEdit txtApiUrl;
        private LabelControl labelControl17;
        private LabelControl labelControl18;

        public PanamaSiteckSettingsPropertyPage(IAppSession appSession)
            : base(appSession)
        {
            // This must come first: every editor field is null until InitializeComponent creates
            // it, so a binding added earlier would throw on a null control.
            InitializeComponent();

            // The view model must exist before any binding below is added, since each binding
            // captures _vm when it is created; moving this after the bindings would bind to null.
            _vm = new PanamaSiteckInterfaceSettingsViewModel(this.SettingsManager);

            // These two bindings are written out in full rather than through the Binding helper,
            // but they pass the same arguments: EditValue, formatting off, OnPropertyChanged.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            // The radio group's values are the strings "pruebas" and "produccion" set in
            // InitializeComponent, so Ambiente must hold one of those exact strings for an item to
            // be selected.
            grpAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each string passed to Binding must match a view model property name exactly,
            // including case, or adding the binding fails at runtime.
            txtURL.DataBindings.Add(Binding("URL"));
            txtUsuario.DataBindings.Add(Binding("Usuario"));
            txtContrasena.DataBindings.Add(Binding("Contrasena"));
            txtQR.DataBindings.Add(Binding("QR"));
            txtEmpresa.DataBindings.Add(Binding("Empresa"));
            txtRUC.DataBindings.Add(Binding("RUC"));
            txtDV.DataBindings.Add(Binding("DV"));
            txtSucursal.DataBindings.Add(Binding("Sucursal"));
            txtdCorElectEmi.DataBindings.Add(Binding("dCorElectEmi"));
            txtdCoordEm.DataBindings.Add(Binding("dCoordEm"));
            txtdCodUbi.DataBindings.Add(Binding("dCodUbi"));
            txtdCorreg.DataBindings.Add(Binding("dCorreg"));
            txtdDistr.DataBindings.Add(Binding("dDistr"));
            txtdProv.DataBindings.Add(Binding("dProv"));
            // Certificado and ClaveCertificado use MemoEdit controls, and the helper still works
            // for them because it only targets EditValue.
            txtCertificado.DataBindings.Add(Binding("Certificado"));
            txtClaveCertificado.DataBindings.Add(Binding("ClaveCertificado"));
            // These three properties start in lowercase, unlike the others; they fill the separate
            // "Datos Consulta" group rather than the connection group's Usuario and Contrasena.
            txtApiUrl.DataBindings.Add(Binding("apiUrl"));
            txtApiUser.DataBindings.Add(Binding("apiUser"));
            txtApiPass.DataBindings.Add(Binding("apiPass"));
        }

        /// <summary>
        /// Builds a binding to EditValue with formatting off and OnPropertyChanged updates, so the
        /// view model changes on every edit rather than only when focus leaves the editor.
        /// </summary>
        private Binding Binding(string fieldName)
        {
            // The method shares its name with the Binding type. After new, C# resolves the name to
            // the type, so this builds a System.Windows.Forms.Binding instead of calling itself.
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; the child controls are released
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base page's cleanup happens on both
            // paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            txtURL = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            grpAmbiente = new DevExpress.XtraEditors.RadioGroup();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            txtQR = new DevExpress.XtraEditors.TextEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            txtContrasena = new DevExpress.XtraEditors.TextEdit();
            txtUsuario = new DevExpress.XtraEditors.TextEdit();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            txtdCorElectEmi = new DevExpress.XtraEditors.TextEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            txtSucursal = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            txtDV = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            txtRUC = new DevExpress.XtraEditors.TextEdit();
            txtEmpresa = new DevExpress.XtraEditors.TextEdit();
            groupControl5 = new DevExpress.XtraEditors.GroupControl();
            txtClaveCertificado = new DevExpress.XtraEditors.MemoEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtCertificado = new DevExpress.XtraEditors.MemoEdit();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            txtdDistr = new DevExpress.XtraEditors.TextEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            txtdProv = new DevExpress.XtraEditors.TextEdit();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            txtdCorreg = new DevExpress.XtraEditors.TextEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            txtdCodUbi = new DevExpress.XtraEditors.TextEdit();
            txtdCoordEm = new DevExpress.XtraEditors.TextEdit();
            groupControl6 = new DevExpress.XtraEditors.GroupControl();
            txtApiPass = new DevExpress.XtraEditors.TextEdit();
            txtApiUser = new DevExpress.XtraEditors.TextEdit();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            txtApiUrl = new DevExpress.XtraEditors.TextEdit();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtQR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtContrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtdCorElectEmi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSucursal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtRUC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl5)).BeginInit();
            groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtClaveCertificado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtCertificado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtdDistr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtdProv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCorreg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCodUbi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCoordEm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl6)).BeginInit();
            groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtApiPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtApiUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtApiUrl.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Location = new System.Drawing.Point(0, 697);
            panelControl2.Size = new System.Drawing.Size(1249, 56);
            // 
            // ckEnabled
            // 
            ckEnabled.Location = new System.Drawing.Point(5, 26);
            ckEnabled.Name = "ckEnabled";
            ckEnabled.Properties.Caption = "Habilitar";
            ckEnabled.Size = new System.Drawing.Size(75, 20);
            ckEnabled.TabIndex = 50;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(txtURL);
            groupControl2.Controls.Add(labelControl1);
            groupControl2.Controls.Add(grpAmbiente);
            groupControl2.Controls.Add(ckEnabled);
            groupControl2.Location = new System.Drawing.Point(16, 15);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(599, 152);
            groupControl2.TabIndex = 23;
            groupControl2.Text = "Ambiente";
            // 
            // txtURL
            // 
            txtURL.Location = new System.Drawing.Point(34, 126);
            txtURL.Name = "txtURL";
            txtURL.Size = new System.Drawing.Size(560, 20);
            txtURL.TabIndex = 62;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(5, 129);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(23, 13);
            labelControl1.TabIndex = 61;
            labelControl1.Text = "URL:";
            // 
            // grpAmbiente
            // 
            grpAmbiente.Location = new System.Drawing.Point(34, 52);
            grpAmbiente.Name = "grpAmbiente";
            grpAmbiente.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            grpAmbiente.Properties.Appearance.Options.UseBackColor = true;
            grpAmbiente.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            grpAmbiente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(@"pruebas", "Pruebas"), new DevExpress.XtraEditors.Controls.RadioGroupItem(@"produccion", "Producción") });
            grpAmbiente.Size = new System.Drawing.Size(97, 68);
            grpAmbiente.TabIndex = 55;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(txtQR);
            groupControl1.Controls.Add(labelControl10);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(labelControl4);
            groupControl1.Controls.Add(txtContrasena);
            groupControl1.Controls.Add(txtUsuario);
            groupControl1.Location = new System.Drawing.Point(16, 173);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(298, 129);
            groupControl1.TabIndex = 24;
            groupControl1.Text = "Datos de conexión";
            // 
            // txtQR
            // 
            txtQR.Location = new System.Drawing.Point(110, 94);
            txtQR.Name = "txtQR";
            txtQR.Size = new System.Drawing.Size(172, 20);
            txtQR.TabIndex = 54;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(85, 97);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(19, 13);
            labelControl10.TabIndex = 53;
            labelControl10.Text = "QR:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(44, 66);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(60, 13);
            labelControl3.TabIndex = 8;
            labelControl3.Text = "Contraseña:";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(64, 36);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(40, 13);
            labelControl4.TabIndex = 7;
            labelControl4.Text = "Usuario:";
            // 
            // txtContrasena
            // 
            txtContrasena.Location = new System.Drawing.Point(110, 63);
            txtContrasena.Name = "txtContrasena";
            txtContrasena.Size = new System.Drawing.Size(172, 20);
            txtContrasena.TabIndex = 52;
            // 
            // txtUsuario
            // 
            txtUsuario.Location = new System.Drawing.Point(110, 33);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(172, 20);
            txtUsuario.TabIndex = 51;
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(labelControl16);
            groupControl3.Controls.Add(txtdCorElectEmi);
            groupControl3.Controls.Add(labelControl8);
            groupControl3.Controls.Add(txtSucursal);
            groupControl3.Controls.Add(labelControl7);
            groupControl3.Controls.Add(txtDV);
            groupControl3.Controls.Add(labelControl5);
            groupControl3.Controls.Add(labelControl6);
            groupControl3.Controls.Add(txtRUC);
            groupControl3.Controls.Add(txtEmpresa);
            groupControl3.Location = new System.Drawing.Point(16, 308);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(298, 152);
            groupControl3.TabIndex = 25;
            groupControl3.Text = "Datos del emisor";
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(5, 121);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(92, 13);
            labelControl16.TabIndex = 61;
            labelControl16.Text = "Correo electrónico:";
            // 
            // txtdCorElectEmi
            // 
            txtdCorElectEmi.Location = new System.Drawing.Point(103, 118);
            txtdCorElectEmi.Name = "txtdCorElectEmi";
            txtdCorElectEmi.Size = new System.Drawing.Size(179, 20);
            txtdCorElectEmi.TabIndex = 62;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(172, 95);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(44, 13);
            labelControl8.TabIndex = 59;
            labelControl8.Text = "Sucursal:";
            // 
            // txtSucursal
            // 
            txtSucursal.Location = new System.Drawing.Point(232, 92);
            txtSucursal.Name = "txtSucursal";
            txtSucursal.Size = new System.Drawing.Size(50, 20);
            txtSucursal.TabIndex = 60;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(72, 95);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(17, 13);
            labelControl7.TabIndex = 10;
            labelControl7.Text = "DV:";
            // 
            // txtDV
            // 
            txtDV.Location = new System.Drawing.Point(103, 92);
            txtDV.Name = "txtDV";
            txtDV.Size = new System.Drawing.Size(42, 20);
            txtDV.TabIndex = 58;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(65, 65);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(25, 13);
            labelControl5.TabIndex = 8;
            labelControl5.Text = "RUC:";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(45, 35);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(45, 13);
            labelControl6.TabIndex = 7;
            labelControl6.Text = "Empresa:";
            // 
            // txtRUC
            // 
            txtRUC.Location = new System.Drawing.Point(103, 62);
            txtRUC.Name = "txtRUC";
            txtRUC.Size = new System.Drawing.Size(179, 20);
            txtRUC.TabIndex = 57;
            // 
            // txtEmpresa
            // 
            txtEmpresa.Location = new System.Drawing.Point(103, 32);
            txtEmpresa.Name = "txtEmpresa";
            txtEmpresa.Size = new System.Drawing.Size(179, 20);
            txtEmpresa.TabIndex = 56;
            // 
            // groupControl5
            // 
            groupControl5.Controls.Add(txtClaveCertificado);
            groupControl5.Controls.Add(labelControl9);
            groupControl5.Controls.Add(labelControl2);
            groupControl5.Controls.Add(txtCertificado);
            groupControl5.Location = new System.Drawing.Point(333, 173);
            groupControl5.Name = "groupControl5";
            groupControl5.Size = new System.Drawing.Size(282, 287);
            groupControl5.TabIndex = 62;
            groupControl5.Text = "Configuración";
            // 
            // txtClaveCertificado
            // 
            txtClaveCertificado.Location = new System.Drawing.Point(65, 133);
            txtClaveCertificado.Name = "txtClaveCertificado";
            txtClaveCertificado.Size = new System.Drawing.Size(203, 84);
            txtClaveCertificado.TabIndex = 64;
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(11, 134);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(31, 13);
            labelControl9.TabIndex = 62;
            labelControl9.Text = "Clave:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(5, 37);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(56, 13);
            labelControl2.TabIndex = 60;
            labelControl2.Text = "Certificado:";
            // 
            // txtCertificado
            // 
            txtCertificado.Location = new System.Drawing.Point(65, 35);
            txtCertificado.Name = "txtCertificado";
            txtCertificado.Size = new System.Drawing.Size(203, 84);
            txtCertificado.TabIndex = 63;
            // 
            // groupControl4
            // 
            groupControl4.Controls.Add(labelControl15);
            groupControl4.Controls.Add(txtdDistr);
            groupControl4.Controls.Add(labelControl11);
            groupControl4.Controls.Add(txtdProv);
            groupControl4.Controls.Add(labelControl12);
            groupControl4.Controls.Add(txtdCorreg);
            groupControl4.Controls.Add(labelControl13);
            groupControl4.Controls.Add(labelControl14);
            groupControl4.Controls.Add(txtdCodUbi);
            groupControl4.Controls.Add(txtdCoordEm);
            groupControl4.Location = new System.Drawing.Point(21, 466);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(594, 172);
            groupControl4.TabIndex = 61;
            groupControl4.Text = "Ubicación";
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(118, 113);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(43, 13);
            labelControl15.TabIndex = 61;
            labelControl15.Text = "Provincia";
            // 
            // txtdDistr
            // 
            txtdDistr.Location = new System.Drawing.Point(167, 136);
            txtdDistr.Name = "txtdDistr";
            txtdDistr.Size = new System.Drawing.Size(89, 20);
            txtdDistr.TabIndex = 62;
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(125, 139);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(34, 13);
            labelControl11.TabIndex = 59;
            labelControl11.Text = "Dsitrito";
            // 
            // txtdProv
            // 
            txtdProv.Location = new System.Drawing.Point(167, 110);
            txtdProv.Name = "txtdProv";
            txtdProv.Size = new System.Drawing.Size(89, 20);
            txtdProv.TabIndex = 60;
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(94, 87);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(67, 13);
            labelControl12.TabIndex = 10;
            labelControl12.Text = "Corregimiento";
            // 
            // txtdCorreg
            // 
            txtdCorreg.Location = new System.Drawing.Point(167, 84);
            txtdCorreg.Name = "txtdCorreg";
            txtdCorreg.Size = new System.Drawing.Size(89, 20);
            txtdCorreg.TabIndex = 58;
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(23, 61);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(138, 13);
            labelControl13.TabIndex = 8;
            labelControl13.Text = "Código compuesto ubicación ";
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(91, 35);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(68, 13);
            labelControl14.TabIndex = 7;
            labelControl14.Text = "Coordenadas:";
            // 
            // txtdCodUbi
            // 
            txtdCodUbi.Location = new System.Drawing.Point(167, 58);
            txtdCodUbi.Name = "txtdCodUbi";
            txtdCodUbi.Size = new System.Drawing.Size(126, 20);
            txtdCodUbi.TabIndex = 57;
            // 
            // txtdCoordEm
            // 
            txtdCoordEm.Location = new System.Drawing.Point(167, 32);
            txtdCoordEm.Name = "txtdCoordEm";
            txtdCoordEm.Size = new System.Drawing.Size(126, 20);
            txtdCoordEm.TabIndex = 56;
            // 
            // groupControl6
            // 
            groupControl6.Controls.Add(txtApiPass);
            groupControl6.Controls.Add(txtApiUser);
            groupControl6.Controls.Add(labelControl19);
            groupControl6.Controls.Add(txtApiUrl);
            groupControl6.Controls.Add(labelControl17);
            groupControl6.Controls.Add(labelControl18);
            groupControl6.Location = new System.Drawing.Point(636, 15);
            groupControl6.Name = "groupControl6";
            groupControl6.Size = new System.Drawing.Size(350, 152);
            groupControl6.TabIndex = 65;
            groupControl6.Text = "Datos Consulta";
            // 
            // txtApiPass
            // 
            txtApiPass.Location = new System.Drawing.Point(67, 89);
            txtApiPass.Name = "txtApiPass";
            txtApiPass.Size = new System.Drawing.Size(150, 20);
            txtApiPass.TabIndex = 65;
            // 
            // txtApiUser
            // 
            txtApiUser.Location = new System.Drawing.Point(67, 61);
            txtApiUser.Name = "txtApiUser";
            txtApiUser.Size = new System.Drawing.Size(150, 20);
            txtApiUser.TabIndex = 64;
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(5, 64);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(40, 13);
            labelControl19.TabIndex = 63;
            labelControl19.Text = "Usuario:";
            // 
            // txtApiUrl
            // 
            txtApiUrl.Location = new System.Drawing.Point(67, 34);
            txtApiUrl.Name = "txtApiUrl";
            txtApiUrl.Size = new System.Drawing.Size(266, 20);
            txtApiUrl.TabIndex = 55;
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(5, 92);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(31, 13);
            labelControl17.TabIndex = 62;
            labelControl17.Text = "Clave:";
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(5, 37);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(23, 13);
            labelControl18.TabIndex = 60;
            labelControl18.Text = "URL:";
            // 
            // PanamaSiteckSettingsPropertyPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl6);
            Controls.Add(groupControl4);
            Controls.Add(groupControl5);
            Controls.Add(groupControl3);
            Controls.Add(groupControl1);
            Controls.Add(groupControl2);
            Name = "PanamaSiteckSettingsPropertyPage";
            Size = new System.Drawing.Size(1249, 753);
            Controls.SetChildIndex(panelControl2, 0);
            Controls.SetChildIndex(groupControl2, 0);
            Controls.SetChildIndex(groupControl1, 0);
            Controls.SetChildIndex(groupControl3, 0);
            Controls.SetChildIndex(groupControl5, 0);
            Controls.SetChildIndex(groupControl4, 0);
            Controls.SetChildIndex(groupControl6, 0);
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtQR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtContrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtdCorElectEmi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSucursal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtRUC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl5)).EndInit();
            groupControl5.ResumeLayout(false);
            groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtClaveCertificado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtCertificado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtdDistr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtdProv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCorreg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCodUbi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtdCoordEm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl6)).EndInit();
            groupControl6.ResumeLayout(false);
            groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtApiPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtApiUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtApiUrl.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
