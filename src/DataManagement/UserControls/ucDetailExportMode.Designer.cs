namespace DataManagement.UserControls
{
    partial class ucDetailExportMode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDetailExportMode));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comCopyToDb = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainer_ShowScript = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.comSqlEvaluation = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comCopyScript = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciScriptError = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClipboardNotification = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bsiNote1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiNote2 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiNote3 = new DevExpress.XtraBars.BarButtonItem();
            this.comEsc = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.comSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.comUnselectAll = new DevExpress.XtraBars.BarButtonItem();
            this.comReset = new DevExpress.XtraEditors.SimpleButton();
            this.comRunExport = new DevExpress.XtraEditors.SimpleButton();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.ucDetailPresentationMode1 = new DataManagement.UserControls.ucDetailPresentationMode();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.diagramControl = new DevExpress.XtraDiagram.DiagramControl();
            this.panAndZoomDockPanel1 = new DevExpress.XtraDiagram.Docking.PanAndZoomDockPanel();
            this.filterEditorControl1 = new RhoWinGUI.UserControls.ucCustomFilter();
            this.comShowFilter = new DevExpress.XtraEditors.CheckButton();
            this.comShowScript = new DevExpress.XtraEditors.DropDownButton();
            this.comPreview = new DevExpress.XtraEditors.DropDownButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator6 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator7 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator5 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator8 = new DevExpress.XtraLayout.SimpleSeparator();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.diagramDataBindingController1 = new DevExpress.XtraDiagram.DiagramDataBindingController(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer_ShowScript)).BeginInit();
            this.popupContainer_ShowScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScriptError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClipboardNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1.TemplateDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comCopyToDb);
            this.layoutControl1.Controls.Add(this.popupContainer_ShowScript);
            this.layoutControl1.Controls.Add(this.comReset);
            this.layoutControl1.Controls.Add(this.comRunExport);
            this.layoutControl1.Controls.Add(this.popupControlContainer1);
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.comShowFilter);
            this.layoutControl1.Controls.Add(this.comShowScript);
            this.layoutControl1.Controls.Add(this.comPreview);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1760, 501, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1078, 788);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comCopyToDb
            // 
            this.comCopyToDb.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comCopyToDb.ImageOptions.SvgImage")));
            this.comCopyToDb.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.comCopyToDb.Location = new System.Drawing.Point(377, 45);
            this.comCopyToDb.Name = "comCopyToDb";
            this.comCopyToDb.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comCopyToDb.Size = new System.Drawing.Size(116, 31);
            this.comCopyToDb.StyleController = this.layoutControl1;
            this.comCopyToDb.TabIndex = 4;
            this.comCopyToDb.Text = "Copy to Db";
            this.comCopyToDb.Click += new System.EventHandler(this.comCopyToDb_Click);
            // 
            // popupContainer_ShowScript
            // 
            this.popupContainer_ShowScript.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupContainer_ShowScript.Controls.Add(this.layoutControl3);
            this.popupContainer_ShowScript.Location = new System.Drawing.Point(100, 100);
            this.popupContainer_ShowScript.Manager = this.barManager1;
            this.popupContainer_ShowScript.Name = "popupContainer_ShowScript";
            this.popupContainer_ShowScript.Padding = new System.Windows.Forms.Padding(5);
            this.popupContainer_ShowScript.Size = new System.Drawing.Size(400, 236);
            this.popupContainer_ShowScript.TabIndex = 1;
            this.popupContainer_ShowScript.Visible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.comSqlEvaluation);
            this.layoutControl3.Controls.Add(this.labelControl2);
            this.layoutControl3.Controls.Add(this.labelControl1);
            this.layoutControl3.Controls.Add(this.comCopyScript);
            this.layoutControl3.Controls.Add(this.memoEdit1);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(5, 5);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(971, 20, 650, 400);
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(390, 226);
            this.layoutControl3.TabIndex = 1;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // comSqlEvaluation
            // 
            this.comSqlEvaluation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comSqlEvaluation.ImageOptions.SvgImage")));
            this.comSqlEvaluation.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.comSqlEvaluation.Location = new System.Drawing.Point(2, 2);
            this.comSqlEvaluation.Name = "comSqlEvaluation";
            this.comSqlEvaluation.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comSqlEvaluation.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comSqlEvaluation.Size = new System.Drawing.Size(22, 22);
            this.comSqlEvaluation.StyleController = this.layoutControl3;
            this.comSqlEvaluation.TabIndex = 0;
            this.comSqlEvaluation.Click += new System.EventHandler(this.comSqlEvaluation_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(28, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 22);
            this.labelControl2.StyleController = this.layoutControl3;
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Script contains errors";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(226, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(136, 22);
            this.labelControl1.StyleController = this.layoutControl3;
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Script copied to clipboard";
            // 
            // comCopyScript
            // 
            this.comCopyScript.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comCopyScript.ImageOptions.SvgImage")));
            this.comCopyScript.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.comCopyScript.Location = new System.Drawing.Point(366, 2);
            this.comCopyScript.Name = "comCopyScript";
            this.comCopyScript.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comCopyScript.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comCopyScript.Size = new System.Drawing.Size(22, 22);
            this.comCopyScript.StyleController = this.layoutControl3;
            this.comCopyScript.TabIndex = 2;
            this.comCopyScript.Click += new System.EventHandler(this.comCopyScript_Click);
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(2, 28);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.memoEdit1.Properties.Appearance.Options.UseFont = true;
            this.memoEdit1.Properties.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(386, 196);
            this.memoEdit1.StyleController = this.layoutControl3;
            this.memoEdit1.TabIndex = 3;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.lciScriptError,
            this.layoutControlItem10,
            this.lciClipboardNotification});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(390, 226);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.memoEdit1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(390, 200);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comCopyScript;
            this.layoutControlItem9.Location = new System.Drawing.Point(364, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(140, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(84, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciScriptError
            // 
            this.lciScriptError.Control = this.labelControl2;
            this.lciScriptError.Location = new System.Drawing.Point(26, 0);
            this.lciScriptError.MaxSize = new System.Drawing.Size(114, 26);
            this.lciScriptError.MinSize = new System.Drawing.Size(114, 26);
            this.lciScriptError.Name = "lciScriptError";
            this.lciScriptError.Size = new System.Drawing.Size(114, 26);
            this.lciScriptError.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciScriptError.TextSize = new System.Drawing.Size(0, 0);
            this.lciScriptError.TextVisible = false;
            this.lciScriptError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comSqlEvaluation;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // lciClipboardNotification
            // 
            this.lciClipboardNotification.Control = this.labelControl1;
            this.lciClipboardNotification.Location = new System.Drawing.Point(224, 0);
            this.lciClipboardNotification.MaxSize = new System.Drawing.Size(140, 0);
            this.lciClipboardNotification.MinSize = new System.Drawing.Size(140, 17);
            this.lciClipboardNotification.Name = "lciClipboardNotification";
            this.lciClipboardNotification.Size = new System.Drawing.Size(140, 26);
            this.lciClipboardNotification.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClipboardNotification.TextSize = new System.Drawing.Size(0, 0);
            this.lciClipboardNotification.TextVisible = false;
            this.lciClipboardNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bsiNote1,
            this.bsiNote2,
            this.bsiNote3,
            this.comEsc,
            this.barToggleSwitchItem1,
            this.comSelectAll,
            this.comUnselectAll});
            this.barManager1.MaxItemId = 7;
            this.barManager1.StatusBar = this.bar1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiNote1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiNote2),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiNote3),
            new DevExpress.XtraBars.LinkPersistInfo(this.comEsc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToggleSwitchItem1, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // bsiNote1
            // 
            this.bsiNote1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiNote1.Caption = "bsiNote1";
            this.bsiNote1.Id = 0;
            this.bsiNote1.Name = "bsiNote1";
            this.bsiNote1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // bsiNote2
            // 
            this.bsiNote2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiNote2.Caption = "bsiNote2";
            this.bsiNote2.Id = 1;
            this.bsiNote2.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Maroon;
            this.bsiNote2.ItemAppearance.Normal.Options.UseForeColor = true;
            this.bsiNote2.Name = "bsiNote2";
            this.bsiNote2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bsiNote3
            // 
            this.bsiNote3.Caption = "=> [?]";
            this.bsiNote3.Id = 2;
            this.bsiNote3.Name = "bsiNote3";
            this.bsiNote3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // comEsc
            // 
            this.comEsc.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comEsc.Caption = "ESC";
            this.comEsc.Id = 3;
            this.comEsc.Name = "comEsc";
            this.comEsc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.comEsc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.comEsc_ItemClick);
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barToggleSwitchItem1.Caption = "Pan && Zoom";
            this.barToggleSwitchItem1.Id = 4;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            this.barToggleSwitchItem1.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.True;
            this.barToggleSwitchItem1.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barToggleSwitchItem1_CheckedChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1078, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 788);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1078, 24);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 788);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1078, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 788);
            // 
            // comSelectAll
            // 
            this.comSelectAll.Caption = "Select All";
            this.comSelectAll.Id = 5;
            this.comSelectAll.Name = "comSelectAll";
            // 
            // comUnselectAll
            // 
            this.comUnselectAll.Caption = "Unselect all";
            this.comUnselectAll.Id = 6;
            this.comUnselectAll.Name = "comUnselectAll";
            // 
            // comReset
            // 
            this.comReset.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comReset.ImageOptions.SvgImage")));
            this.comReset.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.comReset.Location = new System.Drawing.Point(256, 45);
            this.comReset.Name = "comReset";
            this.comReset.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comReset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comReset.Size = new System.Drawing.Size(116, 31);
            this.comReset.StyleController = this.layoutControl1;
            this.comReset.TabIndex = 3;
            this.comReset.Text = "Reset";
            this.comReset.Click += new System.EventHandler(this.comReset_Click);
            // 
            // comRunExport
            // 
            this.comRunExport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comRunExport.ImageOptions.SvgImage")));
            this.comRunExport.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.comRunExport.Location = new System.Drawing.Point(498, 45);
            this.comRunExport.Name = "comRunExport";
            this.comRunExport.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comRunExport.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comRunExport.Size = new System.Drawing.Size(116, 31);
            this.comRunExport.StyleController = this.layoutControl1;
            this.comRunExport.TabIndex = 5;
            this.comRunExport.Text = "Export to File";
            this.comRunExport.Click += new System.EventHandler(this.comRunExport_Click);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.layoutControl2);
            this.popupControlContainer1.Location = new System.Drawing.Point(300, 300);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(280, 209);
            this.popupControlContainer1.TabIndex = 1;
            this.popupControlContainer1.Visible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.ucDetailPresentationMode1);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(280, 209);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // ucDetailPresentationMode1
            // 
            this.ucDetailPresentationMode1._GridVisible = false;
            this.ucDetailPresentationMode1._TitleVisible = false;
            this.ucDetailPresentationMode1._TopRows = 0;
            this.ucDetailPresentationMode1._UseTopRows = false;
            this.ucDetailPresentationMode1.Location = new System.Drawing.Point(12, 12);
            this.ucDetailPresentationMode1.Margin = new System.Windows.Forms.Padding(0);
            this.ucDetailPresentationMode1.Name = "ucDetailPresentationMode1";
            this.ucDetailPresentationMode1.NeverShowColumnRelationStatistics = false;
            this.ucDetailPresentationMode1.Size = new System.Drawing.Size(256, 185);
            this.ucDetailPresentationMode1.TabIndex = 4;
            this.ucDetailPresentationMode1._TopRowsChanged += new System.EventHandler(this.ucDetailPresentationMode1__TopRowsChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(280, 209);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ucDetailPresentationMode1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(260, 189);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Location = new System.Drawing.Point(13, 80);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.diagramControl);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.filterEditorControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl1.Size = new System.Drawing.Size(1052, 695);
            this.splitContainerControl1.SplitterPosition = 330;
            this.splitContainerControl1.TabIndex = 7;
            // 
            // diagramControl
            // 
            this.diagramControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.diagramControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramControl.Location = new System.Drawing.Point(0, 0);
            this.diagramControl.Name = "diagramControl";
            this.diagramControl.OptionsBehavior.AllowPropertiesPanel = true;
            this.diagramControl.OptionsBehavior.ConnectorsSeparationMode = DevExpress.Diagram.Core.DiagramConnectorsSeparationMode.AllConnectors;
            this.diagramControl.OptionsBehavior.PointerToolDragMode = DevExpress.Diagram.Core.PointerToolDragMode.Pan;
            this.diagramControl.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.diagramControl.OptionsBehavior.SelectionMode = DevExpress.Diagram.Core.SelectionMode.Multiple;
            this.diagramControl.OptionsBehavior.ShowQuickShapes = false;
            this.diagramControl.OptionsBehavior.SnapToGrid = false;
            this.diagramControl.OptionsBehavior.SnapToItems = false;
            this.diagramControl.OptionsProtection.AllowCollapseContainers = true;
            this.diagramControl.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.diagramControl.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.diagramControl.OptionsView.PropertiesPanelVisibility = DevExpress.Diagram.Core.PropertiesPanelVisibility.Closed;
            this.diagramControl.OptionsView.ScrollMargin = new System.Windows.Forms.Padding(5);
            this.diagramControl.OptionsView.ShowGrid = false;
            this.diagramControl.OptionsView.ShowPageBreaks = false;
            this.diagramControl.OptionsView.ShowRulers = false;
            this.diagramControl.OptionsView.ToolboxVisibility = DevExpress.Diagram.Core.ToolboxVisibility.Closed;
            this.diagramControl.PanAndZoom = this.panAndZoomDockPanel1;
            this.diagramControl.Size = new System.Drawing.Size(1052, 695);
            this.diagramControl.TabIndex = 4;
            this.diagramControl.CustomDrawItem += new System.EventHandler<DevExpress.XtraDiagram.CustomDrawItemEventArgs>(this.diagramControl_CustomDrawItem);
            // 
            // panAndZoomDockPanel1
            // 
            this.panAndZoomDockPanel1.CanUpdateView = false;
            this.panAndZoomDockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.panAndZoomDockPanel1.FloatSize = new System.Drawing.Size(300, 200);
            this.panAndZoomDockPanel1.ID = new System.Guid("513c825e-5645-4f7f-b497-bea4f759b9b7");
            this.panAndZoomDockPanel1.Location = new System.Drawing.Point(-32768, -32768);
            this.panAndZoomDockPanel1.Name = "panAndZoomDockPanel1";
            this.panAndZoomDockPanel1.Options.ShowMaximizeButton = false;
            this.panAndZoomDockPanel1.OriginalSize = new System.Drawing.Size(300, 200);
            this.panAndZoomDockPanel1.SavedIndex = 0;
            this.panAndZoomDockPanel1.Size = new System.Drawing.Size(300, 200);
            this.panAndZoomDockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // filterEditorControl1
            // 
            this.filterEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.filterEditorControl1.Name = "filterEditorControl1";
            this.filterEditorControl1.Size = new System.Drawing.Size(0, 0);
            this.filterEditorControl1.TabIndex = 5;
            // 
            // comShowFilter
            // 
            this.comShowFilter.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.comShowFilter.Location = new System.Drawing.Point(900, 45);
            this.comShowFilter.Name = "comShowFilter";
            this.comShowFilter.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comShowFilter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comShowFilter.Size = new System.Drawing.Size(164, 31);
            this.comShowFilter.StyleController = this.layoutControl1;
            this.comShowFilter.TabIndex = 6;
            this.comShowFilter.Text = "Show Additional Condition";
            // 
            // comShowScript
            // 
            this.comShowScript.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.comShowScript.DropDownControl = this.popupContainer_ShowScript;
            this.comShowScript.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comShowScript.ImageOptions.SvgImage")));
            this.comShowScript.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.comShowScript.Location = new System.Drawing.Point(135, 45);
            this.comShowScript.Name = "comShowScript";
            this.comShowScript.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comShowScript.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comShowScript.Size = new System.Drawing.Size(116, 31);
            this.comShowScript.StyleController = this.layoutControl1;
            this.comShowScript.TabIndex = 2;
            this.comShowScript.Text = "Show Script";
            this.comShowScript.Click += new System.EventHandler(this.comShowScript_Click);
            // 
            // comPreview
            // 
            this.comPreview.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.comPreview.Appearance.Options.UseBorderColor = true;
            this.comPreview.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.comPreview.DropDownControl = this.popupControlContainer1;
            this.comPreview.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comPreview.ImageOptions.SvgImage")));
            this.comPreview.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.comPreview.Location = new System.Drawing.Point(14, 45);
            this.comPreview.Name = "comPreview";
            this.comPreview.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.comPreview.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.comPreview.Size = new System.Drawing.Size(116, 31);
            this.comPreview.StyleController = this.layoutControl1;
            this.comPreview.TabIndex = 0;
            this.comPreview.Text = "Preview";
            this.comPreview.Click += new System.EventHandler(this.ComPreview_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1078, 788);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.BackColor = System.Drawing.Color.SteelBlue;
            this.layoutControlGroup3.AppearanceGroup.BorderColor = System.Drawing.Color.SlateGray;
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.layoutControlGroup3.AppearanceGroup.ForeColor = System.Drawing.Color.White;
            this.layoutControlGroup3.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroup3.AppearanceGroup.Options.UseBorderColor = true;
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup3.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.Image")));
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator4,
            this.layoutControlItem3,
            this.simpleSeparator3,
            this.layoutControlItem4,
            this.simpleSeparator2,
            this.layoutControlItem7,
            this.simpleSeparator1,
            this.emptySpaceItem1,
            this.simpleSeparator6,
            this.layoutControlItem5,
            this.simpleSeparator7,
            this.layoutControlItem2,
            this.layoutControlItem11,
            this.layoutControlItem6,
            this.simpleSeparator5,
            this.simpleSeparator8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1078, 788);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Text = "Export";
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.AllowHotTrack = false;
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 0);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(1, 35);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comPreview;
            this.layoutControlItem3.Location = new System.Drawing.Point(1, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(120, 35);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(121, 0);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(1, 35);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comShowScript;
            this.layoutControlItem4.Location = new System.Drawing.Point(122, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(120, 35);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(242, 0);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(1, 35);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comReset;
            this.layoutControlItem7.Location = new System.Drawing.Point(243, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(120, 35);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(363, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1, 35);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(606, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(280, 35);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator6
            // 
            this.simpleSeparator6.AllowHotTrack = false;
            this.simpleSeparator6.Location = new System.Drawing.Point(886, 0);
            this.simpleSeparator6.Name = "simpleSeparator6";
            this.simpleSeparator6.Size = new System.Drawing.Size(1, 35);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comShowFilter;
            this.layoutControlItem5.Location = new System.Drawing.Point(887, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(168, 35);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(168, 35);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(168, 35);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleSeparator7
            // 
            this.simpleSeparator7.AllowHotTrack = false;
            this.simpleSeparator7.Location = new System.Drawing.Point(1055, 0);
            this.simpleSeparator7.Name = "simpleSeparator7";
            this.simpleSeparator7.Size = new System.Drawing.Size(1, 35);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1056, 699);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comCopyToDb;
            this.layoutControlItem11.Location = new System.Drawing.Point(364, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(120, 35);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comRunExport;
            this.layoutControlItem6.Location = new System.Drawing.Point(485, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 35);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(120, 35);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Start Export";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // simpleSeparator5
            // 
            this.simpleSeparator5.AllowHotTrack = false;
            this.simpleSeparator5.Location = new System.Drawing.Point(484, 0);
            this.simpleSeparator5.Name = "simpleSeparator5";
            this.simpleSeparator5.Size = new System.Drawing.Size(1, 35);
            // 
            // simpleSeparator8
            // 
            this.simpleSeparator8.AllowHotTrack = false;
            this.simpleSeparator8.Location = new System.Drawing.Point(605, 0);
            this.simpleSeparator8.Name = "simpleSeparator8";
            this.simpleSeparator8.Size = new System.Drawing.Size(1, 35);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.comSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.comUnselectAll)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // diagramDataBindingController1
            // 
            this.diagramDataBindingController1.ConnectorsSource = null;
            this.diagramDataBindingController1.Diagram = this.diagramControl;
            // 
            // 
            // 
            this.diagramDataBindingController1.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
            this.diagramDataBindingController1.TemplateDiagram.Name = "";
            this.diagramDataBindingController1.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "TemplateDesigner",
            "BasicShapes"});
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.ShowPageBreaks = false;
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Linear;
            this.diagramDataBindingController1.TemplateDiagram.TabIndex = 0;
            this.diagramDataBindingController1.GenerateItem += new System.EventHandler<DevExpress.XtraDiagram.DiagramGenerateItemEventArgs>(this.diagramDataBindingController1_GenerateItem);
            this.diagramDataBindingController1.GenerateConnector += new System.EventHandler<DevExpress.XtraDiagram.DiagramGenerateConnectorEventArgs>(this.diagramDataBindingController1_GenerateConnector);
            this.diagramDataBindingController1.ItemsGenerated += new System.EventHandler<DevExpress.XtraDiagram.DiagramItemsGeneratedEventArgs>(this.diagramDataBindingController1_ItemsGenerated);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel1.Location = new System.Drawing.Point(300, 300);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(246, 66);
            this.progressPanel1.TabIndex = 5;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panAndZoomDockPanel1});
            this.dockManager1.Style = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // ucDetailExportMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucDetailExportMode";
            this.Size = new System.Drawing.Size(1078, 812);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer_ShowScript)).EndInit();
            this.popupContainer_ShowScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScriptError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClipboardNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1.TemplateDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        protected DevExpress.XtraDiagram.DiagramControl diagramControl;
        private DevExpress.XtraDiagram.DiagramDataBindingController diagramDataBindingController1;
        private DevExpress.XtraEditors.DropDownButton comPreview;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DropDownButton comShowScript;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.PopupControlContainer popupContainer_ShowScript;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.CheckButton comShowFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private RhoWinGUI.UserControls.ucCustomFilter filterEditorControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ucDetailPresentationMode ucDetailPresentationMode1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton comRunExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarStaticItem bsiNote1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraBars.BarStaticItem bsiNote2;
        private DevExpress.XtraBars.BarButtonItem bsiNote3;
        private DevExpress.XtraBars.BarButtonItem comEsc;
        private DevExpress.XtraEditors.SimpleButton comReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraDiagram.Docking.PanAndZoomDockPanel panAndZoomDockPanel1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator7;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.SimpleButton comCopyScript;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciClipboardNotification;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem lciScriptError;
        private DevExpress.XtraEditors.SimpleButton comSqlEvaluation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.SimpleButton comCopyToDb;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator8;
        private DevExpress.XtraBars.BarButtonItem comSelectAll;
        private DevExpress.XtraBars.BarButtonItem comUnselectAll;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
