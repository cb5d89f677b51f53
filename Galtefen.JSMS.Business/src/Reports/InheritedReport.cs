/*
 * Derives a report from rptTemplate whose constructor runs InitializeComponent, which sets the
 * detail band height, turns off style priorities on the name labels and panel, and adds the five
 * bands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Reports
{
    public class InheritedReport : rptTemplate
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // Detail
            //
            this.Detail.HeightF = 156.25F;
            //
            // lbReportName
            //
            this.lbReportName.StylePriority.UseBorders = false;
            this.lbReportName.StylePriority.UseFont = false;
            this.lbReportName.StylePriority.UseForeColor = false;
            //
            // lbStoreName
            //
            this.lbStoreName.StylePriority.UseBorders = false;
            this.lbStoreName.StylePriority.UseFont = false;
            this.lbStoreName.StylePriority.UseForeColor = false;
            this.xrPanel1.StylePriority.UseBackColor = false;
            // 
            // InheritedReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public InheritedReport()
        {
            InitializeComponent();
        }
    }
}
