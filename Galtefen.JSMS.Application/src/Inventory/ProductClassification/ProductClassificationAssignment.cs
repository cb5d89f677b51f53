/*
 * Shows the products of one product classification in a grid, lets the user pick an option for
 * each product, and saves all choices in one stored procedure call. The caller sets the
 * classification with LoadClassification. OnLoad then fetches the classification and binds the
 * filtered assignment collection and the option lookup, all through one lazily created unit of
 * work. Options can also be applied to several selected rows at once from the row context menu.
 * The save button runs Save on a worker thread, which sends every row as XML and then closes the
 * form.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using Ninject;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.ProductClassification
{
	public class ProductClassificationAssignment : BaseForm
	{
		#region DEPENDENCY INJECTION
		/// <summary>
		/// Set by ServiceLocator.Inject in the constructor; Uow calls BeginUnitOfWork on it, so it
		/// must be set before anything reads Uow.
		/// </summary>
		[Inject]
		public IAppSession AppSession { get; set; }
		#endregion		

		/// <summary>
		/// Read only in OnLoad, so a LoadClassification call after the form has loaded has no
		/// effect.
		/// </summary>
		private int _id;
		private UnitOfWork _uow;
		private Business.Model.ProductClassification _productClassification;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gcAssignments;
		private GridView gvAssignments;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private XPCollection xpcAssignments;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
		private ProgressPanel progressPanel1;
		private GridColumn colStyleNumber;
		private GridColumn colTitle;
		private GridColumn colProductClassificationOptionId;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private GridColumn gridColumn1;

		/// <summary>
		/// Created on first use and then shared by the collection, the lookup and Save.
		/// </summary>
		protected UnitOfWork Uow
		{
			get
			{
				if (_uow == null)
				{
					_uow = AppSession.BeginUnitOfWork();
				}
				return _uow;
			}
		}

		public ProductClassificationAssignment()
		{
			ServiceLocator.Inject(this);
			InitializeComponent();

			// Keeps the collection from querying before OnLoad sets its Session and Criteria.
			xpcAssignments.LoadingEnabled = false;
		}

		public void LoadClassification(int id)
		{
			_id = id;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// LoadClassification must be called before the form loads; First throws if no
			// classification has that id.
			_productClassification = new XPQuery<Business.Model.ProductClassification>(Uow).Where(p => p.id == _id).First();
			// The lambda is turned into a criteria operator for the collection, so for
			// classification 7 only rows whose Key.ProductClassificationId is 7 are loaded.
			xpcAssignments.Criteria = XPQuery<ViewProductClassificationAssignment>.TransformExpression(
				Uow, c => c.Key.ProductClassificationId == _productClassification.id);

			// Loading is switched back on, and the Session is set before Load, so the query runs
			// through the same Uow that Save later uses.
			xpcAssignments.LoadingEnabled = true;
			xpcAssignments.Session = Uow;
			xpcAssignments.Load();
			gcAssignments.DataSource = xpcAssignments;

			// The lookup offers this classification's options and stores the option's id in the
			// cell.
			repositoryItemLookUpEdit1.DataSource = _productClassification.Options;
			// Replaces the DataSource and ValueMember that InitializeComponent set on the lookup.
			repositoryItemLookUpEdit1.ValueMember = "id";

			gcAssignments.Visible = true;
		}

		void xpcProductClassification_ResolveSession(object sender,
			DevExpress.Xpo.ResolveSessionEventArgs e)
		{
			// Gives the collection the shared Uow whenever it asks for a session.
			e.Session = Uow;
		}

		/// <summary>
		/// Hides and unbinds the grid before Save runs on a worker thread, so the grid never reads
		/// or edits the collection while Save enumerates it.
		/// </summary>
		private void barLargeButtonItem1_ItemClick(object sender,
			DevExpress.XtraBars.ItemClickEventArgs e)
		{
			gvAssignments.CloseEditor();
			gcAssignments.Visible = false;
			gcAssignments.DataSource = null;

			progressPanel1.Caption = "Saving";
			var save = new System.Windows.Forms.MethodInvoker(Save);
			save.BeginInvoke(ar =>
			{
				try
				{
					save.EndInvoke(ar);
				}
				catch (Exception ex)
				{
					// The form may have been closed during the save; there is nothing left to show.
					if (IsDisposed || !IsHandleCreated)
						return;
					Invoke(new System.Windows.Forms.MethodInvoker(() =>
					{
						gcAssignments.DataSource = xpcAssignments;
						gcAssignments.Visible = true;
						System.Windows.Forms.MessageBox.Show(this, ex.Message);
					}));
				}
			}, null);
			
		}

		private void gvAssignments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// Adds one item per option, ordered by Value, only to row menus; other grid menus are
			// left unchanged.
			if (e.MenuType == GridMenuType.Row)
			{
				foreach (var option in 
					_productClassification.Options.OrderBy(o => o.Value))
				{
					// Copies the loop variable so each menu item's lambda keeps its own option.
					var o = option;
					e.Menu.Items.Add(new DXMenuItem(option.Value, 
						(s, args) => SetSelectedTo(o)));
				}
			}
		}

		private void SetSelectedTo(ProductClassificationOption option)
		{
			// The view allows multi-select, so one menu click can set the option on many rows.
			var rows = gvAssignments.GetSelectedRows();
			foreach (int rowHandle in rows)
			{
				var row = 
					gvAssignments.GetRow(rowHandle) as ViewProductClassificationAssignment;
				// Rows that are not assignments, such as group rows, are skipped.
				if (row != null)
				{
					// Changes only the object in the collection; the value reaches the database
					// only when Save sends it.
					row.ProductClassificationOptionId = option.id;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// _uow is checked directly rather than through Uow, so disposing never creates a unit
			// of work.
			if (disposing && _uow != null)
			{
				_uow.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductClassificationAssignment));
			gcAssignments = new DevExpress.XtraGrid.GridControl();
			xpcAssignments = new XPCollection(components);
			gvAssignments = new GridView();
			colStyleNumber = new GridColumn();
			colTitle = new GridColumn();
			colProductClassificationOptionId = new GridColumn();
			repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
			gridColumn1 = new GridColumn();
			barManager1 = new DevExpress.XtraBars.BarManager(components);
			bar2 = new DevExpress.XtraBars.Bar();
			barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			progressPanel1 = new ProgressPanel();
			contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			((System.ComponentModel.ISupportInitialize)gcAssignments).BeginInit();
			((System.ComponentModel.ISupportInitialize)xpcAssignments).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvAssignments).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
			SuspendLayout();
			// 
			// gcAssignments
			// 
			resources.ApplyResources(gcAssignments, "gcAssignments");
			gcAssignments.DataSource = xpcAssignments;
			gcAssignments.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcAssignments.EmbeddedNavigator.AccessibleDescription");
			gcAssignments.EmbeddedNavigator.AccessibleName = resources.GetString("gcAssignments.EmbeddedNavigator.AccessibleName");
			gcAssignments.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("gcAssignments.EmbeddedNavigator.AllowHtmlTextInToolTip");
			gcAssignments.EmbeddedNavigator.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("gcAssignments.EmbeddedNavigator.Anchor");
			gcAssignments.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)resources.GetObject("gcAssignments.EmbeddedNavigator.BackgroundImage");
			gcAssignments.EmbeddedNavigator.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)resources.GetObject("gcAssignments.EmbeddedNavigator.BackgroundImageLayout");
			gcAssignments.EmbeddedNavigator.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("gcAssignments.EmbeddedNavigator.ImeMode");
			gcAssignments.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)resources.GetObject("gcAssignments.EmbeddedNavigator.MaximumSize");
			gcAssignments.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gcAssignments.EmbeddedNavigator.TextLocation");
			gcAssignments.EmbeddedNavigator.ToolTip = resources.GetString("gcAssignments.EmbeddedNavigator.ToolTip");
			gcAssignments.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("gcAssignments.EmbeddedNavigator.ToolTipIconType");
			gcAssignments.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcAssignments.EmbeddedNavigator.ToolTipTitle");
			gcAssignments.MainView = gvAssignments;
			gcAssignments.Name = "gcAssignments";
			gcAssignments.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit1 });
			gcAssignments.ShowOnlyPredefinedDetails = true;
			gcAssignments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvAssignments });
			// 
			// xpcAssignments
			// 
			xpcAssignments.LoadingEnabled = false;
			xpcAssignments.ObjectType = typeof(ViewProductClassificationAssignment);
			// 
			// gvAssignments
			// 
			resources.ApplyResources(gvAssignments, "gvAssignments");
			gvAssignments.Columns.AddRange(new GridColumn[] { colStyleNumber, colTitle, colProductClassificationOptionId, gridColumn1 });
			gvAssignments.GridControl = gcAssignments;
			gvAssignments.Name = "gvAssignments";
			gvAssignments.OptionsSelection.MultiSelect = true;
			gvAssignments.PopupMenuShowing += new PopupMenuShowingEventHandler(gvAssignments_PopupMenuShowing);
			// 
			// colStyleNumber
			// 
			resources.ApplyResources(colStyleNumber, "colStyleNumber");
			colStyleNumber.FieldName = "StyleNumber";
			colStyleNumber.ImageOptions.ImageIndex = (int)resources.GetObject("colStyleNumber.ImageOptions.ImageIndex");
			colStyleNumber.MaxWidth = 120;
			colStyleNumber.MinWidth = 120;
			colStyleNumber.Name = "colStyleNumber";
			colStyleNumber.OptionsColumn.AllowEdit = false;
			colStyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
			// 
			// colTitle
			// 
			resources.ApplyResources(colTitle, "colTitle");
			colTitle.FieldName = "Title";
			colTitle.ImageOptions.ImageIndex = (int)resources.GetObject("colTitle.ImageOptions.ImageIndex");
			colTitle.Name = "colTitle";
			colTitle.OptionsColumn.AllowEdit = false;
			colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
			// 
			// colProductClassificationOptionId
			// 
			resources.ApplyResources(colProductClassificationOptionId, "colProductClassificationOptionId");
			colProductClassificationOptionId.ColumnEdit = repositoryItemLookUpEdit1;
			colProductClassificationOptionId.FieldName = "ProductClassificationOptionId";
			colProductClassificationOptionId.ImageOptions.ImageIndex = (int)resources.GetObject("colProductClassificationOptionId.ImageOptions.ImageIndex");
			colProductClassificationOptionId.Name = "colProductClassificationOptionId";
			colProductClassificationOptionId.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
			// 
			// repositoryItemLookUpEdit1
			// 
			resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
			repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
			repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
					resources.GetString("repositoryItemLookUpEdit1.Columns"),
					resources.GetString("repositoryItemLookUpEdit1.Columns1"),
					(int)resources.GetObject("repositoryItemLookUpEdit1.Columns2"),
					(DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit1.Columns3"),
					resources.GetString("repositoryItemLookUpEdit1.Columns4"),
					(bool)resources.GetObject("repositoryItemLookUpEdit1.Columns5"),
					(DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit1.Columns6"),
					(DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit1.Columns7"),
					(DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit1.Columns8")) });
			repositoryItemLookUpEdit1.DataSource = xpcAssignments;
			repositoryItemLookUpEdit1.DisplayMember = "Value";
			repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			repositoryItemLookUpEdit1.ValueMember = "Id";
			// 
			// gridColumn1
			// 
			resources.ApplyResources(gridColumn1, "gridColumn1");
			gridColumn1.FieldName = "Vendor.name";
			gridColumn1.ImageOptions.ImageIndex = (int)resources.GetObject("gridColumn1.ImageOptions.ImageIndex");
			gridColumn1.Name = "gridColumn1";
			gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
			// 
			// barManager1
			// 
			barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barLargeButtonItem1 });
			barManager1.MainMenu = bar2;
			barManager1.MaxItemId = 1;
			// 
			// bar2
			// 
			bar2.BarName = "Main menu";
			bar2.DockCol = 0;
			bar2.DockRow = 0;
			bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItem1) });
			bar2.OptionsBar.AllowQuickCustomization = false;
			bar2.OptionsBar.DisableClose = true;
			bar2.OptionsBar.DisableCustomization = true;
			bar2.OptionsBar.DrawDragBorder = false;
			bar2.OptionsBar.MultiLine = true;
			bar2.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(bar2, "bar2");
			// 
			// barLargeButtonItem1
			// 
			resources.ApplyResources(barLargeButtonItem1, "barLargeButtonItem1");
			barLargeButtonItem1.Id = 0;
			barLargeButtonItem1.ImageOptions.Image = Properties.Resources.Save_12;
			barLargeButtonItem1.ImageOptions.ImageIndex = (int)resources.GetObject("barLargeButtonItem1.ImageOptions.ImageIndex");
			barLargeButtonItem1.ImageOptions.LargeImageIndex = (int)resources.GetObject("barLargeButtonItem1.ImageOptions.LargeImageIndex");
			barLargeButtonItem1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barLargeButtonItem1.ImageOptions.SvgImage");
			barLargeButtonItem1.Name = "barLargeButtonItem1";
			barLargeButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			barLargeButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barLargeButtonItem1_ItemClick);
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			barDockControlTop.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlTop.Appearance.FontSizeDelta");
			barDockControlTop.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlTop.Appearance.FontStyleDelta");
			barDockControlTop.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlTop.Appearance.GradientMode");
			barDockControlTop.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlTop.Appearance.Image");
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Manager = barManager1;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			barDockControlBottom.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta");
			barDockControlBottom.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta");
			barDockControlBottom.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlBottom.Appearance.GradientMode");
			barDockControlBottom.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlBottom.Appearance.Image");
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Manager = barManager1;
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			barDockControlLeft.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta");
			barDockControlLeft.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta");
			barDockControlLeft.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlLeft.Appearance.GradientMode");
			barDockControlLeft.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlLeft.Appearance.Image");
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Manager = barManager1;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			barDockControlRight.Appearance.FontSizeDelta = (int)resources.GetObject("barDockControlRight.Appearance.FontSizeDelta");
			barDockControlRight.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("barDockControlRight.Appearance.FontStyleDelta");
			barDockControlRight.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("barDockControlRight.Appearance.GradientMode");
			barDockControlRight.Appearance.Image = (System.Drawing.Image)resources.GetObject("barDockControlRight.Appearance.Image");
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Manager = barManager1;
			// 
			// progressPanel1
			// 
			resources.ApplyResources(progressPanel1, "progressPanel1");
			progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			progressPanel1.Appearance.FontSizeDelta = (int)resources.GetObject("progressPanel1.Appearance.FontSizeDelta");
			progressPanel1.Appearance.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("progressPanel1.Appearance.FontStyleDelta");
			progressPanel1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("progressPanel1.Appearance.GradientMode");
			progressPanel1.Appearance.Image = (System.Drawing.Image)resources.GetObject("progressPanel1.Appearance.Image");
			progressPanel1.Appearance.Options.UseBackColor = true;
			progressPanel1.AppearanceCaption.Font = (System.Drawing.Font)resources.GetObject("resource.Font");
			progressPanel1.AppearanceCaption.FontSizeDelta = (int)resources.GetObject("resource.FontSizeDelta");
			progressPanel1.AppearanceCaption.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("resource.FontStyleDelta");
			progressPanel1.AppearanceCaption.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("resource.GradientMode");
			progressPanel1.AppearanceCaption.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
			progressPanel1.AppearanceCaption.Options.UseFont = true;
			progressPanel1.AppearanceDescription.Font = (System.Drawing.Font)resources.GetObject("resource.Font1");
			progressPanel1.AppearanceDescription.FontSizeDelta = (int)resources.GetObject("resource.FontSizeDelta1");
			progressPanel1.AppearanceDescription.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("resource.FontStyleDelta1");
			progressPanel1.AppearanceDescription.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("resource.GradientMode1");
			progressPanel1.AppearanceDescription.Image = (System.Drawing.Image)resources.GetObject("resource.Image1");
			progressPanel1.AppearanceDescription.Options.UseFont = true;
			progressPanel1.BarAnimationElementThickness = 2;
			progressPanel1.Name = "progressPanel1";
			progressPanel1.ShowDescription = false;
			progressPanel1.ShowToolTips = false;
			// 
			// contextMenu
			// 
			resources.ApplyResources(contextMenu, "contextMenu");
			contextMenu.Name = "contextMenu";
			// 
			// ProductClassificationAssignment
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(gcAssignments);
			Controls.Add(progressPanel1);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "ProductClassificationAssignment";
			((System.ComponentModel.ISupportInitialize)gcAssignments).EndInit();
			((System.ComponentModel.ISupportInitialize)xpcAssignments).EndInit();
			((System.ComponentModel.ISupportInitialize)gvAssignments).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private void Save()
		{
			// Builds one element per row, e.g. classification 7 with two rows gives <C
			// ID="7"><P><pid>12</pid><oid>3</oid></P><P>…</P></C>.
			var builder = new System.Text.StringBuilder();
			builder.AppendFormat("<C ID=\"{0}\">", _productClassification.id);

			// Runs on the worker thread; the grid was unbound beforehand so it does not touch the
			// collection at the same time.
			foreach (ViewProductClassificationAssignment assignment in xpcAssignments)
			{
				builder.AppendFormat("<P><pid>{0}</pid><oid>{1}</oid></P>",
				                     assignment.Key.ProductId,
				                     assignment.ProductClassificationOptionId);
			}

			builder.AppendFormat("</C>");

			// Relies on OnLoad having created _uow through Uow, the same unit of work that holds
			// the grid edits.
			_uow.ExecuteSproc("spAssignProductClassifications", _productClassification.id,
				((AppSession)AppSession).user.id, builder.ToString());

			// Save runs off the UI thread, so closing the form has to be marshalled back through
			// Invoke.
			Invoke(new System.Windows.Forms.MethodInvoker(Close));
		}
	}
}
