/*
 * Asks how to generate the fiscal document for one invoice, queues a generation job and polls it
 * until it ends, using the tab control as a set of screens switched only in code. The constructor
 * shows a progress tab; Load fetches the config, builds the view model, binds the editors to it
 * and then shows the options tab, or starts generation at once when auto-generation applies. The
 * accept and manual-confirm handlers both turn the view model into request parameters, queue the
 * job, poll its status each second and close the form whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.FiscalDocumentGenerating
{
    public partial class FiscalDocumentGeneratingForm : BaseForm
    {
        /// <summary>
        /// Used once, in Load; _config stays null until that await returns.
        /// </summary>
        private IFiscalDocumentConfigProvider _configProvider;
        private FiscalDocumentGenerationServiceConfig _config;
        private IFiscalDocumentGeneratingQueueService _queueService;
        /// <summary>
        /// Assigned only in Load, after the config arrives; every click handler reads the user's
        /// choices from it.
        /// </summary>
        private FiscalDocumentGeneratingViewModel _genVm;
        /// <summary>
        /// Set by the caller before the form is shown and copied into every request this form
        /// queues.
        /// </summary>
        public Guid InvoiceGid { get; set; }

        public FiscalDocumentGeneratingForm(IFiscalDocumentConfigProvider configProvider, IFiscalDocumentGeneratingQueueService queueService)
        {
            _configProvider = configProvider;
            _queueService = queueService;
            InitializeComponent();
            // Shows the second progress tab while Load fetches the config; hidden headers mean the
            // user cannot switch tabs by hand.
            xtraTabControl1.SelectedTabPage = xtraTabPage4;
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Holds the user's choices for binding in Load; GetParameters turns them into the request
        /// sent to the queue service.
        /// </summary>
        public class FiscalDocumentGeneratingViewModel : INotifyPropertyChanged
        {
            private string _fiscalDocumentNumber;
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Starts as an empty string, so an automatic request carries "" rather than null when
            /// the email box is left alone.
            /// </summary>
            public string EmailTextBoxText { get; set; } = "";

            public bool NumberOfCopiesVisible { get; set; } = true;
            /// <summary>
            /// With MinimumNumberOfCopies and NumberOfCopies left at 0, the spin editor runs from 0
            /// to 3 and starts at 0.
            /// </summary>
            public int MaximumNumberOfCopies { get; set; } = 3;

            public FiscalDocumentGeneratingViewModel(FiscalDocumentGenerationServiceConfig config)
            {
                // A null destination list becomes an empty array, so the Any and Count calls never
                // meet null.
                Destinations = config.Destinations?.ToArray() ?? new FiscalDocumentGenerationDestination[0];
                if (Destinations.Any())
                {
                    DestinationVisible = true;
                    // Preselects the destination whose Description sorts first, e.g. "Printer B"
                    // and "Email A" give the Gid of "Email A". With no destinations the box stays
                    // hidden and DestinationGuid stays Guid.Empty.
                    DestinationGuid = Destinations.OrderBy(d => d.Description).Select(d => d.Gid).FirstOrDefault();
                }
            }

            public bool EmailVisible { get; set; }

            public string FiscalDocumentNumber
            {
                get
                {
                    return _fiscalDocumentNumber;
                }
                set
                {
                    // Compares against the stored, already padded text, so writing back the padded
                    // form is a no-op and raises no event.
                    if (value != _fiscalDocumentNumber)
                    {
                        var s = value.Split('-');
                        if(s.Count() == 2)
                        {
                            // Pads each side of a "series-number" value, e.g. "12-345" becomes
                            // "00012-00000345"; text without exactly one dash is stored unchanged.
                            _fiscalDocumentNumber = s[0].PadLeft(5,'0') + "-" + s[1].PadLeft(8, '0');
                        }
                        else
                        {
                            _fiscalDocumentNumber = value;
                        }
                        // Only this property raises PropertyChanged, so only its padded value
                        // flows back into the bound editor.
                        OnPropertyChanged();
                    }
                }
            }
            public int NumberOfCopies { get; set; }

            public int MinimumNumberOfCopies { get; set; }

            public bool DestinationVisible { get; set; }
            public Guid DestinationGuid { get; set; }

            public IEnumerable<FiscalDocumentGenerationDestination> Destinations { get; set; }

            [NotifyPropertyChangedInvocator]
            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// A manual request carries only the flag and the typed number; an automatic one
            /// carries destination, email and copy count. The caller fills in InvoiceGid.
            /// </summary>
            public FiscalDocumentGenerationRequestParameters GetParameters(bool isManual = false)
            {
                if (isManual)
                {
                    return new FiscalDocumentGenerationRequestParameters()
                    {
                        IsManual = true,
                        FiscalDocumentNumber = FiscalDocumentNumber
                    };
                }

                return new FiscalDocumentGenerationRequestParameters()
                {
                    DestinationGid = DestinationGuid,
                    EmailAddress = EmailTextBoxText,
                    NumberOfCopies = NumberOfCopies
                };
            }
        }

        private void xtraTabPage1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs from the accept button or straight from Load. Every path ends in Close, after a
        /// message box on failure.
        /// </summary>
        private async void sbAccept_Click(object sender, EventArgs e)
        {
            var r = _genVm.GetParameters();
            r.InvoiceGid = InvoiceGid;
            progressPanel1.Caption = "Generating Fiscal Document";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            try
            {
                // Lets the progress tab paint before the first await on the queue service.
                System.Windows.Forms.Application.DoEvents();
                FiscalDocumentGenerationJobQueueResult result =
                    await _queueService.QueueJob(r);
                if (result.Queued)
                {
                    var startTime = DateTime.Now;

                    // Polls for up to 360 seconds; each round awaits a status call and then waits
                    // one second.
                    while (DateTime.Now <= startTime.AddSeconds(360))
                    {
                        var status =
                            await _queueService.GetStatus(result.JobGid);

                        progressPanel1.Description = status.Status.StatusText;
                        if (status.IsCompleted)
                        {
                            // A completed job with DocumentGenerated true closes silently; any
                            // other completed result shows its error message, or "No results" when
                            // there are none.
                            if(status.Results?.DocumentGenerated ?? false)
                            {
                                Close();
                                return;
                            }

                            XtraMessageBox.Show(status.Results?.ErrorMessage ?? "No results", "error");
                            Close();
                            return;
                        }
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                    // Both the timeout and the not-queued case are thrown so the catch below
                    // reports them and closes the form.
                    throw new Exception("Timeout.");
                }
                throw new Exception("Fiscal document job was not queued.");
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, "Error");
                Close();
                return;
            }
           
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sbManual_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = xtraTabPage3;
        }

        private async void simpleButton3_Click(object sender, EventArgs e)
        {
            // Asks for confirmation showing the padded number; only Yes queues the manual job.
            if (XtraMessageBox.Show("Processar esta factura como manual y con el numero " + _genVm.FiscalDocumentNumber + "?", "Factura Manual", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var r = _genVm.GetParameters(true);
                r.FiscalDocumentNumber = _genVm.FiscalDocumentNumber;
                r.InvoiceGid = InvoiceGid;
                progressPanel1.Caption = "Generating Fiscal Document";
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    FiscalDocumentGenerationJobQueueResult result =
                        await _queueService.QueueJob(r);
                    if (result.Queued)
                    {
                        var startTime = DateTime.Now;


                        // The manual job gets a 60-second polling limit instead of 360.
                        while (DateTime.Now <= startTime.AddSeconds(60))
                        {
                            var status =
                                await _queueService.GetStatus(result.JobGid);


                            progressPanel1.Description = status.Status.StatusText;
                            if (status.IsCompleted)
                            {
                                if (status.Results?.DocumentGenerated ?? false)
                                {
                                    Close();
                                    return;
                                }

                                XtraMessageBox.Show(status.Results?.ErrorMessage ?? "No results", "error");
                                Close();
                                return;
                            }
                            await System.Threading.Tasks.Task.Delay(1000);
                        }
                        throw new Exception("Timeout.");
                    }
                    throw new Exception("Fiscal document job was not queued.");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Error");
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the screen once the config is available; a failed fetch shows the error and
        /// closes the form before any binding runs.
        /// </summary>
        private async void FiscalDocumentGeneratingForm_Load(object sender, EventArgs e)
        {
         
            try
            {
                _config = await _configProvider.GetConfig();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error");
                Close();
                return;
            }



            // The lookup shows the Description column captioned "Name" and stores Gid, the same
            // kind of value as the bound DestinationGuid.
            leDestination.Properties.Columns.Add(
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Name"));
            this.leDestination.Properties.ValueMember = "Gid";
            this.leDestination.Properties.DisplayMember = "Description";

            // Keeps the copy count a whole number so it fits the int NumberOfCopies binding.
            seNumberOfCopies.Properties.IsFloatValue = false;
            seNumberOfCopies.Properties.Increment = 1;
            _genVm = new FiscalDocumentGeneratingViewModel(_config);

            this.lblDestination.DataBindings.Add("Visible", _genVm, "DestinationVisible", false,
                DataSourceUpdateMode.OnPropertyChanged);
            this.leDestination.DataBindings.Add("Visible", _genVm, "DestinationVisible", false,
                DataSourceUpdateMode.OnPropertyChanged);

            this.leDestination.DataBindings.Add("EditValue", _genVm, "DestinationGuid", false,
                DataSourceUpdateMode.OnPropertyChanged);

            // The list is set after EditValue is bound so the lookup can match the preselected Gid
            // against these rows.
            this.leDestination.Properties.DataSource = _genVm.Destinations;


            this.lblNumberCopies.DataBindings.Add("Visible", _genVm, "NumberOfCopiesVisible", false,
                DataSourceUpdateMode.OnPropertyChanged);
            this.seNumberOfCopies.DataBindings.Add("Visible", _genVm, "NumberOfCopiesVisible", false,
                DataSourceUpdateMode.OnPropertyChanged);
            this.seNumberOfCopies.DataBindings.Add("EditValue", _genVm, "NumberOfCopies", false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Read once here; later changes to the view model limits do not reach the editor.
            this.seNumberOfCopies.Properties.MinValue = _genVm.MinimumNumberOfCopies;
            this.seNumberOfCopies.Properties.MaxValue = _genVm.MaximumNumberOfCopies;

            // Visibility is copied once instead of bound, so the email box stays as EmailVisible
            // was at this moment.
            lblEmailAddress.Visible = _genVm.EmailVisible;
            txtEmailAddress.Visible = _genVm.EmailVisible;

            txtEmailAddress.DataBindings.Add("EditValue", _genVm, "EmailTextBoxText", false,
                DataSourceUpdateMode.OnPropertyChanged);

            // OnValidation updates the view model only when the editor validates, for example on
            // leaving it, which is when the padding in FiscalDocumentNumber runs.
            this.txtFiscalDocumentNumber.DataBindings.Add("EditValue", _genVm, "FiscalDocumentNumber", false,
                DataSourceUpdateMode.OnValidation);
            this.txtFiscalDocumentNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 1 to 5 digits, a dash and 1 to 8 digits, the same widths the view model pads
            // to, so an accepted value always has exactly one dash.
            this.txtFiscalDocumentNumber.Properties.Mask.EditMask = @"\d{1,5}-\d{1,8}";
            this.txtFiscalDocumentNumber.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Turning the transition off makes the jump from the loading tab to the options tab
            // instant; it is turned back on for later switches.
            xtraTabControl1.Transition.AllowTransition = DevExpress.Utils.DefaultBoolean.False;
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Transition.AllowTransition = DevExpress.Utils.DefaultBoolean.True;


            // With auto-generation on and exactly one destination, which the view model has
            // already preselected, generation starts without user input; the handler ignores its
            // sender and event arguments, so passing null is enough.
            if (_config.AutoGenerateFiscalDocument && _genVm.Destinations.Count() == 1)
            {
                sbAccept_Click(null, null);
            }

        }
    }
}
