using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware
{
    /// <summary>
    /// The Payware processor's administration dialog (ICreditCardTrans.ShowAdminDialog). Payware is
    /// administered on its own server; the dialog says so and closes.
    /// </summary>
    public class AdminScreen : Form
    {
        public AdminScreen()
        {
            Text = "Payware";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 110);

            var label = new Label
            {
                Text = "Payware settings are kept on the Payware server.",
                AutoSize = false,
                Location = new Point(12, 12),
                Size = new Size(336, 48)
            };
            var close = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 72) };
            Controls.Add(label);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
