/*
 * Turns the policy's HTML into plain text for a read-only box and keeps an off-screen white bitmap
 * the size of the signature panel. Left-button drags draw line segments into that bitmap, and the
 * panel's Paint handler copies it to the screen. Accept asks for a signature only when the policy
 * requires one, and then saves the bitmap as PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.CustomerPolicies;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Shows a customer policy (its title and text) to the customer, who accepts it, signing first
    /// when the policy requires a signature, or rejects it. Result is the customer's answer
    /// (Unknown when the form is closed without one); SignaturePng the signature drawn, as PNG.
    /// </summary>
    public partial class PolicyOptInForm : BaseForm
    {
        private readonly CustomerPolicyShowEvent _policy;
        private readonly Bitmap _signature;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp. A stroke therefore starts only from a press
        /// inside the panel.
        /// </summary>
        private Point? _lastPoint;
        /// <summary>
        /// True once any segment has been drawn since the last Clear. Accept checks it before
        /// taking the signature.
        /// </summary>
        private bool _signed;

        public PolicyOptInForm(CustomerPolicyShowEvent policy)
        {
            _policy = policy;
            InitializeComponent();
            Text = policy.PolicyTitle;
            lblTitle.Text = policy.PolicyTitle;
            // The policy is stored as HTML; the form shows its text.
            var text = Regex.Replace(policy.PolicyHtml ?? "", @"<\s*(br|/p|/div|/li)\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            // Line-ending tags have already become line breaks; this step strips every other tag
            // and decodes entities. For example, "<p>A &amp; B</p><p>C</p>" becomes "A & B", a new
            // line, then "C".
            memoPolicy.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            // Created after InitializeComponent, so the panel already has its 480 by 110 size.
            _signature = new Bitmap(pnlSignature.Width, pnlSignature.Height);
            using (var g = Graphics.FromImage(_signature)) g.Clear(Color.White);
            pnlSignature.Visible = policy.RequiresSignature;
            lblSignHere.Visible = policy.RequiresSignature;
            sbClearSignature.Visible = policy.RequiresSignature;
        }

        public CustomerPolicyShowEventResult.CustomerPolicyShowEventAction Result { get; private set; }

        public byte[] SignaturePng { get; private set; }

        private void pnlSignature_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(_signature, 0, 0);
        }

        private void pnlSignature_MouseDown(object sender, MouseEventArgs e)
        {
            _lastPoint = e.Location;
        }

        private void pnlSignature_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without the left button, or after MouseUp, draw nothing.
            if (_lastPoint == null || e.Button != MouseButtons.Left) return;
            using (var g = Graphics.FromImage(_signature))
            using (var pen = new Pen(Color.Black, 2))
            {
                g.DrawLine(pen, _lastPoint.Value, e.Location);
            }
            // Each segment starts where the last one ended, so successive moves join into one
            // continuous stroke.
            _lastPoint = e.Location;
            _signed = true;
            // Invalidate raises Paint, which redraws the panel from the bitmap.
            pnlSignature.Invalidate();
        }

        private void pnlSignature_MouseUp(object sender, MouseEventArgs e)
        {
            _lastPoint = null;
        }

        private void sbClearSignature_Click(object sender, EventArgs e)
        {
            using (var g = Graphics.FromImage(_signature)) g.Clear(Color.White);
            // Clearing resets the flag, so Accept asks for a new signature.
            _signed = false;
            pnlSignature.Invalidate();
        }

        private void sbAccept_Click(object sender, EventArgs e)
        {
            // When no signature is required, SignaturePng stays null.
            if (_policy.RequiresSignature)
            {
                if (!_signed)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Please sign the policy.", Text);
                    return;
                }
                using (var png = new MemoryStream())
                {
                    _signature.Save(png, ImageFormat.Png);
                    SignaturePng = png.ToArray();
                }
            }
            // Result is set before DialogResult closes the dialog, so the caller reads the answer
            // alongside OK.
            Result = CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Accepted;
            DialogResult = DialogResult.OK;
        }

        private void sbReject_Click(object sender, EventArgs e)
        {
            Result = CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Rejected;
            DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _signature?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
