#region

using System.ComponentModel;
using Galtefen.JSMS.Application.Framework.Views;

#endregion

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Base for report sub controls; adds designer support on top of UserControlView.
    /// </summary>
    public class BaseSubControl : UserControlView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public BaseSubControl()
            : base()
        {
            // Starts every sub control with an empty title; subclasses set their own before the
            // handle is created.
            base.title = "";

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSubControl));
            this.SuspendLayout();
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseSubControl";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
