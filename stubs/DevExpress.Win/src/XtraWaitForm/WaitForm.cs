// Stand-in for DevExpress.XtraWaitForm: a progress panel showing its caption and description over a marquee bar.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A panel with a caption, a description and a running marquee bar.</summary>
    public class ProgressPanel : Control
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(Control.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.BottomLeft };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 18 };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 8, Style = ProgressBarStyle.Marquee };
        public ProgressPanel()
        {
            Size = new Size(246, 66);
            Controls.Add(bar); Controls.Add(description); Controls.Add(caption);
            caption.Text = "Please Wait"; description.Text = "Loading ...";
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(caption);
            AppearanceDescription.Changed += (s, e) => AppearanceDescription.ApplyTo(description);
        }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public bool ShowCaption { get => caption.Visible; set => caption.Visible = value; }
        public bool ShowDescription { get => description.Visible; set => description.Visible = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public int BarAnimationElementThickness { get; set; }
        /// <summary>
        /// Stored only: the panel always shows a marquee bar, whereas DevExpress's ProgressPanel
        /// draws the animation this type selects.
        /// </summary>
        public DevExpress.Utils.Animation.WaitingAnimatorType WaitAnimationType { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object StyleController { get; set; }
        public bool ShowToolTips { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }
}
