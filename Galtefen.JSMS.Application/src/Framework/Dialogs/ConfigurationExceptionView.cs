/*
 * Builds a fixed-size dialog entirely in code. Its caption is the exception's title, its body is a
 * label holding the description, and a single OK button closes it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;

namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    /// <summary>
    /// Tells the user which configuration a screen needs before it can be used (the title and
    /// description of a ConfigurationNeededException).
    /// </summary>
    public class ConfigurationExceptionView : BaseForm
    {
        public ConfigurationExceptionView(ConfigurationNeededException exception)
        {
            Text = exception.title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 160);

            // With vertical auto-size the label keeps its 396-pixel width and grows downward for
            // long descriptions.
            var lblDescription = new LabelControl
            {
                Name = "lblDescription",
                Text = exception.description,
                AutoSizeMode = LabelAutoSizeMode.Vertical,
                Location = new System.Drawing.Point(12, 12),
                Size = new System.Drawing.Size(396, 100)
            };
            // Its DialogResult closes a modally shown form, and as AcceptButton it also answers
            // Enter.
            var btnOk = new SimpleButton
            {
                Name = "btnOk",
                Text = "OK",
                DialogResult = DialogResult.OK,
                Location = new System.Drawing.Point(333, 125)
            };
            Controls.Add(lblDescription);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
