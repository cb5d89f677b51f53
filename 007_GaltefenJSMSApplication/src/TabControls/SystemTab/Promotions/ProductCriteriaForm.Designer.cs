namespace Galtefen.JSMS.Application.TabControls.SystemTab.Promotions
{
    partial class ProductCriteriaForm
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
            this.components = new System.ComponentModel.Container();
            this.Name = "ProductCriteriaForm";
        }
    }
}
