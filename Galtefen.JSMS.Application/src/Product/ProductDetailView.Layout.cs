/*
 * Builds part of the product editing form's layout: it binds the product's price, cost, retail,
 * text, vendor, department and fee-type editors to the product collection, sets up the inventory
 * grid with footer totals, and arranges the tab pages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using DevExpress.XtraPrinting;
using Galtefen.JSMS.Business;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto;

namespace Galtefen.JSMS.Application.Product
{
	public partial class ProductDetailView : DetailViewBaseForm
	{
		/// <summary>
		/// Captions, masks, lookup columns and summary types are read from the form's resources.
		/// Only the price editor gets a validation rule, which rejects a blank value.
		/// </summary>
		private void InitializeComponentPart4()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ProductDetailView));
			ConditionValidationRule conditionValidationRule = new ConditionValidationRule();
			gridColumn4.ColumnEdit = repositoryItemObjLookupEdit1;
			gridColumn4.FieldName = "type!Key";
			gridColumn4.LayoutViewField = layoutViewField_gridColumn4;
			gridColumn4.Name = "gridColumn4";
			componentResourceManager.ApplyResources(repositoryItemObjLookupEdit1, "repositoryItemObjLookupEdit1");
			((RepositoryItemButtonEdit)repositoryItemObjLookupEdit1).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Buttons"))
			});
			repositoryItemObjLookupEdit1.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns1"), (int)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns2"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns3"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns4"), (bool)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns5"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns6"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns7"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns8")),
				new LookUpColumnInfo(componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns9"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns10"), (int)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns11"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns12"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns13"), (bool)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns14"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns15"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns16"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns17")),
				new LookUpColumnInfo(componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns18"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns19"), (int)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns20"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns21"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns22"), (bool)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns23"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns24"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns25"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns26")),
				new LookUpColumnInfo(componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns27"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns28"), (int)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns29"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns30"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns31"), (bool)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns32"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns33"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns34"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns35")),
				new LookUpColumnInfo(componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns36"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns37"), (int)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns38"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns39"), componentResourceManager.GetString("repositoryItemObjLookupEdit1.Columns40"), (bool)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns41"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns42"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns43"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("repositoryItemObjLookupEdit1.Columns44"))
			});
			repositoryItemObjLookupEdit1.DataSource = xpCImageType;
			repositoryItemObjLookupEdit1.DisplayMember = "description";
			repositoryItemObjLookupEdit1.Name = "repositoryItemObjLookupEdit1";
			repositoryItemObjLookupEdit1.ObjectClassInfo = null;
			repositoryItemObjLookupEdit1.ValueMember = "id";
			xpCImageType.ObjectType = typeof(ProductImageType);
			((XPBaseCollection)xpCImageType).ResolveSession += ResolveSession;
			layoutViewField_gridColumn4.EditorPreferredWidth = 224;
			layoutViewField_gridColumn4.Location = new Point(0, 60);
			layoutViewField_gridColumn4.Name = "layoutViewField_gridColumn4";
			layoutViewField_gridColumn4.Size = new Size(296, 20);
			layoutViewField_gridColumn4.TextSize = new Size(41, 13);
			colimage.ColumnEdit = repositoryItemPictureEdit2;
			colimage.FieldName = "image";
			colimage.LayoutViewField = layoutViewField_colimage;
			colimage.Name = "colimage";
			repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
			layoutViewField_colimage.EditorPreferredWidth = 292;
			layoutViewField_colimage.Location = new Point(0, 80);
			layoutViewField_colimage.Name = "layoutViewField_colimage";
			layoutViewField_colimage.Size = new Size(296, 109);
			layoutViewField_colimage.TextSize = new Size(0, 0);
			layoutViewField_colimage.TextVisible = false;
			componentResourceManager.ApplyResources(layoutViewCard2, "layoutViewCard2");
			layoutViewCard2.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			layoutViewCard2.Items.AddRange(new BaseLayoutItem[]
			{
				layoutViewField_colid,
				layoutViewField1,
				layoutViewField2,
				layoutViewField_gridColumn4,
				layoutViewField_colimage
			});
			layoutViewCard2.Name = "layoutViewCard2";
			layoutViewCard2.OptionsItemText.TextToControlDistance = 5;
			repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			txtSuggestedRetail.DataBindings.Add(new Binding("EditValue", xpcProduct, "suggestedRetail", true));
			componentResourceManager.ApplyResources(txtSuggestedRetail, "txtSuggestedRetail");
			txtSuggestedRetail.MenuManager = barManager1;
			txtSuggestedRetail.Name = "txtSuggestedRetail";
			((RepositoryItem)txtSuggestedRetail.Properties).Appearance.Options.UseTextOptions = true;
			((RepositoryItem)txtSuggestedRetail.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			txtSuggestedRetail.Properties.Mask.EditMask = componentResourceManager.GetString("txtSuggestedRetail.Properties.Mask.EditMask");
			txtSuggestedRetail.Properties.Mask.MaskType = (MaskType)componentResourceManager.GetObject("txtSuggestedRetail.Properties.Mask.MaskType");
			txtSuggestedRetail.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtSuggestedRetail.Properties.Mask.UseMaskAsDisplayFormat");
			txtSuggestedRetail.StyleController = ProductDetailViewConvertedLayout;
			txtSuggestedRetail.Spin += noSpinBitch;
			txtCost.DataBindings.Add(new Binding("EditValue", xpcProduct, "cost", true));
			componentResourceManager.ApplyResources(txtCost, "txtCost");
			txtCost.MenuManager = barManager1;
			txtCost.Name = "txtCost";
			((RepositoryItem)txtCost.Properties).Appearance.Options.UseTextOptions = true;
			((RepositoryItem)txtCost.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			txtCost.Properties.Mask.EditMask = componentResourceManager.GetString("txtCost.Properties.Mask.EditMask");
			txtCost.Properties.Mask.MaskType = (MaskType)componentResourceManager.GetObject("txtCost.Properties.Mask.MaskType");
			txtCost.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtCost.Properties.Mask.UseMaskAsDisplayFormat");
			txtCost.StyleController = ProductDetailViewConvertedLayout;
			txtCost.Spin += noSpinBitch;
			componentResourceManager.ApplyResources(gcCurrentProductInventory, "gcCurrentProductInventory");
			gcCurrentProductInventory.MainView = gvCurrentProductInventory;
			gcCurrentProductInventory.MenuManager = barManager1;
			gcCurrentProductInventory.Name = "gcCurrentProductInventory";
			gcCurrentProductInventory.RepositoryItems.AddRange(new RepositoryItem[]
			{
				repositoryItemCheckEdit6
			});
			gcCurrentProductInventory.ShowOnlyPredefinedDetails = true;
			gcCurrentProductInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				gvCurrentProductInventory
			});
			gvCurrentProductInventory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				gridColumn30,
				gridColumn11,
				colqtyOnHand,
				colqtyOnHandReserved,
				colqtyOnOrder,
				colqtyOnOrderReserved,
				collastTimeInventoried
			});
			gvCurrentProductInventory.GridControl = gcCurrentProductInventory;
			gvCurrentProductInventory.Name = "gvCurrentProductInventory";
			gvCurrentProductInventory.OptionsBehavior.Editable = false;
			gvCurrentProductInventory.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
			gvCurrentProductInventory.OptionsView.ShowFooter = true;
			gvCurrentProductInventory.OptionsView.ShowGroupPanel = false;
			gvCurrentProductInventory.DoubleClick += gvCurrentProductInventory_DoubleClick;
			componentResourceManager.ApplyResources(gridColumn30, "gridColumn30");
			gridColumn30.ColumnEdit = repositoryItemCheckEdit6;
			gridColumn30.FieldName = "productLocation.webInventory";
			gridColumn30.Name = "gridColumn30";
			componentResourceManager.ApplyResources(repositoryItemCheckEdit6, "repositoryItemCheckEdit6");
			repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
			componentResourceManager.ApplyResources(gridColumn11, "gridColumn11");
			gridColumn11.FieldName = "productLocation.description";
			gridColumn11.Name = "gridColumn11";
			componentResourceManager.ApplyResources(colqtyOnHand, "colqtyOnHand");
			colqtyOnHand.FieldName = "qtyOnHand";
			colqtyOnHand.Name = "colqtyOnHand";
			colqtyOnHand.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colqtyOnHand.Summary"))
			});
			componentResourceManager.ApplyResources(colqtyOnHandReserved, "colqtyOnHandReserved");
			colqtyOnHandReserved.FieldName = "qtyOnHandReserved";
			colqtyOnHandReserved.Name = "colqtyOnHandReserved";
			colqtyOnHandReserved.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colqtyOnHandReserved.Summary"))
			});
			componentResourceManager.ApplyResources(colqtyOnOrder, "colqtyOnOrder");
			colqtyOnOrder.FieldName = "qtyOnOrder";
			colqtyOnOrder.Name = "colqtyOnOrder";
			colqtyOnOrder.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colqtyOnOrder.Summary"))
			});
			componentResourceManager.ApplyResources(colqtyOnOrderReserved, "colqtyOnOrderReserved");
			colqtyOnOrderReserved.FieldName = "qtyOnOrderReserved";
			colqtyOnOrderReserved.Name = "colqtyOnOrderReserved";
			colqtyOnOrderReserved.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new GridColumnSummaryItem((DevExpress.Data.SummaryItemType)componentResourceManager.GetObject("colqtyOnOrderReserved.Summary"))
			});
			componentResourceManager.ApplyResources(collastTimeInventoried, "collastTimeInventoried");
			collastTimeInventoried.FieldName = "lastTimeInventoried";
			collastTimeInventoried.Name = "collastTimeInventoried";
			txtPrice.DataBindings.Add(new Binding("EditValue", xpcProduct, "price", true));
			componentResourceManager.ApplyResources(txtPrice, "txtPrice");
			txtPrice.MenuManager = barManager1;
			txtPrice.Name = "txtPrice";
			((RepositoryItem)txtPrice.Properties).Appearance.Options.UseTextOptions = true;
			((RepositoryItem)txtPrice.Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			txtPrice.Properties.Mask.EditMask = componentResourceManager.GetString("txtPrice.Properties.Mask.EditMask");
			txtPrice.Properties.Mask.MaskType = (MaskType)componentResourceManager.GetObject("txtPrice.Properties.Mask.MaskType");
			txtPrice.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("txtPrice.Properties.Mask.UseMaskAsDisplayFormat");
			txtPrice.StyleController = ProductDetailViewConvertedLayout;
			conditionValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorText = "Price Is Required";
			dxValidationProvider1.SetValidationRule(txtPrice, conditionValidationRule);
			txtPrice.Spin += noSpinBitch;
			chkCategories.DataSource = xpcCategories;
			chkCategories.DisplayMember = "name";
			componentResourceManager.ApplyResources(chkCategories, "chkCategories");
			chkCategories.MultiColumn = true;
			chkCategories.Name = "chkCategories";
			chkCategories.SelectionMode = SelectionMode.MultiSimple;
			chkCategories.StyleController = ProductDetailViewConvertedLayout;
			chkCategories.ValueMember = "This";
			xpcCategories.ObjectType = typeof(ProductCategory);
			((XPBaseCollection)xpcCategories).ResolveSession += ResolveSession;
			leDepartments.DataBindings.Add(new Binding("EditValue", xpcProduct, "department!", true));
			componentResourceManager.ApplyResources(leDepartments, "leDepartments");
			leDepartments.Name = "leDepartments";
			((RepositoryItemButtonEdit)leDepartments.Properties).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("leDepartments.Properties.Buttons"))
			});
			leDepartments.Properties.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(componentResourceManager.GetString("leDepartments.Properties.Columns"), componentResourceManager.GetString("leDepartments.Properties.Columns1"), (int)componentResourceManager.GetObject("leDepartments.Properties.Columns2"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("leDepartments.Properties.Columns3"), componentResourceManager.GetString("leDepartments.Properties.Columns4"), (bool)componentResourceManager.GetObject("leDepartments.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("leDepartments.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("leDepartments.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("leDepartments.Properties.Columns8")),
				new LookUpColumnInfo(componentResourceManager.GetString("leDepartments.Properties.Columns9"), componentResourceManager.GetString("leDepartments.Properties.Columns10"), (int)componentResourceManager.GetObject("leDepartments.Properties.Columns11"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("leDepartments.Properties.Columns12"), componentResourceManager.GetString("leDepartments.Properties.Columns13"), (bool)componentResourceManager.GetObject("leDepartments.Properties.Columns14"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("leDepartments.Properties.Columns15"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("leDepartments.Properties.Columns16"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("leDepartments.Properties.Columns17"))
			});
			leDepartments.Properties.DataSource = xpcDepartment;
			leDepartments.Properties.DisplayMember = "name";
			leDepartments.Properties.NullText = componentResourceManager.GetString("leDepartments.Properties.NullText");
			leDepartments.Properties.ValueMember = "This";
			leDepartments.StyleController = ProductDetailViewConvertedLayout;
			leVendor.DataBindings.Add(new Binding("EditValue", xpcProduct, "vendor!", true));
			componentResourceManager.ApplyResources(leVendor, "leVendor");
			leVendor.Name = "leVendor";
			((RepositoryItemButtonEdit)leVendor.Properties).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("leVendor.Properties.Buttons"))
			});
			leVendor.Properties.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(componentResourceManager.GetString("leVendor.Properties.Columns"), componentResourceManager.GetString("leVendor.Properties.Columns1"), (int)componentResourceManager.GetObject("leVendor.Properties.Columns2"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("leVendor.Properties.Columns3"), componentResourceManager.GetString("leVendor.Properties.Columns4"), (bool)componentResourceManager.GetObject("leVendor.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("leVendor.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("leVendor.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("leVendor.Properties.Columns8")),
				new LookUpColumnInfo(componentResourceManager.GetString("leVendor.Properties.Columns9"), componentResourceManager.GetString("leVendor.Properties.Columns10"), (int)componentResourceManager.GetObject("leVendor.Properties.Columns11"), (DevExpress.Utils.FormatType)componentResourceManager.GetObject("leVendor.Properties.Columns12"), componentResourceManager.GetString("leVendor.Properties.Columns13"), (bool)componentResourceManager.GetObject("leVendor.Properties.Columns14"), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject("leVendor.Properties.Columns15"), (DevExpress.Data.ColumnSortOrder)componentResourceManager.GetObject("leVendor.Properties.Columns16"), (DevExpress.Utils.DefaultBoolean)componentResourceManager.GetObject("leVendor.Properties.Columns17"))
			});
			leVendor.Properties.DataSource = xpcVendor;
			leVendor.Properties.DisplayMember = "name";
			leVendor.Properties.NullText = componentResourceManager.GetString("leVendor.Properties.NullText");
			leVendor.Properties.ValueMember = "This";
			leVendor.StyleController = ProductDetailViewConvertedLayout;
			memoDescription.DataBindings.Add(new Binding("EditValue", xpcProduct, "description", true));
			componentResourceManager.ApplyResources(memoDescription, "memoDescription");
			memoDescription.Name = "memoDescription";
			memoDescription.StyleController = ProductDetailViewConvertedLayout;
			txtTitle.DataBindings.Add(new Binding("EditValue", xpcProduct, "title", true));
			componentResourceManager.ApplyResources(txtTitle, "txtTitle");
			txtTitle.Name = "txtTitle";
			txtTitle.StyleController = ProductDetailViewConvertedLayout;
			ckWebVisible.DataBindings.Add(new Binding("EditValue", xpcProduct, "webVisible", true));
			componentResourceManager.ApplyResources(ckWebVisible, "ckWebVisible");
			ckWebVisible.Name = "ckWebVisible";
			((BaseRepositoryItemCheckEdit)ckWebVisible.Properties).Caption = componentResourceManager.GetString("ckWebVisible.Properties.Caption");
			((RepositoryItem)ckWebVisible.Properties).ReadOnly = true;
			ckWebVisible.StyleController = ProductDetailViewConvertedLayout;
			comboBoxEdit1.DataBindings.Add(new Binding("EditValue", xpcProduct, "FeeType", true, DataSourceUpdateMode.OnPropertyChanged));
			componentResourceManager.ApplyResources(comboBoxEdit1, "comboBoxEdit1");
			comboBoxEdit1.MenuManager = barManager1;
			comboBoxEdit1.Name = "comboBoxEdit1";
			((RepositoryItemButtonEdit)comboBoxEdit1.Properties).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboBoxEdit1.Properties.Buttons"))
			});
			comboBoxEdit1.Properties.Items.AddRange(new ImageComboBoxItem[]
			{
				new ImageComboBoxItem(componentResourceManager.GetString("comboBoxEdit1.Properties.Items"), componentResourceManager.GetObject("comboBoxEdit1.Properties.Items1"), (int)componentResourceManager.GetObject("comboBoxEdit1.Properties.Items2")),
				new ImageComboBoxItem(componentResourceManager.GetString("comboBoxEdit1.Properties.Items3"), componentResourceManager.GetObject("comboBoxEdit1.Properties.Items4"), (int)componentResourceManager.GetObject("comboBoxEdit1.Properties.Items5")),
				new ImageComboBoxItem(componentResourceManager.GetString("comboBoxEdit1.Properties.Items6"), componentResourceManager.GetObject("comboBoxEdit1.Properties.Items7"), (int)componentResourceManager.GetObject("comboBoxEdit1.Properties.Items8"))
			});
			comboBoxEdit1.StyleController = ProductDetailViewConvertedLayout;
			componentResourceManager.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem6,
				layoutControlItem7,
				layoutControlItem10,
				tbProductGroup,
				layoutControlItem3,
				layoutControlItem1,
				lcCost,
				layoutControlItem18,
				layoutControlItem19,
				layoutControlItem20,
				emptySpaceItem1,
				layoutControlItem28,
				layoutControlItem39,
				emptySpaceItem17,
				layoutControlItem40,
				lcChecks,
				emptySpaceItem18,
				lciFeeType,
				emptySpaceItem4,
				lciGroupOption
			});
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Size = new Size(1144, 704);
			layoutControlGroup1.TextVisible = false;
			layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
			layoutControlItem6.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			layoutControlItem6.Control = memoDescription;
			componentResourceManager.ApplyResources(layoutControlItem6, "layoutControlItem6");
			layoutControlItem6.Location = new Point(0, 81);
			layoutControlItem6.Name = "memoEdit1item";
			layoutControlItem6.Size = new Size(710, 138);
			layoutControlItem6.TextSize = new Size(85, 13);
			layoutControlItem7.Control = txtTitle;
			componentResourceManager.ApplyResources(layoutControlItem7, "layoutControlItem7");
			layoutControlItem7.Location = new Point(0, 52);
			layoutControlItem7.Name = "textEdit2item";
			layoutControlItem7.Size = new Size(710, 29);
			layoutControlItem7.TextSize = new Size(85, 13);
			layoutControlItem10.Control = txtStyleNumber;
			componentResourceManager.ApplyResources(layoutControlItem10, "layoutControlItem10");
			layoutControlItem10.Location = new Point(0, 24);
			layoutControlItem10.Name = "textEdit1item";
			layoutControlItem10.Size = new Size(358, 28);
			layoutControlItem10.TextSize = new Size(85, 13);
			componentResourceManager.ApplyResources(tbProductGroup, "tbProductGroup");
			tbProductGroup.Location = new Point(0, 219);
			tbProductGroup.Name = "tbProductGroup";
			tbProductGroup.SelectedTabPage = layoutControlGroup3;
			tbProductGroup.Size = new Size(1124, 465);
			tbProductGroup.TabPages.AddRange(new BaseLayoutItem[]
			{
				lcgProductDetail,
				layoutControlGroup6,
				lcgClassification,
				layoutControlGroup3,
				lcgExternalInventory,
				layoutControlGroup4,
				layoutControlGroup10,
				lcWebImages,
				layoutControlGroup2,
				lcgProductGroup,
				lcgKits,
				lcgProductsSuggested,
				lcgRelatedProducts,
				layoutControlGroup8,
				lcgSerialized,
				layoutControlGroup5
			});
			componentResourceManager.ApplyResources(layoutControlGroup3, "layoutControlGroup3");
			layoutControlGroup3.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlGroup7
			});
			layoutControlGroup3.Location = new Point(0, 0);
			layoutControlGroup3.Name = "layoutControlGroup3";
			layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup3.Size = new Size(1100, 418);
			componentResourceManager.ApplyResources(layoutControlGroup7, "layoutControlGroup7");
			layoutControlGroup7.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem21,
				emptySpaceItem12
			});
			layoutControlGroup7.Location = new Point(0, 0);
			layoutControlGroup7.Name = "layoutControlGroup7";
			layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup7.Size = new Size(1100, 418);
			layoutControlItem21.Control = gcCurrentProductInventory;
			componentResourceManager.ApplyResources(layoutControlItem21, "layoutControlItem21");
			layoutControlItem21.Location = new Point(0, 0);
			layoutControlItem21.Name = "layoutControlItem21";
			layoutControlItem21.Size = new Size(1094, 365);
			layoutControlItem21.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem21.TextSize = new Size(0, 0);
			layoutControlItem21.TextVisible = false;
			emptySpaceItem12.AllowHotTrack = false;
			componentResourceManager.ApplyResources(emptySpaceItem12, "emptySpaceItem12");
			emptySpaceItem12.Location = new Point(0, 365);
			emptySpaceItem12.Name = "emptySpaceItem12";
			emptySpaceItem12.Size = new Size(1094, 26);
			emptySpaceItem12.TextSize = new Size(0, 0);
			componentResourceManager.ApplyResources(lcgProductDetail, "lcgProductDetail");
			lcgProductDetail.Items.AddRange(new BaseLayoutItem[]
			{
				leVendoritem,
				lookUpEdit2item,
				layoutControlItem30,
				layoutControlItem31,
				emptySpaceItem8,
				lciBIN,
				emptySpaceItem16,
				lcpPriceLevels,
				lciCostVendor,
				layoutControlItem17,
				layoutControlItem44,
				layoutControlItem23
			});
			lcgProductDetail.Location = new Point(0, 0);
			lcgProductDetail.Name = "lcgProductDetail";
			lcgProductDetail.Size = new Size(1100, 418);
			leVendoritem.Control = leVendor;
			componentResourceManager.ApplyResources(leVendoritem, "leVendoritem");
			leVendoritem.Location = new Point(0, 0);
			leVendoritem.Name = "leVendoritem";
			leVendoritem.Size = new Size(484, 24);
			leVendoritem.TextSize = new Size(85, 13);
			lookUpEdit2item.Control = leDepartments;
			componentResourceManager.ApplyResources(lookUpEdit2item, "lookUpEdit2item");
			lookUpEdit2item.Location = new Point(0, 24);
			lookUpEdit2item.Name = "lookUpEdit2item";
			lookUpEdit2item.Size = new Size(484, 24);
			lookUpEdit2item.TextSize = new Size(85, 13);
			layoutControlItem30.Control = txtVendorSku;
			componentResourceManager.ApplyResources(layoutControlItem30, "layoutControlItem30");
			layoutControlItem30.Location = new Point(484, 0);
			layoutControlItem30.Name = "layoutControlItem30";
			layoutControlItem30.Size = new Size(616, 24);
			layoutControlItem30.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			layoutControlItem30.TextSize = new Size(80, 13);
			layoutControlItem30.TextToControlDistance = 5;
			layoutControlItem31.Control = textEdit1;
			componentResourceManager.ApplyResources(layoutControlItem31, "layoutControlItem31");
			layoutControlItem31.Location = new Point(0, 48);
			layoutControlItem31.Name = "layoutControlItem31";
			layoutControlItem31.Size = new Size(356, 24);
			layoutControlItem31.TextSize = new Size(85, 13);
			emptySpaceItem8.AllowHotTrack = false;
			componentResourceManager.ApplyResources(emptySpaceItem8, "emptySpaceItem8");
			emptySpaceItem8.Location = new Point(843, 24);
			emptySpaceItem8.Name = "emptySpaceItem8";
			emptySpaceItem8.Size = new Size(257, 24);
			emptySpaceItem8.TextSize = new Size(0, 0);
			lciBIN.Control = txtBIN;
			componentResourceManager.ApplyResources(lciBIN, "lciBIN");
			lciBIN.Location = new Point(0, 72);
			lciBIN.Name = "lciBIN";
			lciBIN.Size = new Size(356, 24);
			lciBIN.TextSize = new Size(85, 13);
			emptySpaceItem16.AllowHotTrack = false;
			componentResourceManager.ApplyResources(emptySpaceItem16, "emptySpaceItem16");
			emptySpaceItem16.Location = new Point(738, 72);
			emptySpaceItem16.Name = "emptySpaceItem16";
			emptySpaceItem16.Size = new Size(362, 24);
			emptySpaceItem16.TextSize = new Size(0, 0);
			componentResourceManager.ApplyResources(lcpPriceLevels, "lcpPriceLevels");
			lcpPriceLevels.Items.AddRange(new BaseLayoutItem[]
			{
				lciPriceLevels
			});
			lcpPriceLevels.Location = new Point(0, 96);
			lcpPriceLevels.Name = "lcpPriceLevels";
			lcpPriceLevels.Size = new Size(1100, 322);
			lciPriceLevels.Control = gcPriceLevels;
			componentResourceManager.ApplyResources(lciPriceLevels, "lciPriceLevels");
			lciPriceLevels.Location = new Point(0, 0);
			lciPriceLevels.Name = "lciPriceLevels";
			lciPriceLevels.Size = new Size(1076, 277);
			lciPriceLevels.TextSize = new Size(0, 0);
			lciPriceLevels.TextVisible = false;
			lciCostVendor.Control = txtCostVendor;
			componentResourceManager.ApplyResources(lciCostVendor, "lciCostVendor");
			lciCostVendor.Location = new Point(484, 24);
			lciCostVendor.Name = "lciCostVendor";
			lciCostVendor.Size = new Size(359, 24);
			lciCostVendor.TextSize = new Size(85, 13);
			layoutControlItem17.Control = textEdit3;
			componentResourceManager.ApplyResources(layoutControlItem17, "layoutControlItem17");
			layoutControlItem17.Location = new Point(356, 48);
			layoutControlItem17.Name = "layoutControlItem17";
			layoutControlItem17.Size = new Size(383, 24);
			layoutControlItem17.TextSize = new Size(85, 13);
			layoutControlItem44.Control = textEdit4;
			componentResourceManager.ApplyResources(layoutControlItem44, "layoutControlItem44");
			layoutControlItem44.Location = new Point(356, 72);
			layoutControlItem44.Name = "layoutControlItem44";
			layoutControlItem44.Size = new Size(382, 24);
			layoutControlItem44.TextSize = new Size(85, 13);
			layoutControlItem23.Control = textEdit5;
			layoutControlItem23.Location = new Point(739, 48);
			layoutControlItem23.Name = "layoutControlItem23";
			layoutControlItem23.Size = new Size(361, 24);
			componentResourceManager.ApplyResources(layoutControlItem23, "layoutControlItem23");
			layoutControlItem23.TextSize = new Size(85, 13);
			componentResourceManager.ApplyResources(layoutControlGroup6, "layoutControlGroup6");
			layoutControlGroup6.Items.AddRange(new BaseLayoutItem[]
			{
				checkedListBoxControl1item
			});
			layoutControlGroup6.Location = new Point(0, 0);
			layoutControlGroup6.Name = "layoutControlGroup6";
			layoutControlGroup6.Size = new Size(1100, 418);
			checkedListBoxControl1item.Control = chkCategories;
			componentResourceManager.ApplyResources(checkedListBoxControl1item, "checkedListBoxControl1item");
			checkedListBoxControl1item.Location = new Point(0, 0);
			checkedListBoxControl1item.Name = "checkedListBoxControl1item";
			checkedListBoxControl1item.Size = new Size(1100, 418);
			checkedListBoxControl1item.TextLocation = DevExpress.Utils.Locations.Top;
			checkedListBoxControl1item.TextSize = new Size(0, 0);
			checkedListBoxControl1item.TextVisible = false;
			componentResourceManager.ApplyResources(lcgClassification, "lcgClassification");
			lcgClassification.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlGroup12
			});
			lcgClassification.Location = new Point(0, 0);
			lcgClassification.Name = "lcgClassification";
			lcgClassification.Size = new Size(1100, 418);
			componentResourceManager.ApplyResources(layoutControlGroup12, "layoutControlGroup12");
			layoutControlGroup12.Items.AddRange(new BaseLayoutItem[]
			{
				lciClassificationAssignments
			});
			layoutControlGroup12.Location = new Point(0, 0);
			layoutControlGroup12.Name = "layoutControlGroup12";
			layoutControlGroup12.Size = new Size(1100, 418);
			lciClassificationAssignments.Control = gcProductClassification;
			componentResourceManager.ApplyResources(lciClassificationAssignments, "lciClassificationAssignments");
			lciClassificationAssignments.Location = new Point(0, 0);
			lciClassificationAssignments.Name = "lciClassificationAssignments";
			lciClassificationAssignments.Size = new Size(1076, 373);
			lciClassificationAssignments.TextSize = new Size(0, 0);
			lciClassificationAssignments.TextVisible = false;
			componentResourceManager.ApplyResources(lcgExternalInventory, "lcgExternalInventory");
			lcgExternalInventory.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem42
			});
			lcgExternalInventory.Location = new Point(0, 0);
			lcgExternalInventory.Name = "lcgExternalInventory";
			lcgExternalInventory.Size = new Size(1100, 418);
			layoutControlItem42.Control = gcExternalInventory;
			componentResourceManager.ApplyResources(layoutControlItem42, "layoutControlItem42");
			layoutControlItem42.Location = new Point(0, 0);
			layoutControlItem42.Name = "layoutControlItem42";
			layoutControlItem42.Size = new Size(1100, 418);
			layoutControlItem42.TextSize = new Size(0, 0);
			layoutControlItem42.TextVisible = false;
			componentResourceManager.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
			layoutControlGroup4.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlGroup9,
				lcgPendingInventoryChanges
			});
			layoutControlGroup4.Location = new Point(0, 0);
			layoutControlGroup4.Name = "layoutControlGroup4";
			layoutControlGroup4.Size = new Size(1100, 418);
			componentResourceManager.ApplyResources(layoutControlGroup9, "layoutControlGroup9");
			layoutControlGroup9.Items.AddRange(new BaseLayoutItem[]
			{
				lciHistory
			});
			layoutControlGroup9.Location = new Point(0, 0);
			layoutControlGroup9.Name = "layoutControlGroup9";
			layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup9.Size = new Size(1100, 90);
			lciHistory.Control = gcProductInventoryHistory;
			componentResourceManager.ApplyResources(lciHistory, "lciHistory");
			lciHistory.Location = new Point(0, 0);
			lciHistory.Name = "lciHistory";
			lciHistory.Size = new Size(1094, 63);
			lciHistory.TextSize = new Size(0, 0);
			lciHistory.TextVisible = false;
			componentResourceManager.ApplyResources(lcgPendingInventoryChanges, "lcgPendingInventoryChanges");
			lcgPendingInventoryChanges.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem35
			});
			lcgPendingInventoryChanges.Location = new Point(0, 90);
			lcgPendingInventoryChanges.Name = "lcgPendingInventoryChanges";
			lcgPendingInventoryChanges.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			lcgPendingInventoryChanges.Size = new Size(1100, 328);
			layoutControlItem35.Control = gcPendingChanges;
			componentResourceManager.ApplyResources(layoutControlItem35, "layoutControlItem35");
			layoutControlItem35.Location = new Point(0, 0);
			layoutControlItem35.Name = "layoutControlItem35";
			layoutControlItem35.Size = new Size(1094, 301);
			layoutControlItem35.TextSize = new Size(0, 0);
			layoutControlItem35.TextVisible = false;
			componentResourceManager.ApplyResources(layoutControlGroup10, "layoutControlGroup10");
			layoutControlGroup10.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlGroup11
			});
			layoutControlGroup10.Location = new Point(0, 0);
			layoutControlGroup10.Name = "layoutControlGroup10";
			layoutControlGroup10.Size = new Size(1100, 418);
			componentResourceManager.ApplyResources(layoutControlGroup11, "layoutControlGroup11");
			layoutControlGroup11.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem41
			});
			layoutControlGroup11.Location = new Point(0, 0);
			layoutControlGroup11.Name = "layoutControlGroup11";
			layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup11.Size = new Size(1100, 418);
			layoutControlItem41.Control = gcSalesHistory;
			componentResourceManager.ApplyResources(layoutControlItem41, "layoutControlItem41");
			layoutControlItem41.Location = new Point(0, 0);
			layoutControlItem41.Name = "layoutControlItem41";
			layoutControlItem41.Size = new Size(1094, 391);
			layoutControlItem41.TextSize = new Size(0, 0);
			layoutControlItem41.TextVisible = false;
			componentResourceManager.ApplyResources(lcWebImages, "lcWebImages");
			lcWebImages.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem43,
				layoutControlItem11,
				layoutControlItem9,
				emptySpaceItem6,
				layoutControlItem5
			});
			lcWebImages.Location = new Point(0, 0);
			lcWebImages.Name = "lcWebImages";
			lcWebImages.Size = new Size(1100, 418);
			layoutControlItem43.Control = gcWebImages;
			componentResourceManager.ApplyResources(layoutControlItem43, "layoutControlItem43");
			layoutControlItem43.Location = new Point(0, 0);
			layoutControlItem43.Name = "layoutControlItem43";
			layoutControlItem43.Size = new Size(1100, 384);
			layoutControlItem43.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem43.TextSize = new Size(85, 13);
			layoutControlItem11.Control = sbWebImageRemove;
			componentResourceManager.ApplyResources(layoutControlItem11, "layoutControlItem11");
			layoutControlItem11.Location = new Point(1024, 384);
			layoutControlItem11.MaxSize = new Size(38, 34);
			layoutControlItem11.MinSize = new Size(38, 34);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.Size = new Size(38, 34);
			layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem11.TextSize = new Size(0, 0);
			layoutControlItem11.TextVisible = false;
			layoutControlItem9.Control = sbWebImageAdd;
			componentResourceManager.ApplyResources(layoutControlItem9, "layoutControlItem9");
			layoutControlItem9.Location = new Point(1062, 384);
			layoutControlItem9.MaxSize = new Size(38, 34);
			layoutControlItem9.MinSize = new Size(38, 34);
			layoutControlItem9.Name = "layoutControlItem9";
			layoutControlItem9.Size = new Size(38, 34);
			layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem9.TextSize = new Size(0, 0);
			layoutControlItem9.TextVisible = false;
			emptySpaceItem6.AllowHotTrack = false;
			componentResourceManager.ApplyResources(emptySpaceItem6, "emptySpaceItem6");
			emptySpaceItem6.Location = new Point(103, 384);
			emptySpaceItem6.Name = "emptySpaceItem6";
			emptySpaceItem6.Size = new Size(921, 34);
			emptySpaceItem6.TextSize = new Size(0, 0);
			layoutControlItem5.Control = sbSetAsMain;
			componentResourceManager.ApplyResources(layoutControlItem5, "layoutControlItem5");
			layoutControlItem5.Location = new Point(0, 384);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new Size(103, 34);
			layoutControlItem5.TextSize = new Size(0, 0);
			layoutControlItem5.TextVisible = false;
			componentResourceManager.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
			layoutControlGroup2.Items.AddRange(new BaseLayoutItem[]
			{
				emptySpaceItem13,
				layoutControlItem29,
				layoutControlItem13,
				layoutControlItem38
			});
			layoutControlGroup2.Location = new Point(0, 0);
			layoutControlGroup2.Name = "layoutControlGroup2";
			layoutControlGroup2.Size = new Size(1100, 418);
			emptySpaceItem13.AllowHotTrack = false;
			componentResourceManager.ApplyResources(emptySpaceItem13, "emptySpaceItem13");
			emptySpaceItem13.Location = new Point(0, 384);
			emptySpaceItem13.Name = "emptySpaceItem13";
			emptySpaceItem13.Size = new Size(1024, 34);
			emptySpaceItem13.TextSize = new Size(0, 0);
			layoutControlItem29.Control = btnImageAdd;
			componentResourceManager.ApplyResources(layoutControlItem29, "layoutControlItem29");
			layoutControlItem29.Location = new Point(1062, 384);
			layoutControlItem29.MaxSize = new Size(38, 34);
			layoutControlItem29.MinSize = new Size(38, 34);
			layoutControlItem29.Name = "layoutControlItem29";
			layoutControlItem29.Size = new Size(38, 34);
			layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem29.TextSize = new Size(0, 0);
			layoutControlItem29.TextVisible = false;
			layoutControlItem13.Control = gcProductImages;
			componentResourceManager.ApplyResources(layoutControlItem13, "layoutControlItem13");
		}
	}
}
