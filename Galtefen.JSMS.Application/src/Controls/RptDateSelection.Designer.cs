namespace Galtefen.JSMS.Application.Controls {
  partial class RptDateSelection {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
    private DevExpress.XtraEditors.DateEdit deStartDate;
    private DevExpress.XtraEditors.DateEdit deEndDate;
    private DevExpress.XtraEditors.SimpleButton sbRefresh;
    private DevExpress.XtraEditors.SimpleButton sbPrev;
    private DevExpress.XtraEditors.SimpleButton sbNext;
    private System.Windows.Forms.Label lblLastRefresh;
    private DevExpress.XtraLayout.LayoutControl RptDateSelectionConvertedLayout;
    private DevExpress.XtraLayout.LayoutControlGroup lcgDateGroup;
    private DevExpress.XtraLayout.LayoutControlItem lciForwardButton;
    private DevExpress.XtraLayout.LayoutControlItem lciRefreshButton;
    private DevExpress.XtraLayout.LayoutControlItem lciEndDate;
    private DevExpress.XtraLayout.LayoutControlItem lciStartDate;
    private DevExpress.XtraLayout.LayoutControlItem lciPeriodSelection;
    private DevExpress.XtraLayout.LayoutControlItem lciLastRefresh;
    private DevExpress.XtraLayout.LayoutControlItem lciBackButton;
    private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
    private DevExpress.XtraLayout.EmptySpaceItem lblPeriodDescription;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.ComboBoxEdit cbVersus;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      RptDateSelectionConvertedLayout.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptDateSelection));
      this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
      this.RptDateSelectionConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
      this.sbNext = new DevExpress.XtraEditors.SimpleButton();
      this.sbRefresh = new DevExpress.XtraEditors.SimpleButton();
      this.deEndDate = new DevExpress.XtraEditors.DateEdit();
      this.deStartDate = new DevExpress.XtraEditors.DateEdit();
      this.lblLastRefresh = new System.Windows.Forms.Label();
      this.sbPrev = new DevExpress.XtraEditors.SimpleButton();
      this.cbVersus = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lcgDateGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciForwardButton = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciRefreshButton = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciEndDate = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciStartDate = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPeriodSelection = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciLastRefresh = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciBackButton = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblPeriodDescription = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RptDateSelectionConvertedLayout)).BeginInit();
      this.RptDateSelectionConvertedLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbVersus.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgDateGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciForwardButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRefreshButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciEndDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciStartDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPeriodSelection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciLastRefresh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblPeriodDescription)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // lookUpEdit1
      // 
      resources.ApplyResources(this.lookUpEdit1, "lookUpEdit1");
      this.lookUpEdit1.Name = "lookUpEdit1";
      this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEdit1.Properties.Buttons"))))});
      this.lookUpEdit1.StyleController = this.RptDateSelectionConvertedLayout;
      this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
      // 
      // RptDateSelectionConvertedLayout
      // 
      resources.ApplyResources(this.RptDateSelectionConvertedLayout, "RptDateSelectionConvertedLayout");
      this.RptDateSelectionConvertedLayout.Controls.Add(this.sbNext);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.sbRefresh);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.deEndDate);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.deStartDate);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.lookUpEdit1);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.lblLastRefresh);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.sbPrev);
      this.RptDateSelectionConvertedLayout.Controls.Add(this.cbVersus);
      this.RptDateSelectionConvertedLayout.Name = "RptDateSelectionConvertedLayout";
      this.RptDateSelectionConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1108, 0, 812, 500);
      this.RptDateSelectionConvertedLayout.Root = this.lcgDateGroup;
      // 
      // sbNext
      // 
      resources.ApplyResources(this.sbNext, "sbNext");
      this.sbNext.Name = "sbNext";
      this.sbNext.StyleController = this.RptDateSelectionConvertedLayout;
      this.sbNext.Click += new System.EventHandler(this.sbNext_Click);
      // 
      // sbRefresh
      // 
      resources.ApplyResources(this.sbRefresh, "sbRefresh");
      this.sbRefresh.Name = "sbRefresh";
      this.sbRefresh.StyleController = this.RptDateSelectionConvertedLayout;
      this.sbRefresh.Click += new System.EventHandler(this.sbRefresh_Click);
      // 
      // deEndDate
      // 
      resources.ApplyResources(this.deEndDate, "deEndDate");
      this.deEndDate.Name = "deEndDate";
      this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deEndDate.Properties.Buttons"))))});
      this.deEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.deEndDate.StyleController = this.RptDateSelectionConvertedLayout;
      // 
      // deStartDate
      // 
      resources.ApplyResources(this.deStartDate, "deStartDate");
      this.deStartDate.Name = "deStartDate";
      this.deStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deStartDate.Properties.Buttons"))))});
      this.deStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.deStartDate.StyleController = this.RptDateSelectionConvertedLayout;
      // 
      // lblLastRefresh
      // 
      resources.ApplyResources(this.lblLastRefresh, "lblLastRefresh");
      this.lblLastRefresh.Name = "lblLastRefresh";
      // 
      // sbPrev
      // 
      resources.ApplyResources(this.sbPrev, "sbPrev");
      this.sbPrev.Name = "sbPrev";
      this.sbPrev.StyleController = this.RptDateSelectionConvertedLayout;
      this.sbPrev.Click += new System.EventHandler(this.sbPrev_Click);
      // 
      // cbVersus
      // 
      resources.ApplyResources(this.cbVersus, "cbVersus");
      this.cbVersus.Name = "cbVersus";
      this.cbVersus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbVersus.Properties.Buttons"))))});
      this.cbVersus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.cbVersus.StyleController = this.RptDateSelectionConvertedLayout;
      // 
      // lcgDateGroup
      // 
      resources.ApplyResources(this.lcgDateGroup, "lcgDateGroup");
      this.lcgDateGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.lcgDateGroup.GroupBordersVisible = false;
      this.lcgDateGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciForwardButton,
            this.lciRefreshButton,
            this.lciEndDate,
            this.lciStartDate,
            this.lciPeriodSelection,
            this.lciLastRefresh,
            this.lciBackButton,
            this.lblPeriodDescription,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.layoutControlItem1});
      this.lcgDateGroup.Name = "Root";
      this.lcgDateGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
      this.lcgDateGroup.Size = new System.Drawing.Size(1146, 80);
      this.lcgDateGroup.TextVisible = false;
      // 
      // lciForwardButton
      // 
      resources.ApplyResources(this.lciForwardButton, "lciForwardButton");
      this.lciForwardButton.Control = this.sbNext;
      this.lciForwardButton.Location = new System.Drawing.Point(348, 14);
      this.lciForwardButton.MaxSize = new System.Drawing.Size(58, 32);
      this.lciForwardButton.MinSize = new System.Drawing.Size(36, 32);
      this.lciForwardButton.Name = "lciForwardButton";
      this.lciForwardButton.Size = new System.Drawing.Size(36, 32);
      this.lciForwardButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciForwardButton.TextSize = new System.Drawing.Size(0, 0);
      this.lciForwardButton.TextVisible = false;
      // 
      // lciRefreshButton
      // 
      resources.ApplyResources(this.lciRefreshButton, "lciRefreshButton");
      this.lciRefreshButton.Control = this.sbRefresh;
      this.lciRefreshButton.Location = new System.Drawing.Point(564, 14);
      this.lciRefreshButton.MaxSize = new System.Drawing.Size(117, 32);
      this.lciRefreshButton.MinSize = new System.Drawing.Size(62, 32);
      this.lciRefreshButton.Name = "lciRefreshButton";
      this.lciRefreshButton.Size = new System.Drawing.Size(62, 32);
      this.lciRefreshButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciRefreshButton.TextLocation = DevExpress.Utils.Locations.Right;
      this.lciRefreshButton.TextSize = new System.Drawing.Size(0, 0);
      this.lciRefreshButton.TextVisible = false;
      // 
      // lciEndDate
      // 
      resources.ApplyResources(this.lciEndDate, "lciEndDate");
      this.lciEndDate.Control = this.deEndDate;
      this.lciEndDate.Location = new System.Drawing.Point(477, 0);
      this.lciEndDate.MaxSize = new System.Drawing.Size(146, 49);
      this.lciEndDate.MinSize = new System.Drawing.Size(63, 49);
      this.lciEndDate.Name = "lciEndDate";
      this.lciEndDate.Size = new System.Drawing.Size(75, 68);
      this.lciEndDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciEndDate.TextLocation = DevExpress.Utils.Locations.Top;
      this.lciEndDate.TextSize = new System.Drawing.Size(86, 16);
      // 
      // lciStartDate
      // 
      resources.ApplyResources(this.lciStartDate, "lciStartDate");
      this.lciStartDate.Control = this.deStartDate;
      this.lciStartDate.Location = new System.Drawing.Point(396, 0);
      this.lciStartDate.MaxSize = new System.Drawing.Size(146, 49);
      this.lciStartDate.MinSize = new System.Drawing.Size(63, 49);
      this.lciStartDate.Name = "lciStartDate";
      this.lciStartDate.Size = new System.Drawing.Size(81, 68);
      this.lciStartDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciStartDate.TextLocation = DevExpress.Utils.Locations.Top;
      this.lciStartDate.TextSize = new System.Drawing.Size(86, 16);
      // 
      // lciPeriodSelection
      // 
      resources.ApplyResources(this.lciPeriodSelection, "lciPeriodSelection");
      this.lciPeriodSelection.Control = this.lookUpEdit1;
      this.lciPeriodSelection.Location = new System.Drawing.Point(0, 0);
      this.lciPeriodSelection.MaxSize = new System.Drawing.Size(233, 49);
      this.lciPeriodSelection.MinSize = new System.Drawing.Size(63, 49);
      this.lciPeriodSelection.Name = "lciPeriodSelection";
      this.lciPeriodSelection.Size = new System.Drawing.Size(178, 68);
      this.lciPeriodSelection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciPeriodSelection.TextLocation = DevExpress.Utils.Locations.Top;
      this.lciPeriodSelection.TextSize = new System.Drawing.Size(86, 16);
      // 
      // lciLastRefresh
      // 
      resources.ApplyResources(this.lciLastRefresh, "lciLastRefresh");
      this.lciLastRefresh.Control = this.lblLastRefresh;
      this.lciLastRefresh.Location = new System.Drawing.Point(626, 0);
      this.lciLastRefresh.Name = "lciLastRefresh";
      this.lciLastRefresh.Size = new System.Drawing.Size(110, 68);
      this.lciLastRefresh.TextSize = new System.Drawing.Size(0, 0);
      this.lciLastRefresh.TextVisible = false;
      // 
      // lciBackButton
      // 
      resources.ApplyResources(this.lciBackButton, "lciBackButton");
      this.lciBackButton.Control = this.sbPrev;
      this.lciBackButton.Location = new System.Drawing.Point(190, 14);
      this.lciBackButton.MaxSize = new System.Drawing.Size(58, 32);
      this.lciBackButton.MinSize = new System.Drawing.Size(36, 32);
      this.lciBackButton.Name = "lciBackButton";
      this.lciBackButton.Size = new System.Drawing.Size(36, 32);
      this.lciBackButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciBackButton.TextSize = new System.Drawing.Size(0, 0);
      this.lciBackButton.TextVisible = false;
      // 
      // lblPeriodDescription
      // 
      resources.ApplyResources(this.lblPeriodDescription, "lblPeriodDescription");
      this.lblPeriodDescription.AllowHotTrack = false;
      this.lblPeriodDescription.AppearanceItemCaption.Options.UseTextOptions = true;
      this.lblPeriodDescription.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblPeriodDescription.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblPeriodDescription.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.lblPeriodDescription.Location = new System.Drawing.Point(226, 0);
      this.lblPeriodDescription.MaxSize = new System.Drawing.Size(175, 0);
      this.lblPeriodDescription.MinSize = new System.Drawing.Size(58, 30);
      this.lblPeriodDescription.Name = "lblPeriodDescription";
      this.lblPeriodDescription.Size = new System.Drawing.Size(122, 68);
      this.lblPeriodDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lblPeriodDescription.TextSize = new System.Drawing.Size(86, 0);
      this.lblPeriodDescription.TextVisible = true;
      // 
      // emptySpaceItem1
      // 
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(178, 0);
      this.emptySpaceItem1.MaxSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem1.MinSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(12, 68);
      this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(384, 0);
      this.emptySpaceItem2.MaxSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(12, 68);
      this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem3
      // 
      resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.Location = new System.Drawing.Point(190, 0);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(36, 14);
      this.emptySpaceItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem4
      // 
      resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
      this.emptySpaceItem4.AllowHotTrack = false;
      this.emptySpaceItem4.Location = new System.Drawing.Point(564, 0);
      this.emptySpaceItem4.Name = "emptySpaceItem4";
      this.emptySpaceItem4.Size = new System.Drawing.Size(62, 14);
      this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem5
      // 
      resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
      this.emptySpaceItem5.AllowHotTrack = false;
      this.emptySpaceItem5.Location = new System.Drawing.Point(348, 0);
      this.emptySpaceItem5.Name = "emptySpaceItem5";
      this.emptySpaceItem5.Size = new System.Drawing.Size(36, 14);
      this.emptySpaceItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem6
      // 
      resources.ApplyResources(this.emptySpaceItem6, "emptySpaceItem6");
      this.emptySpaceItem6.AllowHotTrack = false;
      this.emptySpaceItem6.Location = new System.Drawing.Point(348, 46);
      this.emptySpaceItem6.Name = "emptySpaceItem6";
      this.emptySpaceItem6.Size = new System.Drawing.Size(36, 22);
      this.emptySpaceItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem7
      // 
      resources.ApplyResources(this.emptySpaceItem7, "emptySpaceItem7");
      this.emptySpaceItem7.AllowHotTrack = false;
      this.emptySpaceItem7.Location = new System.Drawing.Point(190, 46);
      this.emptySpaceItem7.Name = "emptySpaceItem7";
      this.emptySpaceItem7.Size = new System.Drawing.Size(36, 22);
      this.emptySpaceItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem8
      // 
      resources.ApplyResources(this.emptySpaceItem8, "emptySpaceItem8");
      this.emptySpaceItem8.AllowHotTrack = false;
      this.emptySpaceItem8.Location = new System.Drawing.Point(564, 46);
      this.emptySpaceItem8.Name = "emptySpaceItem8";
      this.emptySpaceItem8.Size = new System.Drawing.Size(62, 22);
      this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem9
      // 
      resources.ApplyResources(this.emptySpaceItem9, "emptySpaceItem9");
      this.emptySpaceItem9.AllowHotTrack = false;
      this.emptySpaceItem9.Location = new System.Drawing.Point(552, 0);
      this.emptySpaceItem9.MaxSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem9.MinSize = new System.Drawing.Size(12, 68);
      this.emptySpaceItem9.Name = "emptySpaceItem9";
      this.emptySpaceItem9.Size = new System.Drawing.Size(12, 68);
      this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem10
      // 
      resources.ApplyResources(this.emptySpaceItem10, "emptySpaceItem10");
      this.emptySpaceItem10.AllowHotTrack = false;
      this.emptySpaceItem10.Location = new System.Drawing.Point(871, 0);
      this.emptySpaceItem10.Name = "emptySpaceItem10";
      this.emptySpaceItem10.Size = new System.Drawing.Size(263, 68);
      this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem1
      // 
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Control = this.cbVersus;
      this.layoutControlItem1.Location = new System.Drawing.Point(736, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(135, 68);
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(86, 16);
      this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // RptDateSelection
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.RptDateSelectionConvertedLayout);
      this.Name = "RptDateSelection";
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RptDateSelectionConvertedLayout)).EndInit();
      this.RptDateSelectionConvertedLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbVersus.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgDateGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciForwardButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRefreshButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciEndDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciStartDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPeriodSelection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciLastRefresh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblPeriodDescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
