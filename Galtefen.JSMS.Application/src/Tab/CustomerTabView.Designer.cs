namespace Galtefen.JSMS.Application.Tab
{
    partial class CustomerTabView
    {
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnNewCustomer;
        private Galtefen.JSMS.Application.Lists.CustomerListView customerListView1;
        private Galtefen.JSMS.Application.CustomerQuickLookView customerQuickLookView1;

        private void InitializeComponent()
        {
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.customerListView1 = new Galtefen.JSMS.Application.Lists.CustomerListView();
            this.customerQuickLookView1 = new Galtefen.JSMS.Application.CustomerQuickLookView();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.btnOpen);
            this.pnlSearch.Controls.Add(this.btnNewCustomer);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(800, 40);
            this.lblSearch.Location = new System.Drawing.Point(10, 13);
            this.lblSearch.Text = "Find";
            this.txtSearch.Location = new System.Drawing.Point(50, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(250, 20);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.btnSearch.Location = new System.Drawing.Point(306, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnOpen.Location = new System.Drawing.Point(392, 8);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 23);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnNewCustomer.Location = new System.Drawing.Point(478, 8);
            this.btnNewCustomer.Name = "btnNewCustomer";
            this.btnNewCustomer.Size = new System.Drawing.Size(110, 23);
            this.btnNewCustomer.Text = "New Customer";
            this.btnNewCustomer.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // customerQuickLookView1
            // 
            this.customerQuickLookView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customerQuickLookView1.Name = "customerQuickLookView1";
            this.customerQuickLookView1.Size = new System.Drawing.Size(800, 304);
            // 
            // customerListView1
            // 
            this.customerListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerListView1.Name = "customerListView1";
            // 
            // CustomerTabView
            // 
            this.Controls.Add(this.customerListView1);
            this.Controls.Add(this.customerQuickLookView1);
            this.Controls.Add(this.pnlSearch);
            this.Name = "CustomerTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.pnlSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
