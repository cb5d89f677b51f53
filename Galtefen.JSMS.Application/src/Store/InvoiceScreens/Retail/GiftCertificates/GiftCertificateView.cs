using System.ComponentModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.GiftCertificates;

/// <summary>
/// Base for gift certificate screens; ViewLoaded and ViewUnloaded are no-op hooks that subclasses
/// override, and NavForm is set from outside rather than by this class.
/// </summary>
public class GiftCertificateView : UserControl
{
    /// <summary>
    /// Gets or sets the navigation form.
    /// </summary>
    public GiftCertificateNavigationForm NavForm { get; set; }

    #region Public Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GiftCertificateView"/> class.
    /// </summary>
    public GiftCertificateView()
    {
        InitializeComponent();
    }

    #endregion Public Constructors

    #region Public Methods

    /// <summary>
    /// Called when [view loaded].
    /// </summary>
    public virtual void ViewLoaded()
    {
        // do nothing
    }

    /// <summary>
    /// Called when [view unloaded].
    /// </summary>
    public virtual void ViewUnloaded()
    {
        // do nothing
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // components stays null unless the designer adds a component needing disposal, so the null
        // check is required.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Public Methods

    #region Private Fields

    /// <summary>
    /// Filled only by designer code; null here because InitializeComponent never assigns it.
    /// </summary>
    private IContainer components;

    #endregion Private Fields

    #region Private Methods

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(GiftCertificateView));
        SuspendLayout();
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Name = "GiftCertificateView";
        ResumeLayout(false);
    }

    #endregion Private Methods
}
