namespace Galtefen.JSMS.Application.TabControls.Popups.Ultra
{
    partial class Arqueo
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Arqueo));
            this.txtEfectivoPesos = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtEfectivoUSD = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnValidar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDebitoMNB = new DevExpress.XtraEditors.TextEdit();
            this.txtDebitoMNA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.txtAmexTPV24MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmexTPV18MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmexTPVMNRegular = new DevExpress.XtraEditors.TextEdit();
            this.txtAmexTPV6MSI = new DevExpress.XtraEditors.TextEdit();
            this.txtAmexTPV3MSI = new DevExpress.XtraEditors.TextEdit();
            this.txtAmexTPV12MSI = new DevExpress.XtraEditors.TextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.txtMasterCredPlan15MSI = new DevExpress.XtraEditors.TextEdit();
            this.txtMasterCredPlan12MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtVisaMasterCredPlan6MSI = new DevExpress.XtraEditors.TextEdit();
            this.txtMasterPlan3MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtVisaMasterCreditoMN = new DevExpress.XtraEditors.TextEdit();
            this.txtVisaMasterUSD = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtVisaMasterTPVInalambricaUSD = new DevExpress.XtraEditors.TextEdit();
            this.txtVisaMasterTPVInalambrica = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtAmex24MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmex18MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmex12MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmex9MSI = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmexUSD = new DevExpress.XtraEditors.TextEdit();
            this.txtAmex3MSI = new DevExpress.XtraEditors.TextEdit();
            this.txtAmexCreditoMN = new DevExpress.XtraEditors.TextEdit();
            this.txtAmex6MSI = new DevExpress.XtraEditors.TextEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.txtCorresponsalCambiario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositoChequeUSDBBVA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositoChequeMNBBVA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositoChequeHSBC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositoEfectBBVA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositoEfectHSBC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.txtCertificadoRP = new DevExpress.XtraEditors.TextEdit();
            this.txtTransferenciaMN = new DevExpress.XtraEditors.TextEdit();
            this.txtDineroElectronico = new DevExpress.XtraEditors.TextEdit();
            this.txtTransferenciaUSD = new DevExpress.XtraEditors.TextEdit();
            this.txtEfectivoEuros = new DevExpress.XtraEditors.TextEdit();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoPesos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoUSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebitoMNB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebitoMNA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV24MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV18MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPVMNRegular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV6MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV3MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV12MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterCredPlan15MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterCredPlan12MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterCredPlan6MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterPlan3MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterCreditoMN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterUSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterTPVInalambricaUSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterTPVInalambrica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex24MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex18MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex12MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex9MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexUSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex3MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexCreditoMN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex6MSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorresponsalCambiario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeUSDBBVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeMNBBVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeHSBC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoEfectBBVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoEfectHSBC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertificadoRP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferenciaMN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDineroElectronico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferenciaUSD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoEuros.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEfectivoPesos
            // 
            this.txtEfectivoPesos.EditValue = "0";
            this.txtEfectivoPesos.Location = new System.Drawing.Point(69, 51);
            this.txtEfectivoPesos.Name = "txtEfectivoPesos";
            this.txtEfectivoPesos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEfectivoPesos.Properties.Appearance.Options.UseFont = true;
            this.txtEfectivoPesos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEfectivoPesos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtEfectivoPesos.Properties.MaskSettings.Set("mask", "c");
            this.txtEfectivoPesos.Properties.Name = "txtMXNenCaja";
            this.txtEfectivoPesos.Size = new System.Drawing.Size(97, 22);
            this.txtEfectivoPesos.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(26, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Pesos";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtEfectivoEuros);
            this.panelControl1.Controls.Add(this.labelControl45);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.txtEfectivoUSD);
            this.panelControl1.Controls.Add(this.txtEfectivoPesos);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(21, 24);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(385, 96);
            this.panelControl1.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(149, 13);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(75, 18);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "EFECTIVO";
            // 
            // txtEfectivoUSD
            // 
            this.txtEfectivoUSD.EditValue = "0";
            this.txtEfectivoUSD.Location = new System.Drawing.Point(280, 39);
            this.txtEfectivoUSD.Name = "txtEfectivoUSD";
            this.txtEfectivoUSD.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtEfectivoUSD.Properties.Appearance.Options.UseFont = true;
            this.txtEfectivoUSD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEfectivoUSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtEfectivoUSD.Properties.MaskSettings.Set("mask", "c");
            this.txtEfectivoUSD.Size = new System.Drawing.Size(97, 22);
            this.txtEfectivoUSD.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(227, 42);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 16);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Dólares";
            // 
            // btnValidar
            // 
            this.btnValidar.Location = new System.Drawing.Point(366, 778);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(82, 51);
            this.btnValidar.TabIndex = 6;
            this.btnValidar.Text = "Validar";
            this.btnValidar.Click += new System.EventHandler(this.BtnValidar_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl32);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.txtDebitoMNB);
            this.panelControl2.Controls.Add(this.txtDebitoMNA);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Location = new System.Drawing.Point(21, 126);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(385, 137);
            this.panelControl2.TabIndex = 7;
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl32.Appearance.Options.UseFont = true;
            this.labelControl32.Location = new System.Drawing.Point(115, 38);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(142, 18);
            this.labelControl32.TabIndex = 14;
            this.labelControl32.Text = "TPV INALAMBRICA";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(85, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(203, 18);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Débito VISA/MASTERCARD";
            // 
            // txtDebitoMNB
            // 
            this.txtDebitoMNB.EditValue = "0";
            this.txtDebitoMNB.Location = new System.Drawing.Point(280, 104);
            this.txtDebitoMNB.Name = "txtDebitoMNB";
            this.txtDebitoMNB.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDebitoMNB.Properties.Appearance.Options.UseFont = true;
            this.txtDebitoMNB.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDebitoMNB.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDebitoMNB.Properties.MaskSettings.Set("mask", "c");
            this.txtDebitoMNB.Size = new System.Drawing.Size(97, 22);
            this.txtDebitoMNB.TabIndex = 12;
            // 
            // txtDebitoMNA
            // 
            this.txtDebitoMNA.EditValue = "0";
            this.txtDebitoMNA.Location = new System.Drawing.Point(280, 76);
            this.txtDebitoMNA.Name = "txtDebitoMNA";
            this.txtDebitoMNA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDebitoMNA.Properties.Appearance.Options.UseFont = true;
            this.txtDebitoMNA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDebitoMNA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDebitoMNA.Properties.MaskSettings.Set("mask", "c");
            this.txtDebitoMNA.Properties.Name = "txtMXNenCaja";
            this.txtDebitoMNA.Size = new System.Drawing.Size(97, 22);
            this.txtDebitoMNA.TabIndex = 11;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(79, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(194, 16);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "VISA/MASTERCARD DEBITO MN B";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(78, 79);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(195, 16);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "VISA/MASTERCARD DEBITO MN A";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.txtAmexTPV24MSI);
            this.panelControl4.Controls.Add(this.labelControl17);
            this.panelControl4.Controls.Add(this.labelControl18);
            this.panelControl4.Controls.Add(this.labelControl19);
            this.panelControl4.Controls.Add(this.labelControl20);
            this.panelControl4.Controls.Add(this.txtAmexTPV18MSI);
            this.panelControl4.Controls.Add(this.labelControl21);
            this.panelControl4.Controls.Add(this.labelControl22);
            this.panelControl4.Controls.Add(this.labelControl16);
            this.panelControl4.Controls.Add(this.txtAmexTPVMNRegular);
            this.panelControl4.Controls.Add(this.txtAmexTPV6MSI);
            this.panelControl4.Controls.Add(this.txtAmexTPV3MSI);
            this.panelControl4.Controls.Add(this.txtAmexTPV12MSI);
            this.panelControl4.Location = new System.Drawing.Point(412, 25);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(384, 238);
            this.panelControl4.TabIndex = 19;
            // 
            // txtAmexTPV24MSI
            // 
            this.txtAmexTPV24MSI.EditValue = "0";
            this.txtAmexTPV24MSI.Location = new System.Drawing.Point(280, 193);
            this.txtAmexTPV24MSI.Name = "txtAmexTPV24MSI";
            this.txtAmexTPV24MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPV24MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPV24MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPV24MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPV24MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPV24MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPV24MSI.TabIndex = 33;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Location = new System.Drawing.Point(113, 56);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(157, 16);
            this.labelControl17.TabIndex = 30;
            this.labelControl17.Text = "TPV AMEXCO MN REGULAR";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Location = new System.Drawing.Point(54, 195);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(216, 16);
            this.labelControl18.TabIndex = 31;
            this.labelControl18.Text = "TPV AMEXCO MN PLAN S/INT 24 MES";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl19.Appearance.Options.UseFont = true;
            this.labelControl19.Location = new System.Drawing.Point(54, 167);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(216, 16);
            this.labelControl19.TabIndex = 26;
            this.labelControl19.Text = "TPV AMEXCO MN PLAN S/INT 18 MES";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Location = new System.Drawing.Point(54, 139);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(216, 16);
            this.labelControl20.TabIndex = 27;
            this.labelControl20.Text = "TPV AMEXCO MN PLAN S/INT 12 MES";
            // 
            // txtAmexTPV18MSI
            // 
            this.txtAmexTPV18MSI.EditValue = "0";
            this.txtAmexTPV18MSI.Location = new System.Drawing.Point(280, 165);
            this.txtAmexTPV18MSI.Name = "txtAmexTPV18MSI";
            this.txtAmexTPV18MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPV18MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPV18MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPV18MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPV18MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPV18MSI.Properties.Name = "txtMXNenCaja";
            this.txtAmexTPV18MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPV18MSI.TabIndex = 32;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.labelControl21.Location = new System.Drawing.Point(61, 111);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(209, 16);
            this.labelControl21.TabIndex = 22;
            this.labelControl21.Text = "TPV AMEXCO MN PLAN S/INT 6 MES";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.labelControl22.Location = new System.Drawing.Point(61, 83);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(209, 16);
            this.labelControl22.TabIndex = 23;
            this.labelControl22.Text = "TPV AMEXCO MN PLAN S/INT 3 MES";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Location = new System.Drawing.Point(89, 12);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(203, 18);
            this.labelControl16.TabIndex = 14;
            this.labelControl16.Text = "TPV AMEXCO MN REGULAR";
            // 
            // txtAmexTPVMNRegular
            // 
            this.txtAmexTPVMNRegular.EditValue = "0";
            this.txtAmexTPVMNRegular.Location = new System.Drawing.Point(280, 53);
            this.txtAmexTPVMNRegular.Name = "txtAmexTPVMNRegular";
            this.txtAmexTPVMNRegular.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPVMNRegular.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPVMNRegular.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPVMNRegular.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPVMNRegular.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPVMNRegular.Properties.Name = "txtMXNenCaja";
            this.txtAmexTPVMNRegular.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPVMNRegular.TabIndex = 24;
            // 
            // txtAmexTPV6MSI
            // 
            this.txtAmexTPV6MSI.EditValue = "0";
            this.txtAmexTPV6MSI.Location = new System.Drawing.Point(280, 109);
            this.txtAmexTPV6MSI.Name = "txtAmexTPV6MSI";
            this.txtAmexTPV6MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPV6MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPV6MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPV6MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPV6MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPV6MSI.Properties.Name = "txtMXNenCaja";
            this.txtAmexTPV6MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPV6MSI.TabIndex = 28;
            // 
            // txtAmexTPV3MSI
            // 
            this.txtAmexTPV3MSI.EditValue = "0";
            this.txtAmexTPV3MSI.Location = new System.Drawing.Point(280, 81);
            this.txtAmexTPV3MSI.Name = "txtAmexTPV3MSI";
            this.txtAmexTPV3MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPV3MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPV3MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPV3MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPV3MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPV3MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPV3MSI.TabIndex = 25;
            // 
            // txtAmexTPV12MSI
            // 
            this.txtAmexTPV12MSI.EditValue = "0";
            this.txtAmexTPV12MSI.Location = new System.Drawing.Point(280, 137);
            this.txtAmexTPV12MSI.Name = "txtAmexTPV12MSI";
            this.txtAmexTPV12MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexTPV12MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmexTPV12MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexTPV12MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexTPV12MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexTPV12MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmexTPV12MSI.TabIndex = 29;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.labelControl12);
            this.panelControl5.Controls.Add(this.labelControl33);
            this.panelControl5.Controls.Add(this.txtMasterCredPlan15MSI);
            this.panelControl5.Controls.Add(this.txtMasterCredPlan12MSI);
            this.panelControl5.Controls.Add(this.labelControl13);
            this.panelControl5.Controls.Add(this.txtVisaMasterCredPlan6MSI);
            this.panelControl5.Controls.Add(this.txtMasterPlan3MSI);
            this.panelControl5.Controls.Add(this.labelControl14);
            this.panelControl5.Controls.Add(this.labelControl15);
            this.panelControl5.Controls.Add(this.txtVisaMasterCreditoMN);
            this.panelControl5.Controls.Add(this.txtVisaMasterUSD);
            this.panelControl5.Controls.Add(this.labelControl10);
            this.panelControl5.Controls.Add(this.labelControl11);
            this.panelControl5.Controls.Add(this.labelControl7);
            this.panelControl5.Controls.Add(this.txtVisaMasterTPVInalambricaUSD);
            this.panelControl5.Controls.Add(this.txtVisaMasterTPVInalambrica);
            this.panelControl5.Controls.Add(this.labelControl8);
            this.panelControl5.Controls.Add(this.labelControl9);
            this.panelControl5.Location = new System.Drawing.Point(21, 269);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(385, 298);
            this.panelControl5.TabIndex = 14;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(105, 262);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(169, 16);
            this.labelControl12.TabIndex = 27;
            this.labelControl12.Text = "MASTERCARD 15 PLAN S/INT";
            // 
            // labelControl33
            // 
            this.labelControl33.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl33.Appearance.Options.UseFont = true;
            this.labelControl33.Location = new System.Drawing.Point(115, 36);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(142, 18);
            this.labelControl33.TabIndex = 26;
            this.labelControl33.Text = "TPV INALAMBRICA";
            // 
            // txtMasterCredPlan15MSI
            // 
            this.txtMasterCredPlan15MSI.EditValue = "0";
            this.txtMasterCredPlan15MSI.Location = new System.Drawing.Point(280, 259);
            this.txtMasterCredPlan15MSI.Name = "txtMasterCredPlan15MSI";
            this.txtMasterCredPlan15MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMasterCredPlan15MSI.Properties.Appearance.Options.UseFont = true;
            this.txtMasterCredPlan15MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMasterCredPlan15MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtMasterCredPlan15MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtMasterCredPlan15MSI.Size = new System.Drawing.Size(97, 22);
            this.txtMasterCredPlan15MSI.TabIndex = 25;
            // 
            // txtMasterCredPlan12MSI
            // 
            this.txtMasterCredPlan12MSI.EditValue = "0";
            this.txtMasterCredPlan12MSI.Location = new System.Drawing.Point(280, 231);
            this.txtMasterCredPlan12MSI.Name = "txtMasterCredPlan12MSI";
            this.txtMasterCredPlan12MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMasterCredPlan12MSI.Properties.Appearance.Options.UseFont = true;
            this.txtMasterCredPlan12MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMasterCredPlan12MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtMasterCredPlan12MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtMasterCredPlan12MSI.Properties.Name = "txtMXNenCaja";
            this.txtMasterCredPlan12MSI.Size = new System.Drawing.Size(97, 22);
            this.txtMasterCredPlan12MSI.TabIndex = 24;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(65, 180);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(209, 16);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "MASTERCARD PLAN 3 MESES SIN IN";
            // 
            // txtVisaMasterCredPlan6MSI
            // 
            this.txtVisaMasterCredPlan6MSI.EditValue = "0";
            this.txtVisaMasterCredPlan6MSI.Location = new System.Drawing.Point(280, 203);
            this.txtVisaMasterCredPlan6MSI.Name = "txtVisaMasterCredPlan6MSI";
            this.txtVisaMasterCredPlan6MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtVisaMasterCredPlan6MSI.Properties.Appearance.Options.UseFont = true;
            this.txtVisaMasterCredPlan6MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVisaMasterCredPlan6MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtVisaMasterCredPlan6MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtVisaMasterCredPlan6MSI.Size = new System.Drawing.Size(97, 22);
            this.txtVisaMasterCredPlan6MSI.TabIndex = 21;
            // 
            // txtMasterPlan3MSI
            // 
            this.txtMasterPlan3MSI.EditValue = "0";
            this.txtMasterPlan3MSI.Location = new System.Drawing.Point(280, 175);
            this.txtMasterPlan3MSI.Name = "txtMasterPlan3MSI";
            this.txtMasterPlan3MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMasterPlan3MSI.Properties.Appearance.Options.UseFont = true;
            this.txtMasterPlan3MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMasterPlan3MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtMasterPlan3MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtMasterPlan3MSI.Properties.Name = "txtMXNenCaja";
            this.txtMasterPlan3MSI.Size = new System.Drawing.Size(97, 22);
            this.txtMasterPlan3MSI.TabIndex = 20;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(69, 234);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(204, 16);
            this.labelControl14.TabIndex = 18;
            this.labelControl14.Text = "MASTERCARD CRED PLAN S/INT 12";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Location = new System.Drawing.Point(123, 124);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(150, 16);
            this.labelControl15.TabIndex = 19;
            this.labelControl15.Text = "VISA/MASTERCARD DLLS.";
            // 
            // txtVisaMasterCreditoMN
            // 
            this.txtVisaMasterCreditoMN.EditValue = "0";
            this.txtVisaMasterCreditoMN.Location = new System.Drawing.Point(280, 149);
            this.txtVisaMasterCreditoMN.Name = "txtVisaMasterCreditoMN";
            this.txtVisaMasterCreditoMN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtVisaMasterCreditoMN.Properties.Appearance.Options.UseFont = true;
            this.txtVisaMasterCreditoMN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVisaMasterCreditoMN.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtVisaMasterCreditoMN.Properties.MaskSettings.Set("mask", "c");
            this.txtVisaMasterCreditoMN.Size = new System.Drawing.Size(97, 22);
            this.txtVisaMasterCreditoMN.TabIndex = 17;
            // 
            // txtVisaMasterUSD
            // 
            this.txtVisaMasterUSD.EditValue = "0";
            this.txtVisaMasterUSD.Location = new System.Drawing.Point(280, 121);
            this.txtVisaMasterUSD.Name = "txtVisaMasterUSD";
            this.txtVisaMasterUSD.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtVisaMasterUSD.Properties.Appearance.Options.UseFont = true;
            this.txtVisaMasterUSD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVisaMasterUSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtVisaMasterUSD.Properties.MaskSettings.Set("mask", "c");
            this.txtVisaMasterUSD.Properties.Name = "txtMXNenCaja";
            this.txtVisaMasterUSD.Size = new System.Drawing.Size(97, 22);
            this.txtVisaMasterUSD.TabIndex = 16;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(44, 206);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(230, 16);
            this.labelControl10.TabIndex = 14;
            this.labelControl10.Text = "VISA/MASTERCARD CRED PLAN S/INT 6";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(78, 152);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(196, 16);
            this.labelControl11.TabIndex = 15;
            this.labelControl11.Text = "VISA/MASTERCARD CREDITO MN.";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(85, 12);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(209, 18);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "Crédito VISA/MASTERCARD";
            // 
            // txtVisaMasterTPVInalambricaUSD
            // 
            this.txtVisaMasterTPVInalambricaUSD.EditValue = "0";
            this.txtVisaMasterTPVInalambricaUSD.Location = new System.Drawing.Point(280, 94);
            this.txtVisaMasterTPVInalambricaUSD.Name = "txtVisaMasterTPVInalambricaUSD";
            this.txtVisaMasterTPVInalambricaUSD.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtVisaMasterTPVInalambricaUSD.Properties.Appearance.Options.UseFont = true;
            this.txtVisaMasterTPVInalambricaUSD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVisaMasterTPVInalambricaUSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtVisaMasterTPVInalambricaUSD.Properties.MaskSettings.Set("mask", "c");
            this.txtVisaMasterTPVInalambricaUSD.Size = new System.Drawing.Size(97, 22);
            this.txtVisaMasterTPVInalambricaUSD.TabIndex = 12;
            // 
            // txtVisaMasterTPVInalambrica
            // 
            this.txtVisaMasterTPVInalambrica.EditValue = "0";
            this.txtVisaMasterTPVInalambrica.Location = new System.Drawing.Point(280, 66);
            this.txtVisaMasterTPVInalambrica.Name = "txtVisaMasterTPVInalambrica";
            this.txtVisaMasterTPVInalambrica.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtVisaMasterTPVInalambrica.Properties.Appearance.Options.UseFont = true;
            this.txtVisaMasterTPVInalambrica.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVisaMasterTPVInalambrica.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtVisaMasterTPVInalambrica.Properties.MaskSettings.Set("mask", "c");
            this.txtVisaMasterTPVInalambrica.Properties.Name = "txtMXNenCaja";
            this.txtVisaMasterTPVInalambrica.Size = new System.Drawing.Size(97, 22);
            this.txtVisaMasterTPVInalambrica.TabIndex = 11;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(18, 97);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(256, 16);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "VISA/MASTERCARD DLLS TPV INALAMBRICA";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(49, 69);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(224, 16);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "VISA/MASTERCARD TPV INALAMBRICA";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtAmex24MSI);
            this.panelControl3.Controls.Add(this.labelControl23);
            this.panelControl3.Controls.Add(this.labelControl24);
            this.panelControl3.Controls.Add(this.txtAmex18MSI);
            this.panelControl3.Controls.Add(this.labelControl25);
            this.panelControl3.Controls.Add(this.labelControl26);
            this.panelControl3.Controls.Add(this.labelControl27);
            this.panelControl3.Controls.Add(this.labelControl28);
            this.panelControl3.Controls.Add(this.txtAmex12MSI);
            this.panelControl3.Controls.Add(this.labelControl29);
            this.panelControl3.Controls.Add(this.labelControl30);
            this.panelControl3.Controls.Add(this.txtAmex9MSI);
            this.panelControl3.Controls.Add(this.labelControl31);
            this.panelControl3.Controls.Add(this.txtAmexUSD);
            this.panelControl3.Controls.Add(this.txtAmex3MSI);
            this.panelControl3.Controls.Add(this.txtAmexCreditoMN);
            this.panelControl3.Controls.Add(this.txtAmex6MSI);
            this.panelControl3.Location = new System.Drawing.Point(412, 269);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(384, 298);
            this.panelControl3.TabIndex = 26;
            // 
            // txtAmex24MSI
            // 
            this.txtAmex24MSI.EditValue = "0";
            this.txtAmex24MSI.Location = new System.Drawing.Point(280, 252);
            this.txtAmex24MSI.Name = "txtAmex24MSI";
            this.txtAmex24MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex24MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex24MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex24MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex24MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex24MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex24MSI.TabIndex = 25;
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl23.Appearance.Options.UseFont = true;
            this.labelControl23.Location = new System.Drawing.Point(26, 227);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(245, 16);
            this.labelControl23.TabIndex = 22;
            this.labelControl23.Text = "AMEXCO CREDITO MN PLAN S/INT 18 MES";
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl24.Appearance.Options.UseFont = true;
            this.labelControl24.Location = new System.Drawing.Point(85, 171);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(187, 16);
            this.labelControl24.TabIndex = 23;
            this.labelControl24.Text = "AMEXCO 9 MESES S/INTERESES";
            // 
            // txtAmex18MSI
            // 
            this.txtAmex18MSI.EditValue = "0";
            this.txtAmex18MSI.Location = new System.Drawing.Point(280, 224);
            this.txtAmex18MSI.Name = "txtAmex18MSI";
            this.txtAmex18MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex18MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex18MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex18MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex18MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex18MSI.Properties.Name = "txtMXNenCaja";
            this.txtAmex18MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex18MSI.TabIndex = 24;
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl25.Appearance.Options.UseFont = true;
            this.labelControl25.Location = new System.Drawing.Point(85, 255);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(186, 16);
            this.labelControl25.TabIndex = 18;
            this.labelControl25.Text = "AMEXCO 24 MESESE S/INTERES";
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl26.Appearance.Options.UseFont = true;
            this.labelControl26.Location = new System.Drawing.Point(72, 115);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(198, 16);
            this.labelControl26.TabIndex = 19;
            this.labelControl26.Text = "AMEXCO 3 MESES SIN INTERESES";
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Location = new System.Drawing.Point(27, 199);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(245, 16);
            this.labelControl27.TabIndex = 14;
            this.labelControl27.Text = "AMEXCO CREDITO MN PLAN S/INT 12 MES";
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Location = new System.Drawing.Point(188, 59);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(82, 16);
            this.labelControl28.TabIndex = 15;
            this.labelControl28.Text = "AMEXCO DLLS";
            // 
            // txtAmex12MSI
            // 
            this.txtAmex12MSI.EditValue = "0";
            this.txtAmex12MSI.Location = new System.Drawing.Point(280, 196);
            this.txtAmex12MSI.Name = "txtAmex12MSI";
            this.txtAmex12MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex12MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex12MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex12MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex12MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex12MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex12MSI.TabIndex = 21;
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Location = new System.Drawing.Point(132, 17);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(123, 18);
            this.labelControl29.TabIndex = 13;
            this.labelControl29.Text = "Crédito AMEXCO";
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl30.Appearance.Options.UseFont = true;
            this.labelControl30.Location = new System.Drawing.Point(30, 143);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(242, 16);
            this.labelControl30.TabIndex = 9;
            this.labelControl30.Text = "AMEXCO CREDITO MN PLAN S/INT 6 MES.";
            // 
            // txtAmex9MSI
            // 
            this.txtAmex9MSI.EditValue = "0";
            this.txtAmex9MSI.Location = new System.Drawing.Point(280, 168);
            this.txtAmex9MSI.Name = "txtAmex9MSI";
            this.txtAmex9MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex9MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex9MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex9MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex9MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex9MSI.Properties.Name = "txtMXNenCaja";
            this.txtAmex9MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex9MSI.TabIndex = 20;
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl31.Appearance.Options.UseFont = true;
            this.labelControl31.Location = new System.Drawing.Point(143, 87);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(128, 16);
            this.labelControl31.TabIndex = 10;
            this.labelControl31.Text = "AMEXCO CREDITO MN";
            // 
            // txtAmexUSD
            // 
            this.txtAmexUSD.EditValue = "0";
            this.txtAmexUSD.Location = new System.Drawing.Point(280, 56);
            this.txtAmexUSD.Name = "txtAmexUSD";
            this.txtAmexUSD.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexUSD.Properties.Appearance.Options.UseFont = true;
            this.txtAmexUSD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexUSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexUSD.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexUSD.Properties.Name = "txtMXNenCaja";
            this.txtAmexUSD.Size = new System.Drawing.Size(97, 22);
            this.txtAmexUSD.TabIndex = 11;
            // 
            // txtAmex3MSI
            // 
            this.txtAmex3MSI.EditValue = "0";
            this.txtAmex3MSI.Location = new System.Drawing.Point(280, 112);
            this.txtAmex3MSI.Name = "txtAmex3MSI";
            this.txtAmex3MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex3MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex3MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex3MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex3MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex3MSI.Properties.Name = "txtMXNenCaja";
            this.txtAmex3MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex3MSI.TabIndex = 16;
            // 
            // txtAmexCreditoMN
            // 
            this.txtAmexCreditoMN.EditValue = "0";
            this.txtAmexCreditoMN.Location = new System.Drawing.Point(280, 84);
            this.txtAmexCreditoMN.Name = "txtAmexCreditoMN";
            this.txtAmexCreditoMN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmexCreditoMN.Properties.Appearance.Options.UseFont = true;
            this.txtAmexCreditoMN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmexCreditoMN.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmexCreditoMN.Properties.MaskSettings.Set("mask", "c");
            this.txtAmexCreditoMN.Size = new System.Drawing.Size(97, 22);
            this.txtAmexCreditoMN.TabIndex = 12;
            // 
            // txtAmex6MSI
            // 
            this.txtAmex6MSI.EditValue = "0";
            this.txtAmex6MSI.Location = new System.Drawing.Point(280, 140);
            this.txtAmex6MSI.Name = "txtAmex6MSI";
            this.txtAmex6MSI.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtAmex6MSI.Properties.Appearance.Options.UseFont = true;
            this.txtAmex6MSI.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmex6MSI.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmex6MSI.Properties.MaskSettings.Set("mask", "c");
            this.txtAmex6MSI.Size = new System.Drawing.Size(97, 22);
            this.txtAmex6MSI.TabIndex = 17;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.txtCorresponsalCambiario);
            this.panelControl6.Controls.Add(this.labelControl43);
            this.panelControl6.Controls.Add(this.txtDepositoChequeUSDBBVA);
            this.panelControl6.Controls.Add(this.labelControl44);
            this.panelControl6.Controls.Add(this.txtDepositoChequeMNBBVA);
            this.panelControl6.Controls.Add(this.labelControl34);
            this.panelControl6.Controls.Add(this.labelControl35);
            this.panelControl6.Controls.Add(this.txtDepositoChequeHSBC);
            this.panelControl6.Controls.Add(this.labelControl36);
            this.panelControl6.Controls.Add(this.labelControl37);
            this.panelControl6.Controls.Add(this.labelControl38);
            this.panelControl6.Controls.Add(this.labelControl39);
            this.panelControl6.Controls.Add(this.txtDepositoEfectBBVA);
            this.panelControl6.Controls.Add(this.labelControl40);
            this.panelControl6.Controls.Add(this.labelControl41);
            this.panelControl6.Controls.Add(this.txtDepositoEfectHSBC);
            this.panelControl6.Controls.Add(this.labelControl42);
            this.panelControl6.Controls.Add(this.txtCertificadoRP);
            this.panelControl6.Controls.Add(this.txtTransferenciaMN);
            this.panelControl6.Controls.Add(this.txtDineroElectronico);
            this.panelControl6.Controls.Add(this.txtTransferenciaUSD);
            this.panelControl6.Location = new System.Drawing.Point(21, 573);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(775, 188);
            this.panelControl6.TabIndex = 27;
            // 
            // txtCorresponsalCambiario
            // 
            this.txtCorresponsalCambiario.EditValue = "0";
            this.txtCorresponsalCambiario.Location = new System.Drawing.Point(669, 155);
            this.txtCorresponsalCambiario.Name = "txtCorresponsalCambiario";
            this.txtCorresponsalCambiario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtCorresponsalCambiario.Properties.Appearance.Options.UseFont = true;
            this.txtCorresponsalCambiario.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCorresponsalCambiario.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtCorresponsalCambiario.Properties.MaskSettings.Set("mask", "c");
            this.txtCorresponsalCambiario.Size = new System.Drawing.Size(97, 22);
            this.txtCorresponsalCambiario.TabIndex = 29;
            // 
            // labelControl43
            // 
            this.labelControl43.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl43.Appearance.Options.UseFont = true;
            this.labelControl43.Location = new System.Drawing.Point(422, 130);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(241, 16);
            this.labelControl43.TabIndex = 27;
            this.labelControl43.Text = "DEPOSITO BANCARIO  CHEQUE USD BBVA";
            // 
            // txtDepositoChequeUSDBBVA
            // 
            this.txtDepositoChequeUSDBBVA.EditValue = "0";
            this.txtDepositoChequeUSDBBVA.Location = new System.Drawing.Point(669, 127);
            this.txtDepositoChequeUSDBBVA.Name = "txtDepositoChequeUSDBBVA";
            this.txtDepositoChequeUSDBBVA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDepositoChequeUSDBBVA.Properties.Appearance.Options.UseFont = true;
            this.txtDepositoChequeUSDBBVA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepositoChequeUSDBBVA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDepositoChequeUSDBBVA.Properties.MaskSettings.Set("mask", "c");
            this.txtDepositoChequeUSDBBVA.Properties.Name = "txtMXNenCaja";
            this.txtDepositoChequeUSDBBVA.Size = new System.Drawing.Size(97, 22);
            this.txtDepositoChequeUSDBBVA.TabIndex = 28;
            // 
            // labelControl44
            // 
            this.labelControl44.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl44.Appearance.Options.UseFont = true;
            this.labelControl44.Location = new System.Drawing.Point(385, 158);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(278, 16);
            this.labelControl44.TabIndex = 26;
            this.labelControl44.Text = "TRANS > 250 USD | CORRESPONSAL BANCARIO";
            // 
            // txtDepositoChequeMNBBVA
            // 
            this.txtDepositoChequeMNBBVA.EditValue = "0";
            this.txtDepositoChequeMNBBVA.Location = new System.Drawing.Point(669, 100);
            this.txtDepositoChequeMNBBVA.Name = "txtDepositoChequeMNBBVA";
            this.txtDepositoChequeMNBBVA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDepositoChequeMNBBVA.Properties.Appearance.Options.UseFont = true;
            this.txtDepositoChequeMNBBVA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepositoChequeMNBBVA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDepositoChequeMNBBVA.Properties.MaskSettings.Set("mask", "c");
            this.txtDepositoChequeMNBBVA.Size = new System.Drawing.Size(97, 22);
            this.txtDepositoChequeMNBBVA.TabIndex = 25;
            // 
            // labelControl34
            // 
            this.labelControl34.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl34.Appearance.Options.UseFont = true;
            this.labelControl34.Location = new System.Drawing.Point(431, 75);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(232, 16);
            this.labelControl34.TabIndex = 22;
            this.labelControl34.Text = "DEPOSITO BANCARIO CHEQUE MN HSBC";
            // 
            // labelControl35
            // 
            this.labelControl35.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl35.Appearance.Options.UseFont = true;
            this.labelControl35.Location = new System.Drawing.Point(81, 158);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(192, 16);
            this.labelControl35.TabIndex = 23;
            this.labelControl35.Text = "DEPOSITO BANCARIO EFEC HSBC";
            // 
            // txtDepositoChequeHSBC
            // 
            this.txtDepositoChequeHSBC.EditValue = "0";
            this.txtDepositoChequeHSBC.Location = new System.Drawing.Point(669, 72);
            this.txtDepositoChequeHSBC.Name = "txtDepositoChequeHSBC";
            this.txtDepositoChequeHSBC.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDepositoChequeHSBC.Properties.Appearance.Options.UseFont = true;
            this.txtDepositoChequeHSBC.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepositoChequeHSBC.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDepositoChequeHSBC.Properties.MaskSettings.Set("mask", "c");
            this.txtDepositoChequeHSBC.Properties.Name = "txtMXNenCaja";
            this.txtDepositoChequeHSBC.Size = new System.Drawing.Size(97, 22);
            this.txtDepositoChequeHSBC.TabIndex = 24;
            // 
            // labelControl36
            // 
            this.labelControl36.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl36.Appearance.Options.UseFont = true;
            this.labelControl36.Location = new System.Drawing.Point(432, 103);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(231, 16);
            this.labelControl36.TabIndex = 18;
            this.labelControl36.Text = "DEPOSITO BANCARIO CHEQUE MN BBVA";
            // 
            // labelControl37
            // 
            this.labelControl37.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl37.Appearance.Options.UseFont = true;
            this.labelControl37.Location = new System.Drawing.Point(154, 103);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(119, 16);
            this.labelControl37.TabIndex = 19;
            this.labelControl37.Text = "TRANSFERENCIA MN";
            // 
            // labelControl38
            // 
            this.labelControl38.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl38.Appearance.Options.UseFont = true;
            this.labelControl38.Location = new System.Drawing.Point(470, 47);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(191, 16);
            this.labelControl38.TabIndex = 14;
            this.labelControl38.Text = "DEPOSITO BANCARIO EFEC BBVA";
            // 
            // labelControl39
            // 
            this.labelControl39.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl39.Appearance.Options.UseFont = true;
            this.labelControl39.Location = new System.Drawing.Point(163, 47);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(110, 16);
            this.labelControl39.TabIndex = 15;
            this.labelControl39.Text = "CERTIFICADO R. P.";
            // 
            // txtDepositoEfectBBVA
            // 
            this.txtDepositoEfectBBVA.EditValue = "0";
            this.txtDepositoEfectBBVA.Location = new System.Drawing.Point(669, 44);
            this.txtDepositoEfectBBVA.Name = "txtDepositoEfectBBVA";
            this.txtDepositoEfectBBVA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDepositoEfectBBVA.Properties.Appearance.Options.UseFont = true;
            this.txtDepositoEfectBBVA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepositoEfectBBVA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDepositoEfectBBVA.Properties.MaskSettings.Set("mask", "c");
            this.txtDepositoEfectBBVA.Size = new System.Drawing.Size(97, 22);
            this.txtDepositoEfectBBVA.TabIndex = 21;
            // 
            // labelControl40
            // 
            this.labelControl40.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControl40.Appearance.Options.UseFont = true;
            this.labelControl40.Location = new System.Drawing.Point(361, 11);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(54, 18);
            this.labelControl40.TabIndex = 13;
            this.labelControl40.Text = "OTROS";
            // 
            // labelControl41
            // 
            this.labelControl41.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl41.Appearance.Options.UseFont = true;
            this.labelControl41.Location = new System.Drawing.Point(148, 130);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(125, 16);
            this.labelControl41.TabIndex = 9;
            this.labelControl41.Text = "TRANSFERENCIA USD";
            // 
            // txtDepositoEfectHSBC
            // 
            this.txtDepositoEfectHSBC.EditValue = "0";
            this.txtDepositoEfectHSBC.Location = new System.Drawing.Point(280, 156);
            this.txtDepositoEfectHSBC.Name = "txtDepositoEfectHSBC";
            this.txtDepositoEfectHSBC.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDepositoEfectHSBC.Properties.Appearance.Options.UseFont = true;
            this.txtDepositoEfectHSBC.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepositoEfectHSBC.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDepositoEfectHSBC.Properties.MaskSettings.Set("mask", "c");
            this.txtDepositoEfectHSBC.Properties.Name = "txtMXNenCaja";
            this.txtDepositoEfectHSBC.Size = new System.Drawing.Size(97, 22);
            this.txtDepositoEfectHSBC.TabIndex = 20;
            // 
            // labelControl42
            // 
            this.labelControl42.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl42.Appearance.Options.UseFont = true;
            this.labelControl42.Location = new System.Drawing.Point(143, 75);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(130, 16);
            this.labelControl42.TabIndex = 10;
            this.labelControl42.Text = "DINERO ELECTRÓNICO";
            // 
            // txtCertificadoRP
            // 
            this.txtCertificadoRP.EditValue = "0";
            this.txtCertificadoRP.Location = new System.Drawing.Point(280, 44);
            this.txtCertificadoRP.Name = "txtCertificadoRP";
            this.txtCertificadoRP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtCertificadoRP.Properties.Appearance.Options.UseFont = true;
            this.txtCertificadoRP.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCertificadoRP.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtCertificadoRP.Properties.MaskSettings.Set("mask", "c");
            this.txtCertificadoRP.Properties.Name = "txtMXNenCaja";
            this.txtCertificadoRP.Size = new System.Drawing.Size(97, 22);
            this.txtCertificadoRP.TabIndex = 11;
            // 
            // txtTransferenciaMN
            // 
            this.txtTransferenciaMN.EditValue = "0";
            this.txtTransferenciaMN.Location = new System.Drawing.Point(280, 100);
            this.txtTransferenciaMN.Name = "txtTransferenciaMN";
            this.txtTransferenciaMN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtTransferenciaMN.Properties.Appearance.Options.UseFont = true;
            this.txtTransferenciaMN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTransferenciaMN.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTransferenciaMN.Properties.MaskSettings.Set("mask", "c");
            this.txtTransferenciaMN.Properties.Name = "txtMXNenCaja";
            this.txtTransferenciaMN.Size = new System.Drawing.Size(97, 22);
            this.txtTransferenciaMN.TabIndex = 16;
            // 
            // txtDineroElectronico
            // 
            this.txtDineroElectronico.EditValue = "0";
            this.txtDineroElectronico.Location = new System.Drawing.Point(280, 72);
            this.txtDineroElectronico.Name = "txtDineroElectronico";
            this.txtDineroElectronico.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDineroElectronico.Properties.Appearance.Options.UseFont = true;
            this.txtDineroElectronico.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDineroElectronico.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtDineroElectronico.Properties.MaskSettings.Set("mask", "c");
            this.txtDineroElectronico.Size = new System.Drawing.Size(97, 22);
            this.txtDineroElectronico.TabIndex = 12;
            // 
            // txtTransferenciaUSD
            // 
            this.txtTransferenciaUSD.EditValue = "0";
            this.txtTransferenciaUSD.Location = new System.Drawing.Point(280, 128);
            this.txtTransferenciaUSD.Name = "txtTransferenciaUSD";
            this.txtTransferenciaUSD.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtTransferenciaUSD.Properties.Appearance.Options.UseFont = true;
            this.txtTransferenciaUSD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTransferenciaUSD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTransferenciaUSD.Properties.MaskSettings.Set("mask", "c");
            this.txtTransferenciaUSD.Size = new System.Drawing.Size(97, 22);
            this.txtTransferenciaUSD.TabIndex = 17;
            // 
            // txtEfectivoEuros
            // 
            this.txtEfectivoEuros.EditValue = "0";
            this.txtEfectivoEuros.Location = new System.Drawing.Point(280, 65);
            this.txtEfectivoEuros.Name = "txtEfectivoEuros";
            this.txtEfectivoEuros.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEfectivoEuros.Properties.Appearance.Options.UseFont = true;
            this.txtEfectivoEuros.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEfectivoEuros.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtEfectivoEuros.Properties.MaskSettings.Set("mask", "c");
            this.txtEfectivoEuros.Properties.Name = "txtMXNenCaja";
            this.txtEfectivoEuros.Size = new System.Drawing.Size(97, 22);
            this.txtEfectivoEuros.TabIndex = 10;
            // 
            // labelControl45
            // 
            this.labelControl45.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl45.Appearance.Options.UseFont = true;
            this.labelControl45.Location = new System.Drawing.Point(237, 68);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(32, 16);
            this.labelControl45.TabIndex = 9;
            this.labelControl45.Text = "Euros";
            // 
            // Arqueo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 850);
            this.Controls.Add(this.panelControl6);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Arqueo.IconOptions.Icon")));
            this.Name = "Arqueo";
            this.Text = "Arqueo";
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoPesos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoUSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebitoMNB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebitoMNA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV24MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV18MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPVMNRegular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV6MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV3MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexTPV12MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterCredPlan15MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterCredPlan12MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterCredPlan6MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterPlan3MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterCreditoMN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterUSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterTPVInalambricaUSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisaMasterTPVInalambrica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex24MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex18MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex12MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex9MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexUSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex3MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmexCreditoMN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmex6MSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorresponsalCambiario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeUSDBBVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeMNBBVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoChequeHSBC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoEfectBBVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositoEfectHSBC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertificadoRP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferenciaMN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDineroElectronico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferenciaUSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEfectivoEuros.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.TextEdit txtEfectivoPesos;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEfectivoUSD;
        private DevExpress.XtraEditors.SimpleButton btnValidar;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtDebitoMNB;
        private DevExpress.XtraEditors.TextEdit txtDebitoMNA;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtAmexTPV24MSI;
        private DevExpress.XtraEditors.TextEdit txtAmexTPV18MSI;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtAmexTPV12MSI;
        private DevExpress.XtraEditors.TextEdit txtAmexTPV6MSI;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtAmexTPV3MSI;
        private DevExpress.XtraEditors.TextEdit txtAmexTPVMNRegular;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.TextEdit txtMasterCredPlan15MSI;
        private DevExpress.XtraEditors.TextEdit txtMasterCredPlan12MSI;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtVisaMasterCredPlan6MSI;
        private DevExpress.XtraEditors.TextEdit txtMasterPlan3MSI;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtVisaMasterCreditoMN;
        private DevExpress.XtraEditors.TextEdit txtVisaMasterUSD;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtVisaMasterTPVInalambricaUSD;
        private DevExpress.XtraEditors.TextEdit txtVisaMasterTPVInalambrica;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit txtAmex24MSI;
        private DevExpress.XtraEditors.TextEdit txtAmex18MSI;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtAmex12MSI;
        private DevExpress.XtraEditors.TextEdit txtAmex9MSI;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit txtAmex6MSI;
        private DevExpress.XtraEditors.TextEdit txtAmex3MSI;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit txtAmexCreditoMN;
        private DevExpress.XtraEditors.TextEdit txtAmexUSD;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.TextEdit txtCorresponsalCambiario;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit txtDepositoChequeUSDBBVA;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txtDepositoChequeMNBBVA;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txtDepositoChequeHSBC;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit txtDepositoEfectBBVA;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit txtDepositoEfectHSBC;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.TextEdit txtCertificadoRP;
        private DevExpress.XtraEditors.TextEdit txtTransferenciaMN;
        private DevExpress.XtraEditors.TextEdit txtDineroElectronico;
        private DevExpress.XtraEditors.TextEdit txtTransferenciaUSD;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtEfectivoEuros;
        private DevExpress.XtraEditors.LabelControl labelControl45;
    }
}
