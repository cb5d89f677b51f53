/*
 * Shows a single bordered label that reports this control's row and column. Setting Row or Col
 * stores the value and immediately rewrites the label. Before either is set, the label shows
 * whatever text the resources give it.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public class EmptyGridControl : UserControl
    {
        int _row;
        int _col;

        private IContainer components;
        private LabelControl labelControl1;

        public int Row
        {
            get { return _row; }
            set
            {
                _row = value;
                UpdateTestlabel();
            }
        }
        public int Col
        {
            get { return _col; }
            set
            {
                _col = value;
                UpdateTestlabel();
            }
        }

        public EmptyGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the text from the current properties, e.g. Row 2 and Col 3 give "Row = 2 / Col =
        /// 3". It is public, so callers can refresh the label without changing either value.
        /// </summary>
        public void UpdateTestlabel()
        {
            labelControl1.Text = string.Format("Row = {0} / Col = {1}", Row, Col);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmptyGridControl));
            this.labelControl1 = new LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // EmptyGridControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.labelControl1);
            this.Name = "EmptyGridControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
