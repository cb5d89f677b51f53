/*
 * Edits one CharmReceiptPrinter in a dialog. The constructor adds the printer to xpcPrinters, and
 * the designer binds each editor to a property of that printer, so edits reach the object as they
 * are made. On Load the three lookups get their lists, and choosing a printer type enables only
 * the fields that type uses. Save closes with the OK result set on its button, and the other
 * button closes with Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Printers;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    public partial class CharmReceiptPrinterSettingsDetail : BaseForm
    {
        /// <summary>
        /// Supplies the system settings read on Load for the list of Windows printers.
        /// </summary>
        ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// The object being edited; its Session is also handed to the collection in ResolveSession.
        /// </summary>
        CharmReceiptPrinter _printer;

        public CharmReceiptPrinterSettingsDetail()
        {
            InitializeComponent();
        }

        public CharmReceiptPrinterSettingsDetail(ISettingsCoordinator settingsCoordinator, CharmReceiptPrinter printer)
        {
            _settingsCoordinator = settingsCoordinator;
            _printer = printer;
            InitializeComponent();
            // InitializeComponent must run first because it creates xpcPrinters. The designer
            // turns loading off on the collection, so this printer is its only row and the bound
            // editors show it.
            xpcPrinters.Add(_printer);
        }

        private void xpcPrinters_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void xpcPrinters_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            // Gives XPO the printer's own session, so the collection works in the same session
            // that holds the object being edited.
            e.Session = _printer.Session;
        }

        private void CharmReceiptPrinterSettingsDetail_Load(object sender, EventArgs e)
        {
            // Reads the setting stored under "iPad.printers". Its printers list feeds the Windows
            // printer lookup, which uses windowsPrinterName as both display and value member.
            printerInterfaceConfig pic = _settingsCoordinator.system.getSetting<printerInterfaceConfig>("iPad.printers");
            leWindowsPrinters.Properties.DataSource = pic.printers;
            // Both type lookups show Value and store Key, as set in the designer.
            lePrinterType.Properties.DataSource = CharmReceiptPrinter.PrinterTypeDescriptions();
            leDeviceTypes.Properties.DataSource = Receipt.PrinterTypeDescriptions();
        }

        private void txtInputFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the current path, and only an OK result writes back. Setting
            // Text updates the bound InputFolder.
            folderBrowserDialog.SelectedPath = txtInputFolder.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtInputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            // The OK result comes from the DialogResult that the designer sets on sbSave.
            Close();
        }

        private void txtOutputPath_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txtOutputPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = txtOutputPath.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtOutputPath.Text = folderBrowserDialog.SelectedPath;
            }

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The designer gives simpleButton1 DialogResult OK, so this assignment is what makes
            // the close report Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lePrinterType_EditValueChanged(object sender, EventArgs e)
        {
            // DspFerma enables every field but the Windows printer list, SpoolerFiscal enables
            // only the two folders, and WindowsPrinter enables only the printer list. Any other
            // value leaves each enabled state as it was.
            CharmReceiptPrinter.PrinterType pt = (CharmReceiptPrinter.PrinterType)lePrinterType.EditValue;
            switch (pt)
            {
                case CharmReceiptPrinter.PrinterType.WindowsPrinter:
                    leWindowsPrinters.Enabled = true;
                    txtInputFolder.Enabled = false;
                    txtOutputPath.Enabled = false;
                    txtBranchOffice.Enabled = false;
                    txtPrinterPort.Enabled = false;
                    txtLocationNumber.Enabled = false;
                    leDeviceTypes.Enabled = false;
                    break;
                case CharmReceiptPrinter.PrinterType.SpoolerFiscal:
                    leWindowsPrinters.Enabled = false;
                    txtInputFolder.Enabled = true;
                    txtOutputPath.Enabled = true;
                    txtBranchOffice.Enabled = false;
                    txtPrinterPort.Enabled = false;
                    txtLocationNumber.Enabled = false;
                    leDeviceTypes.Enabled = false;
                    break;
                case CharmReceiptPrinter.PrinterType.DspFerma:
                    leWindowsPrinters.Enabled = false;
                    txtInputFolder.Enabled = true;
                    txtOutputPath.Enabled = true;
                    txtBranchOffice.Enabled = true;
                    txtPrinterPort.Enabled = true;
                    txtLocationNumber.Enabled = true;
                    leDeviceTypes.Enabled = true;
                    break;
            }

        }
    }
}
