namespace Galtefen.JSMS.Business.Reports
{
    partial class rptInventorySummary
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lbText4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbtotalMerchandiseDamaged = new DevExpress.XtraReports.UI.XRLabel();
            this.lbtotalMissingPartsValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lbtotalNetValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lbTotalNumberOfItems = new DevExpress.XtraReports.UI.XRLabel();
            this.lbTotalItemsOnOrder = new DevExpress.XtraReports.UI.XRLabel();
            this.lbTotalCostOfGoods = new DevExpress.XtraReports.UI.XRLabel();
            this.lbTotalRetailValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbText1 = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailBand1 = new DevExpress.XtraReports.UI.DetailBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrlblreportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrlblStoreInformation = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbText4,
            this.lbText6,
            this.lbText7,
            this.lbtotalMerchandiseDamaged,
            this.lbtotalMissingPartsValue,
            this.lbtotalNetValue,
            this.lbTotalNumberOfItems,
            this.lbTotalItemsOnOrder,
            this.lbTotalCostOfGoods,
            this.lbTotalRetailValue,
            this.lbText3,
            this.lbText5,
            this.lbText2,
            this.lbText1});
            this.Detail.Name = "Detail";
            // 
            // lbText4
            // 
            this.lbText4.Name = "lbText4";
            this.lbText4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText4.StylePriority.UseFont = false;
            // 
            // lbText6
            // 
            this.lbText6.Name = "lbText6";
            this.lbText6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText6.StylePriority.UseFont = false;
            // 
            // lbText7
            // 
            this.lbText7.Name = "lbText7";
            this.lbText7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText7.StylePriority.UseFont = false;
            // 
            // lbtotalMerchandiseDamaged
            // 
            this.lbtotalMerchandiseDamaged.Name = "lbtotalMerchandiseDamaged";
            this.lbtotalMerchandiseDamaged.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbtotalMerchandiseDamaged.StylePriority.UseFont = false;
            this.lbtotalMerchandiseDamaged.StylePriority.UseTextAlignment = false;
            this.lbtotalMerchandiseDamaged.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbtotalMissingPartsValue
            // 
            this.lbtotalMissingPartsValue.Name = "lbtotalMissingPartsValue";
            this.lbtotalMissingPartsValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbtotalMissingPartsValue.StylePriority.UseFont = false;
            this.lbtotalMissingPartsValue.StylePriority.UseTextAlignment = false;
            this.lbtotalMissingPartsValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbtotalNetValue
            // 
            this.lbtotalNetValue.Name = "lbtotalNetValue";
            this.lbtotalNetValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbtotalNetValue.StylePriority.UseFont = false;
            this.lbtotalNetValue.StylePriority.UseTextAlignment = false;
            this.lbtotalNetValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbTotalNumberOfItems
            // 
            this.lbTotalNumberOfItems.Name = "lbTotalNumberOfItems";
            this.lbTotalNumberOfItems.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbTotalNumberOfItems.StylePriority.UseFont = false;
            this.lbTotalNumberOfItems.StylePriority.UseTextAlignment = false;
            this.lbTotalNumberOfItems.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbTotalItemsOnOrder
            // 
            this.lbTotalItemsOnOrder.Name = "lbTotalItemsOnOrder";
            this.lbTotalItemsOnOrder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbTotalItemsOnOrder.StylePriority.UseFont = false;
            this.lbTotalItemsOnOrder.StylePriority.UseTextAlignment = false;
            this.lbTotalItemsOnOrder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbTotalCostOfGoods
            // 
            this.lbTotalCostOfGoods.Name = "lbTotalCostOfGoods";
            this.lbTotalCostOfGoods.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbTotalCostOfGoods.StylePriority.UseFont = false;
            this.lbTotalCostOfGoods.StylePriority.UseTextAlignment = false;
            this.lbTotalCostOfGoods.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbTotalRetailValue
            // 
            this.lbTotalRetailValue.Name = "lbTotalRetailValue";
            this.lbTotalRetailValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbTotalRetailValue.StylePriority.UseFont = false;
            this.lbTotalRetailValue.StylePriority.UseTextAlignment = false;
            this.lbTotalRetailValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbText3
            // 
            this.lbText3.Name = "lbText3";
            this.lbText3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText3.StylePriority.UseFont = false;
            // 
            // lbText5
            // 
            this.lbText5.Name = "lbText5";
            this.lbText5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText5.StylePriority.UseFont = false;
            // 
            // lbText2
            // 
            this.lbText2.Name = "lbText2";
            this.lbText2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText2.StylePriority.UseFont = false;
            // 
            // lbText1
            // 
            this.lbText1.Name = "lbText1";
            this.lbText1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbText1.StylePriority.UseFont = false;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // detailBand1
            // 
            this.detailBand1.Name = "detailBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrlblreportTitle,
            this.xrPageInfo2,
            this.xrlblStoreInformation});
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(global::Galtefen.JSMS.Business.Properties.Resources.ReportLogo3, true);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrlblreportTitle
            // 
            this.xrlblreportTitle.Multiline = true;
            this.xrlblreportTitle.Name = "xrlblreportTitle";
            this.xrlblreportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlblreportTitle.StylePriority.UseFont = false;
            this.xrlblreportTitle.StylePriority.UseTextAlignment = false;
            this.xrlblreportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlblStoreInformation
            // 
            this.xrlblStoreInformation.Multiline = true;
            this.xrlblStoreInformation.Name = "xrlblStoreInformation";
            this.xrlblStoreInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlblStoreInformation.StylePriority.UseTextAlignment = false;
            this.xrlblStoreInformation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrPageInfo1});
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // rptInventorySummary
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.topMarginBand1,
            this.detailBand1,
            this.bottomMarginBand1,
            this.PageHeader,
            this.PageFooter});
            this.LocalizationItems.AddRange(new DevExpress.XtraReports.Localization.LocalizationItem[] {
            new DevExpress.XtraReports.Localization.LocalizationItem(this.Detail, "Default", "HeightF", 352.1666F),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.detailBand1, "Default", "HeightF", 11.62529F),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText1, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText1, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 26.45836F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText1, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText1, "Default", "Text", "Total Retail Value:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText1, "es", "Text", "El Valor del Mercado Total:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText2, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText2, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 72.29169F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText2, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 22.99999F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText2, "Default", "Text", "Total Cost of Goods:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText2, "es", "Text", "Costo Total de Productos:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText3, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText3, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 119.1667F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText3, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23.00002F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText3, "Default", "Text", "Total Number of Items:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText3, "es", "Text", "Número Total de Artículos:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText4, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText4, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 163.5416F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText4, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText4, "Default", "Text", "Total Merchandise Damaged:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText4, "es", "Text", "Total de Mercancía Dañada:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText5, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText5, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 209F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText5, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText5, "Default", "Text", "Total Number Items on Order:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText5, "es", "Text", "Número de Artículos en la Orden:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText6, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText6, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 253.125F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText6, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText6, "Default", "Text", "Missing Parts Value:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText6, "es", "Text", "Valor de Piezas Faltantes:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText7, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText7, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(75.66668F, 300F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText7, "Default", "SizeF", new System.Drawing.SizeF(226.0416F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText7, "Default", "Text", "Net Value:"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbText7, "es", "Text", "Valor Neto: "),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalCostOfGoods, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalCostOfGoods, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 72.29166F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalCostOfGoods, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalCostOfGoods, "Default", "Text", "lbTotalCostOfGoods"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalItemsOnOrder, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalItemsOnOrder, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 209F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalItemsOnOrder, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalItemsOnOrder, "Default", "Text", "lbTotalItemsOnOrder"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMerchandiseDamaged, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMerchandiseDamaged, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 163.5416F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMerchandiseDamaged, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMerchandiseDamaged, "Default", "Text", "lbtotalMerchandiseDamaged"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMissingPartsValue, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMissingPartsValue, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 253.125F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMissingPartsValue, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalMissingPartsValue, "Default", "Text", "lbtotalMissingPartsValue"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalNetValue, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalNetValue, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 300F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalNetValue, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbtotalNetValue, "Default", "Text", "lbtotalNetValue"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalNumberOfItems, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalNumberOfItems, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 119.1667F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalNumberOfItems, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalNumberOfItems, "Default", "Text", "lbTotalNumberOfItems"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalRetailValue, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalRetailValue, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(314.2083F, 26.45833F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalRetailValue, "Default", "SizeF", new System.Drawing.SizeF(210.4167F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.lbTotalRetailValue, "Default", "Text", "lbTotalRetailValue"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.PageFooter, "Default", "HeightF", 41.583F),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.PageHeader, "Default", "HeightF", 106.0416F),
            new DevExpress.XtraReports.Localization.LocalizationItem(this, "Default", "Margins", new DevExpress.Drawing.DXMargins(100F, 100F, 44.79167F, 100F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.topMarginBand1, "Default", "HeightF", 44.79167F),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrLabel1, "Default", "Font", new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
                            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))})),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrLabel1, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(559.7916F, 9.999974F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrLabel1, "Default", "SizeF", new System.Drawing.SizeF(47.91669F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrLabel1, "Default", "Text", "Page"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrLabel1, "es", "Text", "Página"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblreportTitle, "Default", "Font", new DevExpress.Drawing.DXFont("Arial", 16F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Bold | DevExpress.Drawing.DXFontStyle.Underline))))),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblreportTitle, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(10.00001F, 77.91663F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblreportTitle, "Default", "SizeF", new System.Drawing.SizeF(630F, 28.125F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblreportTitle, "Default", "Text", "Inventory Summary Report"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblreportTitle, "es", "Text", "Reporte Resumen de Inventario"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblStoreInformation, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(444.1668F, 1.589457E-05F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblStoreInformation, "Default", "SizeF", new System.Drawing.SizeF(195.8331F, 30.12502F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrlblStoreInformation, "Default", "Text", "store name"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPageInfo1, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(607.7082F, 9.999974F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPageInfo1, "Default", "SizeF", new System.Drawing.SizeF(32.29169F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPageInfo2, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(354.3746F, 30.12503F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPageInfo2, "Default", "SizeF", new System.Drawing.SizeF(285.6253F, 23F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPageInfo2, "Default", "TextFormatString", "{0:dddd, d\' de \'MMMM\' de \'yyyy h:mm tt}"),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPictureBox1, "Default", "LocationFloat", new DevExpress.Utils.PointFloat(10.00001F, 1.589457E-05F)),
            new DevExpress.XtraReports.Localization.LocalizationItem(this.xrPictureBox1, "Default", "SizeF", new System.Drawing.SizeF(126.0417F, 53.12501F))});
            this.Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public DevExpress.XtraReports.UI.DetailBand Detail;
        public DevExpress.XtraReports.UI.XRLabel lbText3;
        public DevExpress.XtraReports.UI.XRLabel lbText5;
        public DevExpress.XtraReports.UI.XRLabel lbText2;
        public DevExpress.XtraReports.UI.XRLabel lbText1;
        public DevExpress.XtraReports.UI.XRLabel lbTotalNumberOfItems;
        public DevExpress.XtraReports.UI.XRLabel lbTotalItemsOnOrder;
        public DevExpress.XtraReports.UI.XRLabel lbTotalCostOfGoods;
        public DevExpress.XtraReports.UI.XRLabel lbTotalRetailValue;
        public DevExpress.XtraReports.UI.XRLabel lbText4;
        public DevExpress.XtraReports.UI.XRLabel lbText6;
        public DevExpress.XtraReports.UI.XRLabel lbText7;
        public DevExpress.XtraReports.UI.XRLabel lbtotalMerchandiseDamaged;
        public DevExpress.XtraReports.UI.XRLabel lbtotalMissingPartsValue;
        public DevExpress.XtraReports.UI.XRLabel lbtotalNetValue;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrlblreportTitle;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        public DevExpress.XtraReports.UI.XRLabel xrlblStoreInformation;
        public DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
    }
}
