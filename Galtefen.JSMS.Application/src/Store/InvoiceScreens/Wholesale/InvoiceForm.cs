/*
 * Shows one wholesale invoice in a modal window where its lines, tax table, shipping carrier,
 * method and charge, reserve state and notes can be changed, then saved, paid, shipped or voided.
 * A caller constructs the form with an app session, then calls loadExisting, createNew or
 * createNewReturn; loadExisting queries the invoice through a designer-built collection, falls
 * back to a new sale, and blocks in ShowDialog until the form closes. Every query and edit runs in
 * the one unit of work made in the constructor, and ResolveSession hands that same unit to both
 * collections. Each handler changes the invoice, usually recalculates totals, and calls
 * UpdateButtonsAndText to redraw labels and button states. Changes reach the database only through
 * the commits in SaveInvoice and the payment handler.
 */
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Customer.DetailView;
using Galtefen.JSMS.Application.Framework.Dialogs;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Shared.CustomerInfoPanel;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Services.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Wholesale
{
	/// <summary>
	/// Modal editor for a single invoice; the window and its unit of work belong to one invoice for
	/// their whole life.
	/// </summary>
	public class InvoiceForm : BaseForm
	{
		/// <summary>
		/// Kept as the interface, but the handlers cast it to AppSession for the user name,
		/// reports, the payment wizard and the detail forms, so the object passed in is expected to
		/// be an AppSession.
		/// </summary>
		private IAppSession _AppSession;

		/// <summary>
		/// The invoice every handler reads and changes; it stays null until loadExisting runs, so
		/// no handler should fire before that.
		/// </summary>
		private Invoice _invoice;

		/// <summary>
		/// Also the session for every ad hoc query here: shipping carriers, shipping methods and
		/// customers are all read through it, so objects assigned to the invoice come from the
		/// invoice's own session.
		/// </summary>
		private DevExpress.Xpo.UnitOfWork _uow;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts with loading disabled (set in the designer code) so nothing is fetched before
		/// loadExisting sets its criteria; both grids use it as their data source.
		/// </summary>
		private DevExpress.Xpo.XPCollection xpcInvoice;

		private DevExpress.XtraGrid.GridControl gcInvoiceDetails;

		private DevExpress.XtraGrid.Views.Grid.GridView gvInvoiceDetails;

		private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;

		private DevExpress.XtraGrid.Columns.GridColumn colDescription;

		private DevExpress.XtraGrid.Columns.GridColumn colqty;

		private DevExpress.XtraGrid.Columns.GridColumn colprice;

		private DevExpress.XtraGrid.Columns.GridColumn coltotal;

		private DevExpress.Xpo.XPInstantFeedbackSource xpInstantFeedbackSource1;

		public DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar bar2;

		private DevExpress.XtraBars.BarLargeButtonItem bbPayments;

		private DevExpress.XtraBars.BarLargeButtonItem bbReturn;

		private DevExpress.XtraBars.BarLargeButtonItem bbReceipt;

		private DevExpress.XtraBars.BarLargeButtonItem btnCompleteShip;

		private DevExpress.XtraBars.BarStaticItem barTextInfo;

		private DevExpress.XtraBars.BarLargeButtonItem bbTools;

		private DevExpress.XtraBars.BarLargeButtonItem btnClose;

		public DevExpress.XtraBars.Bar bar1;

		public DevExpress.XtraBars.BarEditItem barEditStyleNumberType;

		public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private DevExpress.XtraBars.BarStaticItem lblSoldBy;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraBars.BarButtonItem barButtonItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.BarButtonItem barButtonItem3;

		private DevExpress.XtraBars.BarButtonItem barButtonItem4;

		private DevExpress.XtraBars.BarButtonItem barButtonItem5;

		private DevExpress.XtraBars.BarButtonItem bbVoid;

		private DevExpress.XtraBars.BarButtonItem bbUnlock;

		private DevExpress.XtraBars.BarButtonItem bbWebOrderCancel;

		private DevExpress.XtraEditors.GroupControl groupControl2;

		private DevExpress.XtraEditors.GroupControl grpInvoiceDetails;

		private DevExpress.XtraEditors.SimpleButton TaxRateButton;

		private DevExpress.XtraEditors.TextEdit txtInvoiceTaxRate;

		private DevExpress.XtraEditors.TextEdit txtInvoiceShipMethod;

		private DevExpress.XtraEditors.TextEdit txtInvoiceBalance;

		private DevExpress.XtraEditors.TextEdit txtInvoiceState;

		private DevExpress.XtraEditors.TextEdit txtInvoiceType;

		private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;

		private DevExpress.XtraEditors.TextEdit txtInvoiceTotal;

		private DevExpress.XtraEditors.TextEdit txtInvoiceTaxAmount;

		private DevExpress.XtraEditors.TextEdit txtInvoiceShippingAmount;

		private DevExpress.XtraEditors.TextEdit txtInvoiceSubTotal;

		private DevExpress.XtraEditors.LabelControl labelControl9;

		private Label label3;

		private Label label1;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private DevExpress.XtraBars.BarLargeButtonItem bbSave;

		private GroupControl popupTaxRatePAnel;

		private SimpleButton CancelTaxRateChangesButton;

		private SimpleButton ApplyTaxRateChangesButton;

		private LookUpEdit leTaxRate;

		private LabelControl lblTaxRate;

		private CheckEdit ckOverideTaxRate;

		private DevExpress.XtraBars.PopupControlContainer popupTaxRate;

		private SimpleButton btnShipCarrier;

		private SimpleButton btnShipping;

		private DevExpress.XtraBars.PopupControlContainer popupShipCarrier;

		private GroupControl gcShipCarrier;

		private LabelControl labelControl5;

		private SimpleButton btnShipCarrierApply;

		private SimpleButton btnShipCarrierCancel;

		/// <summary>
		/// Its items come from resources, each with a value; the carrier apply handler converts the
		/// chosen value to an int and matches it against carrier ids.
		/// </summary>
		private ImageComboBoxEdit cmbShipCarrierType;

		private DevExpress.XtraBars.PopupControlContainer popupShippingAmount;

		private GroupControl gcShippingAmount;

		private SimpleButton btnCancelShippingAmount;

		private SimpleButton btnShippingAmountApply;

		private TextEdit txtShippingAmount;

		private LabelControl labelControl7;

		/// <summary>
		/// Filled with shipping methods on each refresh; its value member is the id, which the
		/// carrier apply handler converts back to a ShippingMethodType.
		/// </summary>
		private LookUpEdit lkShippingMethod;

		private LabelControl labelControl8;

		private DevExpress.XtraBars.PopupMenu popupMenu2;

		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riQtyEditor;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private DevExpress.XtraEditors.GroupControl groupControl3;

		/// <summary>
		/// Second, read-only grid bound to the same invoice collection, showing posted dates and
		/// amounts sorted by date with a footer summary on amounts.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private DevExpress.XtraGrid.Columns.GridColumn colpostedDate;

		private DevExpress.XtraGrid.Columns.GridColumn colamount;

		private CustomerInfoPanel customerInfoPanel1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem6;

		private DevExpress.XtraGrid.Columns.GridColumn gcLocation;

		/// <summary>
		/// Feeds the location lookup in the detail grid; it resolves to this form's unit of work,
		/// so a picked location belongs to the same session as the line it is set on.
		/// </summary>
		private XPCollection xpcLocations;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

		private ContextMenuStrip cmsGrid;

		private ToolStripMenuItem changeLocationToolStripMenuItem;

		private DevExpress.XtraGrid.Columns.GridColumn colOrderedQty;

		private DevExpress.XtraBars.BarLargeButtonItem bbiReserve;

		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riPriceEdit;

		private LabelControl labelControl6;

		/// <summary>
		/// Visible only while the invoice has a real ship date; its visibility is also the switch
		/// that lets SaveInvoice write the date back.
		/// </summary>
		private DateEdit txtShipDate;

		/// <summary>
		/// The session must be ready to open a unit of work, because the constructor begins one
		/// right away.
		/// </summary>
		public InvoiceForm(IAppSession was)
		{
			_AppSession = was;
			// Each form owns its own unit of work; edits stay uncommitted until SaveInvoice or the
			// payment step commits them, and closing without either leaves them unsaved.
			_uow = was.BeginUnitOfWork();
			// Runs after the unit of work exists, so the ResolveSession handlers attached in the
			// designer code have a session to hand out when the collections first ask.
			InitializeComponent();
		}

		/// <summary>
		/// Loads the invoice with the given id into the form, or starts a new sale when none
		/// matches, refreshes every label, then shows the form modally.
		/// </summary>
		public void loadExisting(int id)
		{
			// The criteria is built against this form's unit of work, so the loaded invoice and
			// every object it reaches share one session and are saved by one commit.
			xpcInvoice.Criteria = DevExpress.Xpo.XPQuery<Invoice>.TransformExpression((DevExpress.Xpo.Session)_uow, (Invoice o) => o.id == id);
			// Loading is switched on only now that the criteria is set; the designer leaves it off
			// so the collection does not fetch every invoice.
			xpcInvoice.LoadingEnabled = true;
			xpcInvoice.Load();
			// No invoice matched the id, which is how createNew's -1 ends up here: a fresh
			// regular-sale invoice is added in the same unit of work so the grids and totals still
			// have a row to bind to.
			if (xpcInvoice.Count == 0)
			{
				xpcInvoice.Add(new Invoice((DevExpress.Xpo.Session)_uow)
				{
					invoiceType = Invoice.InvoiceType.Sale
				});
			}
			// The first row becomes the invoice every handler works on, whether it was loaded or
			// just added.
			_invoice = xpcInvoice[0] as Invoice;
			UpdateButtonsAndText();
			// Shows the form modally, so this call does not return until the form is closed;
			// callers get control back only after any save or payment.
			ShowDialog();
		}

		public void createNew()
		{
			loadExisting(-1);
		}

		public void createNewReturn()
		{
			loadExisting(-1);
			_invoice.invoiceType = Invoice.InvoiceType.Return;
		}

		/// <summary>
		/// Both XPCollections on the form resolve to this form's unit of work, so locations and
		/// invoice rows come from the same session as the edits made here.
		/// </summary>
		private void ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
		{
			e.Session = _uow;
		}

		/// <summary>
		/// Rebuilds the whole display from the invoice and sets which buttons work; nearly every
		/// handler calls it after a change, so it must stay free of side effects on the invoice.
		/// </summary>
		private void UpdateButtonsAndText()
		{
			// Payments need a stored invoice; an id below zero means it has not been saved yet.
			bbPayments.Enabled = _invoice.id >= 0;
			// With nothing owed there is nothing to take, so the button stays off even for a saved
			// invoice.
			if (_invoice.balance == 0.00m)
			{
				// Example: a saved invoice with id 12 and balance 40.00 keeps Payments on, while
				// the same invoice at balance 0.00 turns it off here.
				bbPayments.Enabled = false;
			}
			customerInfoPanel1.UpdateData(_invoice);
			if (_invoice.createdBy != null)
			{
				lblSoldBy.Caption = "Sold By: " + _invoice.createdBy.Name;
			}
			// Notes are copied into the panel on every refresh, and SaveInvoice copies them back
			// before committing, so edits typed in the panel are kept only through a save.
			customerInfoPanel1.memoNotes.Text = _invoice.comments;
			// The customer-detail and pay-account buttons on the shared panel are hidden on this
			// form each time the display is rebuilt.
			customerInfoPanel1.btnCustomerDetail.Visible = false;
			customerInfoPanel1.btnPayAcct.Visible = false;
			string format = "Logged In As: {0}\n{1}\n";
			string format2 = "Location";
			// With the user name U the caption becomes "Logged In As: U" followed by two line
			// breaks, because the second placeholder gets an empty string.
			barTextInfo.Caption = string.Format(format, (_AppSession as AppSession).user.Name, "");
			DevExpress.XtraBars.BarStaticItem barStaticItem = barTextInfo;
			// The format string has no placeholder, so the caption ends with the literal word and
			// the default location value is not inserted.
			barStaticItem.Caption = barStaticItem.Caption + string.Format(format2, _invoice.getInvoiceDefaultLocation());
			// Shipping methods are queried again on each refresh so the lookup lists whatever the
			// unit of work currently holds.
			lkShippingMethod.Properties.DataSource = DevExpress.Xpo.XPQueryExtensions.Query<ShippingMethodType>((DevExpress.Xpo.Session)_uow).ToList();
			txtInvoiceShippingAmount.EditValue = _invoice.shippingAmount;
			if (_invoice.shippingCarrier != null)
			{
				txtInvoiceShipMethod.Text = _invoice.shippingCarrier.description;
			}
			txtInvoiceNumber.Text = _invoice.invoiceNumber;
			txtInvoiceType.Text = "Sale";
			// Balance and tax are turned into currency text with two decimals in the current
			// culture, while total and subtotal are set as values and shown through the editors'
			// own currency display format.
			txtInvoiceBalance.Text = _invoice.balance.ToString("c2");
			txtInvoiceTaxAmount.Text = _invoice.tax.ToString("c2");
			txtInvoiceTotal.EditValue = _invoice.total;
			txtInvoiceSubTotal.EditValue = _invoice.subTotal;
			// A null or default ship date counts as never shipped; the date editor is hidden, and
			// SaveInvoice only writes the date back while it is visible.
			if (_invoice.shipDateTime.HasValue && _invoice.shipDateTime != default(System.DateTime))
			{
				txtShipDate.DateTime = _invoice.shipDateTime.Value;
				txtShipDate.Visible = true;
			}
			else
			{
				txtShipDate.Visible = false;
			}
			if (_invoice.taxTable != null)
			{
				// The same AsString text is the display member of the tax table lookup in the
				// popup, so both show a table the same way.
				txtInvoiceTaxRate.EditValue = _invoice.taxTable.AsString;
			}
			switch (_invoice.state)
			{
				case Invoice.InvoiceState.Open:
					txtInvoiceState.Text = "Open";
					break;
				case Invoice.InvoiceState.InProgress:
					txtInvoiceState.Text = "In Progress";
					break;
				case Invoice.InvoiceState.Fulfilled:
					txtInvoiceState.Text = "Fulfilled";
					break;
				case Invoice.InvoiceState.Voided:
					txtInvoiceState.Text = "Voided";
					break;
				// Any state not listed above is shown as Open.
				default:
					txtInvoiceState.Text = "Open";
					break;
			}
			if (_invoice.state == Invoice.InvoiceState.Fulfilled)
			{
				btnShipCarrier.Enabled = false;
				TaxRateButton.Enabled = false;
				btnShipping.Enabled = false;
				btnCompleteShip.Enabled = false;
			}
			// These three results replace whatever the state check above set, so CanShip alone
			// decides whether shipping controls are usable.
			btnShipCarrier.Enabled = _invoice.CanShip();
			btnShipping.Enabled = _invoice.CanShip();
			btnCompleteShip.Enabled = _invoice.CanShip();
			// The toggle's pressed look mirrors the current reserve state so a click flips it in
			// the right direction.
			bbiReserve.Down = _invoice.IsInReserveState();
			// Whether the reserve toggle can be pressed at all is left to the invoice's own rule.
			bbiReserve.Enabled = _invoice.CanSetUnsetReserve();
		}

		/// <summary>
		/// Also bound to F9; it validates, commits and hands the stored invoice to the payment
		/// wizard, then closes this form whatever the wizard did.
		/// </summary>
		private void bbPayments_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string validationProblemsCaption = "Validation Failed";
			// Posting rules are checked before anything is committed; on any error the dialog
			// lists them and nothing is saved or charged.
			ValidationErrors validationErrors = _invoice.ValidateForPosting(false);
			if (validationErrors.Count > 0)
			{
				ValidationFailedView.ShowDialog(this, validationErrors, validationProblemsCaption);
				return;
			}
			Invoice invoice = _invoice;
			// The balance is refreshed and the invoice committed before the wizard opens, because
			// the wizard is given only the id and must find the stored invoice with its current
			// balance.
			_invoice.getBalance();
			_uow.CommitChanges();
			// The wizard is owned by this form and gets the session cast to AppSession together
			// with the id.
			PaymentWizard.TakeAPaymentForInvoice(_AppSession as AppSession, invoice.id, this);
			// Lets pending window messages run after the wizard closes, before the labels are
			// refreshed and this form closes.
			System.Windows.Forms.Application.DoEvents();
			UpdateButtonsAndText();
			Close();
		}

		/// <summary>
		/// Prints from the invoice as it is in memory; this handler commits nothing, so unsaved
		/// edits appear on the receipt but are not stored.
		/// </summary>
		private void bbReceipt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ReportManager reportManager = new ReportManager(_AppSession as AppSession);
			reportManager.ShowStoreReceipt(_invoice);
		}

		private void btnCompleteShip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Ends any open cell edit and pushes the row into its object so a quantity or price
			// still being typed counts before shipping.
			gvInvoiceDetails.CloseEditor();
			gvInvoiceDetails.UpdateCurrentRow();
			// The invoice marks itself shipped, and SaveInvoice then recalculates, commits and
			// closes, so shipping is stored in the same commit as any pending line edits.
			_invoice.SetAsShipped();
			SaveInvoice();
		}

		private void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}

		private void bbSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveInvoice();
		}

		/// <summary>
		/// Order matters: notes and pending grid edits are taken first, totals are recalculated on
		/// the invoice and on its order if there is one, then the single commit writes everything
		/// and the form closes.
		/// </summary>
		private void SaveInvoice()
		{
			_invoice.comments = customerInfoPanel1.memoNotes.Text;
			gvInvoiceDetails.CloseEditor();
			gvInvoiceDetails.UpdateCurrentRow();
			_invoice.CalculateTotals();
			// An invoice that belongs to an order also refreshes that order's totals, so both are
			// written consistently by the one commit below.
			if (_invoice.order != null)
			{
				_invoice.order.CalculateTotals();
			}
			if (txtShipDate.Visible)
			{
				// The editor's date, which the user may have changed, replaces the stored ship
				// date.
				_invoice.shipDateTime = txtShipDate.DateTime;
			}
			_uow.CommitChanges();
			Close();
		}

		/// <summary>
		/// The popup opens at the mouse position and, set in the designer code not to close on lost
		/// focus, stays open until Apply or Cancel hides it.
		/// </summary>
		private void TaxRateButton_Click(object sender, System.EventArgs e)
		{
			popupTaxRate.ShowPopup(Cursor.Position);
		}

		/// <summary>
		/// The tax table lookup can be changed only while override is checked; the Popup handler
		/// sets the check from the invoice, which fires this and so brings the lookup's state in
		/// line with the stored flag.
		/// </summary>
		private void ckOverideTaxRate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ckOverideTaxRate.Checked)
			{
				leTaxRate.Enabled = true;
			}
			else
			{
				leTaxRate.Enabled = false;
			}
		}

		private void popupTaxRate_CloseUp(object sender, System.EventArgs e)
		{
			// Cleared on close so a stale choice is not shown the next time; the Popup handler
			// reloads the current table.
			leTaxRate.EditValue = null;
		}

		/// <summary>
		/// Fills the popup from the invoice each time it opens, so it always starts from the stored
		/// override flag and tax table.
		/// </summary>
		private void popupTaxRate_Popup(object sender, System.EventArgs e)
		{
			ckOverideTaxRate.Checked = _invoice.taxTableOverride;
			// Only active tax tables are offered, loaded in the invoice's own session so the
			// chosen one can be assigned without crossing sessions.
			leTaxRate.Properties.DataSource = new XPCollection<TaxTable>(_invoice.Session)
			{
				CriteriaString = "[Active] = True",
				LoadingEnabled = true
			};
			// The lookup's value member is "This", so its value is the TaxTable object itself,
			// which is why Apply can take it back with a plain cast.
			leTaxRate.EditValue = _invoice.taxTable;
		}

		private void ApplyTaxRateChangesButton_Click(object sender, System.EventArgs e)
		{
			_invoice.taxTableOverride = ckOverideTaxRate.Checked;
			// With override on, the chosen table is kept as picked, possibly null if nothing was
			// chosen; with it off, CalculateTotals is left to set the tax from the invoice's own
			// rules.
			if (_invoice.taxTableOverride)
			{
				_invoice.taxTable = leTaxRate.EditValue as TaxTable;
			}
			else
			{
				_invoice.CalculateTotals();
			}
			UpdateButtonsAndText();
			popupTaxRate.HidePopup();
		}

		/// <summary>
		/// Hides the popup without touching the invoice; the CloseUp handler then clears the
		/// lookup.
		/// </summary>
		private void CancelTaxRateChangesButton_Click(object sender, System.EventArgs e)
		{
			popupTaxRate.HidePopup();
		}

		/// <summary>
		/// Opens the carrier and method popup at the mouse position; it too stays open until Apply
		/// or Cancel.
		/// </summary>
		private void btnShipCarrier_Click(object sender, System.EventArgs e)
		{
			popupShipCarrier.ShowPopup(Cursor.Position);
		}

		private void btnShipCarrierCancel_Click(object sender, System.EventArgs e)
		{
			popupShipCarrier.HidePopup();
		}

		private void btnShipCarrierApply_Click(object sender, System.EventArgs e)
		{
			// Both lookups compare ids against the editors' values converted to int;
			// Convert.ToInt32 returns 0 for a null value, so an empty choice matches no row unless
			// an id is 0 and leaves the field null.
			_invoice.shippingCarrier = DevExpress.Xpo.XPQueryExtensions.Query<ShippingCarrierType>((DevExpress.Xpo.Session)_uow).FirstOrDefault((ShippingCarrierType s) => s.id == System.Convert.ToInt32(cmbShipCarrierType.EditValue));
			_invoice.shippingMethod = DevExpress.Xpo.XPQueryExtensions.Query<ShippingMethodType>((DevExpress.Xpo.Session)_uow).FirstOrDefault((ShippingMethodType m) => m.id == System.Convert.ToInt32(lkShippingMethod.EditValue));
			popupShipCarrier.HidePopup();
			// Carrier and method are set before totals are recalculated, so any shipping-based
			// amount uses the new choice.
			_invoice.CalculateTotals();
			UpdateButtonsAndText();
		}

		private void btnCancelShippingAmount_Click(object sender, System.EventArgs e)
		{
			popupShippingAmount.HidePopup();
		}

		private void btnShippingAmountApply_Click(object sender, System.EventArgs e)
		{
			// The unboxing cast needs the editor value to be a boxed decimal; a null or other type
			// throws here before anything changes.
			_invoice.shippingAmount = (decimal)txtShippingAmount.EditValue;
			_invoice.CalculateTotals();
			UpdateButtonsAndText();
			popupShippingAmount.HidePopup();
		}

		/// <summary>
		/// Opens the shipping-charge popup at the mouse position; the invoice changes only when
		/// Apply is pressed.
		/// </summary>
		private void btnShipping_Click(object sender, System.EventArgs e)
		{
			popupShippingAmount.ShowPopup(Cursor.Position);
		}

		/// <summary>
		/// Voiding goes through two checks: a Yes/No confirmation and then a reason form; only when
		/// both pass is the invoice voided, optionally printed, saved and the form closed.
		/// </summary>
		private void bbVoid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string text = "Are you sure you wish to VOID this Invoice?";
			string caption = "Voiding Invoice";
			if (XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			using (ParkInvoiceReasonForm parkInvoiceReasonForm = new ParkInvoiceReasonForm(1))
			{
				parkInvoiceReasonForm.Text = "Voiding Invoice";
				// A void needs both confirmation and a non-empty reason; cancelling or leaving the
				// reason blank leaves the invoice untouched.
				if (parkInvoiceReasonForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(parkInvoiceReasonForm.ParkInvoiceComment))
				{
					_invoice.Void(parkInvoiceReasonForm.ParkInvoiceComment);
					// The void receipt is printed before the commit, from the invoice already
					// marked void in memory.
					if (XtraMessageBox.Show("Print Voided Receipt?", "Print Receipt?", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						new ReportManager(_AppSession as AppSession).PrintVoidReceipt(_invoice, "");
					}
					// The void and its reason are only stored by this commit, which also closes
					// the form.
					SaveInvoice();
				}
			}
		}

		private void btnCustomerDetail_Click(object sender, System.EventArgs e)
		{
			CustomerDetailView customerDetailView = new CustomerDetailView(_AppSession as AppSession);
			customerDetailView.loadCustomer(_invoice.customer);
			customerDetailView.HideNextAndBack();
			customerDetailView.ShowDialog();
			UpdateButtonsAndText();
		}

		/// <summary>
		/// Fires after a grid row is committed, so totals and labels follow every line edit.
		/// </summary>
		private void gvInvoiceDetails_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
		{
			_invoice.CalculateTotals();
			UpdateButtonsAndText();
		}

		private void bbCustomers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			int num = CustomerSearch.showSelector((AppSession)_AppSession, this, true);
			// The selector's result is treated as a customer id only when positive; zero or less
			// means nothing was chosen.
			if (num > 0)
			{
				Galtefen.JSMS.Business.Model.Customer customer = DevExpress.Xpo.XPQueryExtensions.Query<Galtefen.JSMS.Business.Model.Customer>((DevExpress.Xpo.Session)_uow).FirstOrDefault((Galtefen.JSMS.Business.Model.Customer c) => c.id == num);
				_invoice.customer = customer;
				UpdateButtonsAndText();
			}
		}

		private void customerInfoPanel1_ChangeShippingAddress(object sender, System.EventArgs e)
		{
			if (_invoice.customer != null)
			{
				// The address form edits a nested copy of the customer, so its changes go back to
				// the parent session only if that form commits the nested unit of work; the
				// invoice itself is changed only on OK.
				DevExpress.Xpo.NestedUnitOfWork nestedUnitOfWork = _invoice.Session.BeginNestedUnitOfWork();
				Galtefen.JSMS.Business.Model.Customer nestedObject = nestedUnitOfWork.GetNestedObject<Galtefen.JSMS.Business.Model.Customer>(_invoice.customer);
				ChangeShippingAddressForm changeShippingAddressForm = new ChangeShippingAddressForm(_AppSession as AppSession, nestedUnitOfWork, nestedObject, _invoice.shippingAddress);
				if (changeShippingAddressForm.ShowDialog() == DialogResult.OK)
				{
					// The invoice takes the address chosen in the form through its own
					// SetShippingAddress call, then the display is refreshed.
					_invoice.SetShippingAddress(changeShippingAddressForm.cShipAddress);
					UpdateButtonsAndText();
				}
			}
		}

		/// <summary>
		/// Opens the invoice's log in a modal window centered on this form and disposes of it when
		/// it closes.
		/// </summary>
		private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (InvoiceLogViewForm invoiceLogViewForm = new InvoiceLogViewForm(_invoice))
			{
				invoiceLogViewForm.StartPosition = FormStartPosition.CenterParent;
				invoiceLogViewForm.ShowDialog(this);
			}
		}

		private void cmsGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The location change needs at least one selected row, so the menu item is disabled
			// otherwise.
			if (gvInvoiceDetails.SelectedRowsCount < 1)
			{
				changeLocationToolStripMenuItem.Enabled = false;
			}
			else
			{
				changeLocationToolStripMenuItem.Enabled = true;
			}
		}

		private void changeLocationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Selected row handles become the detail objects; with multi-select on, all
			// highlighted rows go to the batch form.
			List<InvoiceDetail> selectedInvoiceDetails = (from x in gvInvoiceDetails.GetSelectedRows()
				select (InvoiceDetail)gvInvoiceDetails.GetRow(x)).ToList();
			// Runs modally; this handler neither recalculates totals nor commits after the batch
			// form closes, so any change stays pending until a later save.
			BatchChangeLocationForm batchChangeLocationForm = new BatchChangeLocationForm(_invoice, selectedInvoiceDetails);
			batchChangeLocationForm.ShowDialog();
		}

		private void bbiReserve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Reserve is a toggle: the current state picks which call runs, and the labels are
			// refreshed to show the result.
			if (_invoice.IsInReserveState())
			{
				_invoice.SetAsUnReserved();
			}
			else
			{
				_invoice.SetAsReserved();
			}
			UpdateButtonsAndText();
		}

		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; the unit of work is not released by this
			// method.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the window: the toolbar with Save, Payments (F9), Receipt, Reserve, Complete
		/// Ship, Tools with Void, and Close, several hidden items, the detail grid with
		/// multi-select, location sort, a location lookup, currency price and total columns and a
		/// RowUpdated hook, the payments grid, read-only total fields, and three popups that stay
		/// open on lost focus. Both collections get ResolveSession, the invoice collection starts
		/// with loading off, and the form is set to stay on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Wholesale.InvoiceForm));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.popupShippingAmount = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.gcShippingAmount = new DevExpress.XtraEditors.GroupControl();
			this.btnCancelShippingAmount = new DevExpress.XtraEditors.SimpleButton();
			this.btnShippingAmountApply = new DevExpress.XtraEditors.SimpleButton();
			this.txtShippingAmount = new DevExpress.XtraEditors.TextEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bbSave = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bbPayments = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bbReturn = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bbReceipt = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bbiReserve = new DevExpress.XtraBars.BarLargeButtonItem();
			this.btnCompleteShip = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barTextInfo = new DevExpress.XtraBars.BarStaticItem();
			this.bbTools = new DevExpress.XtraBars.BarLargeButtonItem();
			this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.bbVoid = new DevExpress.XtraBars.BarButtonItem();
			this.btnClose = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barEditStyleNumberType = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.lblSoldBy = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.bbUnlock = new DevExpress.XtraBars.BarButtonItem();
			this.bbWebOrderCancel = new DevExpress.XtraBars.BarButtonItem();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.gcInvoiceDetails = new DevExpress.XtraGrid.GridControl();
			this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.changeLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.xpcInvoice = new DevExpress.Xpo.XPCollection(this.components);
			this.gvInvoiceDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcLocation = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.xpcLocations = new DevExpress.Xpo.XPCollection(this.components);
			this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOrderedQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colqty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riPriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riQtyEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colpostedDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colamount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xpInstantFeedbackSource1 = new DevExpress.Xpo.XPInstantFeedbackSource(this.components);
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.customerInfoPanel1 = new Galtefen.JSMS.Application.Store.InvoiceScreens.Shared.CustomerInfoPanel.CustomerInfoPanel();
			this.grpInvoiceDetails = new DevExpress.XtraEditors.GroupControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.txtInvoiceShipMethod = new DevExpress.XtraEditors.TextEdit();
			this.btnShipping = new DevExpress.XtraEditors.SimpleButton();
			this.btnShipCarrier = new DevExpress.XtraEditors.SimpleButton();
			this.TaxRateButton = new DevExpress.XtraEditors.SimpleButton();
			this.txtInvoiceTaxRate = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceBalance = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceState = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceType = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceTotal = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceTaxAmount = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceShippingAmount = new DevExpress.XtraEditors.TextEdit();
			this.txtInvoiceSubTotal = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtShipDate = new DevExpress.XtraEditors.DateEdit();
			this.popupTaxRatePAnel = new DevExpress.XtraEditors.GroupControl();
			this.CancelTaxRateChangesButton = new DevExpress.XtraEditors.SimpleButton();
			this.ApplyTaxRateChangesButton = new DevExpress.XtraEditors.SimpleButton();
			this.leTaxRate = new DevExpress.XtraEditors.LookUpEdit();
			this.lblTaxRate = new DevExpress.XtraEditors.LabelControl();
			this.ckOverideTaxRate = new DevExpress.XtraEditors.CheckEdit();
			this.popupTaxRate = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.popupShipCarrier = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.gcShipCarrier = new DevExpress.XtraEditors.GroupControl();
			this.lkShippingMethod = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.btnShipCarrierApply = new DevExpress.XtraEditors.SimpleButton();
			this.btnShipCarrierCancel = new DevExpress.XtraEditors.SimpleButton();
			this.cmbShipCarrierType = new DevExpress.XtraEditors.ImageComboBoxEdit();

			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.popupShippingAmount).BeginInit();
			this.popupShippingAmount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gcShippingAmount).BeginInit();
			this.gcShippingAmount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.txtShippingAmount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.popupMenu2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gcInvoiceDetails).BeginInit();
			this.cmsGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.xpcInvoice).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gvInvoiceDetails).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemLookUpEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.xpcLocations).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.riPriceEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.riQtyEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.groupControl3).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.groupControl2).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.grpInvoiceDetails).BeginInit();
			this.grpInvoiceDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceShipMethod.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTaxRate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceBalance.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceState.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceNumber.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTotal.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTaxAmount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceShippingAmount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceSubTotal.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtShipDate.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtShipDate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.popupTaxRatePAnel).BeginInit();
			this.popupTaxRatePAnel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.leTaxRate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ckOverideTaxRate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.popupTaxRate).BeginInit();
			this.popupTaxRate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.popupShipCarrier).BeginInit();
			this.popupShipCarrier.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gcShipCarrier).BeginInit();
			this.gcShipCarrier.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lkShippingMethod.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cmbShipCarrierType.Properties).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerControl1.Name = "splitContainerControl1";
			componentResourceManager.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
			componentResourceManager.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.Panel2.Controls.Add(this.groupControl3);
			this.splitContainerControl1.SplitterPosition = 188;
			componentResourceManager.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.popupShippingAmount);
			this.groupControl1.Controls.Add(this.gcInvoiceDetails);
			this.groupControl1.Name = "groupControl1";
			componentResourceManager.ApplyResources(this.popupShippingAmount, "popupShippingAmount");
			this.popupShippingAmount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupShippingAmount.CloseOnLostFocus = false;
			this.popupShippingAmount.Controls.Add(this.gcShippingAmount);
			this.popupShippingAmount.Manager = this.barManager1;
			this.popupShippingAmount.Name = "popupShippingAmount";
			componentResourceManager.ApplyResources(this.gcShippingAmount, "gcShippingAmount");
			this.gcShippingAmount.Controls.Add(this.btnCancelShippingAmount);
			this.gcShippingAmount.Controls.Add(this.btnShippingAmountApply);
			this.gcShippingAmount.Controls.Add(this.txtShippingAmount);
			this.gcShippingAmount.Controls.Add(this.labelControl7);
			this.gcShippingAmount.Name = "gcShippingAmount";
			componentResourceManager.ApplyResources(this.btnCancelShippingAmount, "btnCancelShippingAmount");
			this.btnCancelShippingAmount.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
			this.btnCancelShippingAmount.Name = "btnCancelShippingAmount";
			this.btnCancelShippingAmount.Click += new System.EventHandler(btnCancelShippingAmount_Click);
			componentResourceManager.ApplyResources(this.btnShippingAmountApply, "btnShippingAmountApply");
			this.btnShippingAmountApply.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Accept_16;
			this.btnShippingAmountApply.Name = "btnShippingAmountApply";
			this.btnShippingAmountApply.Click += new System.EventHandler(btnShippingAmountApply_Click);
			componentResourceManager.ApplyResources(this.txtShippingAmount, "txtShippingAmount");
			this.txtShippingAmount.MenuManager = this.barManager1;
			this.txtShippingAmount.Name = "txtShippingAmount";
			this.txtShippingAmount.Properties.Mask.EditMask = componentResourceManager.GetString("txtShippingAmount.Properties.Mask.EditMask");
			this.txtShippingAmount.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtShippingAmount.Properties.Mask.MaskType");
			this.txtShippingAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtShippingAmount.Properties.Mask.UseMaskAsDisplayFormat");
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[2]
			{
				this.bar2,
				this.bar1
			});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[20]
			{
				this.bbPayments,
				this.bbReturn,
				this.barTextInfo,
				this.bbReceipt,
				this.barButtonItem1,
				this.bbTools,
				this.lblSoldBy,
				this.btnClose,
				this.barEditStyleNumberType,
				this.btnCompleteShip,
				this.barButtonItem2,
				this.barButtonItem3,
				this.barButtonItem4,
				this.barButtonItem5,
				this.bbVoid,
				this.bbUnlock,
				this.bbWebOrderCancel,
				this.bbSave,
				this.barButtonItem6,
				this.bbiReserve
			});
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 47;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[1]
			{
				this.repositoryItemButtonEdit1
			});
			this.barManager1.StatusBar = this.bar1;
			this.bar2.BarName = "Main menu";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.FloatLocation = new System.Drawing.Point(408, 207);
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[9]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.bbSave),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbPayments, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(this.bbReturn),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbReceipt, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(this.bbiReserve, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnCompleteShip),
				new DevExpress.XtraBars.LinkPersistInfo(this.barTextInfo),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbTools, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)
			});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DisableClose = true;
			this.bar2.OptionsBar.DisableCustomization = true;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			componentResourceManager.ApplyResources(this.bar2, "bar2");
			componentResourceManager.ApplyResources(this.bbSave, "bbSave");
			this.bbSave.Id = 42;
			this.bbSave.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Save_12;
			this.bbSave.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbSave.ImageOptions.ImageIndex");
			this.bbSave.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbSave.ImageOptions.LargeImageIndex");
			this.bbSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbSave.ImageOptions.SvgImage");
			this.bbSave.Name = "bbSave";
			this.bbSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbSave_ItemClick);
			componentResourceManager.ApplyResources(this.bbPayments, "bbPayments");
			this.bbPayments.Id = 3;
			this.bbPayments.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Sale_24_add;
			this.bbPayments.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbPayments.ImageOptions.ImageIndex");
			this.bbPayments.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbPayments.ImageOptions.LargeImageIndex");
			this.bbPayments.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbPayments.ImageOptions.SvgImage");
			this.bbPayments.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
			this.bbPayments.Name = "bbPayments";
			this.bbPayments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbPayments_ItemClick);
			componentResourceManager.ApplyResources(this.bbReturn, "bbReturn");
			this.bbReturn.Id = 8;
			this.bbReturn.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Return_24;
			this.bbReturn.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbReturn.ImageOptions.ImageIndex");
			this.bbReturn.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbReturn.ImageOptions.LargeImageIndex");
			this.bbReturn.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbReturn.ImageOptions.SvgImage");
			this.bbReturn.Name = "bbReturn";
			this.bbReturn.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.bbReturn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.bbReceipt, "bbReceipt");
			this.bbReceipt.Id = 14;
			this.bbReceipt.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.SheetItem_24;
			this.bbReceipt.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbReceipt.ImageOptions.ImageIndex");
			this.bbReceipt.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbReceipt.ImageOptions.LargeImageIndex");
			this.bbReceipt.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbReceipt.ImageOptions.SvgImage");
			this.bbReceipt.Name = "bbReceipt";
			this.bbReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbReceipt_ItemClick);
			componentResourceManager.ApplyResources(this.bbiReserve, "bbiReserve");
			this.bbiReserve.Id = 46;
			this.bbiReserve.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbiReserve.ImageOptions.ImageIndex");
			this.bbiReserve.ImageOptions.LargeImage = Galtefen.JSMS.Application.Properties.Resources.inventory_commit_24;
			this.bbiReserve.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbiReserve.ImageOptions.LargeImageIndex");
			this.bbiReserve.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbiReserve.ImageOptions.SvgImage");
			this.bbiReserve.Name = "bbiReserve";
			this.bbiReserve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiReserve_ItemClick);
			componentResourceManager.ApplyResources(this.btnCompleteShip, "btnCompleteShip");
			this.btnCompleteShip.Id = 24;
			this.btnCompleteShip.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Ship_FedEx_24;
			this.btnCompleteShip.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("btnCompleteShip.ImageOptions.ImageIndex");
			this.btnCompleteShip.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("btnCompleteShip.ImageOptions.LargeImageIndex");
			this.btnCompleteShip.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("btnCompleteShip.ImageOptions.SvgImage");
			this.btnCompleteShip.Name = "btnCompleteShip";
			this.btnCompleteShip.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnCompleteShip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnCompleteShip_ItemClick);
			componentResourceManager.ApplyResources(this.barTextInfo, "barTextInfo");
			this.barTextInfo.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barTextInfo.Id = 9;
			this.barTextInfo.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barTextInfo.ImageOptions.ImageIndex");
			this.barTextInfo.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barTextInfo.ImageOptions.LargeImageIndex");
			this.barTextInfo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barTextInfo.ImageOptions.SvgImage");
			this.barTextInfo.Name = "barTextInfo";
			componentResourceManager.ApplyResources(this.bbTools, "bbTools");
			this.bbTools.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bbTools.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.bbTools.DropDownControl = this.popupMenu2;
			this.bbTools.Id = 17;
			this.bbTools.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.tool_24;
			this.bbTools.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbTools.ImageOptions.ImageIndex");
			this.bbTools.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbTools.ImageOptions.LargeImageIndex");
			this.bbTools.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbTools.ImageOptions.SvgImage");
			this.bbTools.Name = "bbTools";
			this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[1]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.bbVoid)
			});
			this.popupMenu2.Manager = this.barManager1;
			this.popupMenu2.Name = "popupMenu2";
			componentResourceManager.ApplyResources(this.bbVoid, "bbVoid");
			this.bbVoid.Id = 37;
			this.bbVoid.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Trash_16;
			this.bbVoid.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbVoid.ImageOptions.ImageIndex");
			this.bbVoid.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbVoid.ImageOptions.LargeImageIndex");
			this.bbVoid.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbVoid.ImageOptions.SvgImage");
			this.bbVoid.Name = "bbVoid";
			this.bbVoid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbVoid_ItemClick);
			componentResourceManager.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Id = 19;
			this.btnClose.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.remove_1;
			this.btnClose.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("btnClose.ImageOptions.ImageIndex");
			this.btnClose.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("btnClose.ImageOptions.LargeImageIndex");
			this.btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("btnClose.ImageOptions.SvgImage");
			this.btnClose.Name = "btnClose";
			this.btnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnClose_ItemClick);
			this.bar1.BarName = "Custom 3";
			this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[3]
			{
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditStyleNumberType, "", false, true, true, 153),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
				new DevExpress.XtraBars.LinkPersistInfo(this.lblSoldBy)
			});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			componentResourceManager.ApplyResources(this.bar1, "bar1");
			componentResourceManager.ApplyResources(this.barEditStyleNumberType, "barEditStyleNumberType");
			this.barEditStyleNumberType.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
			this.barEditStyleNumberType.Edit = this.repositoryItemButtonEdit1;
			this.barEditStyleNumberType.Id = 20;
			this.barEditStyleNumberType.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barEditStyleNumberType.ImageOptions.ImageIndex");
			this.barEditStyleNumberType.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barEditStyleNumberType.ImageOptions.LargeImageIndex");
			this.barEditStyleNumberType.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barEditStyleNumberType.ImageOptions.SvgImage");
			this.barEditStyleNumberType.Name = "barEditStyleNumberType";
			this.barEditStyleNumberType.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			componentResourceManager.ApplyResources(editorButtonImageOptions, "editorButtonImageOptions1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons"), componentResourceManager.GetString("repositoryItemButtonEdit1.Buttons1"), (int)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons2"), (bool)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons3"), (bool)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons4"), (bool)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons5"), editorButtonImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, componentResourceManager.GetString("repositoryItemButtonEdit1.Buttons6"), componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons7"), (DevExpress.Utils.SuperToolTip)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons8"), (DevExpress.Utils.ToolTipAnchor)componentResourceManager.GetObject("repositoryItemButtonEdit1.Buttons9"))
			});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			componentResourceManager.ApplyResources(this.barButtonItem6, "barButtonItem6");
			this.barButtonItem6.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barButtonItem6.Id = 44;
			this.barButtonItem6.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem6.ImageOptions.ImageIndex");
			this.barButtonItem6.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem6.ImageOptions.LargeImageIndex");
			this.barButtonItem6.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem6.ImageOptions.SvgImage");
			this.barButtonItem6.Name = "barButtonItem6";
			this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem6_ItemClick);
			componentResourceManager.ApplyResources(this.lblSoldBy, "lblSoldBy");
			this.lblSoldBy.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.lblSoldBy.Id = 18;
			this.lblSoldBy.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("lblSoldBy.ImageOptions.ImageIndex");
			this.lblSoldBy.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("lblSoldBy.ImageOptions.LargeImageIndex");
			this.lblSoldBy.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("lblSoldBy.ImageOptions.SvgImage");
			this.lblSoldBy.Name = "lblSoldBy";
			componentResourceManager.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Manager = this.barManager1;
			componentResourceManager.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Manager = this.barManager1;
			componentResourceManager.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Manager = this.barManager1;
			componentResourceManager.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Manager = this.barManager1;
			componentResourceManager.ApplyResources(this.barButtonItem1, "barButtonItem1");
			this.barButtonItem1.Id = 16;
			this.barButtonItem1.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem1.ImageOptions.ImageIndex");
			this.barButtonItem1.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem1.ImageOptions.LargeImageIndex");
			this.barButtonItem1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem1.ImageOptions.SvgImage");
			this.barButtonItem1.Name = "barButtonItem1";
			componentResourceManager.ApplyResources(this.barButtonItem2, "barButtonItem2");
			this.barButtonItem2.Id = 30;
			this.barButtonItem2.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Pull_Order_16;
			this.barButtonItem2.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem2.ImageOptions.ImageIndex");
			this.barButtonItem2.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem2.ImageOptions.LargeImageIndex");
			this.barButtonItem2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem2.ImageOptions.SvgImage");
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.barButtonItem3, "barButtonItem3");
			this.barButtonItem3.Id = 31;
			this.barButtonItem3.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Prepare_16;
			this.barButtonItem3.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem3.ImageOptions.ImageIndex");
			this.barButtonItem3.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem3.ImageOptions.LargeImageIndex");
			this.barButtonItem3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem3.ImageOptions.SvgImage");
			this.barButtonItem3.Name = "barButtonItem3";
			this.barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.barButtonItem4, "barButtonItem4");
			this.barButtonItem4.Id = 35;
			this.barButtonItem4.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Pull_Order_16;
			this.barButtonItem4.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem4.ImageOptions.ImageIndex");
			this.barButtonItem4.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem4.ImageOptions.LargeImageIndex");
			this.barButtonItem4.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem4.ImageOptions.SvgImage");
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.barButtonItem5, "barButtonItem5");
			this.barButtonItem5.Id = 36;
			this.barButtonItem5.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Prepare_16;
			this.barButtonItem5.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("barButtonItem5.ImageOptions.ImageIndex");
			this.barButtonItem5.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("barButtonItem5.ImageOptions.LargeImageIndex");
			this.barButtonItem5.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("barButtonItem5.ImageOptions.SvgImage");
			this.barButtonItem5.Name = "barButtonItem5";
			this.barButtonItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.bbUnlock, "bbUnlock");
			this.bbUnlock.Id = 38;
			this.bbUnlock.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Unlock_16;
			this.bbUnlock.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbUnlock.ImageOptions.ImageIndex");
			this.bbUnlock.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbUnlock.ImageOptions.LargeImageIndex");
			this.bbUnlock.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbUnlock.ImageOptions.SvgImage");
			this.bbUnlock.Name = "bbUnlock";
			componentResourceManager.ApplyResources(this.bbWebOrderCancel, "bbWebOrderCancel");
			this.bbWebOrderCancel.Id = 39;
			this.bbWebOrderCancel.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.webOrderCancel_16;
			this.bbWebOrderCancel.ImageOptions.ImageIndex = (int)componentResourceManager.GetObject("bbWebOrderCancel.ImageOptions.ImageIndex");
			this.bbWebOrderCancel.ImageOptions.LargeImageIndex = (int)componentResourceManager.GetObject("bbWebOrderCancel.ImageOptions.LargeImageIndex");
			this.bbWebOrderCancel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("bbWebOrderCancel.ImageOptions.SvgImage");
			this.bbWebOrderCancel.Name = "bbWebOrderCancel";
			this.bbWebOrderCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			componentResourceManager.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			componentResourceManager.ApplyResources(this.gcInvoiceDetails, "gcInvoiceDetails");
			this.gcInvoiceDetails.ContextMenuStrip = this.cmsGrid;
			this.gcInvoiceDetails.DataSource = this.xpcInvoice;
			this.gcInvoiceDetails.EmbeddedNavigator.AccessibleDescription = componentResourceManager.GetString("gcInvoiceDetails.EmbeddedNavigator.AccessibleDescription");
			this.gcInvoiceDetails.EmbeddedNavigator.AccessibleName = componentResourceManager.GetString("gcInvoiceDetails.EmbeddedNavigator.AccessibleName");
			this.gcInvoiceDetails.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.AllowHtmlTextInToolTip");
			this.gcInvoiceDetails.EmbeddedNavigator.Anchor = (System.Windows.Forms.AnchorStyles)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.Anchor");
			this.gcInvoiceDetails.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.BackgroundImage");
			this.gcInvoiceDetails.EmbeddedNavigator.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.BackgroundImageLayout");
			this.gcInvoiceDetails.EmbeddedNavigator.ImeMode = (System.Windows.Forms.ImeMode)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.ImeMode");
			this.gcInvoiceDetails.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.MaximumSize");
			this.gcInvoiceDetails.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.TextLocation");
			this.gcInvoiceDetails.EmbeddedNavigator.ToolTip = componentResourceManager.GetString("gcInvoiceDetails.EmbeddedNavigator.ToolTip");
			this.gcInvoiceDetails.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)componentResourceManager.GetObject("gcInvoiceDetails.EmbeddedNavigator.ToolTipIconType");
			this.gcInvoiceDetails.EmbeddedNavigator.ToolTipTitle = componentResourceManager.GetString("gcInvoiceDetails.EmbeddedNavigator.ToolTipTitle");
			this.gcInvoiceDetails.MainView = this.gvInvoiceDetails;
			this.gcInvoiceDetails.Name = "gcInvoiceDetails";
			this.gcInvoiceDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[3]
			{
				this.riQtyEditor,
				this.repositoryItemLookUpEdit1,
				this.riPriceEdit
			});
			this.gcInvoiceDetails.ShowOnlyPredefinedDetails = true;
			this.gcInvoiceDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				this.gvInvoiceDetails
			});
			componentResourceManager.ApplyResources(this.cmsGrid, "cmsGrid");
			this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[1]
			{
				this.changeLocationToolStripMenuItem
			});
			this.cmsGrid.Name = "cmsGrid";
			this.cmsGrid.Opening += new System.ComponentModel.CancelEventHandler(cmsGrid_Opening);
			componentResourceManager.ApplyResources(this.changeLocationToolStripMenuItem, "changeLocationToolStripMenuItem");
			this.changeLocationToolStripMenuItem.Name = "changeLocationToolStripMenuItem";
			this.changeLocationToolStripMenuItem.Click += new System.EventHandler(changeLocationToolStripMenuItem_Click);
			this.xpcInvoice.BindingBehavior = DevExpress.Xpo.CollectionBindingBehavior.AllowNone;
			this.xpcInvoice.LoadingEnabled = false;
			this.xpcInvoice.ObjectType = typeof(Galtefen.JSMS.Business.Model.Invoice);
			this.xpcInvoice.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(ResolveSession);
			componentResourceManager.ApplyResources(this.gvInvoiceDetails, "gvInvoiceDetails");
			this.gvInvoiceDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[7]
			{
				this.gcLocation,
				this.colStyleNumber,
				this.colDescription,
				this.colOrderedQty,
				this.colqty,
				this.colprice,
				this.coltotal
			});
			this.gvInvoiceDetails.GridControl = this.gcInvoiceDetails;
			this.gvInvoiceDetails.Name = "gvInvoiceDetails";
			this.gvInvoiceDetails.OptionsSelection.MultiSelect = true;
			this.gvInvoiceDetails.OptionsView.ShowAutoFilterRow = true;
			this.gvInvoiceDetails.OptionsView.ShowDetailButtons = false;
			this.gvInvoiceDetails.OptionsView.ShowFooter = true;
			this.gvInvoiceDetails.OptionsView.ShowGroupPanel = false;
			this.gvInvoiceDetails.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[1]
			{
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcLocation, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.gvInvoiceDetails.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(gvInvoiceDetails_RowUpdated);
			componentResourceManager.ApplyResources(this.gcLocation, "gcLocation");
			this.gcLocation.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gcLocation.FieldName = "location!";
			this.gcLocation.Name = "gcLocation";
			componentResourceManager.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("repositoryItemLookUpEdit1.Buttons"))
			});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("repositoryItemLookUpEdit1.Columns"), componentResourceManager.GetString("repositoryItemLookUpEdit1.Columns1"))
			});
			this.repositoryItemLookUpEdit1.DataSource = this.xpcLocations;
			this.repositoryItemLookUpEdit1.DisplayMember = "description";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.xpcLocations.BindingBehavior = DevExpress.Xpo.CollectionBindingBehavior.AllowNone;
			this.xpcLocations.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
			this.xpcLocations.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(ResolveSession);
			componentResourceManager.ApplyResources(this.colStyleNumber, "colStyleNumber");
			this.colStyleNumber.FieldName = "product.styleNumber";
			this.colStyleNumber.MaxWidth = 120;
			this.colStyleNumber.MinWidth = 120;
			this.colStyleNumber.Name = "colStyleNumber";
			this.colStyleNumber.OptionsColumn.AllowEdit = false;
			this.colStyleNumber.OptionsColumn.AllowFocus = false;
			componentResourceManager.ApplyResources(this.colDescription, "colDescription");
			this.colDescription.FieldName = "description";
			this.colDescription.Name = "colDescription";
			this.colDescription.OptionsColumn.AllowEdit = false;
			this.colDescription.OptionsColumn.AllowFocus = false;
			componentResourceManager.ApplyResources(this.colOrderedQty, "colOrderedQty");
			this.colOrderedQty.FieldName = "OrderedQty";
			this.colOrderedQty.MaxWidth = 60;
			this.colOrderedQty.MinWidth = 60;
			this.colOrderedQty.Name = "colOrderedQty";
			this.colOrderedQty.OptionsColumn.AllowEdit = false;
			this.colOrderedQty.OptionsColumn.ReadOnly = true;
			componentResourceManager.ApplyResources(this.colqty, "colqty");
			this.colqty.FieldName = "qty";
			this.colqty.MaxWidth = 60;
			this.colqty.MinWidth = 60;
			this.colqty.Name = "colqty";
			this.colqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colqty.Summary"), componentResourceManager.GetString("colqty.Summary1"), componentResourceManager.GetString("colqty.Summary2"))
			});
			componentResourceManager.ApplyResources(this.colprice, "colprice");
			this.colprice.ColumnEdit = this.riPriceEdit;
			this.colprice.DisplayFormat.FormatString = "c2";
			this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colprice.FieldName = "price";
			this.colprice.MaxWidth = 100;
			this.colprice.MinWidth = 100;
			this.colprice.Name = "colprice";
			componentResourceManager.ApplyResources(this.riPriceEdit, "riPriceEdit");
			this.riPriceEdit.DisplayFormat.FormatString = "c2";
			this.riPriceEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.riPriceEdit.EditFormat.FormatString = "c2";
			this.riPriceEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.riPriceEdit.Name = "riPriceEdit";
			componentResourceManager.ApplyResources(this.coltotal, "coltotal");
			this.coltotal.DisplayFormat.FormatString = "c2";
			this.coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.coltotal.FieldName = "total";
			this.coltotal.MaxWidth = 100;
			this.coltotal.MinWidth = 100;
			this.coltotal.Name = "coltotal";
			this.coltotal.OptionsColumn.AllowEdit = false;
			this.coltotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("coltotal.Summary"), componentResourceManager.GetString("coltotal.Summary1"), componentResourceManager.GetString("coltotal.Summary2"))
			});
			componentResourceManager.ApplyResources(this.riQtyEditor, "riQtyEditor");
			this.riQtyEditor.Mask.EditMask = componentResourceManager.GetString("riQtyEditor.Mask.EditMask");
			this.riQtyEditor.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("riQtyEditor.Mask.MaskType");
			this.riQtyEditor.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("riQtyEditor.Mask.UseMaskAsDisplayFormat");
			this.riQtyEditor.Name = "riQtyEditor";
			componentResourceManager.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Controls.Add(this.gridControl1);
			this.groupControl3.Name = "groupControl3";
			componentResourceManager.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.DataSource = this.xpcInvoice;
			this.gridControl1.EmbeddedNavigator.AccessibleDescription = componentResourceManager.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
			this.gridControl1.EmbeddedNavigator.AccessibleName = componentResourceManager.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
			this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip");
			this.gridControl1.EmbeddedNavigator.Anchor = (System.Windows.Forms.AnchorStyles)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.Anchor");
			this.gridControl1.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage");
			this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout");
			this.gridControl1.EmbeddedNavigator.ImeMode = (System.Windows.Forms.ImeMode)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.ImeMode");
			this.gridControl1.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.MaximumSize");
			this.gridControl1.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.TextLocation");
			this.gridControl1.EmbeddedNavigator.ToolTip = componentResourceManager.GetString("gridControl1.EmbeddedNavigator.ToolTip");
			this.gridControl1.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)componentResourceManager.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType");
			this.gridControl1.EmbeddedNavigator.ToolTipTitle = componentResourceManager.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.MenuManager = this.barManager1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ShowOnlyPredefinedDetails = true;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				this.gridView1
			});
			componentResourceManager.ApplyResources(this.gridView1, "gridView1");
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[2]
			{
				this.colpostedDate,
				this.colamount
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[1]
			{
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colpostedDate, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			componentResourceManager.ApplyResources(this.colpostedDate, "colpostedDate");
			this.colpostedDate.FieldName = "postedDate";
			this.colpostedDate.Name = "colpostedDate";
			this.colpostedDate.OptionsColumn.AllowEdit = false;
			componentResourceManager.ApplyResources(this.colamount, "colamount");
			this.colamount.DisplayFormat.FormatString = "c2";
			this.colamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colamount.FieldName = "amount";
			this.colamount.Name = "colamount";
			this.colamount.OptionsColumn.AllowEdit = false;
			this.colamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colamount.Summary"), componentResourceManager.GetString("colamount.Summary1"), componentResourceManager.GetString("colamount.Summary2"))
			});
			componentResourceManager.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.customerInfoPanel1);
			this.groupControl2.Name = "groupControl2";
			componentResourceManager.ApplyResources(this.customerInfoPanel1, "customerInfoPanel1");
			this.customerInfoPanel1.Name = "customerInfoPanel1";
			this.customerInfoPanel1.ChangeShippingAddress += new Galtefen.JSMS.Application.Store.InvoiceScreens.Shared.CustomerInfoPanel.CustomerInfoPanel.ChangeShippingAddressHandler(customerInfoPanel1_ChangeShippingAddress);
			componentResourceManager.ApplyResources(this.grpInvoiceDetails, "grpInvoiceDetails");
			this.grpInvoiceDetails.Controls.Add(this.labelControl6);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceShipMethod);
			this.grpInvoiceDetails.Controls.Add(this.btnShipping);
			this.grpInvoiceDetails.Controls.Add(this.btnShipCarrier);
			this.grpInvoiceDetails.Controls.Add(this.TaxRateButton);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceTaxRate);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceBalance);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceState);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceType);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceNumber);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceTotal);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceTaxAmount);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceShippingAmount);
			this.grpInvoiceDetails.Controls.Add(this.txtInvoiceSubTotal);
			this.grpInvoiceDetails.Controls.Add(this.labelControl9);
			this.grpInvoiceDetails.Controls.Add(this.label3);
			this.grpInvoiceDetails.Controls.Add(this.label1);
			this.grpInvoiceDetails.Controls.Add(this.labelControl4);
			this.grpInvoiceDetails.Controls.Add(this.labelControl3);
			this.grpInvoiceDetails.Controls.Add(this.labelControl2);
			this.grpInvoiceDetails.Controls.Add(this.labelControl1);
			this.grpInvoiceDetails.Controls.Add(this.txtShipDate);
			this.grpInvoiceDetails.Name = "grpInvoiceDetails";
			componentResourceManager.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			componentResourceManager.ApplyResources(this.txtInvoiceShipMethod, "txtInvoiceShipMethod");
			this.txtInvoiceShipMethod.MenuManager = this.barManager1;
			this.txtInvoiceShipMethod.Name = "txtInvoiceShipMethod";
			this.txtInvoiceShipMethod.Properties.AllowFocused = false;
			this.txtInvoiceShipMethod.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceShipMethod.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceShipMethod.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceShipMethod.Properties.ReadOnly = true;
			this.txtInvoiceShipMethod.TabStop = false;
			componentResourceManager.ApplyResources(this.btnShipping, "btnShipping");
			this.btnShipping.AllowFocus = false;
			this.btnShipping.Appearance.Options.UseTextOptions = true;
			this.btnShipping.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnShipping.Name = "btnShipping";
			this.btnShipping.TabStop = false;
			this.btnShipping.Click += new System.EventHandler(btnShipping_Click);
			componentResourceManager.ApplyResources(this.btnShipCarrier, "btnShipCarrier");
			this.btnShipCarrier.AllowFocus = false;
			this.btnShipCarrier.Appearance.Options.UseTextOptions = true;
			this.btnShipCarrier.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnShipCarrier.Name = "btnShipCarrier";
			this.btnShipCarrier.TabStop = false;
			this.btnShipCarrier.Click += new System.EventHandler(btnShipCarrier_Click);
			componentResourceManager.ApplyResources(this.TaxRateButton, "TaxRateButton");
			this.TaxRateButton.AllowFocus = false;
			this.TaxRateButton.Appearance.Options.UseTextOptions = true;
			this.TaxRateButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.TaxRateButton.Name = "TaxRateButton";
			this.TaxRateButton.TabStop = false;
			this.TaxRateButton.Click += new System.EventHandler(TaxRateButton_Click);
			componentResourceManager.ApplyResources(this.txtInvoiceTaxRate, "txtInvoiceTaxRate");
			this.txtInvoiceTaxRate.MenuManager = this.barManager1;
			this.txtInvoiceTaxRate.Name = "txtInvoiceTaxRate";
			this.txtInvoiceTaxRate.Properties.AllowFocused = false;
			this.txtInvoiceTaxRate.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceTaxRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceTaxRate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceTaxRate.Properties.ReadOnly = true;
			this.txtInvoiceTaxRate.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceBalance, "txtInvoiceBalance");
			this.txtInvoiceBalance.MenuManager = this.barManager1;
			this.txtInvoiceBalance.Name = "txtInvoiceBalance";
			this.txtInvoiceBalance.Properties.AllowFocused = false;
			this.txtInvoiceBalance.Properties.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("txtInvoiceBalance.Properties.Appearance.Font");
			this.txtInvoiceBalance.Properties.Appearance.Options.UseFont = true;
			this.txtInvoiceBalance.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceBalance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceBalance.Properties.DisplayFormat.FormatString = "c2";
			this.txtInvoiceBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInvoiceBalance.Properties.Mask.EditMask = componentResourceManager.GetString("txtInvoiceBalance.Properties.Mask.EditMask");
			this.txtInvoiceBalance.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtInvoiceBalance.Properties.Mask.MaskType");
			this.txtInvoiceBalance.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtInvoiceBalance.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtInvoiceBalance.Properties.ReadOnly = true;
			this.txtInvoiceBalance.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceState, "txtInvoiceState");
			this.txtInvoiceState.MenuManager = this.barManager1;
			this.txtInvoiceState.Name = "txtInvoiceState";
			this.txtInvoiceState.Properties.AllowFocused = false;
			this.txtInvoiceState.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceState.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceState.Properties.ReadOnly = true;
			this.txtInvoiceState.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceType, "txtInvoiceType");
			this.txtInvoiceType.MenuManager = this.barManager1;
			this.txtInvoiceType.Name = "txtInvoiceType";
			this.txtInvoiceType.Properties.AllowFocused = false;
			this.txtInvoiceType.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceType.Properties.ReadOnly = true;
			this.txtInvoiceType.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceNumber, "txtInvoiceNumber");
			this.txtInvoiceNumber.MenuManager = this.barManager1;
			this.txtInvoiceNumber.Name = "txtInvoiceNumber";
			this.txtInvoiceNumber.Properties.AllowFocused = false;
			this.txtInvoiceNumber.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceNumber.Properties.ReadOnly = true;
			this.txtInvoiceNumber.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceTotal, "txtInvoiceTotal");
			this.txtInvoiceTotal.MenuManager = this.barManager1;
			this.txtInvoiceTotal.Name = "txtInvoiceTotal";
			this.txtInvoiceTotal.Properties.AllowFocused = false;
			this.txtInvoiceTotal.Properties.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("txtInvoiceTotal.Properties.Appearance.Font");
			this.txtInvoiceTotal.Properties.Appearance.Options.UseFont = true;
			this.txtInvoiceTotal.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceTotal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceTotal.Properties.DisplayFormat.FormatString = "c2";
			this.txtInvoiceTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInvoiceTotal.Properties.Mask.EditMask = componentResourceManager.GetString("txtInvoiceTotal.Properties.Mask.EditMask");
			this.txtInvoiceTotal.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtInvoiceTotal.Properties.Mask.MaskType");
			this.txtInvoiceTotal.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtInvoiceTotal.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtInvoiceTotal.Properties.ReadOnly = true;
			this.txtInvoiceTotal.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceTaxAmount, "txtInvoiceTaxAmount");
			this.txtInvoiceTaxAmount.MenuManager = this.barManager1;
			this.txtInvoiceTaxAmount.Name = "txtInvoiceTaxAmount";
			this.txtInvoiceTaxAmount.Properties.AllowFocused = false;
			this.txtInvoiceTaxAmount.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceTaxAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceTaxAmount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceTaxAmount.Properties.DisplayFormat.FormatString = "c2";
			this.txtInvoiceTaxAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInvoiceTaxAmount.Properties.Mask.EditMask = componentResourceManager.GetString("txtInvoiceTaxAmount.Properties.Mask.EditMask");
			this.txtInvoiceTaxAmount.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtInvoiceTaxAmount.Properties.Mask.MaskType");
			this.txtInvoiceTaxAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtInvoiceTaxAmount.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtInvoiceTaxAmount.Properties.ReadOnly = true;
			this.txtInvoiceTaxAmount.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceShippingAmount, "txtInvoiceShippingAmount");
			this.txtInvoiceShippingAmount.MenuManager = this.barManager1;
			this.txtInvoiceShippingAmount.Name = "txtInvoiceShippingAmount";
			this.txtInvoiceShippingAmount.Properties.AllowFocused = false;
			this.txtInvoiceShippingAmount.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceShippingAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceShippingAmount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceShippingAmount.Properties.DisplayFormat.FormatString = "c2";
			this.txtInvoiceShippingAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInvoiceShippingAmount.Properties.Mask.EditMask = componentResourceManager.GetString("txtInvoiceShippingAmount.Properties.Mask.EditMask");
			this.txtInvoiceShippingAmount.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtInvoiceShippingAmount.Properties.Mask.MaskType");
			this.txtInvoiceShippingAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtInvoiceShippingAmount.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtInvoiceShippingAmount.Properties.ReadOnly = true;
			this.txtInvoiceShippingAmount.TabStop = false;
			componentResourceManager.ApplyResources(this.txtInvoiceSubTotal, "txtInvoiceSubTotal");
			this.txtInvoiceSubTotal.MenuManager = this.barManager1;
			this.txtInvoiceSubTotal.Name = "txtInvoiceSubTotal";
			this.txtInvoiceSubTotal.Properties.AllowFocused = false;
			this.txtInvoiceSubTotal.Properties.Appearance.Options.UseTextOptions = true;
			this.txtInvoiceSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInvoiceSubTotal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtInvoiceSubTotal.Properties.DisplayFormat.FormatString = "c2";
			this.txtInvoiceSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInvoiceSubTotal.Properties.Mask.EditMask = componentResourceManager.GetString("txtInvoiceSubTotal.Properties.Mask.EditMask");
			this.txtInvoiceSubTotal.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtInvoiceSubTotal.Properties.Mask.MaskType");
			this.txtInvoiceSubTotal.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtInvoiceSubTotal.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtInvoiceSubTotal.Properties.ReadOnly = true;
			this.txtInvoiceSubTotal.TabStop = false;
			componentResourceManager.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl9.Appearance.Font");
			this.labelControl9.Appearance.Options.UseFont = true;
			this.labelControl9.Name = "labelControl9";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl4.Appearance.Font");
			this.labelControl4.Appearance.Options.UseFont = true;
			this.labelControl4.Name = "labelControl4";
			componentResourceManager.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			componentResourceManager.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			componentResourceManager.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			componentResourceManager.ApplyResources(this.txtShipDate, "txtShipDate");
			this.txtShipDate.MenuManager = this.barManager1;
			this.txtShipDate.Name = "txtShipDate";
			this.txtShipDate.Properties.AllowFocused = false;
			this.txtShipDate.Properties.Appearance.Options.UseTextOptions = true;
			this.txtShipDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtShipDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtShipDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("txtShipDate.Properties.Buttons"))
			});
			this.txtShipDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("txtShipDate.Properties.CalendarTimeProperties.Buttons"))
			});
			this.txtShipDate.Properties.CalendarTimeProperties.Mask.EditMask = componentResourceManager.GetString("txtShipDate.Properties.CalendarTimeProperties.Mask.EditMask");
			this.txtShipDate.Properties.Mask.EditMask = componentResourceManager.GetString("txtShipDate.Properties.Mask.EditMask");
			this.txtShipDate.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txtShipDate.Properties.Mask.MaskType");
			this.txtShipDate.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtShipDate.Properties.Mask.UseMaskAsDisplayFormat");
			this.txtShipDate.TabStop = false;
			componentResourceManager.ApplyResources(this.popupTaxRatePAnel, "popupTaxRatePAnel");
			this.popupTaxRatePAnel.CaptionImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.tax_bank_16;
			this.popupTaxRatePAnel.Controls.Add(this.CancelTaxRateChangesButton);
			this.popupTaxRatePAnel.Controls.Add(this.ApplyTaxRateChangesButton);
			this.popupTaxRatePAnel.Controls.Add(this.leTaxRate);
			this.popupTaxRatePAnel.Controls.Add(this.lblTaxRate);
			this.popupTaxRatePAnel.Controls.Add(this.ckOverideTaxRate);
			this.popupTaxRatePAnel.Name = "popupTaxRatePAnel";
			componentResourceManager.ApplyResources(this.CancelTaxRateChangesButton, "CancelTaxRateChangesButton");
			this.CancelTaxRateChangesButton.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
			this.CancelTaxRateChangesButton.Name = "CancelTaxRateChangesButton";
			this.CancelTaxRateChangesButton.Click += new System.EventHandler(CancelTaxRateChangesButton_Click);
			componentResourceManager.ApplyResources(this.ApplyTaxRateChangesButton, "ApplyTaxRateChangesButton");
			this.ApplyTaxRateChangesButton.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Accept_16;
			this.ApplyTaxRateChangesButton.Name = "ApplyTaxRateChangesButton";
			this.ApplyTaxRateChangesButton.Click += new System.EventHandler(ApplyTaxRateChangesButton_Click);
			componentResourceManager.ApplyResources(this.leTaxRate, "leTaxRate");
			this.leTaxRate.MenuManager = this.barManager1;
			this.leTaxRate.Name = "leTaxRate";
			this.leTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("leTaxRate.Properties.Buttons"))
			});
			this.leTaxRate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[3]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("leTaxRate.Properties.Columns"), componentResourceManager.GetString("leTaxRate.Properties.Columns1")),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("leTaxRate.Properties.Columns2"), componentResourceManager.GetString("leTaxRate.Properties.Columns3")),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("leTaxRate.Properties.Columns4"), componentResourceManager.GetString("leTaxRate.Properties.Columns5"), (int)componentResourceManager.GetObject("leTaxRate.Properties.Columns6"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("leTaxRate.Properties.Columns7"), componentResourceManager.GetString("leTaxRate.Properties.Columns8"), (bool)componentResourceManager.GetObject("leTaxRate.Properties.Columns9"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("leTaxRate.Properties.Columns10"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("leTaxRate.Properties.Columns11"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("leTaxRate.Properties.Columns12"))
			});
			this.leTaxRate.Properties.DisplayMember = "AsString";
			this.leTaxRate.Properties.NullText = componentResourceManager.GetString("leTaxRate.Properties.NullText");
			this.leTaxRate.Properties.NullValuePrompt = componentResourceManager.GetString("leTaxRate.Properties.NullValuePrompt");
			this.leTaxRate.Properties.NullValuePromptShowForEmptyValue = (bool)componentResourceManager.GetObject("leTaxRate.Properties.NullValuePromptShowForEmptyValue");
			this.leTaxRate.Properties.ValueMember = "This";
			componentResourceManager.ApplyResources(this.lblTaxRate, "lblTaxRate");
			this.lblTaxRate.Name = "lblTaxRate";
			componentResourceManager.ApplyResources(this.ckOverideTaxRate, "ckOverideTaxRate");
			this.ckOverideTaxRate.MenuManager = this.barManager1;
			this.ckOverideTaxRate.Name = "ckOverideTaxRate";
			this.ckOverideTaxRate.Properties.Caption = componentResourceManager.GetString("ckOverideTaxRate.Properties.Caption");
			this.ckOverideTaxRate.Properties.DisplayValueChecked = componentResourceManager.GetString("ckOverideTaxRate.Properties.DisplayValueChecked");
			this.ckOverideTaxRate.Properties.DisplayValueGrayed = componentResourceManager.GetString("ckOverideTaxRate.Properties.DisplayValueGrayed");
			this.ckOverideTaxRate.Properties.DisplayValueUnchecked = componentResourceManager.GetString("ckOverideTaxRate.Properties.DisplayValueUnchecked");
			this.ckOverideTaxRate.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)componentResourceManager.GetObject("ckOverideTaxRate.Properties.GlyphVerticalAlignment");
			this.ckOverideTaxRate.CheckedChanged += new System.EventHandler(ckOverideTaxRate_CheckedChanged);
			componentResourceManager.ApplyResources(this.popupTaxRate, "popupTaxRate");
			this.popupTaxRate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupTaxRate.CloseOnLostFocus = false;
			this.popupTaxRate.Controls.Add(this.popupTaxRatePAnel);
			this.popupTaxRate.Manager = this.barManager1;
			this.popupTaxRate.Name = "popupTaxRate";
			this.popupTaxRate.CloseUp += new System.EventHandler(popupTaxRate_CloseUp);
			this.popupTaxRate.Popup += new System.EventHandler(popupTaxRate_Popup);
			componentResourceManager.ApplyResources(this.popupShipCarrier, "popupShipCarrier");
			this.popupShipCarrier.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupShipCarrier.CloseOnLostFocus = false;
			this.popupShipCarrier.Controls.Add(this.gcShipCarrier);
			this.popupShipCarrier.Manager = this.barManager1;
			this.popupShipCarrier.Name = "popupShipCarrier";
			componentResourceManager.ApplyResources(this.gcShipCarrier, "gcShipCarrier");
			this.gcShipCarrier.Controls.Add(this.lkShippingMethod);
			this.gcShipCarrier.Controls.Add(this.labelControl8);
			this.gcShipCarrier.Controls.Add(this.labelControl5);
			this.gcShipCarrier.Controls.Add(this.btnShipCarrierApply);
			this.gcShipCarrier.Controls.Add(this.btnShipCarrierCancel);
			this.gcShipCarrier.Controls.Add(this.cmbShipCarrierType);
			this.gcShipCarrier.Name = "gcShipCarrier";
			componentResourceManager.ApplyResources(this.lkShippingMethod, "lkShippingMethod");
			this.lkShippingMethod.MenuManager = this.barManager1;
			this.lkShippingMethod.Name = "lkShippingMethod";
			this.lkShippingMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("lkShippingMethod.Properties.Buttons"))
			});
			this.lkShippingMethod.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("lkShippingMethod.Properties.Columns"), componentResourceManager.GetString("lkShippingMethod.Properties.Columns1"), (int)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns2"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns3"), componentResourceManager.GetString("lkShippingMethod.Properties.Columns4"), (bool)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("lkShippingMethod.Properties.Columns8"))
			});
			this.lkShippingMethod.Properties.DisplayMember = "description";
			this.lkShippingMethod.Properties.NullText = componentResourceManager.GetString("lkShippingMethod.Properties.NullText");
			this.lkShippingMethod.Properties.ValueMember = "id";
			componentResourceManager.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			componentResourceManager.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			componentResourceManager.ApplyResources(this.btnShipCarrierApply, "btnShipCarrierApply");
			this.btnShipCarrierApply.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Accept_16;
			this.btnShipCarrierApply.Name = "btnShipCarrierApply";
			this.btnShipCarrierApply.Click += new System.EventHandler(btnShipCarrierApply_Click);
			componentResourceManager.ApplyResources(this.btnShipCarrierCancel, "btnShipCarrierCancel");
			this.btnShipCarrierCancel.ImageOptions.Image = Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
			this.btnShipCarrierCancel.Name = "btnShipCarrierCancel";
			this.btnShipCarrierCancel.Click += new System.EventHandler(btnShipCarrierCancel_Click);
			componentResourceManager.ApplyResources(this.cmbShipCarrierType, "cmbShipCarrierType");
			this.cmbShipCarrierType.MenuManager = this.barManager1;
			this.cmbShipCarrierType.Name = "cmbShipCarrierType";
			this.cmbShipCarrierType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("cmbShipCarrierType.Properties.Buttons"))
			});
			this.cmbShipCarrierType.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("cmbShipCarrierType.Properties.GlyphAlignment");
			this.cmbShipCarrierType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[3]
			{
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(componentResourceManager.GetString("cmbShipCarrierType.Properties.Items"), componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items1"), (int)componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items2")),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(componentResourceManager.GetString("cmbShipCarrierType.Properties.Items3"), componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items4"), (int)componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items5")),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(componentResourceManager.GetString("cmbShipCarrierType.Properties.Items6"), componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items7"), (int)componentResourceManager.GetObject("cmbShipCarrierType.Properties.Items8"))
			});
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.popupShipCarrier);
			base.Controls.Add(this.popupTaxRate);
			base.Controls.Add(this.grpInvoiceDetails);
			base.Controls.Add(this.groupControl2);
			base.Controls.Add(this.splitContainerControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "InvoiceForm";
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.popupShippingAmount).EndInit();
			this.popupShippingAmount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gcShippingAmount).EndInit();
			this.gcShippingAmount.ResumeLayout(false);
			this.gcShippingAmount.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.txtShippingAmount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.popupMenu2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gcInvoiceDetails).EndInit();
			this.cmsGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.xpcInvoice).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gvInvoiceDetails).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemLookUpEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.xpcLocations).EndInit();
			((System.ComponentModel.ISupportInitialize)this.riPriceEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.riQtyEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.groupControl3).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.groupControl2).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.grpInvoiceDetails).EndInit();
			this.grpInvoiceDetails.ResumeLayout(false);
			this.grpInvoiceDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceShipMethod.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTaxRate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceBalance.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceState.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceNumber.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTotal.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceTaxAmount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceShippingAmount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvoiceSubTotal.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtShipDate.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtShipDate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.popupTaxRatePAnel).EndInit();
			this.popupTaxRatePAnel.ResumeLayout(false);
			this.popupTaxRatePAnel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.leTaxRate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ckOverideTaxRate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.popupTaxRate).EndInit();
			this.popupTaxRate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.popupShipCarrier).EndInit();
			this.popupShipCarrier.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gcShipCarrier).EndInit();
			this.gcShipCarrier.ResumeLayout(false);
			this.gcShipCarrier.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lkShippingMethod.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmbShipCarrierType.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
