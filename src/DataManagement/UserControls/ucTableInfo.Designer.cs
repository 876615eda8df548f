namespace DataManagement.UserControls
{
    partial class ucTableInfo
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTableInfo));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            gcMissingValuePercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            colColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            ucTableStatistics1 = new ucTableStatistics();
            flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            flyoutPanelControl2 = new DevExpress.Utils.FlyoutPanelControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCatalog = new DevExpress.XtraGrid.Columns.GridColumn();
            colTableSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsPrimaryKey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ucFrequencyDistribution1 = new ucFrequencyDistribution();
            flyoutPanelControl3 = new DevExpress.Utils.FlyoutPanelControl();
            popupMenu1 = new DevExpress.XtraBars.PopupMenu(components);
            bbiRename = new DevExpress.XtraBars.BarButtonItem();
            bbiDrop = new DevExpress.XtraBars.BarButtonItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)ucTableStatistics1).BeginInit();
            ucTableStatistics1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ucFrequencyDistribution1).BeginInit();
            ucFrequencyDistribution1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // gcMissingValuePercentage
            // 
            gcMissingValuePercentage.Caption = "gridColumn2";
            gcMissingValuePercentage.FieldName = "MissingValuePercentage";
            gcMissingValuePercentage.Name = "gcMissingValuePercentage";
            gcMissingValuePercentage.OptionsColumn.AllowEdit = false;
            gcMissingValuePercentage.OptionsColumn.AllowFocus = false;
            gcMissingValuePercentage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            gcMissingValuePercentage.OptionsColumn.ReadOnly = true;
            // 
            // colColumnName
            // 
            colColumnName.AppearanceCell.ForeColor = System.Drawing.Color.DimGray;
            colColumnName.AppearanceCell.Options.UseForeColor = true;
            colColumnName.FieldName = "ColumnName";
            colColumnName.Name = "colColumnName";
            colColumnName.OptionsColumn.AllowEdit = false;
            colColumnName.OptionsColumn.AllowFocus = false;
            colColumnName.OptionsColumn.ReadOnly = true;
            colColumnName.Visible = true;
            colColumnName.VisibleIndex = 0;
            colColumnName.Width = 571;
            // 
            // ucTableStatistics1
            // 
            ucTableStatistics1._SelectedColumnInfo = null;
            ucTableStatistics1.Appearance.Options.UseBackColor = true;
            ucTableStatistics1.Controls.Add(flyoutPanelControl1);
            ucTableStatistics1.Location = new System.Drawing.Point(100, 91);
            ucTableStatistics1.Name = "ucTableStatistics1";
            ucTableStatistics1.Size = new System.Drawing.Size(439, 480);
            ucTableStatistics1.TabIndex = 1;
            // 
            // flyoutPanelControl1
            // 
            flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            flyoutPanelControl1.FlyoutPanel = ucTableStatistics1;
            flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            flyoutPanelControl1.Name = "flyoutPanelControl1";
            flyoutPanelControl1.Size = new System.Drawing.Size(439, 480);
            flyoutPanelControl1.TabIndex = 2;
            // 
            // flyoutPanelControl2
            // 
            flyoutPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            flyoutPanelControl2.FlyoutPanel = null;
            flyoutPanelControl2.Location = new System.Drawing.Point(0, 0);
            flyoutPanelControl2.Name = "flyoutPanelControl2";
            flyoutPanelControl2.Size = new System.Drawing.Size(200, 380);
            flyoutPanelControl2.TabIndex = 2;
            // 
            // gridControl1
            // 
            gridControl1.DataSource = bindingSource1;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gv;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1 });
            gridControl1.Size = new System.Drawing.Size(817, 596);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gv });
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(DataManagementApp.Entities.TableColumnInfo);
            // 
            // gv
            // 
            gv.Appearance.HorzLine.BackColor = System.Drawing.Color.WhiteSmoke;
            gv.Appearance.HorzLine.Options.UseBackColor = true;
            gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colColumnName, colCatalog, colTableSchema, colTableName, colDataType, colIsPrimaryKey, gridColumn1, gcMissingValuePercentage });
            gridFormatRule1.Column = gcMissingValuePercentage;
            gridFormatRule1.ColumnApplyTo = colColumnName;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue1.Value1 = 50;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gv.FormatRules.Add(gridFormatRule1);
            gv.GridControl = gridControl1;
            gv.Name = "gv";
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gv.RowClick += gv_RowClick;
            gv.RowCellClick += gv_RowCellClick;
            // 
            // colCatalog
            // 
            colCatalog.FieldName = "Catalog";
            colCatalog.Name = "colCatalog";
            colCatalog.OptionsColumn.AllowEdit = false;
            colCatalog.OptionsColumn.AllowFocus = false;
            colCatalog.OptionsColumn.ReadOnly = true;
            // 
            // colTableSchema
            // 
            colTableSchema.FieldName = "TableSchema";
            colTableSchema.Name = "colTableSchema";
            colTableSchema.OptionsColumn.AllowEdit = false;
            colTableSchema.OptionsColumn.AllowFocus = false;
            colTableSchema.OptionsColumn.ReadOnly = true;
            // 
            // colTableName
            // 
            colTableName.FieldName = "TableName";
            colTableName.Name = "colTableName";
            colTableName.OptionsColumn.AllowEdit = false;
            colTableName.OptionsColumn.AllowFocus = false;
            colTableName.OptionsColumn.ReadOnly = true;
            // 
            // colDataType
            // 
            colDataType.AppearanceCell.ForeColor = System.Drawing.Color.DimGray;
            colDataType.AppearanceCell.Options.UseForeColor = true;
            colDataType.Caption = "Data Type";
            colDataType.FieldName = "EnumTypeStr";
            colDataType.Name = "colDataType";
            colDataType.OptionsColumn.AllowEdit = false;
            colDataType.OptionsColumn.AllowFocus = false;
            colDataType.OptionsColumn.FixedWidth = true;
            colDataType.OptionsColumn.ReadOnly = true;
            colDataType.Visible = true;
            colDataType.VisibleIndex = 1;
            colDataType.Width = 80;
            // 
            // colIsPrimaryKey
            // 
            colIsPrimaryKey.AppearanceCell.ForeColor = System.Drawing.Color.Silver;
            colIsPrimaryKey.AppearanceCell.Options.UseForeColor = true;
            colIsPrimaryKey.AppearanceHeader.Options.UseTextOptions = true;
            colIsPrimaryKey.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsPrimaryKey.Caption = "PK";
            colIsPrimaryKey.FieldName = "IsPrimaryKey";
            colIsPrimaryKey.Name = "colIsPrimaryKey";
            colIsPrimaryKey.OptionsColumn.AllowEdit = false;
            colIsPrimaryKey.OptionsColumn.AllowFocus = false;
            colIsPrimaryKey.OptionsColumn.FixedWidth = true;
            colIsPrimaryKey.OptionsColumn.ReadOnly = true;
            colIsPrimaryKey.Visible = true;
            colIsPrimaryKey.VisibleIndex = 2;
            colIsPrimaryKey.Width = 45;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "gridColumn1";
            gridColumn1.ColumnEdit = repositoryItemButtonEdit1;
            gridColumn1.FieldName = "ColumnName1";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowFocus = false;
            gridColumn1.OptionsColumn.AllowSize = false;
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.OptionsColumn.ShowCaption = false;
            gridColumn1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 3;
            gridColumn1.Width = 30;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions1.SvgImage");
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(18, 18);
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ucFrequencyDistribution1
            // 
            ucFrequencyDistribution1.Appearance.Options.UseBackColor = true;
            ucFrequencyDistribution1.Controls.Add(flyoutPanelControl3);
            ucFrequencyDistribution1.Location = new System.Drawing.Point(0, 50);
            ucFrequencyDistribution1.Name = "ucFrequencyDistribution1";
            ucFrequencyDistribution1.Size = new System.Drawing.Size(300, 395);
            ucFrequencyDistribution1.TabIndex = 2;
            // 
            // flyoutPanelControl3
            // 
            flyoutPanelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            flyoutPanelControl3.FlyoutPanel = ucFrequencyDistribution1;
            flyoutPanelControl3.Location = new System.Drawing.Point(0, 0);
            flyoutPanelControl3.Name = "flyoutPanelControl3";
            flyoutPanelControl3.Size = new System.Drawing.Size(300, 395);
            flyoutPanelControl3.TabIndex = 1;
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bbiRename), new DevExpress.XtraBars.LinkPersistInfo(bbiDrop) });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            // 
            // bbiRename
            // 
            bbiRename.Caption = "Rename";
            bbiRename.Id = 0;
            bbiRename.Name = "bbiRename";
            bbiRename.ItemClick += bbiRename_ItemClick;
            // 
            // bbiDrop
            // 
            bbiDrop.Caption = "Drop";
            bbiDrop.Id = 1;
            bbiDrop.Name = "bbiDrop";
            bbiDrop.ItemClick += bbiDrop_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { bbiRename, bbiDrop });
            barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(817, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 596);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(817, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 596);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(817, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 596);
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanel1.Location = new System.Drawing.Point(639, 155);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(246, 66);
            progressPanel1.TabIndex = 7;
            progressPanel1.Text = "progressPanel1";
            // 
            // ucTableInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(progressPanel1);
            Controls.Add(ucTableStatistics1);
            Controls.Add(ucFrequencyDistribution1);
            Controls.Add(gridControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ucTableInfo";
            Size = new System.Drawing.Size(817, 596);
            ((System.ComponentModel.ISupportInitialize)ucTableStatistics1).EndInit();
            ucTableStatistics1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gv).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ucFrequencyDistribution1).EndInit();
            ucFrequencyDistribution1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalog;
        private DevExpress.XtraGrid.Columns.GridColumn colTableSchema;
        private DevExpress.XtraGrid.Columns.GridColumn colTableName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPrimaryKey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private ucTableStatistics ucTableStatistics1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl2;
        private ucFrequencyDistribution ucFrequencyDistribution1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl3;
        private DevExpress.XtraGrid.Columns.GridColumn gcMissingValuePercentage;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbiRename;
        private DevExpress.XtraBars.BarButtonItem bbiDrop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
