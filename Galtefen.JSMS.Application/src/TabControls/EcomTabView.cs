/*
 * Shows eCom orders in a grid bound to an XPO server-mode source and keeps that grid current while
 * the tab is visible. A one-second timer updates the clock label and, every five seconds or more,
 * reads a stats row; the grid reloads only when that row's LastUpdateTime changes, and the focused
 * row is put back afterwards. One lazily created Session is shared by the grid's data source and
 * the hide-processed filter, and this view disposes it. Double-clicking an order, or running one
 * of the check dialogs, triggers the same stats check at once.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;

using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls.ECom;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.ECom;

using Ninject;

namespace Galtefen.JSMS.Application.TabControls
{
	public class EcomTabView : BaseTabControlView
	{
		private AppSession _appSession;
		/// <summary>
		/// Starts at default(DateTime), so the first stats row read with any other LastUpdateTime
		/// causes a reload.
		/// </summary>
		private DateTime _dataDate;
		/// <summary>
		/// Set to construction time, so the first stats query waits until more than five seconds
		/// after the view is created.
		/// </summary>
		private DateTime _lastUpdateCheckTime = DateTime.Now;
		private DateTime _lastSyncCheckTime = DateTime.MinValue;
		/// <summary>
		/// Non-null only while RefreshData's reload is in progress.
		/// </summary>
		private int? _savedFocusedRowHandle;
		/// <summary>
		/// Owned by this view; created on first use through Session and disposed in Dispose.
		/// </summary>
		private Session _session;

		private IContainer components;
		private LabelControl lblTime;
		private Timer tmrClockUpdate;
		private JSMSGridControl gridControl1;
		private GridView gridView1;
		private GridColumn colType;
		private GridColumn colState;
		private GridColumn colOrderNumber;
		private GridColumn colFulfilledDate;
		private GridColumn colPickedDate;
		private GridColumn colOrderDate;
		private GridColumn gridColumn97;
		private GridColumn gridColumn128;
		private GridColumn colNumItems;
		private GridColumn colSubTotal;
		private GridColumn colTotal;
		private LabelControl lblError;
		private SimpleButton sbCheckForNewOrders;
		private GroupControl groupControl1;
		private NavBarControl navBarControl1;
		private NavBarGroup navBarGroup1;
		private NavBarGroupControlContainer navBarGroupControlContainer1;
		private LabelControl lblLSM;
		private RepositoryItemImageComboBox riStateComboBox;
		private CheckEdit ckHideProcessed;
		private XPServerCollectionSource xpsEcomOrders;
		private GridColumn colTransferCompleted;
		private SimpleButton btnExcel;
		private SimpleButton sbPrintReport;

		/// <summary>
		/// Leaves _appSession unset, but Session, RefreshData and sbPrintReport_Click all
		/// dereference it, so only the injected constructor gives a working view.
		/// </summary>
		public EcomTabView()
		{
			InitializeComponent();
			title = "eCom";
			tabImage = Resources.Web_32;
		}

		[Inject]
		public EcomTabView(IAppSession was) : this()
		{
			// Needs the concrete AppSession; any other IAppSession throws InvalidCastException
			// here.
			_appSession = (AppSession) was;
		}

		/// <summary>
		/// Creates the session on first access and then returns that same instance, so every
		/// server-mode load and the filter expression share one session.
		/// </summary>
		private Session Session => _session ?? (_session = _appSession.BeginNewSession());

		/// <summary>
		/// Setting Checked to true applies the hide-processed filter through
		/// ckHideProcessed_CheckedChanged when the box was unchecked; the timer keeps running after
		/// this call.
		/// </summary>
		public override async Task OnTabShowing()
		{
			xpsEcomOrders.Reload();
			tmrClockUpdate.Enabled = true;
            ckHideProcessed.Checked = true;
            await base.OnTabShowing();
		}

		/// <summary>
		/// Maps each EComOrderState to a localized caption for the State column; the items are
		/// added only when the control loads.
		/// </summary>
		private void EcomTabView_Load(object sender, EventArgs e)
		{
			UpdateTimeLabel();
			lblError.Visible = false;
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Processing, EComOrderState.Processing));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Pending, EComOrderState.Pending));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Fulfilled, EComOrderState.Fulfilled));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Error, EComOrderState.Error));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Cancelled, EComOrderState.Cancelled));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_Exceptions, EComOrderState.Exceptions));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_New, EComOrderState.New));
			riStateComboBox.Items.Add(new ImageComboBoxItem(Resources.EcomTabView_EcomTabView_Load_ReadyForPickup, EComOrderState.ReadyForPickup));
		}

		private async void tmrClockUpdate_Tick(object sender, EventArgs e)
		{
			UpdateTimeLabel();

			// The timer ticks every second but queries the stats at most every 5 seconds. If
			// RefreshData throws, _lastUpdateCheckTime is not updated, so it is retried on every
			// tick.
			if (DateTime.Now.Subtract(_lastUpdateCheckTime).TotalSeconds > 5)
			{
				try
				{
					await RefreshData();
					lblError.Visible = false;
				}
				catch (Exception)
				{
					// Stays visible until a later refresh succeeds.
					lblError.Visible = true;
				}
			}
		}

		/// <summary>
		/// Each call opens its own unit of work, separate from the grid's long-lived session, and
		/// reads the stats row whose id is 1.
		/// </summary>
		private async Task RefreshData()
		{
			using (var uow = _appSession.BeginUnitOfWork())
			{
				// check when the data was last updated
				var os = await uow.Query<EComOrderStats>().FirstOrDefaultAsync(i => i.id == 1);

				// If that row is missing, neither the grid nor lblLSM changes; only the check time
				// moves on.
				if (os != null)
				{
					// the stats object exists, check if the date has changed, if it has we need to reload
					if (_dataDate != os.LastUpdateTime)
					{
						_dataDate = os.LastUpdateTime;
						// A reload moves the focus, so the handle is kept here and put back by
						// gridView1_FocusedRowChanged during the reload, then cleared.
						_savedFocusedRowHandle = gridView1.FocusedRowHandle;
						xpsEcomOrders.Reload();
						_savedFocusedRowHandle = null;
					}

					_lastSyncCheckTime = os.LastSyncCheckTime;
					var lastSyncDifference = DateTime.Now.Subtract(_lastSyncCheckTime);
					// Shows minutes since the last sync check. For example, 3.5 minutes shows
					// "3.50" in green, exactly 10 minutes shows "10.00" in green, and 12 minutes
					// shows ">10:00" in red.
					lblLSM.Text = lastSyncDifference.TotalMinutes > 10 ? ">10:00" : lastSyncDifference.TotalMinutes.ToString("F2");
					if (lastSyncDifference.TotalMinutes > 10)
					{
						lblLSM.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						lblLSM.ForeColor = System.Drawing.Color.Green;
					}
				}
				// Updated even when no stats row exists, so a missing row is retried every five
				// seconds rather than on every tick.
				_lastUpdateCheckTime = DateTime.Now;
			}
		}

		private void UpdateTimeLabel()
		{
			lblTime.Text = DateTime.Now.ToShortTimeString();
		}

		private void xpsEcomOrders_ResolveSession(object sender, ResolveSessionEventArgs e)
		{
			// The server-mode source asks for a session whenever it loads; handing back the cached
			// one keeps a single connection for the grid.
			e.Session = Session;
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (_savedFocusedRowHandle != null)
			{
				int handle = (int) _savedFocusedRowHandle;
				// Cleared before the assignment, because setting FocusedRowHandle raises this
				// event again and must not restore a second time.
				_savedFocusedRowHandle = null;
				gridView1.FocusedRowHandle = handle;
			}
		}

		private async void gridControl1_DoubleClick(object sender, EventArgs e)
		{
			// get the info for the current row
			DXMouseEventArgs ea = e as DXMouseEventArgs;
			// Clicks on headers, empty space or other non-row areas return without any action.
			GridHitInfo info = gridView1.CalcHitInfo(ea.Location);
			if (!info.InRow && !info.InRowCell)
				return;
			// if the row has an order id run the detail view
			var id = (int) gridView1.GetRowCellValue(info.RowHandle, "id");
			if (id != 0)
			{
				// The dialog loads its order before it is shown modally, and it is disposed before
				// the refresh runs.
				var detailForm = new EcomClickAndCollectOrderDetailView();
				await detailForm.LoadOrderWithId(id);
				detailForm.StartPosition = FormStartPosition.CenterParent;
				detailForm.ShowDialog(this);
				detailForm.Dispose();
				// Re-checks the stats so changes made in the dialog show without waiting for the
				// timer.
				await RefreshData();
			}
		}

		/// <summary>
		/// Both branches run a modal progress dialog and then refresh the stats, so any new or
		/// changed orders appear as soon as the dialog closes.
		/// </summary>
		private async void sbCheckForNewOrders_Click(object sender, EventArgs e)
		{
			// if the shift key is pressed, start the pending transfers instead of the usual 'check for new orders'
			if ((ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				// make the Inter-store Transfer Completed visable
				colTransferCompleted.Visible = true;
				// Once the column has been made visible, it stays visible for the rest of this
				// view's lifetime.
				using (var progressForm = new CreatePendingTransfersProgress()) progressForm.ShowDialog(this);
			}
			else
			{
				using (var progressForm = new CheckForNewOrdersProgress()) progressForm.ShowDialog(this);
			}
			await RefreshData();
		}

		/// <summary>
		/// Runs for each visible row whenever the grid paints, so it reads only cell values and
		/// does no queries.
		/// </summary>
		private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
		{
			try
			{
				if (e.RowHandle == GridControl.InvalidRowHandle) return;
				// Any exception in this method, such as a State that cannot be cast, is swallowed,
				// and the row keeps its default style.
				EComOrderState state = (EComOrderState) gridView1.GetRowCellValue(e.RowHandle, colState);
				if (state == EComOrderState.Cancelled || state == EComOrderState.Fulfilled)
					return;
				DateTime od;
				// The order date is parsed from the cell text. An unparseable value leaves the row
				// unhighlighted. For example, a Pending order placed 37 hours ago turns
				// LightCoral, but one placed 36 hours ago does not.
				if (DateTime.TryParse(gridView1.GetRowCellValue(e.RowHandle, colOrderDate)?.ToString(), out od))
				{
					// highlight orders that are more than 36 hours old
					if (DateTime.Now.Subtract(od).TotalHours > 36)
					{
						e.Appearance.BackColor = System.Drawing.Color.LightCoral;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Components are disposed first, then the cached session, and only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
				_session?.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The criteria are built from a LINQ expression and applied on the server, so hidden rows
		/// are never loaded. Clearing the check sets the criteria to null, which shows all states.
		/// </summary>
		private void ckHideProcessed_CheckedChanged(object sender, EventArgs e)
		{
			// Hides the same two states that gridView1_RowStyle never highlights.
			if (ckHideProcessed.Checked)
			{
				// Reads the _session field, not the Session property, so this relies on
				// ResolveSession having already created the session.
				xpsEcomOrders.FixedFilterCriteria = _session.Query<EComOrder>()
					.TransformExpression(ec => ec.State != EComOrderState.Fulfilled && ec.State != EComOrderState.Cancelled);
			}
			else
			{
				xpsEcomOrders.FixedFilterCriteria = null;
			}
		}

		private void btnExcel_Click(object sender, EventArgs e)
		{
			// Exports the grid view, so the file follows the view's current filter, including the
			// hide-processed criteria.
			GridHelper.ExportToExcel(gridView1);
		}

		private void sbPrintReport_Click(object sender, EventArgs e)
		{
			// The store name comes from the system settings and is passed to the print preview
			// together with the fixed report title.
			gridControl1.ShowJSMSPrintPreview("Click and Collect Report", _appSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
		}

		/// <summary>
		/// Builds the layout from the form's resources. It binds gridControl1 to xpsEcomOrders with
		/// EComOrder as the object type, sets the timer to one second, and wires every event
		/// handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EcomTabView));
			lblTime = new LabelControl();
			tmrClockUpdate = new Timer(components);
			gridControl1 = new JSMSGridControl();
			xpsEcomOrders = new XPServerCollectionSource(components);
			gridView1 = new GridView();
			colType = new GridColumn();
			colState = new GridColumn();
			riStateComboBox = new RepositoryItemImageComboBox();
			colOrderNumber = new GridColumn();
			colFulfilledDate = new GridColumn();
			colPickedDate = new GridColumn();
			colOrderDate = new GridColumn();
			gridColumn97 = new GridColumn();
			gridColumn128 = new GridColumn();
			colNumItems = new GridColumn();
			colSubTotal = new GridColumn();
			colTotal = new GridColumn();
			colTransferCompleted = new GridColumn();
			lblError = new LabelControl();
			sbCheckForNewOrders = new SimpleButton();
			groupControl1 = new GroupControl();
			sbPrintReport = new SimpleButton();
			btnExcel = new SimpleButton();
			ckHideProcessed = new CheckEdit();
			navBarControl1 = new NavBarControl();
			navBarGroup1 = new NavBarGroup();
			navBarGroupControlContainer1 = new NavBarGroupControlContainer();
			lblLSM = new LabelControl();
			((ISupportInitialize) gridControl1).BeginInit();
			((ISupportInitialize) xpsEcomOrders).BeginInit();
			((ISupportInitialize) gridView1).BeginInit();
			((ISupportInitialize) riStateComboBox).BeginInit();
			((ISupportInitialize) groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((ISupportInitialize) ckHideProcessed.Properties).BeginInit();
			((ISupportInitialize) navBarControl1).BeginInit();
			navBarControl1.SuspendLayout();
			navBarGroupControlContainer1.SuspendLayout();
			SuspendLayout();
			// 
			// lblTime
			// 
			resources.ApplyResources(lblTime, "lblTime");
			lblTime.Appearance.BackColor = System.Drawing.Color.White;
			lblTime.Appearance.Font = (System.Drawing.Font) resources.GetObject("lblTime.Appearance.Font");
			lblTime.Appearance.Options.UseBackColor = true;
			lblTime.Appearance.Options.UseFont = true;
			lblTime.Appearance.Options.UseTextOptions = true;
			lblTime.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			lblTime.Appearance.TextOptions.VAlignment = VertAlignment.Center;
			lblTime.Name = "lblTime";
			// 
			// tmrClockUpdate
			// 
			tmrClockUpdate.Interval = 1000;
			tmrClockUpdate.Tick += tmrClockUpdate_Tick;
			// 
			// gridControl1
			// 
			resources.ApplyResources(gridControl1, "gridControl1");
			gridControl1.DataSource = xpsEcomOrders;
			gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
			gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
			gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean) resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip");
			gridControl1.EmbeddedNavigator.Anchor = (AnchorStyles) resources.GetObject("gridControl1.EmbeddedNavigator.Anchor");
			gridControl1.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image) resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage");
			gridControl1.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout) resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout");
			gridControl1.EmbeddedNavigator.ImeMode = (ImeMode) resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode");
			gridControl1.EmbeddedNavigator.Margin = (Padding) resources.GetObject("gridControl1.EmbeddedNavigator.Margin");
			gridControl1.EmbeddedNavigator.MaximumSize = (System.Drawing.Size) resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize");
			gridControl1.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation) resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation");
			gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
			gridControl1.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType) resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType");
			gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
			gridControl1.MainView = gridView1;
			gridControl1.margins = null;
			gridControl1.Name = "gridControl1";
			gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { riStateComboBox });
			gridControl1.SetToAutoWidth = false;
			gridControl1.ShowOnlyPredefinedDetails = true;
			gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
			gridControl1.DoubleClick += gridControl1_DoubleClick;
			// 
			// xpsEcomOrders
			// 
			xpsEcomOrders.ObjectType = typeof(EComOrder);
			xpsEcomOrders.ResolveSession += xpsEcomOrders_ResolveSession;
			// 
			// gridView1
			// 
			resources.ApplyResources(gridView1, "gridView1");
			gridView1.Columns.AddRange(new GridColumn[]
			{
				colType,
				colState,
				colOrderNumber,
				colFulfilledDate,
				colPickedDate,
				colOrderDate,
				gridColumn97,
				gridColumn128,
				colNumItems,
				colSubTotal,
				colTotal,
				colTransferCompleted
			});
			gridView1.DetailHeight = 182;
			gridView1.GridControl = gridControl1;
			gridView1.LevelIndent = 0;
			gridView1.Name = "gridView1";
			gridView1.OptionsBehavior.Editable = false;
			gridView1.OptionsCustomization.AllowGroup = false;
			gridView1.OptionsFilter.UseNewCustomFilterDialog = true;
			gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			gridView1.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.SmartTag;
			gridView1.OptionsView.ShowIndicator = false;
			gridView1.PreviewIndent = 0;
			gridView1.RowStyle += gridView1_RowStyle;
			gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
			// 
			// colType
			// 
			resources.ApplyResources(colType, "colType");
			colType.FieldName = "Type";
			colType.Name = "colType";
			colType.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// colState
			// 
			resources.ApplyResources(colState, "colState");
			colState.ColumnEdit = riStateComboBox;
			colState.FieldName = "State";
			colState.Name = "colState";
			colState.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// riStateComboBox
			// 
			riStateComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("riStateComboBox.Buttons")) });
			resources.ApplyResources(riStateComboBox, "riStateComboBox");
			riStateComboBox.Name = "riStateComboBox";
			// 
			// colOrderNumber
			// 
			resources.ApplyResources(colOrderNumber, "colOrderNumber");
			colOrderNumber.FieldName = "OrderNumber";
			colOrderNumber.Name = "colOrderNumber";
			colOrderNumber.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// colFulfilledDate
			// 
			resources.ApplyResources(colFulfilledDate, "colFulfilledDate");
			colFulfilledDate.DisplayFormat.FormatString = "g";
			colFulfilledDate.DisplayFormat.FormatType = FormatType.DateTime;
			colFulfilledDate.FieldName = "FulfilledDate";
			colFulfilledDate.MaxWidth = 120;
			colFulfilledDate.MinWidth = 120;
			colFulfilledDate.Name = "colFulfilledDate";
			colFulfilledDate.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// colPickedDate
			// 
			resources.ApplyResources(colPickedDate, "colPickedDate");
			colPickedDate.DisplayFormat.FormatString = "g";
			colPickedDate.DisplayFormat.FormatType = FormatType.DateTime;
			colPickedDate.FieldName = "PickedDate";
			colPickedDate.MaxWidth = 120;
			colPickedDate.MinWidth = 120;
			colPickedDate.Name = "colPickedDate";
			colPickedDate.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// colOrderDate
			// 
			resources.ApplyResources(colOrderDate, "colOrderDate");
			colOrderDate.DisplayFormat.FormatString = "g";
			colOrderDate.DisplayFormat.FormatType = FormatType.DateTime;
			colOrderDate.FieldName = "OrderDate";
			colOrderDate.MaxWidth = 120;
			colOrderDate.MinWidth = 120;
			colOrderDate.Name = "colOrderDate";
			colOrderDate.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
			// 
			// gridColumn97
			// 
			resources.ApplyResources(gridColumn97, "gridColumn97");
			gridColumn97.FieldName = "Customer.email";
			gridColumn97.Name = "gridColumn97";
			// 
			// gridColumn128
			// 
			resources.ApplyResources(gridColumn128, "gridColumn128");
			gridColumn128.FieldName = "Customer.fullName";
			gridColumn128.Name = "gridColumn128";
			// 
			// colNumItems
			// 
			resources.ApplyResources(colNumItems, "colNumItems");
			colNumItems.DisplayFormat.FormatType = FormatType.Numeric;
			colNumItems.FieldName = "NumItems";
			colNumItems.MaxWidth = 60;
			colNumItems.MinWidth = 60;
			colNumItems.Name = "colNumItems";
			// 
			// colSubTotal
			// 
			resources.ApplyResources(colSubTotal, "colSubTotal");
			colSubTotal.DisplayFormat.FormatString = "c2";
			colSubTotal.DisplayFormat.FormatType = FormatType.Numeric;
			colSubTotal.FieldName = "SubTotal";
			colSubTotal.Name = "colSubTotal";
			// 
			// colTotal
			// 
			resources.ApplyResources(colTotal, "colTotal");
			colTotal.DisplayFormat.FormatString = "c2";
			colTotal.DisplayFormat.FormatType = FormatType.Numeric;
			colTotal.FieldName = "Total";
			colTotal.Name = "colTotal";
			// 
			// colTransferCompleted
			// 
			resources.ApplyResources(colTransferCompleted, "colTransferCompleted");
			colTransferCompleted.FieldName = "InterStoreTransferCompleted";
			colTransferCompleted.Name = "colTransferCompleted";
			// 
			// lblError
			// 
			resources.ApplyResources(lblError, "lblError");
			lblError.Appearance.Font = (System.Drawing.Font) resources.GetObject("lblError.Appearance.Font");
			lblError.Appearance.Options.UseFont = true;
			lblError.AppearancePressed.Options.UseTextOptions = true;
			lblError.AppearancePressed.TextOptions.HAlignment = HorzAlignment.Center;
			lblError.AppearancePressed.TextOptions.VAlignment = VertAlignment.Center;
			lblError.ImageAlignToText = ImageAlignToText.LeftCenter;
			lblError.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			lblError.ImageOptions.Image = (System.Drawing.Image) resources.GetObject("lblError.ImageOptions.Image");
			lblError.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("lblError.ImageOptions.SvgImage");
			lblError.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			lblError.Name = "lblError";
			// 
			// sbCheckForNewOrders
			// 
			resources.ApplyResources(sbCheckForNewOrders, "sbCheckForNewOrders");
			sbCheckForNewOrders.Name = "sbCheckForNewOrders";
			sbCheckForNewOrders.Click += sbCheckForNewOrders_Click;
			// 
			// groupControl1
			// 
			resources.ApplyResources(groupControl1, "groupControl1");
			groupControl1.CaptionImageOptions.Image = (System.Drawing.Image) resources.GetObject("groupControl1.CaptionImageOptions.Image");
			groupControl1.Controls.Add(sbPrintReport);
			groupControl1.Controls.Add(btnExcel);
			groupControl1.Controls.Add(ckHideProcessed);
			groupControl1.Controls.Add(gridControl1);
			groupControl1.Name = "groupControl1";
			// 
			// sbPrintReport
			// 
			resources.ApplyResources(sbPrintReport, "sbPrintReport");
			sbPrintReport.ImageOptions.Image = Resources.print_24;
			sbPrintReport.Name = "sbPrintReport";
			sbPrintReport.Click += sbPrintReport_Click;
			// 
			// btnExcel
			// 
			resources.ApplyResources(btnExcel, "btnExcel");
			btnExcel.ImageOptions.Image = Resources.Excel_24;
			btnExcel.Name = "btnExcel";
			btnExcel.Click += btnExcel_Click;
			// 
			// ckHideProcessed
			// 
			resources.ApplyResources(ckHideProcessed, "ckHideProcessed");
			ckHideProcessed.Name = "ckHideProcessed";
			ckHideProcessed.Properties.Caption = resources.GetString("ckHideProcessed.Properties.Caption");
			ckHideProcessed.Properties.DisplayValueChecked = resources.GetString("ckHideProcessed.Properties.DisplayValueChecked");
			ckHideProcessed.Properties.DisplayValueGrayed = resources.GetString("ckHideProcessed.Properties.DisplayValueGrayed");
			ckHideProcessed.Properties.DisplayValueUnchecked = resources.GetString("ckHideProcessed.Properties.DisplayValueUnchecked");
			ckHideProcessed.Properties.GlyphVerticalAlignment = (VertAlignment) resources.GetObject("ckHideProcessed.Properties.GlyphVerticalAlignment");
			ckHideProcessed.CheckedChanged += ckHideProcessed_CheckedChanged;
			// 
			// navBarControl1
			// 
			resources.ApplyResources(navBarControl1, "navBarControl1");
			navBarControl1.ActiveGroup = navBarGroup1;
			navBarControl1.Appearance.Item.Options.UseTextOptions = true;
			navBarControl1.Appearance.Item.TextOptions.HAlignment = HorzAlignment.Center;
			navBarControl1.Controls.Add(navBarGroupControlContainer1);
			navBarControl1.Groups.AddRange(new NavBarGroup[] { navBarGroup1 });
			navBarControl1.Name = "navBarControl1";
			navBarControl1.OptionsNavPane.ExpandedWidth = (int) resources.GetObject("resource.ExpandedWidth");
			// 
			// navBarGroup1
			// 
			resources.ApplyResources(navBarGroup1, "navBarGroup1");
			navBarGroup1.ControlContainer = navBarGroupControlContainer1;
			navBarGroup1.Expanded = true;
			navBarGroup1.GroupClientHeight = 300;
			navBarGroup1.GroupStyle = NavBarGroupStyle.ControlContainer;
			navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarGroupControlContainer1
			// 
			resources.ApplyResources(navBarGroupControlContainer1, "navBarGroupControlContainer1");
			navBarGroupControlContainer1.Controls.Add(lblTime);
			navBarGroupControlContainer1.Controls.Add(lblError);
			navBarGroupControlContainer1.Controls.Add(sbCheckForNewOrders);
			navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			// 
			// lblLSM
			// 
			resources.ApplyResources(lblLSM, "lblLSM");
			lblLSM.Appearance.Font = (System.Drawing.Font) resources.GetObject("lblLSM.Appearance.Font");
			lblLSM.Appearance.Options.UseFont = true;
			lblLSM.Appearance.Options.UseTextOptions = true;
			lblLSM.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			lblLSM.Name = "lblLSM";
			// 
			// EcomTabView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(lblLSM);
			Controls.Add(navBarControl1);
			Controls.Add(groupControl1);
			Name = "EcomTabView";
			Load += EcomTabView_Load;
			((ISupportInitialize) gridControl1).EndInit();
			((ISupportInitialize) xpsEcomOrders).EndInit();
			((ISupportInitialize) gridView1).EndInit();
			((ISupportInitialize) riStateComboBox).EndInit();
			((ISupportInitialize) groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			((ISupportInitialize) ckHideProcessed.Properties).EndInit();
			((ISupportInitialize) navBarControl1).EndInit();
			navBarControl1.ResumeLayout(false);
			navBarGroupControlContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
