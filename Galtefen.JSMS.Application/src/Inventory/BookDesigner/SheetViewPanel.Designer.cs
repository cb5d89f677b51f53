namespace Galtefen.JSMS.Application.Inventory.BookDesigner {
    partial class SheetViewPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SheetViewPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(1038, 677);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SheetViewPanel_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.SheetViewPanel_DragOver);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SheetViewPanel_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SheetViewPanel_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
