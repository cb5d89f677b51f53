/*
 * A dialog with a calendar and a button. Clicking the button passes the chosen date and the
 * session given at construction to VentasLAPInterface.RunInterface, then shows the string it
 * returns. The constructor opens a unit of work from that session, and Dispose releases it before
 * the designer components.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterfacesExternal.LAP_Peru;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    /// <summary>
    /// Pop-up that exports one day's sales through VentasLAPInterface and shows the service's
    /// result message; the caller supplies the session.
    /// </summary>
    public class VentasLAP : BaseForm
    {
        private AppSession _appSession;
        private UnitOfWork _uow;
        private IContainer components;
        private SimpleButton btnVentasLAP;
        private CalendarControl calendarControl1;

        public VentasLAP(AppSession appSession)
        {
            _appSession = appSession;
            // This unit of work is opened on every construction but the button handler never uses
            // it.
            _uow = appSession.BeginUnitOfWork();

            // The button's Click handler is wired here, so clicks reach BtnVentasLAP_Click only
            // after this call.
            InitializeComponent();
        }



        private void BtnVentasLAP_Click(object sender, EventArgs e)
        {

            // The calendar's DateTime is passed unchanged, including any time part, so the export
            // receives whatever the control holds.
            var date = calendarControl1.DateTime;

            // A new VentasLAPInterface is created on each click from the stored session.
            var rs = new VentasLAPInterface(_appSession).RunInterface(date);


            // Shows the returned text as-is, whatever it reports.
            XtraMessageBox.Show(rs);
        }

        protected override void Dispose(bool disposing)
        {
            // Nulling the field after disposal makes a repeated Dispose(true) skip it.
            if (disposing && _uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button image comes from the form's resources under the key
        /// btnVentasLAP.ImageOptions.Image.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VentasLAP));
            this.btnVentasLAP = new SimpleButton();
            this.calendarControl1 = new CalendarControl();
            ((ISupportInitialize)(this.calendarControl1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVentasLAP
            // 
            this.btnVentasLAP.Appearance.Options.UseTextOptions = true;
            this.btnVentasLAP.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnVentasLAP.ImageOptions.Image = ((Image)(resources.GetObject("btnVentasLAP.ImageOptions.Image")));
            this.btnVentasLAP.Location = new Point(124, 245);
            this.btnVentasLAP.Name = "btnVentasLAP";
            this.btnVentasLAP.Size = new Size(157, 59);
            this.btnVentasLAP.TabIndex = 1;
            this.btnVentasLAP.Text = "Generar documento para LAP";
            this.btnVentasLAP.Click += new EventHandler(this.BtnVentasLAP_Click);
            // 
            // calendarControl1
            // 
            this.calendarControl1.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.calendarControl1.Location = new Point(12, 12);
            this.calendarControl1.Name = "calendarControl1";
            this.calendarControl1.Size = new Size(269, 227);
            this.calendarControl1.TabIndex = 2;
            // 
            // VentasLAP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(294, 317);
            this.Controls.Add(this.calendarControl1);
            this.Controls.Add(this.btnVentasLAP);
            this.Name = "VentasLAP";
            this.Text = "VentasLAP";
            ((ISupportInitialize)(this.calendarControl1.CalendarTimeProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
