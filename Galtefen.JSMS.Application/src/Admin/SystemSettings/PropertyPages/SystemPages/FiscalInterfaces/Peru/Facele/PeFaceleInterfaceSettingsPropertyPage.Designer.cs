namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    partial class PeFaceleInterfaceSettingsPropertyPage
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grpAmbiente = new DevExpress.XtraEditors.RadioGroup();
            this.ckTopBrands = new DevExpress.XtraEditors.CheckEdit();
            this.ckAirport = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label31 = new System.Windows.Forms.Label();
            this.txtFormato_dev = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDistrito_dev = new DevExpress.XtraEditors.TextEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDpto_dev = new DevExpress.XtraEditors.TextEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.txtProvincia_dev = new DevExpress.XtraEditors.TextEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.txtUrbanizacion_dev = new DevExpress.XtraEditors.TextEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.txtDir_dev = new DevExpress.XtraEditors.TextEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.txtUbigeo_dev = new DevExpress.XtraEditors.TextEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCodSunat_dev = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNomComercial_dev = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRazonSocial_dev = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRucEmisor_dev = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBorrador_dev = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtObtener_dev = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.txtConsultar_dev = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeclarar_dev = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBorrador_pro = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtObtener_pro = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtConsultar_pro = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDeclarar_pro = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.chkHabilitado = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTopBrands.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAirport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormato_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistrito_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDpto_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvincia_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrbanizacion_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDir_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUbigeo_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodSunat_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomComercial_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazonSocial_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRucEmisor_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorrador_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObtener_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsultar_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarar_dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorrador_pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObtener_pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsultar_pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarar_pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitado.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Location = new System.Drawing.Point(0, 501);
            this.panelControl2.Size = new System.Drawing.Size(711, 56);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.grpAmbiente);
            this.groupControl2.Location = new System.Drawing.Point(29, 27);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(283, 69);
            this.groupControl2.TabIndex = 24;
            this.groupControl2.Text = "Ambiente";
            // 
            // grpAmbiente
            // 
            this.grpAmbiente.Location = new System.Drawing.Point(5, 26);
            this.grpAmbiente.Name = "grpAmbiente";
            this.grpAmbiente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("pruebas", "Pruebas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("productivo", "Producción")});
            this.grpAmbiente.Size = new System.Drawing.Size(269, 34);
            this.grpAmbiente.TabIndex = 55;
            // 
            // ckTopBrands
            // 
            this.ckTopBrands.Location = new System.Drawing.Point(380, 70);
            this.ckTopBrands.Name = "ckTopBrands";
            this.ckTopBrands.Properties.Caption = "TopBrands";
            this.ckTopBrands.Size = new System.Drawing.Size(75, 20);
            this.ckTopBrands.TabIndex = 69;
            // 
            // ckAirport
            // 
            this.ckAirport.Location = new System.Drawing.Point(380, 44);
            this.ckAirport.Name = "ckAirport";
            this.ckAirport.Properties.Caption = "Airport";
            this.ckAirport.Size = new System.Drawing.Size(75, 20);
            this.ckAirport.TabIndex = 68;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label31);
            this.groupControl1.Controls.Add(this.txtFormato_dev);
            this.groupControl1.Controls.Add(this.label18);
            this.groupControl1.Controls.Add(this.txtDistrito_dev);
            this.groupControl1.Controls.Add(this.label19);
            this.groupControl1.Controls.Add(this.txtDpto_dev);
            this.groupControl1.Controls.Add(this.label20);
            this.groupControl1.Controls.Add(this.txtProvincia_dev);
            this.groupControl1.Controls.Add(this.label21);
            this.groupControl1.Controls.Add(this.txtUrbanizacion_dev);
            this.groupControl1.Controls.Add(this.label22);
            this.groupControl1.Controls.Add(this.txtDir_dev);
            this.groupControl1.Controls.Add(this.label17);
            this.groupControl1.Controls.Add(this.txtUbigeo_dev);
            this.groupControl1.Controls.Add(this.label15);
            this.groupControl1.Controls.Add(this.txtCodSunat_dev);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.txtNomComercial_dev);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtRazonSocial_dev);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.txtRucEmisor_dev);
            this.groupControl1.Location = new System.Drawing.Point(29, 152);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(316, 325);
            this.groupControl1.TabIndex = 70;
            this.groupControl1.Text = "Datos del emisor";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(51, 296);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(51, 13);
            this.label31.TabIndex = 95;
            this.label31.Text = "Formato:";
            // 
            // txtFormato_dev
            // 
            this.txtFormato_dev.Location = new System.Drawing.Point(105, 293);
            this.txtFormato_dev.Name = "txtFormato_dev";
            this.txtFormato_dev.Size = new System.Drawing.Size(206, 20);
            this.txtFormato_dev.TabIndex = 94;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(57, 270);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.TabIndex = 93;
            this.label18.Text = "Distrito:";
            // 
            // txtDistrito_dev
            // 
            this.txtDistrito_dev.Location = new System.Drawing.Point(105, 267);
            this.txtDistrito_dev.Name = "txtDistrito_dev";
            this.txtDistrito_dev.Size = new System.Drawing.Size(206, 20);
            this.txtDistrito_dev.TabIndex = 92;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(22, 244);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 13);
            this.label19.TabIndex = 91;
            this.label19.Text = "Departamento:";
            // 
            // txtDpto_dev
            // 
            this.txtDpto_dev.Location = new System.Drawing.Point(105, 241);
            this.txtDpto_dev.Name = "txtDpto_dev";
            this.txtDpto_dev.Size = new System.Drawing.Size(206, 20);
            this.txtDpto_dev.TabIndex = 90;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(48, 219);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 89;
            this.label20.Text = "Provincia:";
            // 
            // txtProvincia_dev
            // 
            this.txtProvincia_dev.Location = new System.Drawing.Point(105, 216);
            this.txtProvincia_dev.Name = "txtProvincia_dev";
            this.txtProvincia_dev.Size = new System.Drawing.Size(206, 20);
            this.txtProvincia_dev.TabIndex = 88;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(30, 194);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 13);
            this.label21.TabIndex = 87;
            this.label21.Text = "Urbanizacion:";
            // 
            // txtUrbanizacion_dev
            // 
            this.txtUrbanizacion_dev.Location = new System.Drawing.Point(105, 191);
            this.txtUrbanizacion_dev.Name = "txtUrbanizacion_dev";
            this.txtUrbanizacion_dev.Size = new System.Drawing.Size(206, 20);
            this.txtUrbanizacion_dev.TabIndex = 86;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 168);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 13);
            this.label22.TabIndex = 85;
            this.label22.Text = "Dir. Completa:";
            // 
            // txtDir_dev
            // 
            this.txtDir_dev.Location = new System.Drawing.Point(105, 165);
            this.txtDir_dev.Name = "txtDir_dev";
            this.txtDir_dev.Size = new System.Drawing.Size(206, 20);
            this.txtDir_dev.TabIndex = 84;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(58, 142);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 83;
            this.label17.Text = "Ubigeo:";
            // 
            // txtUbigeo_dev
            // 
            this.txtUbigeo_dev.Location = new System.Drawing.Point(105, 139);
            this.txtUbigeo_dev.Name = "txtUbigeo_dev";
            this.txtUbigeo_dev.Size = new System.Drawing.Size(206, 20);
            this.txtUbigeo_dev.TabIndex = 82;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(92, 13);
            this.label15.TabIndex = 81;
            this.label15.Text = "Cod. Est. SUNAT:";
            // 
            // txtCodSunat_dev
            // 
            this.txtCodSunat_dev.Location = new System.Drawing.Point(105, 113);
            this.txtCodSunat_dev.Name = "txtCodSunat_dev";
            this.txtCodSunat_dev.Size = new System.Drawing.Size(206, 20);
            this.txtCodSunat_dev.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 79;
            this.label3.Text = "Nombre Comercial:";
            // 
            // txtNomComercial_dev
            // 
            this.txtNomComercial_dev.Location = new System.Drawing.Point(105, 88);
            this.txtNomComercial_dev.Name = "txtNomComercial_dev";
            this.txtNomComercial_dev.Size = new System.Drawing.Size(206, 20);
            this.txtNomComercial_dev.TabIndex = 78;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 77;
            this.label4.Text = "Razon Social:";
            // 
            // txtRazonSocial_dev
            // 
            this.txtRazonSocial_dev.Location = new System.Drawing.Point(105, 63);
            this.txtRazonSocial_dev.Name = "txtRazonSocial_dev";
            this.txtRazonSocial_dev.Size = new System.Drawing.Size(206, 20);
            this.txtRazonSocial_dev.TabIndex = 76;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 73;
            this.label2.Text = "RUC:";
            // 
            // txtRucEmisor_dev
            // 
            this.txtRucEmisor_dev.Location = new System.Drawing.Point(105, 37);
            this.txtRucEmisor_dev.Name = "txtRucEmisor_dev";
            this.txtRucEmisor_dev.Size = new System.Drawing.Size(206, 20);
            this.txtRucEmisor_dev.TabIndex = 72;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(146, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 23);
            this.label1.TabIndex = 71;
            this.label1.Text = "TIENDA";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.label8);
            this.groupControl3.Controls.Add(this.txtBorrador_dev);
            this.groupControl3.Controls.Add(this.label5);
            this.groupControl3.Controls.Add(this.txtObtener_dev);
            this.groupControl3.Controls.Add(this.label6);
            this.groupControl3.Controls.Add(this.txtConsultar_dev);
            this.groupControl3.Controls.Add(this.label7);
            this.groupControl3.Controls.Add(this.txtDeclarar_dev);
            this.groupControl3.Location = new System.Drawing.Point(351, 152);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(316, 148);
            this.groupControl3.TabIndex = 72;
            this.groupControl3.Text = "URL\'s";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 79;
            this.label8.Text = "Borrador:";
            // 
            // txtBorrador_dev
            // 
            this.txtBorrador_dev.Location = new System.Drawing.Point(63, 115);
            this.txtBorrador_dev.Name = "txtBorrador_dev";
            this.txtBorrador_dev.Size = new System.Drawing.Size(248, 20);
            this.txtBorrador_dev.TabIndex = 78;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "Obtener:";
            // 
            // txtObtener_dev
            // 
            this.txtObtener_dev.Location = new System.Drawing.Point(63, 89);
            this.txtObtener_dev.Name = "txtObtener_dev";
            this.txtObtener_dev.Size = new System.Drawing.Size(248, 20);
            this.txtObtener_dev.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 75;
            this.label6.Text = "Consultar:";
            // 
            // txtConsultar_dev
            // 
            this.txtConsultar_dev.Location = new System.Drawing.Point(63, 63);
            this.txtConsultar_dev.Name = "txtConsultar_dev";
            this.txtConsultar_dev.Size = new System.Drawing.Size(248, 20);
            this.txtConsultar_dev.TabIndex = 74;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 73;
            this.label7.Text = "Declarar:";
            // 
            // txtDeclarar_dev
            // 
            this.txtDeclarar_dev.Location = new System.Drawing.Point(63, 37);
            this.txtDeclarar_dev.Name = "txtDeclarar_dev";
            this.txtDeclarar_dev.Size = new System.Drawing.Size(248, 20);
            this.txtDeclarar_dev.TabIndex = 72;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(460, 121);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 23);
            this.label13.TabIndex = 81;
            this.label13.Text = "PRUEBAS";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.label9);
            this.groupControl4.Controls.Add(this.txtBorrador_pro);
            this.groupControl4.Controls.Add(this.label10);
            this.groupControl4.Controls.Add(this.txtObtener_pro);
            this.groupControl4.Controls.Add(this.label11);
            this.groupControl4.Controls.Add(this.txtConsultar_pro);
            this.groupControl4.Controls.Add(this.label12);
            this.groupControl4.Controls.Add(this.txtDeclarar_pro);
            this.groupControl4.Location = new System.Drawing.Point(351, 329);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(316, 148);
            this.groupControl4.TabIndex = 83;
            this.groupControl4.Text = "URL\'s";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 79;
            this.label9.Text = "Borrador:";
            // 
            // txtBorrador_pro
            // 
            this.txtBorrador_pro.Location = new System.Drawing.Point(63, 115);
            this.txtBorrador_pro.Name = "txtBorrador_pro";
            this.txtBorrador_pro.Size = new System.Drawing.Size(248, 20);
            this.txtBorrador_pro.TabIndex = 78;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 77;
            this.label10.Text = "Obtener:";
            // 
            // txtObtener_pro
            // 
            this.txtObtener_pro.Location = new System.Drawing.Point(63, 89);
            this.txtObtener_pro.Name = "txtObtener_pro";
            this.txtObtener_pro.Size = new System.Drawing.Size(248, 20);
            this.txtObtener_pro.TabIndex = 76;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 66);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 75;
            this.label11.Text = "Consultar:";
            // 
            // txtConsultar_pro
            // 
            this.txtConsultar_pro.Location = new System.Drawing.Point(63, 63);
            this.txtConsultar_pro.Name = "txtConsultar_pro";
            this.txtConsultar_pro.Size = new System.Drawing.Size(248, 20);
            this.txtConsultar_pro.TabIndex = 74;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 13);
            this.label12.TabIndex = 73;
            this.label12.Text = "Declarar:";
            // 
            // txtDeclarar_pro
            // 
            this.txtDeclarar_pro.Location = new System.Drawing.Point(63, 37);
            this.txtDeclarar_pro.Name = "txtDeclarar_pro";
            this.txtDeclarar_pro.Size = new System.Drawing.Size(248, 20);
            this.txtDeclarar_pro.TabIndex = 72;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(437, 303);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 84;
            this.label14.Text = "PRODUCCIÓN";
            // 
            // chkHabilitado
            // 
            this.chkHabilitado.Location = new System.Drawing.Point(380, 18);
            this.chkHabilitado.Name = "chkHabilitado";
            this.chkHabilitado.Properties.Caption = "Habilitado";
            this.chkHabilitado.Size = new System.Drawing.Size(75, 20);
            this.chkHabilitado.TabIndex = 85;
            // 
            // PeFaceleInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkHabilitado);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ckTopBrands);
            this.Controls.Add(this.ckAirport);
            this.Controls.Add(this.groupControl2);
            this.Name = "PeFaceleInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(711, 557);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.ckAirport, 0);
            this.Controls.SetChildIndex(this.ckTopBrands, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.groupControl3, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.chkHabilitado, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTopBrands.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAirport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormato_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistrito_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDpto_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvincia_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrbanizacion_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDir_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUbigeo_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodSunat_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomComercial_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazonSocial_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRucEmisor_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorrador_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObtener_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsultar_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarar_dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorrador_pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObtener_pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsultar_pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarar_pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitado.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.RadioGroup grpAmbiente;
        private DevExpress.XtraEditors.CheckEdit ckTopBrands;
        private DevExpress.XtraEditors.CheckEdit ckAirport;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtRazonSocial_dev;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtRucEmisor_dev;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.TextEdit txtBorrador_dev;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtObtener_dev;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit txtConsultar_dev;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit txtDeclarar_dev;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit txtCodSunat_dev;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtNomComercial_dev;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.TextEdit txtDistrito_dev;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.TextEdit txtDpto_dev;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.TextEdit txtProvincia_dev;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.TextEdit txtUrbanizacion_dev;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.TextEdit txtDir_dev;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtUbigeo_dev;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtBorrador_pro;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtObtener_pro;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtConsultar_pro;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.TextEdit txtDeclarar_pro;
        private System.Windows.Forms.Label label31;
        private DevExpress.XtraEditors.TextEdit txtFormato_dev;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.CheckEdit chkHabilitado;
    }
}
