namespace Galtefen.JSMS.Application.Product
{
	public partial class ProductDetailView
	{
		void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductDetailView));
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
			this.gvProductInventoryHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colcreatedTime, DevExpress.Data.ColumnSortOrder.Descending)});

			resources.ApplyResources(this.colcreatedTime, "colcreatedTime");
			this.colcreatedTime.DisplayFormat.FormatString = "g";
			this.colcreatedTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colcreatedTime.FieldName = "createdTime";
			this.colcreatedTime.MaxWidth = 120;
			this.colcreatedTime.MinWidth = 120;
			this.colcreatedTime.Name = "colcreatedTime";

			resources.ApplyResources(this.colChangeTypeId, "colChangeTypeId");
			this.colChangeTypeId.ColumnEdit = this.repositoryItemLookUpEditChangeTypeId;
			this.colChangeTypeId.FieldName = "ChangeTypeId";
			this.colChangeTypeId.Name = "colChangeTypeId";

			resources.ApplyResources(this.repositoryItemLookUpEditChangeTypeId, "repositoryItemLookUpEditChangeTypeId");
			this.repositoryItemLookUpEditChangeTypeId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEditChangeTypeId.Buttons")))),
            });
			this.repositoryItemLookUpEditChangeTypeId.Name = "repositoryItemLookUpEditChangeTypeId";
			resources.ApplyResources(this.colchangeType, "colchangeType");
			this.colchangeType.FieldName = "changeType";
			this.colchangeType.MinWidth = 100;
			this.colchangeType.Name = "colchangeType";

			resources.ApplyResources(this.gridColumn9, "gridColumn9");
			this.gridColumn9.FieldName = "createdBy.userName";
			this.gridColumn9.MinWidth = 100;
			this.gridColumn9.Name = "gridColumn9";

			resources.ApplyResources(this.gridColumn14, "gridColumn14");
			this.gridColumn14.FieldName = "productLocation.description";
			this.gridColumn14.MinWidth = 110;
			this.gridColumn14.Name = "gridColumn14";
			this.colqtyOnHand1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colqtyOnHand1.AppearanceHeader.Font")));
			this.colqtyOnHand1.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colqtyOnHand1, "colqtyOnHand1");
			this.colqtyOnHand1.DisplayFormat.FormatString = "+#;-#;0";
			this.colqtyOnHand1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colqtyOnHand1.FieldName = "qtyOnHand";
			this.colqtyOnHand1.MaxWidth = 60;
			this.colqtyOnHand1.MinWidth = 60;
			this.colqtyOnHand1.Name = "colqtyOnHand1";
			this.colqtyOnHandReserved1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colqtyOnHandReserved1.AppearanceHeader.Font")));
			this.colqtyOnHandReserved1.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colqtyOnHandReserved1, "colqtyOnHandReserved1");
			this.colqtyOnHandReserved1.DisplayFormat.FormatString = "+#;-#;0";
			this.colqtyOnHandReserved1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colqtyOnHandReserved1.FieldName = "qtyOnHandReserved";
			this.colqtyOnHandReserved1.MaxWidth = 60;
			this.colqtyOnHandReserved1.MinWidth = 60;
			this.colqtyOnHandReserved1.Name = "colqtyOnHandReserved1";
			this.colqtyOnOrder1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colqtyOnOrder1.AppearanceHeader.Font")));
			this.colqtyOnOrder1.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colqtyOnOrder1, "colqtyOnOrder1");
			this.colqtyOnOrder1.DisplayFormat.FormatString = "+#;-#;0";
			this.colqtyOnOrder1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colqtyOnOrder1.FieldName = "qtyOnOrder";
			this.colqtyOnOrder1.MaxWidth = 60;
			this.colqtyOnOrder1.MinWidth = 60;
			this.colqtyOnOrder1.Name = "colqtyOnOrder1";
			this.colqtyOnOrderReserved1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colqtyOnOrderReserved1.AppearanceHeader.Font")));
			this.colqtyOnOrderReserved1.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colqtyOnOrderReserved1, "colqtyOnOrderReserved1");
			this.colqtyOnOrderReserved1.DisplayFormat.FormatString = "+#;-#;0";
			this.colqtyOnOrderReserved1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colqtyOnOrderReserved1.FieldName = "qtyOnOrderReserved";
			this.colqtyOnOrderReserved1.MaxWidth = 60;
			this.colqtyOnOrderReserved1.MinWidth = 60;
			this.colqtyOnOrderReserved1.Name = "colqtyOnOrderReserved1";

			resources.ApplyResources(this.colcomments, "colcomments");
			this.colcomments.ColumnEdit = this.repositoryItemMemoEdit1;
			this.colcomments.FieldName = "comments";
			this.colcomments.MinWidth = 300;
			this.colcomments.Name = "colcomments";
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";

			resources.ApplyResources(this.repositoryItemMemoExEdit1, "repositoryItemMemoExEdit1");
			this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit1.Buttons")))),
            });
			this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
			// 
			// gcRelatedProducts
			// 
			resources.ApplyResources(this.gcRelatedProducts, "gcRelatedProducts");
			this.gcRelatedProducts.DataSource = this.xpcProduct;
			gridLevelNode1.RelationName = "vendor";
			gridLevelNode2.RelationName = "department";
			this.gcRelatedProducts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
			this.gcRelatedProducts.MainView = this.gvRelatedProducts;
			this.gcRelatedProducts.MenuManager = this.barManager1 ;
			this.gcRelatedProducts.Name = "gcRelatedProducts";
			this.gcRelatedProducts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2,
            this.repositoryItemMemoExEdit2,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit5,
            this.repositoryItemLookUpEdit8,
            this.repositoryItemLookUpEdit9});
			this.gcRelatedProducts.ShowOnlyPredefinedDetails = true;
			this.gcRelatedProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRelatedProducts});
			// 
			// gvRelatedProducts
			// 
			this.gvRelatedProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colstyleNumber1,
            this.colActive1,
            this.coltitle1,
            this.colprice1,
            this.colwebVisible1,
            this.colproductType1,
            this.gridColumn27,
            this.gridColumn29});
			this.gvRelatedProducts.GridControl = this.gcRelatedProducts;
			this.gvRelatedProducts.Name = "gvRelatedProducts";
			this.gvRelatedProducts.OptionsBehavior.Editable = false;
			this.gvRelatedProducts.OptionsCustomization.AllowFilter = false;
			this.gvRelatedProducts.OptionsCustomization.AllowGroup = false;
			this.gvRelatedProducts.OptionsDetail.EnableMasterViewMode = false;
			this.gvRelatedProducts.OptionsView.ColumnAutoWidth = false;
			this.gvRelatedProducts.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.colstyleNumber1, "colstyleNumber1");
			this.colstyleNumber1.FieldName = "styleNumber";
			this.colstyleNumber1.Name = "colstyleNumber1";
			resources.ApplyResources(this.colActive1, "colActive1");
			this.colActive1.ColumnEdit = this.repositoryItemCheckEdit4;
			this.colActive1.FieldName = "Active";
			this.colActive1.Name = "colActive1";
			resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
			this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
			resources.ApplyResources(this.coltitle1, "coltitle1");
			this.coltitle1.FieldName = "title";
			this.coltitle1.Name = "coltitle1";
			resources.ApplyResources(this.colprice1, "colprice1");
			this.colprice1.DisplayFormat.FormatString = "c2";
			this.colprice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colprice1.FieldName = "price";
			this.colprice1.Name = "colprice1";
			resources.ApplyResources(this.colwebVisible1, "colwebVisible1");
			this.colwebVisible1.ColumnEdit = this.repositoryItemCheckEdit5;
			this.colwebVisible1.FieldName = "webVisible";
			this.colwebVisible1.Name = "colwebVisible1";
			resources.ApplyResources(this.repositoryItemCheckEdit5, "repositoryItemCheckEdit5");
			this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
			resources.ApplyResources(this.colproductType1, "colproductType1");
			this.colproductType1.FieldName = "productType";
			this.colproductType1.Name = "colproductType1";
			resources.ApplyResources(this.gridColumn27, "gridColumn27");
			this.gridColumn27.ColumnEdit = this.repositoryItemLookUpEdit8;
			this.gridColumn27.FieldName = "vendor.id";
			this.gridColumn27.Name = "gridColumn27";
			resources.ApplyResources(this.repositoryItemLookUpEdit8, "repositoryItemLookUpEdit8");
			this.repositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit8.Buttons")))),
            });
			this.repositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit8.Columns"), resources.GetString("repositoryItemLookUpEdit8.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit8.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit8.Columns3"))), resources.GetString("repositoryItemLookUpEdit8.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit8.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit8.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit8.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit8.Columns8"))))});
			this.repositoryItemLookUpEdit8.DataSource = this.xpcVendor;
			this.repositoryItemLookUpEdit8.DisplayMember = "name";
			this.repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
			this.repositoryItemLookUpEdit8.ValueMember = "id";
			// 
			// xpcVendor
			// 
			this.xpcVendor.DisplayableProperties = "This;id;modifiedBy!;modifiedBy!Key;modifiedBy;modifiedTime;createdBy!;createdBy!K" +
				"ey;createdBy;createdTime;comments;_availableWeb;code;name;availableWeb;products" +
				";webCategories";
			this.xpcVendor.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendor);
			this.xpcVendor.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
			resources.ApplyResources(this.gridColumn29, "gridColumn29");
			this.gridColumn29.ColumnEdit = this.repositoryItemLookUpEdit9;
			this.gridColumn29.FieldName = "department.id";
			this.gridColumn29.Name = "gridColumn29";
			resources.ApplyResources(this.repositoryItemLookUpEdit9, "repositoryItemLookUpEdit9");
			this.repositoryItemLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit9.Buttons")))),
            });
			this.repositoryItemLookUpEdit9.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit9.Columns"), resources.GetString("repositoryItemLookUpEdit9.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit9.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit9.Columns3"))), resources.GetString("repositoryItemLookUpEdit9.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit9.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit9.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit9.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit9.Columns8"))))});
			this.repositoryItemLookUpEdit9.DataSource = this.xpcDepartment;
			this.repositoryItemLookUpEdit9.DisplayMember = "name";
			this.repositoryItemLookUpEdit9.Name = "repositoryItemLookUpEdit9";
			this.repositoryItemLookUpEdit9.ValueMember = "id";
			// 
			// xpcDepartment
			// 
			this.xpcDepartment.DisplayableProperties = "This;id;modifiedBy!;modifiedBy!Key;modifiedBy;modifiedTime;createdBy!;createdBy!K" +
				"ey;createdBy;createdTime;comments;code;name;Products;webCategories";
			this.xpcDepartment.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductDepartment);
			this.xpcDepartment.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
			this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
			resources.ApplyResources(this.repositoryItemMemoExEdit2, "repositoryItemMemoExEdit2");
			this.repositoryItemMemoExEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit2.Buttons")))),
            });
			this.repositoryItemMemoExEdit2.Name = "repositoryItemMemoExEdit2";
			resources.ApplyResources(this.repositoryItemLookUpEdit4, "repositoryItemLookUpEdit4");
			this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit4.Buttons")))),
            });
			this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
			// 
			// textEdit1
			// 
			this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.xpcProduct, "weight", true));
			resources.ApplyResources(this.textEdit1, "textEdit1");
			this.textEdit1.MenuManager = this.barManager1 ;
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
			this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
			this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit1.StyleController = this.ProductDetailViewConvertedLayout;
			// 
			// txtVendorSku
			// 
			this.txtVendorSku.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "vendorSku", true));
			resources.ApplyResources(this.txtVendorSku, "txtVendorSku");
			this.txtVendorSku.MenuManager = this.barManager1 ;
			this.txtVendorSku.Name = "txtVendorSku";
			this.txtVendorSku.StyleController = this.ProductDetailViewConvertedLayout;
			// 
			// gcSuggestedProducts
			// 
			resources.ApplyResources(this.gcSuggestedProducts, "gcSuggestedProducts");
			this.gcSuggestedProducts.DataSource = this.xpcProduct;
			gridLevelNode3.RelationName = "productWebQuantity";
			gridLevelNode4.RelationName = "vendor";
			gridLevelNode5.RelationName = "department";
			this.gcSuggestedProducts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3,
            gridLevelNode4,
            gridLevelNode5});
			this.gcSuggestedProducts.MainView = this.gvSuggestedProducts;
			this.gcSuggestedProducts.MenuManager = this.barManager1 ;
			this.gcSuggestedProducts.Name = "gcSuggestedProducts";
			this.gcSuggestedProducts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit3,
            this.repositoryItemMemoExEdit3,
            this.repositoryItemLookUpEdit5,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemImageComboBox3,
            this.repositoryItemLookUpEdit6,
            this.repositoryItemTextEdit1,
            this.repositoryItemLookUpEdit7});
			this.gcSuggestedProducts.ShowOnlyPredefinedDetails = true;
			this.gcSuggestedProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSuggestedProducts});
			this.gcSuggestedProducts.Click += new System.EventHandler(this.GcSuggestedProducts_Click);
			// 
			// gvSuggestedProducts
			// 
			this.gvSuggestedProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colstyleNumber,
            this.coltitle,
            this.colprice,
            this.colproductType,
            this.colActive,
            this.gridColumn36,
            this.gridColumn38,
            this.colwebVisible});
			this.gvSuggestedProducts.GridControl = this.gcSuggestedProducts;
			this.gvSuggestedProducts.Name = "gvSuggestedProducts";
			this.gvSuggestedProducts.OptionsBehavior.Editable = false;
			this.gvSuggestedProducts.OptionsCustomization.AllowFilter = false;
			this.gvSuggestedProducts.OptionsCustomization.AllowGroup = false;
			this.gvSuggestedProducts.OptionsDetail.EnableMasterViewMode = false;
			this.gvSuggestedProducts.OptionsView.ColumnAutoWidth = false;
			this.gvSuggestedProducts.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.colstyleNumber, "colstyleNumber");
			this.colstyleNumber.ColumnEdit = this.repositoryItemTextEdit1;
			this.colstyleNumber.FieldName = "styleNumber";
			this.colstyleNumber.Name = "colstyleNumber";
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			resources.ApplyResources(this.coltitle, "coltitle");
			this.coltitle.FieldName = "title";
			this.coltitle.Name = "coltitle";
			resources.ApplyResources(this.colprice, "colprice");
			this.colprice.DisplayFormat.FormatString = "c2";
			this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colprice.FieldName = "price";
			this.colprice.Name = "colprice";
			resources.ApplyResources(this.colproductType, "colproductType");
			this.colproductType.FieldName = "productType";
			this.colproductType.Name = "colproductType";
			resources.ApplyResources(this.colActive, "colActive");
			this.colActive.ColumnEdit = this.repositoryItemCheckEdit3;
			this.colActive.FieldName = "Active";
			this.colActive.Name = "colActive";
			resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
			this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
			resources.ApplyResources(this.gridColumn36, "gridColumn36");
			this.gridColumn36.ColumnEdit = this.repositoryItemLookUpEdit7;
			this.gridColumn36.FieldName = "vendor.id";
			this.gridColumn36.Name = "gridColumn36";
			resources.ApplyResources(this.repositoryItemLookUpEdit7, "repositoryItemLookUpEdit7");
			this.repositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit7.Buttons")))),
            });
			this.repositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit7.Columns"), resources.GetString("repositoryItemLookUpEdit7.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit7.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit7.Columns3"))), resources.GetString("repositoryItemLookUpEdit7.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit7.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit7.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit7.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit7.Columns8"))))});
			this.repositoryItemLookUpEdit7.DataSource = this.xpcVendor;
			this.repositoryItemLookUpEdit7.DisplayMember = "name";
			this.repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
			this.repositoryItemLookUpEdit7.ValueMember = "id";
			resources.ApplyResources(this.gridColumn38, "gridColumn38");
			this.gridColumn38.ColumnEdit = this.repositoryItemLookUpEdit6;
			this.gridColumn38.FieldName = "department.id";
			this.gridColumn38.Name = "gridColumn38";
			resources.ApplyResources(this.repositoryItemLookUpEdit6, "repositoryItemLookUpEdit6");
			this.repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit6.Buttons")))),
            });
			this.repositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit6.Columns"), resources.GetString("repositoryItemLookUpEdit6.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit6.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit6.Columns3"))), resources.GetString("repositoryItemLookUpEdit6.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit6.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit6.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit6.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit6.Columns8"))))});
			this.repositoryItemLookUpEdit6.DataSource = this.xpcDepartment;
			this.repositoryItemLookUpEdit6.DisplayMember = "name";
			this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
			this.repositoryItemLookUpEdit6.ValueMember = "id";
			resources.ApplyResources(this.colwebVisible, "colwebVisible");
			this.colwebVisible.ColumnEdit = this.repositoryItemCheckEdit2;
			this.colwebVisible.FieldName = "webVisible";
			this.colwebVisible.Name = "colwebVisible";
			resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
			resources.ApplyResources(this.repositoryItemMemoExEdit3, "repositoryItemMemoExEdit3");
			this.repositoryItemMemoExEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit3.Buttons")))),
            });
			this.repositoryItemMemoExEdit3.Name = "repositoryItemMemoExEdit3";
			resources.ApplyResources(this.repositoryItemLookUpEdit5, "repositoryItemLookUpEdit5");
			this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit5.Buttons")))),
            });
			this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
			resources.ApplyResources(this.repositoryItemImageComboBox3, "repositoryItemImageComboBox3");
			this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox3.Buttons")))),
            });
			this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
			// 
			// txtGroupName
			// 
			this.txtGroupName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "groupOptionName", true));
			resources.ApplyResources(this.txtGroupName, "txtGroupName");
			this.txtGroupName.MenuManager = this.barManager1 ;
			this.txtGroupName.Name = "txtGroupName";
			this.txtGroupName.StyleController = this.ProductDetailViewConvertedLayout;
			this.txtGroupName.EditValueChanged += new System.EventHandler(this.txtGroupName_EditValueChanged);
			// 
			// cmbType
			// 
			resources.ApplyResources(this.cmbType, "cmbType");
			this.cmbType.MenuManager = this.barManager1 ;
			this.cmbType.Name = "cmbType";
			this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbType.Properties.Buttons"))))});
			this.cmbType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items"), resources.GetObject("cmbType.Properties.Items1"), ((int)(resources.GetObject("cmbType.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items3"), resources.GetObject("cmbType.Properties.Items4"), ((int)(resources.GetObject("cmbType.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items6"), resources.GetObject("cmbType.Properties.Items7"), ((int)(resources.GetObject("cmbType.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items9"), resources.GetObject("cmbType.Properties.Items10"), ((int)(resources.GetObject("cmbType.Properties.Items11"))))});
			this.cmbType.Properties.ReadOnly = true;
			this.cmbType.Properties.SmallImages = this.imageList2;
			this.cmbType.StyleController = this.ProductDetailViewConvertedLayout;
			this.cmbType.SelectedValueChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedValueChanged);
			this.cmbType.EditValueChanged += new System.EventHandler(this.imageComboBoxEdit1_EditValueChanged);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "Treasure.ico");
			this.imageList2.Images.SetKeyName(1, "productgroups.ico");
			this.imageList2.Images.SetKeyName(2, "productkits.ico");
			// 
			// gcProductGroups
			// 
			this.gcProductGroups.DataSource = this.xpcProductGroup;
			gridLevelNode6.RelationName = "linkedProduct";
			this.gcProductGroups.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode6});
			resources.ApplyResources(this.gcProductGroups, "gcProductGroups");
			this.gcProductGroups.MainView = this.gvProductGroups;
			this.gcProductGroups.MenuManager = this.barManager1 ;
			this.gcProductGroups.Name = "gcProductGroups";
			this.gcProductGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3});
			this.gcProductGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProductGroups});
			this.xpcProductGroup.ObjectType = typeof(Galtefen.JSMS.Business.Model.Product);
			this.xpcProductGroup.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
			this.gvProductGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colgroupValue,
            this.colstyleNumber2,
            this.coltitle2});
			this.gvProductGroups.GridControl = this.gcProductGroups;
			this.gvProductGroups.Name = "gvProductGroups";
			this.gvProductGroups.OptionsDetail.EnableMasterViewMode = false;
			this.gvProductGroups.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.colgroupValue, "colgroupValue");
			this.colgroupValue.FieldName = "groupValue";
			this.colgroupValue.Name = "colgroupValue";
			resources.ApplyResources(this.colstyleNumber2, "colstyleNumber2");
			this.colstyleNumber2.FieldName = "styleNumber";
			this.colstyleNumber2.Name = "colstyleNumber2";
			this.colstyleNumber2.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.coltitle2, "coltitle2");
			this.coltitle2.FieldName = "title";
			this.coltitle2.Name = "coltitle2";
			this.coltitle2.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.repositoryItemLookUpEdit3, "repositoryItemLookUpEdit3");
			this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit3.Buttons")))),
            });
			this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
			// 
			// chkSerial
			// 
			this.chkSerial.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "serialized", true));
			resources.ApplyResources(this.chkSerial, "chkSerial");
			this.chkSerial.MenuManager = this.barManager1 ;
			this.chkSerial.Name = "chkSerial";
			this.chkSerial.Properties.Caption = resources.GetString("chkSerial.Properties.Caption");
			this.chkSerial.Properties.ReadOnly = true;
			this.chkSerial.StyleController = this.ProductDetailViewConvertedLayout;
			this.chkSerial.EditValueChanged += new System.EventHandler(this.chkSerial_EditValueChanged);
			// 
			// btnAddSerialDetail
			// 
			this.btnAddSerialDetail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSerialDetail.ImageOptions.Image")));
			resources.ApplyResources(this.btnAddSerialDetail, "btnAddSerialDetail");
			this.btnAddSerialDetail.Name = "btnAddSerialDetail";
			this.btnAddSerialDetail.StyleController = this.ProductDetailViewConvertedLayout;
			this.btnAddSerialDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
			// 
			// gcSerialNumbers
			// 
			this.gcSerialNumbers.DataSource = this.xpSerialNumbers;
			resources.ApplyResources(this.gcSerialNumbers, "gcSerialNumbers");
			this.gcSerialNumbers.MainView = this.gvSerialNumbers;
			this.gcSerialNumbers.MenuManager = this.barManager1 ;
			this.gcSerialNumbers.Name = "gcSerialNumbers";
			this.gcSerialNumbers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemImageComboBox2,
            this.repositoryItemCheckEdit1});
			this.gcSerialNumbers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerialNumbers});
			this.xpSerialNumbers.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductSerialNumber);
			this.xpSerialNumbers.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
			this.gvSerialNumbers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid2,
            this.gridColumn18,
            this.gridColumn19,
            this.colnumber,
            this.colisavailable});
			this.gvSerialNumbers.GridControl = this.gcSerialNumbers;
			this.gvSerialNumbers.Name = "gvSerialNumbers";
			this.gvSerialNumbers.OptionsDetail.EnableMasterViewMode = false;
			this.gvSerialNumbers.OptionsView.ShowGroupPanel = false;
			this.colid2.FieldName = "id";
			this.colid2.Name = "colid2";
			this.gridColumn18.FieldName = "product!";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn19.FieldName = "product!Key";
			this.gridColumn19.Name = "gridColumn19";
			resources.ApplyResources(this.colnumber, "colnumber");
			this.colnumber.FieldName = "number";
			this.colnumber.Name = "colnumber";
			resources.ApplyResources(this.colisavailable, "colisavailable");
			this.colisavailable.ColumnEdit = this.repositoryItemCheckEdit1;
			this.colisavailable.FieldName = "isAvailable";
			this.colisavailable.Name = "colisavailable";
			this.colisavailable.OptionsColumn.AllowEdit = false;
			this.colisavailable.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			resources.ApplyResources(this.repositoryItemLookUpEdit2, "repositoryItemLookUpEdit2");
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons")))),
            });
			this.repositoryItemLookUpEdit2.DataSource = this.xpcVendor;
			this.repositoryItemLookUpEdit2.DisplayMember = "name";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.ValueMember = "id";
			resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
			this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons")))),
            });
			this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items"), resources.GetObject("repositoryItemImageComboBox2.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items3"), resources.GetObject("repositoryItemImageComboBox2.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items6"), resources.GetObject("repositoryItemImageComboBox2.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items9"), resources.GetObject("repositoryItemImageComboBox2.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items11"))))});
			this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
			this.repositoryItemImageComboBox2.SmallImages = this.imageList1;
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "purcahseorderpartial.ico");
			this.imageList1.Images.SetKeyName(1, "purcahseorderrec.ico");
			this.imageList1.Images.SetKeyName(2, "purchaseOrderDraft.ico");
			this.imageList1.Images.SetKeyName(3, "purchaseOrderSubmit.ico");
			// 
			// gcPOs
			// 
			this.gcPOs.DataSource = this.xpPurchaseOrders;
			gridLevelNode7.RelationName = "createdBy";
			gridLevelNode8.RelationName = "vendor";
			gridLevelNode9.RelationName = "purchaseOrderDetails";
			gridLevelNode10.RelationName = "transactions";
			this.gcPOs.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode7,
            gridLevelNode8,
            gridLevelNode9,
            gridLevelNode10});
			resources.ApplyResources(this.gcPOs, "gcPOs");
			this.gcPOs.MainView = this.gvPOs;
			this.gcPOs.MenuManager = this.barManager1 ;
			this.gcPOs.Name = "gcPOs";
			this.gcPOs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemImageComboBox1});
			this.gcPOs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOs});
			this.gcPOs.DoubleClick += new System.EventHandler(this.gcPOs_DoubleClick);
			this.xpPurchaseOrders.ObjectType = typeof(Galtefen.JSMS.Business.Model.PurchaseOrder);
			this.xpPurchaseOrders.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
			this.gvPOs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid1,
            this.gridColumn10,
            this.gridColumn12,
            this.colmodifiedTime,
            this.gridColumn13,
            this.gridColumn15,
            this.colcreatedTime1,
            this.colcomments1,
            this.colstatusAsInt,
            this.colname,
            this.colpoNumber,
            this.colorderDate,
            this.colstatus,
            this.gridColumn16,
            this.gridColumn17});
			this.gvPOs.GridControl = this.gcPOs;
			this.gvPOs.Name = "gvPOs";
			this.gvPOs.OptionsBehavior.Editable = false;
			this.gvPOs.OptionsDetail.EnableMasterViewMode = false;
			this.gvPOs.OptionsView.ColumnAutoWidth = false;
			this.gvPOs.OptionsView.ShowGroupPanel = false;
			this.colid1.FieldName = "id";
			this.colid1.Name = "colid1";
			this.gridColumn10.FieldName = "modifiedBy!";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn12.FieldName = "modifiedBy!Key";
			this.gridColumn12.Name = "gridColumn12";
			resources.ApplyResources(this.gridColumn12, "gridColumn12");
			this.colmodifiedTime.FieldName = "modifiedTime";
			this.colmodifiedTime.Name = "colmodifiedTime";
			resources.ApplyResources(this.colmodifiedTime, "colmodifiedTime");
			this.gridColumn13.FieldName = "createdBy!";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn15.FieldName = "createdBy!Key";
			this.gridColumn15.Name = "gridColumn15";
			this.colcreatedTime1.FieldName = "createdTime";
			this.colcreatedTime1.Name = "colcreatedTime1";
			resources.ApplyResources(this.colcreatedTime1, "colcreatedTime1");
			this.colcomments1.FieldName = "comments";
			this.colcomments1.Name = "colcomments1";
			resources.ApplyResources(this.colcomments1, "colcomments1");
			resources.ApplyResources(this.colstatusAsInt, "colstatusAsInt");
			this.colstatusAsInt.ColumnEdit = this.repositoryItemImageComboBox1;
			this.colstatusAsInt.FieldName = "statusAsInt";
			this.colstatusAsInt.Name = "colstatusAsInt";
			this.colstatusAsInt.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons")))),
            });
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetObject("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
			resources.ApplyResources(this.colname, "colname");
			this.colname.FieldName = "name";
			this.colname.Name = "colname";
			resources.ApplyResources(this.colpoNumber, "colpoNumber");
			this.colpoNumber.FieldName = "poNumber";
			this.colpoNumber.Name = "colpoNumber";
			resources.ApplyResources(this.colorderDate, "colorderDate");
			this.colorderDate.FieldName = "orderDate";
			this.colorderDate.Name = "colorderDate";
			this.colstatus.FieldName = "status";
			this.colstatus.Name = "colstatus";
			this.gridColumn16.FieldName = "vendor!";
			this.gridColumn16.Name = "gridColumn16";
			resources.ApplyResources(this.gridColumn17, "gridColumn17");
			this.gridColumn17.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gridColumn17.FieldName = "vendor!Key";
			this.gridColumn17.Name = "gridColumn17";
			resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons")))),
            });
			this.repositoryItemLookUpEdit1.DataSource = this.xpcVendor;
			this.repositoryItemLookUpEdit1.DisplayMember = "name";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.ValueMember = "id";
			// 
			// chkTaxable
			// 
			this.chkTaxable.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "Taxable", true));
			resources.ApplyResources(this.chkTaxable, "chkTaxable");
			this.chkTaxable.MenuManager = this.barManager1 ;
			this.chkTaxable.Name = "chkTaxable";
			this.chkTaxable.Properties.Caption = resources.GetString("chkTaxable.Properties.Caption");
			this.chkTaxable.Properties.ReadOnly = true;
			this.chkTaxable.StyleController = this.ProductDetailViewConvertedLayout;
			// 
			// ckActive
			// 
			this.ckActive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "Active", true));
			resources.ApplyResources(this.ckActive, "ckActive");
			this.ckActive.MenuManager = this.barManager1 ;
			this.ckActive.Name = "ckActive";
			this.ckActive.Properties.Caption = resources.GetString("ckActive.Properties.Caption");
			this.ckActive.Properties.ReadOnly = true;
			this.ckActive.StyleController = this.ProductDetailViewConvertedLayout;
			// 
			// btnCopyTitle
			// 
			this.btnCopyTitle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyTitle.ImageOptions.Image")));
			this.btnCopyTitle.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.btnCopyTitle, "btnCopyTitle");
			this.btnCopyTitle.Name = "btnCopyTitle";
			this.btnCopyTitle.StyleController = this.ProductDetailViewConvertedLayout;
			this.btnCopyTitle.Click += new System.EventHandler(this.simpleButton2_Click);
			// 
			// btnCopyDescription
			// 
			this.btnCopyDescription.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyDescription.ImageOptions.Image")));
			this.btnCopyDescription.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.btnCopyDescription, "btnCopyDescription");
			this.btnCopyDescription.Name = "btnCopyDescription";
			this.btnCopyDescription.StyleController = this.ProductDetailViewConvertedLayout;
			this.btnCopyDescription.Click += new System.EventHandler(this.simpleButton1_Click_1);
			// 
			// txtAppraisal
			// 
			this.txtAppraisal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "Appraisal", true));
			resources.ApplyResources(this.txtAppraisal, "txtAppraisal");
			this.txtAppraisal.MenuManager = this.barManager1 ;
			this.txtAppraisal.Name = "txtAppraisal";
			this.txtAppraisal.Properties.Appearance.Options.UseTextOptions = true;
			this.txtAppraisal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtAppraisal.Properties.Mask.EditMask = resources.GetString("txtAppraisal.Properties.Mask.EditMask");
			this.txtAppraisal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAppraisal.Properties.Mask.MaskType")));
			this.txtAppraisal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAppraisal.Properties.Mask.UseMaskAsDisplayFormat")));
			this.txtAppraisal.StyleController = this.ProductDetailViewConvertedLayout;
			this.txtAppraisal.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.noSpinBitch);
			// 
			// btnDeleteSerialDetail
			// 
			this.btnDeleteSerialDetail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSerialDetail.ImageOptions.Image")));
			resources.ApplyResources(this.btnDeleteSerialDetail, "btnDeleteSerialDetail");
			this.btnDeleteSerialDetail.Name = "btnDeleteSerialDetail";
			this.btnDeleteSerialDetail.StyleController = this.ProductDetailViewConvertedLayout;
			this.btnDeleteSerialDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
			// 
			// gcProductImages
			// 
			resources.ApplyResources(this.gcProductImages, "gcProductImages");
			this.gcProductImages.DataSource = this.xpcProduct;
			this.gcProductImages.EmbeddedNavigator.Buttons.Append.Enabled = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.First.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gcProductImages.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcProductImages.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcProductImages.EmbeddedNavigator.TextLocation")));
			this.gcProductImages.EmbeddedNavigator.TextStringFormat = resources.GetString("gcProductImages.EmbeddedNavigator.TextStringFormat");
			this.gcProductImages.MainView = this.lvProductImages;
			this.gcProductImages.MenuManager = this.barManager1 ;
			this.gcProductImages.Name = "gcProductImages";
			this.gcProductImages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemObjLookupEdit1,
            this.repositoryItemPictureEdit2});
			this.gcProductImages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lvProductImages});
			// 
			// lvProductImages
			// 
			resources.ApplyResources(this.lvProductImages, "lvProductImages");
			this.lvProductImages.CardMinSize = new System.Drawing.Size(272, 228);
			this.lvProductImages.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colid,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.colimage});
			this.lvProductImages.GridControl = this.gcProductImages;
			this.lvProductImages.Name = "lvProductImages";
			this.lvProductImages.OptionsView.ShowCardExpandButton = false;
			this.lvProductImages.OptionsView.ShowHeaderPanel = false;
			this.lvProductImages.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
			this.lvProductImages.TemplateCard = this.layoutViewCard2;
			resources.ApplyResources(this.colid, "colid");
			this.colid.FieldName = "id";
			this.colid.LayoutViewField = this.layoutViewField_colid;
			this.colid.Name = "colid";
			this.layoutViewField_colid.EditorPreferredWidth = 224;
			this.layoutViewField_colid.Location = new System.Drawing.Point(0, 0);
			this.layoutViewField_colid.Name = "layoutViewField_colid";
			this.layoutViewField_colid.Size = new System.Drawing.Size(296, 20);
			this.layoutViewField_colid.TextSize = new System.Drawing.Size(41, 13);
			this.gridColumn2.FieldName = "product!Key";
			this.gridColumn2.LayoutViewField = this.layoutViewField1;
			this.gridColumn2.Name = "gridColumn2";
			this.layoutViewField1.EditorPreferredWidth = 224;
			this.layoutViewField1.Location = new System.Drawing.Point(0, 20);
			this.layoutViewField1.Name = "layoutViewField1";
			this.layoutViewField1.Size = new System.Drawing.Size(296, 20);
			this.layoutViewField1.TextSize = new System.Drawing.Size(41, 13);
			this.gridColumn3.FieldName = "type!";
			this.gridColumn3.LayoutViewField = this.layoutViewField2;
			this.gridColumn3.Name = "gridColumn3";
			this.layoutViewField2.EditorPreferredWidth = 224;
			this.layoutViewField2.Location = new System.Drawing.Point(0, 40);
			this.layoutViewField2.Name = "layoutViewField2";
			this.layoutViewField2.Size = new System.Drawing.Size(296, 20);
			this.layoutViewField2.TextSize = new System.Drawing.Size(41, 13);
			resources.ApplyResources(this.gridColumn4, "gridColumn4");
		}
	}
}
