/*
 * Builds export queries from a diagram of database tables. Tables are loaded through a mediator
 * into a DatabaseDefinition, and its Tables and Connections feed a diagram binding controller that
 * draws each table as a list of column rows. Clicking two columns one after the other adds a
 * ConnectionDefinition, and clicking a row's checkbox toggles whether that column is selected. A
 * condition editor beside the diagram adds a filter. The model plus that filter yield a query
 * string, which is checked through the mediator before it is shown, previewed, exported to a file
 * or copied into a new table. _Populate must run first, because it supplies the mediator and binds
 * the controller's members.
 */
using DataManagement.Properties;
using DataManagementApp;
using DataManagementApp.Database_Logic.Commands;
using DataManagementApp.Database_Logic.Dto;
using DataManagementApp.Database_Logic.Queries;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using RhoDbSpecificationAppLayer;
using RhoExtensions.Conversions;
using RhoExtensions.FileHelper;
using RhoLogic;
using RhoProgressReport;
using RhoWinGUI;
using RhoWinGUI.EventHandlers;
using RhoWinGUI.Frames;
using RhoWinGUI.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DataManagement.UserControls
{
    public partial class ucDetailExportMode : XtraUserControl
    {
        /// <summary>
        /// Sizes, offsets and tag strings shared by the shape factories and the event handlers.
        /// Handlers recognise a shape's role by comparing its Tag with these strings, so changing a
        /// tag here changes both sides together.
        /// </summary>
        public static class DefaultShapeValues
        {
            public static class Table
            {
                /// <summary>
                /// Initial width of a table list. ItemsResizing later widens each name shape to the
                /// table's new width minus 50.
                /// </summary>
                public const float WIDTH = 300f;
                public const string TABLE_TAG = "TableTag";
            }

            public static class Column
            {
                /// <summary>
                /// A column row puts three shapes side by side: the checkbox at X 7 (21 wide,
                /// ending at 28), the key/property icon at X 33 (ending at 54), and the name text
                /// from X 57.
                /// </summary>
                public const float CONTENT_HEIGHT = 25f;
                public const float CONTENT_WIDTH = 250f;
                public const float CONTENT_X = 57f;
                public const Int32 CONTENT_FONT_SIZE = 12;

                public const float IMAGE_HEIGHT = 21f;
                public const float IMAGE_WIDTH = 21f;
                public const float IMAGE_X = 7f;
                public const float IMAGE_Y = 2f;

                public const float IMAGE2_HEIGHT = 21f;
                public const float IMAGE2_WIDTH = 21f;
                public const float IMAGE2_X = 33f;
                public const float IMAGE2_Y = 2f;

                /// <summary>
                /// The row container is 30 high, so the 21-high icons at Y 2 end at 23 and sit
                /// inside the row with spare room below.
                /// </summary>
                public const float CONTAINER_HEIGHT = 30f;
                /// <summary>
                /// Marks the checkbox shape. MouseUp toggles Selected when it is hit, MouseDown
                /// will not start a connection from it, and CustomDrawItem paints it as checked or
                /// unchecked.
                /// </summary>
                public const string SELECT_IMAGE_TAG = "SelectImage";
                /// <summary>
                /// Marks the icon shape, which CustomDrawItem paints as a key for primary-key
                /// columns and as a property icon otherwise.
                /// </summary>
                public const string PROPERTY_IMAGE_TAG = "PropertyImage";

                /// <summary>
                /// Marks the name text shape, which the ItemsResizing handler in OnLoad finds and
                /// widens.
                /// </summary>
                public const string CONTENT_Tag = "CONTENT_Tag";
            }

        }

        #region Events
        /// <summary>
        /// Raised after a copy into a new database table, so the host can reload its table list.
        /// </summary>
        public event EventHandler _TableListChanged;
        /// <summary>
        /// Raised when an export or copy starts. The matching _RoutineStopped is raised when it
        /// ends.
        /// </summary>
        public event EventHandler _RoutineStarted;
        public event EventHandler _RoutineStopped;
        /// <summary>
        /// Carries the percentage of level-1 progress reports only, during a file export.
        /// </summary>
        public event RoutineProgressPercentageChangedArgsHandler _ProgressPercentChanged;
        #endregion

        #region Properties

        public int _LeftPanSize { get; set; }

        /// <summary>
        /// Reads and writes the diagram's pan and zoom option directly. The status bar toggle
        /// switch sets it.
        /// </summary>
        public bool _IsPanAndZoomVisible
        {
            get
            {
                return diagramControl.OptionsView.ShowPanAndZoomPanel;
            }
            set
            {
                diagramControl.OptionsView.ShowPanAndZoomPanel = value;
            }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// The model the diagram is bound to. _Populate, _RemoveTableFromDatabase and _Reset
        /// replace it with a new instance, so each of them assigns the controller's sources again
        /// afterwards.
        /// </summary>
        DatabaseDefinition Database = new DatabaseDefinition();
        MediatR.IMediator mediator;
        /// <summary>
        /// The SvgBitmaps are painted into column shapes by CustomDrawItem. The SvgImages are
        /// assigned to buttons.
        /// </summary>
        SvgBitmap idSvg, propertySvg, checkedSvg, uncheckedSvg;
        SvgImage showFilterSvg, hideFilterSvg, asteriskSvg, tikSvg;
        /// <summary>
        /// Name of the table added last. GenerateItem compares each generated table's Name with it
        /// to pick up lastItem.
        /// </summary>
        string lastTable = "";
        /// <summary>
        /// Anchor for placing the next added table. It is set when that table's list is generated
        /// and again whenever a table list is moved.
        /// </summary>
        DiagramList lastItem = null;
        /// <summary>
        /// Hides the "copied to clipboard" label again. Its interval and Tick handler are set in
        /// OnLoad.
        /// </summary>
        System.Windows.Forms.Timer clipBoardNotificationTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The message from the last script check, shown when the check icon button is clicked. It
        /// is null when the check produced no message.
        /// </summary>
        Exception scriptException;

        public ucDetailExportMode()
        {
            InitializeComponent();

            // bsiNote1's visibility doubles as the "waiting for the second column" flag read by
            // Get_IsWaitingForSecondPointOfConnection, so it must start hidden.
            bsiNote1.Visibility = BarItemVisibility.Never;
            bsiNote1.Caption = "";
            bsiNote2.Caption = "";

            // These handlers are attached here; the designer wires only CustomDrawItem and the
            // binding controller events.
            diagramControl.MouseDown += DiagramControl_MouseDown;
            diagramControl.MouseUp += DiagramControl_MouseUp;
            comSelectAll.ItemClick += ComSelectAll_ItemClick;
            comUnselectAll.ItemClick += ComUnselectAll_ItemClick;

            // A new table is placed 450 right of and 75 below lastItem. With tables 300 wide, this
            // leaves a 150 gap between them horizontally.
            addToX = 450;
            addToY = 75;

            // The icons are decoded once from resource bytes and reused on every paint.
            idSvg = SvgBitmap.FromStream(new MemoryStream(Resources.id));
            propertySvg = SvgBitmap.FromStream(new MemoryStream(Resources.property));
            checkedSvg = SvgBitmap.FromStream(new MemoryStream(Resources.square_check_regular));
            uncheckedSvg = SvgBitmap.FromStream(new MemoryStream(Resources.square_regular));
            showFilterSvg = SvgImage.FromStream(new MemoryStream(Resources.SingleMasterFilter));
            hideFilterSvg = SvgImage.FromStream(new MemoryStream(Resources.IgnoreMasterFilters));
            asteriskSvg = SvgImage.FromStream(new MemoryStream(Resources.Security_WarningCircled1));
            tikSvg = SvgImage.FromStream(new MemoryStream(Resources.BO_Validation));

            // The preview is limited to 100 rows. FillPreviewGrid passes _TopRows to
            // GetQueryString.
            ucDetailPresentationMode1._UseTopRows = true;
            ucDetailPresentationMode1._TopRows = 100;
            // The condition editor panel stays hidden until comShowFilter is checked.
            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            comShowFilter.ImageOptions.SvgImage = showFilterSvg;
            comShowFilter.ImageOptions.SvgImageSize = new Size(24, 24);
            comShowFilter.CheckedChanged += ComShowFilter_CheckedChanged;

            layoutControlGroup3.CaptionImageOptions.Image = new Bitmap(1, 32);

        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // ParentForm is null while the control is not placed on a form, hence the check before
            // enabling key preview.
            if(ParentForm != null)
            {
                ParentForm.KeyPreview = true;
            }

            // With a 3000 ms interval, the clipboard label disappears 3 seconds after a copy. The
            // Tick handler stops the timer, so it fires once per Start.
            clipBoardNotificationTimer.Interval = 3000;
            clipBoardNotificationTimer.Tick += (object sender, EventArgs a) =>
            {
                lciClipboardNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                clipBoardNotificationTimer.Stop();
            };

            diagramControl.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            // Starts the view at the top-left corner of the canvas.
            diagramControl.ScrollToPoint(new DevExpress.Utils.PointFloat(0, 0), DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top);

            // Closing the floating pan and zoom panel unchecks the toggle. Its CheckedChanged
            // handler then sets _IsPanAndZoomVisible to false, keeping switch and panel in step.
            panAndZoomDockPanel1.ClosedPanel += (object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs c) =>
            {
                barToggleSwitchItem1.Checked = false;
            };

            // The overlay stays hidden until an export or copy shows it.
            progressPanel1.Hide();

            popupContainer_ShowScript.Size = new Size(650, 250);
            // The preview popup matches the diagram's width. The SizeChanged handler below keeps
            // it in step while leaving its height to the user's size grip.
            popupControlContainer1.Size = new Size(diagramControl.Width, 400);
            popupControlContainer1.ShowSizeGrip = true;
            popupContainer_ShowScript.ShowSizeGrip = true;

            diagramControl.SizeChanged += (object sender, EventArgs f) => 
            {
                popupControlContainer1.Size = new Size(diagramControl.Width, popupControlContainer1.Height);
            };

            // When a resize ends, each column's name shape in a resized table gets the table's new
            // width minus 50. For example, a table resized to 400 gets 350-wide name shapes.
            diagramControl.ItemsResizing += (object sender, DiagramItemsResizingEventArgs n) =>
            {
                if ( n.Stage == DiagramActionStage.Finished )
                {
                    foreach(ResizingItem rs in n.Items)
                    {
                        // Only table lists are handled. Other resized items, and children that are
                        // not column containers, are skipped.
                        var tableDiag = rs.Item as DevExpress.XtraDiagram.DiagramList;
                        if (tableDiag == null)
                        {
                            continue;
                        }

                        foreach (var contDia in tableDiag.Items)
                        {
                            var contDiaItem = contDia as DevExpress.XtraDiagram.DiagramContainer;
                            if (contDiaItem == null)
                            {
                                continue;
                            }

                            // The name shape is found by its tag, not by its position among the
                            // container's children.
                            var contentItems = contDiaItem.Items.Where(x => x.Tag?.ToString() == DefaultShapeValues.Column.CONTENT_Tag);
                            var contentItem = contentItems.FirstOrDefault();

                            if (contentItem != null)
                            {
                                contentItem.Width = rs.NewSize.Width - 50;
                            }
                        }
                    }
                }

            };
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Escape abandons a connection whose first column has already been chosen.
            if(e.KeyCode == Keys.Escape)
            {
                ResetConnectionBuilding();
            }

            base.OnPreviewKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            
            // Escape is handled here as well as in OnPreviewKeyDown. Both may run for one key
            // press, but a second ResetConnectionBuilding call only repeats the same reset.
            if (keyData == Keys.Escape)
            {
                ResetConnectionBuilding();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reverses a started connection: the first column's text goes back to black, and
        /// Set_IsWaitingForSecondPointOfConnection(true, null) hides the status items without
        /// touching the model, because colId is null. itemFrom itself is kept.
        /// </summary>
        void ResetConnectionBuilding()
        {
            if (itemFrom != null)
            {
                itemFrom.Appearance.ForeColor = Color.Black;
            }
            
            Set_IsWaitingForSecondPointOfConnection(true, null);
            connectionInProgress = null;
        }

        /// <summary>
        /// Placement offsets for new tables, set to 450 and 75 in the constructor.
        /// </summary>
        float addToX, addToY;
        /// <summary>
        /// Holds the From end between the first and second column clicks; it is null otherwise.
        /// </summary>
        ConnectionDefinition connectionInProgress;
        /// <summary>
        /// With a colId, the call either begins a connection (isSecondPoint false) or completes it
        /// (true). Beginning marks itemFrom red, creates connectionInProgress with From set, and
        /// shows the note items. Completing sets To, restores the colour, adds the connection to
        /// Database.Connections and hides the notes. Without a colId, only the visibility of the
        /// status items changes.
        /// </summary>
        private void Set_IsWaitingForSecondPointOfConnection(bool isSecondPoint, string colId)
        {
            if (colId != null)
            {
                if (isSecondPoint)
                {
                    connectionInProgress.To = GetColumnDefById(colId);
                    if (itemFrom != null)
                    {
                        itemFrom.Appearance.ForeColor = Color.Black;
                    }

                    Database.Connections.Add(connectionInProgress);
                    bsiNote1.Caption = "";
                    // Refresh makes the controller rebuild its items and connectors, so the newly
                    // added connection is drawn.
                    diagramDataBindingController1.Refresh();
                }
                else
                {
                    var colDef = GetColumnDefById(colId);
                    if (itemFrom != null)
                    {
                        itemFrom.Appearance.ForeColor = Color.Red;
                    }
                    
                    connectionInProgress = new ConnectionDefinition()
                    {
                        From = colDef
                    };

                    bsiNote1.Caption = Resources.ucDetailExportMode_TableRelationCreationInProgress;
                    // bsiNote2 shows the starting column's id in maroon, or nothing if the id is
                    // missing.
                    bsiNote2.Caption = connectionInProgress?.From?.Id ?? "";
                }
            }

            // All four status items share bsiNote1's visibility: shown while waiting for the
            // second column, hidden after completing or resetting.
            bsiNote1.Visibility = isSecondPoint ? BarItemVisibility.Never : BarItemVisibility.Always;
            bsiNote2.Visibility = bsiNote1.Visibility;
            bsiNote3.Visibility = bsiNote1.Visibility;
            comEsc.Visibility = bsiNote1.Visibility;
        }

        /// <summary>
        /// The waiting state is not stored anywhere else; it is read back from the status bar
        /// item's visibility.
        /// </summary>
        private bool Get_IsWaitingForSecondPointOfConnection()
        {
            return bsiNote1.Visibility == BarItemVisibility.Always;
        }
        /// <summary>
        /// Checked shows both split panels (diagram and condition editor); unchecked shows the
        /// diagram only. The caption and icon are swapped to match.
        /// </summary>
        private void ComShowFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (comShowFilter.Checked)
            {
                comShowFilter.Text = Resources.ucDetailExportMode_HideFilter;
                comShowFilter.ImageOptions.SvgImage = hideFilterSvg;
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
            }
            else
            {
                comShowFilter.Text = Resources.ucDetailExportMode_ShowFilter;
                comShowFilter.ImageOptions.SvgImage = showFilterSvg;
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>
        /// Table names supplied by the caller. GetTableAliasToAdd also avoids these when it builds
        /// a numbered alias.
        /// </summary>
        List<string> actualTableList = new List<string>();
        /// <summary>
        /// Stores the mediator that every later query and command uses. If either the name list or
        /// the mediator is null, the model starts empty, with only the provider set. The controller
        /// is then bound: each table becomes an item, its Columns become child items, and
        /// connectors take their ends from From and To.
        /// </summary>
        public async Task _Populate(MediatR.IMediator _mediator, DataProviderEnum provider, List<string> tableNameList, List<string> _actualTableList)
        {
            actualTableList = _actualTableList;
            mediator = _mediator;

            if ( tableNameList != null && mediator != null)
            {
                var res = await mediator.Send(new GetTableDefinitionListByTableNameListQuery(tableNameList));
                Database = new DatabaseDefinition(res.Data, new List<ConnectionDefinition>()) { Provider = provider };
            }
            else
            {
                Database = new DatabaseDefinition() { Provider = provider };
            }

            // Connector ends are ColumnDefinition objects. The key selector below relates them to
            // the generated column items.
            diagramDataBindingController1.ConnectorToMember = "To";
            diagramDataBindingController1.ConnectorFromMember = "From";

            diagramDataBindingController1.KeySelector = new DatabaseDefinitionKeySelector();

            diagramDataBindingController1.ItemsPath = "Columns";
            diagramDataBindingController1.DataSource = Database.Tables;
            diagramDataBindingController1.ConnectorsSource = Database.Connections;

            diagramControl.OptionsView.ShowPanAndZoomPanel = true;
        }

        public async Task _AddTableToDatabase(string tableName)
        {
            // The mediator must already have been set by _Populate. A null definition in the
            // result leaves the diagram unchanged.
            var res = await mediator.Send(new GetTableDefinitionByTableNameQuery(tableName));

            var tableDef = res.Data;
            if (tableDef == null)
            {
                return;
            }
            // Gives a repeated table a numbered alias, for example a second Orders becomes
            // Orders1. Each column takes the same alias as its table.
            tableDef.TableAlias = GetTableAliasToAdd(tableName);
            tableDef.Columns.ForEach(c => c.TableAlias = tableDef.TableAlias);

            //Adja hozzá jobbra a táblát hozzá az előzöhöz
            float adX = lastItem == null ? 0 : (lastItem.X + addToX), adY = lastItem == null ? 0 : (lastItem.Y + addToY);

            // The first table, with lastItem null, keeps its own position. Later ones are offset
            // from lastItem: a last table at (100, 0) puts the new one at (550, 75).
            if (lastItem != null)
            {
                tableDef.SetPosition(new PointF(adX, adY));
            }

            // Tables is changed in place here, so the DataSource is reassigned and refreshed
            // below.
            Database.Tables.Add(tableDef);

            // Set before the refresh, so GenerateItem can recognise the new table's list and make
            // it lastItem. Every generated table whose Name matches assigns lastItem.
            lastTable = tableName;

            var columns = tableDef.Columns;


            if (columns != null && columns.Any())
            {
                foreach (var column in columns)
                {
                    // Each column becomes a field of the condition editor under its
                    // FilterFieldName. _RemoveTableFromDatabase and _Reset remove it by the same
                    // name.
                    filterEditorControl1._AddColumnToGrid(column.FilterFieldName, column.FilterCaptionName, column.VSDataType, null);
                }
            }

            diagramDataBindingController1.DataSource = Database.Tables;
            diagramDataBindingController1.Refresh();
        }

        /// <summary>
        /// Matches on Name, not alias. The loop keeps the last match, so when several copies of a
        /// table exist, the latest one in the list is removed. An unknown name changes nothing.
        /// </summary>
        public void _RemoveTableFromDatabase(string tableName)
        {
            TableDefinition tableDef = null;
            foreach (var table in Database.Tables)
            {
                if (table.Name == tableName)
                {
                    tableDef = table;
                }
            }

            if (tableDef != null)
            {
                Database.Tables.Remove(tableDef);
                // Keeps only connections with neither end in the removed table. Column ids are
                // matched on the prefix "TableAlias.", so removing "Order" does not drop
                // connections of "Orders", nor removing "Orders1" those of "Orders".
                var connectionsWithoutThisTable = Database?.Connections?.Where(cn => !cn.From.Id.StartsWith(tableDef.TableAlias + ".") && !cn.To.Id.StartsWith(tableDef.TableAlias + ".")) ?? new List<ConnectionDefinition>();
                // The model is rebuilt from the remaining tables and the filtered connections, so
                // both controller sources are assigned again below.
                Database = new DatabaseDefinition(Database.Tables, connectionsWithoutThisTable);

                //Remove from datagrid
                var columns = tableDef?.Columns;
                
                if (columns != null && columns.Any())
                {
                    foreach (var column in columns)
                    {
                        // Removes the condition editor fields belonging to the removed table's
                        // columns.
                        filterEditorControl1._RemoveFromGrid(column.FilterFieldName);
                    }
                }

                diagramDataBindingController1.DataSource = Database.Tables;
                diagramDataBindingController1.ConnectorsSource = Database.Connections;
                diagramDataBindingController1.Refresh();
            }
        }
        /// <summary>
        /// Clears the diagram, its fields in the condition editor and the pending connection.
        /// Because lastItem is null again, the next table is placed without an offset.
        /// </summary>
        public void _Reset()
        {
            ResetConnectionBuilding();
            // The condition editor fields are removed while the old model still lists its columns.
            // After the replacement on the next line, they could no longer be found.
            Database.Tables.SelectMany(t => t.Columns).ToList().ForEach(c => filterEditorControl1._RemoveFromGrid(c.FilterFieldName));
            Database = new DatabaseDefinition();
            lastItem = null;
            lastTable = "";
            actualTableList = new List<string>();
            connectionInProgress = null;

            diagramDataBindingController1.DataSource = Database.Tables;
            diagramDataBindingController1.ConnectorsSource = Database.Connections;
            diagramDataBindingController1.Refresh();
        }
        #endregion

        /// <summary>
        /// Returns the name unchanged if no table in the model uses it as an alias. Otherwise it
        /// tries name1, name2 and so on, and returns the first one that is neither an existing
        /// alias nor in actualTableList. For example, aliases {Orders, Orders1} give Orders2.
        /// </summary>
        string GetTableAliasToAdd(string origTableName)
        {
            var actualTableAliasList = Database.Tables.Select(t => t.TableAlias);

            if (!actualTableAliasList.Contains(origTableName))
            {
                return origTableName;
            }

            Int32 alCounter = 1;

            while (true)
            {
                var newAlias = origTableName + alCounter;
                if (!actualTableAliasList.Contains(newAlias) && !actualTableList.Contains(newAlias))
                {
                    return newAlias;
                }

                alCounter += 1;
            }

            
        }


        /// <summary>
        /// Fires when a table list moves. The position written into the sender's TableDefinition is
        /// that of the first selected list, which also becomes lastItem, so the next table is
        /// placed relative to the moved one.
        /// </summary>
        private void Item_PositionChanged(object sender, EventArgs e)
        {
            var tablediag = sender as DevExpress.XtraDiagram.DiagramList;
            if (tablediag != null)
            {
                var tabledef = tablediag.DataContext as TableDefinition;
                if (tabledef != null)
                {
                    if (diagramControl.SelectedItems.Count > 0)
                    {
                        if (diagramControl.SelectedItems[0] is DevExpress.XtraDiagram.DiagramList selectedList)
                        {
                            // SetPosition feeds PositionX and PositionY, which the list's X and Y
                            // bindings read, so the model keeps the dragged position across
                            // regenerations.
                            tabledef.SetPosition(new PointF(selectedList.Position.X, selectedList.Position.Y));
                            lastItem = selectedList;

                        }
                    }
                }

            }
        }


        /// <summary>
        /// Linear search through every column of every table. It returns the first column whose Id
        /// matches, or null if none does.
        /// </summary>
        ColumnDefinition GetColumnDefById(string id)
        {
            foreach (var table in Database.Tables)
            {
                foreach (var column in table.Columns)
                {
                    if (column.Id == id)
                    {
                        return column;
                    }
                }
            }

            return null;
        }

        private void DiagramControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left release over a checkbox shape toggles that column's Selected flag.
            // CustomDrawItem picks the checked or unchecked image from that flag.
            if (e.Button == MouseButtons.Left)
            {
                var hitItem = diagramControl.CalcHitItem(e.Location);
                if (hitItem != null)
                {
                    if (hitItem.Tag != null && hitItem.Tag.ToString("", "") == DefaultShapeValues.Column.SELECT_IMAGE_TAG)
                    {
                        if (hitItem.DataContext is ColumnDefinition colDef)
                        {
                            colDef.Selected = !colDef.Selected;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints the icons of column rows. Items without a ColumnDefinition or without a Tag are
        /// left to default drawing, and so is the name shape, since its tag matches neither branch.
        /// </summary>
        private void diagramControl_CustomDrawItem(object sender, CustomDrawItemEventArgs e)
        {
            var colDef = e.Item.DataContext as ColumnDefinition;
            if (colDef == null)
            {
                return;
            }
            else if (e.Item.Tag == null)
            {
                return;
            }

            if (e.Item.Tag.ToString("", "") == DefaultShapeValues.Column.PROPERTY_IMAGE_TAG)
            {
                var svgBmp = colDef.IsPrimaryKey ? idSvg : propertySvg;
                // The graphics state is saved so that the scale transform below does not carry
                // over into drawing other items.
                object state = e.GraphicsCache.Paint.SaveCacheState(e.GraphicsCache, false);
                try
                {
                    e.GraphicsCache.SmoothingMode = SmoothingMode.AntiAlias;
                    SizeF size = svgBmp.GetBounds(true).Size;
                    // Scales the SVG's bounds onto the shape. For example, an icon 24 wide drawn
                    // into the 21-wide shape gets a factor of 0.875.
                    e.GraphicsCache.ScaleTransform(e.Item.Width / size.Width, e.Item.Height / size.Height);
                    using (GraphicsCacheSvgWrapper graphicsWrapper = new GraphicsCacheSvgWrapper(e.GraphicsCache))
                    {
                        svgBmp.RenderToSvgGraphics(graphicsWrapper);
                    }
                }
                finally
                {
                    // Restored in finally, so a failed render still leaves the graphics state as
                    // it was.
                    e.GraphicsCache.Paint.RestoreCacheState(e.GraphicsCache, state);
                }
            }
            else if (e.Item.Tag.ToString("", "") == DefaultShapeValues.Column.SELECT_IMAGE_TAG)
            {
                var svgBmp = colDef.Selected ? checkedSvg : uncheckedSvg;
                object state = e.GraphicsCache.Paint.SaveCacheState(e.GraphicsCache, false);
                try
                {
                    e.GraphicsCache.SmoothingMode = SmoothingMode.AntiAlias;

                    SizeF size = svgBmp.GetBounds(true).Size;
                    e.GraphicsCache.ScaleTransform(e.Item.Width / size.Width, e.Item.Height / size.Height);
                    using (GraphicsCacheSvgWrapper graphicsWrapper = new GraphicsCacheSvgWrapper(e.GraphicsCache))
                    {
                        svgBmp.RenderToSvgGraphics(graphicsWrapper);
                    }
                }
                finally
                {
                    e.GraphicsCache.Paint.RestoreCacheState(e.GraphicsCache, state);
                }
            }
        }

        /// <summary>
        /// Table definitions get a table list. Every other data object, meaning the Columns reached
        /// through ItemsPath, gets a column row container.
        /// </summary>
        private void diagramDataBindingController1_GenerateItem(object sender, DiagramGenerateItemEventArgs e)
        {
            if (e.DataObject is TableDefinition tableDef)
            {
                e.Item = CreateTableItem();
                if (tableDef.Name == lastTable)
                {
                    lastItem = (DevExpress.XtraDiagram.DiagramList)e.Item;
                }

                // Removing before adding leaves exactly one PositionChanged subscription on the
                // item.
                e.Item.PositionChanged -= Item_PositionChanged;
                e.Item.PositionChanged += Item_PositionChanged;
            }
            else
            {
                e.Item = CreateColumnItem();
            }
        }

        private void diagramDataBindingController1_GenerateConnector(object sender, DiagramGenerateConnectorEventArgs e)
        {
            e.Connector = CreateConnectionItem();
        }

        private void diagramDataBindingController1_ItemsGenerated(object sender, DiagramItemsGeneratedEventArgs e)
        {
            // Fitting runs first, and the zoom is then set back to 1, so each regeneration ends at
            // 100%, with editing and multiple selection enabled again.
            diagramControl.FitToDrawing();
            diagramControl.OptionsView.ZoomFactor = 1f;
            diagramControl.OptionsProtection.IsReadOnly = false;
            diagramControl.OptionsBehavior.SelectionMode = DevExpress.Diagram.Core.SelectionMode.Multiple;
        }



        /// <summary>
        /// The header is bound to TableAlias, and X and Y are bound to PositionX and PositionY. The
        /// list can be dragged only by its header, and layout algorithms leave it where it is.
        /// </summary>
        static DevExpress.XtraDiagram.DiagramList CreateTableItem()
        {
            DevExpress.XtraDiagram.DiagramList tableItem = new DevExpress.XtraDiagram.DiagramList();
            tableItem.ShowHeader = true;
            tableItem.Width = DefaultShapeValues.Table.WIDTH;

            tableItem.DragMode = DevExpress.Diagram.Core.ContainerDragMode.ByHeader;
            tableItem.Shape = StandardContainers.Classic;

            tableItem.AffectedByLayoutAlgorithms = false;
            tableItem.CanCollapse = true;
            tableItem.CanSnapToThisItem = true;

            tableItem.Tag = DefaultShapeValues.Table.TABLE_TAG;
            tableItem.SizeChanged += (object sender, EventArgs e) =>
            {
            };
            tableItem.Bindings.Add(new DiagramBinding("Header", "TableAlias"));
            tableItem.Bindings.Add(new DiagramBinding("X", "PositionX"));
            tableItem.Bindings.Add(new DiagramBinding("Y", "PositionY"));

            tableItem.Appearance.BorderSize = 2;
            tableItem.Appearance.Font = new Font(tableItem.Appearance.Font.FontFamily, 14);
            tableItem.Disposed += (object sender, EventArgs e) => { };
            return tableItem;
        }

        /// <summary>
        /// Builds one column row: a 30-high container holding the checkbox, the key/property icon,
        /// and the name shape bound to Name. The children cannot be selected or moved, so clicks
        /// are resolved upward to the container by GetColumnShapeByChildren.
        /// </summary>
        static DevExpress.XtraDiagram.DiagramItem CreateColumnItem()
        {
            DevExpress.XtraDiagram.DiagramShape prop = new DevExpress.XtraDiagram.DiagramShape();
            prop.X = DefaultShapeValues.Column.IMAGE_X;
            prop.Y = DefaultShapeValues.Column.IMAGE_Y;
            prop.Width = DefaultShapeValues.Column.IMAGE_WIDTH;
            prop.Height = DefaultShapeValues.Column.IMAGE_HEIGHT;
            prop.Tag = DefaultShapeValues.Column.SELECT_IMAGE_TAG;
            prop.CanSelect = false;
            prop.CanEdit = false;
            prop.CanChangeParent = false;
            prop.CanSnapToThisItem = true;
            prop.CanMove = false;
            prop.Appearance.BorderSize = 0;
            prop.Appearance.BackColor = Color.Transparent;

            DevExpress.XtraDiagram.DiagramShape prop2 = new DevExpress.XtraDiagram.DiagramShape();
            prop2.X = DefaultShapeValues.Column.IMAGE2_X;
            prop2.Y = DefaultShapeValues.Column.IMAGE2_Y;
            prop2.Width = DefaultShapeValues.Column.IMAGE2_WIDTH;
            prop2.Height = DefaultShapeValues.Column.IMAGE2_HEIGHT;
            prop2.Tag = DefaultShapeValues.Column.PROPERTY_IMAGE_TAG;
            prop2.CanSelect = false;
            prop2.CanEdit = false;
            prop2.CanChangeParent = false;
            prop2.CanSnapToThisItem = false;
            prop2.CanMove = false;
            prop2.Appearance.BorderSize = 0;
            prop2.Appearance.BackColor = Color.Transparent;

            // No Y is set for the name shape, so it starts at the top of the row.
            DevExpress.XtraDiagram.DiagramShape content = new DevExpress.XtraDiagram.DiagramShape();
            content.X = DefaultShapeValues.Column.CONTENT_X;
            content.Width = DefaultShapeValues.Column.CONTENT_WIDTH;
            content.Height = DefaultShapeValues.Column.CONTENT_HEIGHT;
            content.CanSnapToThisItem = false;
            content.CanEdit = false;
            content.CanSelect = false;
            content.CanChangeParent = false;
            content.CanMove = false;
            content.Tag = DefaultShapeValues.Column.CONTENT_Tag;
            content.Appearance.BorderSize = 0;
            content.Appearance.BackColor = Color.Transparent;
            content.Appearance.ForeColor = Color.Black;
            content.Appearance.Font = new Font(content.Appearance.Font.FontFamily, DefaultShapeValues.Column.CONTENT_FONT_SIZE);
            content.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            content.Bindings.Add(new DiagramBinding("Content", "Name"));

            // Create a connection point collection for the container.
            var connectionPoints = new List<PointFloat>()
            {
                new PointFloat(0, .5f),
                new PointFloat(1, .5f)
            };
            // Connection points at (0, .5) and (1, .5) are relative to the container, so
            // connectors attach at the middle of the row's left and right sides.
            DevExpress.XtraDiagram.DiagramContainer column = new DevExpress.XtraDiagram.DiagramContainer();
            column.Height = DefaultShapeValues.Column.CONTAINER_HEIGHT;
            column.ConnectionPoints = new DevExpress.XtraDiagram.PointCollection(connectionPoints);
            column.CanSnapToThisItem = true;
            column.CanEdit = false;
            column.CanMove = false;
            column.CanSelect = true;
            column.CanChangeParent = false;
            column.Items.Add(prop);
            column.Items.Add(prop2);
            column.Items.Add(content);

            column.Appearance.BorderSize = 0;
            return column;
        }

        /// <summary>
        /// Connectors have fixed right-angle routes and diamond arrows at both ends. Their end
        /// labels come from binding expressions over the connection's FromRelation and ToRelation.
        /// </summary>
        static DevExpress.XtraDiagram.DiagramConnector CreateConnectionItem()
        {
            DevExpress.XtraDiagram.DiagramConnector con = new DevExpress.XtraDiagram.DiagramConnector();
            con.CanEdit = false;
            con.CanDragBeginPoint = false;
            con.CanChangeRoute = false;
            con.CanDragEndPoint = false;
            con.Type = DevExpress.Diagram.Core.ConnectorType.RightAngle;
            con.BeginArrow = ArrowDescriptions.Diamond;
            con.EndArrow = ArrowDescriptions.Diamond;
            con.BeginLabelArrowOffset = 4;
            con.Bindings.Add(new DiagramBinding("BeginLeftLabel", "TableRelation([FromRelation])"));
            con.Bindings.Add(new DiagramBinding("EndLeftLabel", "TableRelation([ToRelation])"));
            con.Appearance.BorderSize = 2;
            con.Appearance.Font = new Font(con.Appearance.Font.FontFamily, 11);

            return con;
        }

        /// <summary>
        /// Walks up the parent chain until it reaches an item that has ConnectionPoints and a
        /// ColumnDefinition DataContext. It returns null at the top of the chain or for a null
        /// start.
        /// </summary>
        DevExpress.XtraDiagram.DiagramItem GetColumnShapeByChildren(DevExpress.XtraDiagram.DiagramItem child)
        {
            if (child == null)
            {
                return null;
            }
            else if (child.ConnectionPoints != null && child.DataContext is ColumnDefinition)
            {
                return child;
            }
            else if (child.ParentItem == null)
            {
                return null;
            }
            else
            {
                return GetColumnShapeByChildren(child.ParentItem);
            }
        }

        /// <summary>
        /// The diagram item of the column where a connection began. It is coloured red while
        /// waiting and set back to black on completion or reset.
        /// </summary>
        DevExpress.XtraDiagram.DiagramItem itemFrom;

        /// <summary>
        /// A left press on a column row, away from its checkbox, starts a connection there, or
        /// completes the waiting one at another column. A right press on a table's list opens the
        /// list's menu at the pointer.
        /// </summary>
        private void DiagramControl_MouseDown(object sender, MouseEventArgs e)
        {
            var hitItem = diagramControl.CalcHitItem(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                var columnItem = GetColumnShapeByChildren(hitItem);
                // Presses on a checkbox are left to MouseUp, which toggles selection instead of
                // starting a connection.
                if (columnItem == null || hitItem.Tag?.ToString("", "") == DefaultShapeValues.Column.SELECT_IMAGE_TAG)
                {
                    return;
                }

                var colId = ((ColumnDefinition)columnItem.DataContext).Id;
                // The first column click starts a connection. While waiting, a click on the same
                // column is ignored, and a click on any other column completes the connection.
                if (!Get_IsWaitingForSecondPointOfConnection())
                {
                    itemFrom = columnItem;
                    Set_IsWaitingForSecondPointOfConnection(false, colId);
                }
                else if (colId != connectionInProgress?.From?.Id)
                {
                    Set_IsWaitingForSecondPointOfConnection(true, colId);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Climbs to the enclosing table list, so a right click on a column row opens the
                // menu for the whole table.
                while (hitItem != null && !(hitItem is DevExpress.XtraDiagram.DiagramList))
                {
                    hitItem = hitItem.ParentItem;
                }

                if (hitItem != null)
                {
                    // The Tag carries the clicked table to the Select All and Unselect All
                    // handlers.
                    popupMenu1.Tag = hitItem;
                    popupMenu1.ShowPopup(diagramControl.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Clears Selected on every column of the table stored in the menu's Tag. The refresh
        /// repaints the checkboxes.
        /// </summary>
        void ComUnselectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (popupMenu1.Tag is DevExpress.XtraDiagram.DiagramList modifiedTableDiag)
            {
                var allColumns = GetAllColumns(modifiedTableDiag);
                foreach (var column in allColumns)
                {
                    if (column.DataContext is ColumnDefinition colDef)
                    {
                        colDef.Selected = false;
                    }
                }
                diagramControl.Refresh();
            }
        }
        /// <summary>
        /// Sets Selected on every column of the table stored in the menu's Tag, then repaints.
        /// </summary>
        void ComSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (popupMenu1.Tag is DevExpress.XtraDiagram.DiagramList modifiedTableDiag)
            {
                var allColumns = GetAllColumns(modifiedTableDiag);
                foreach (var column in allColumns)
                {
                    if (column.DataContext is ColumnDefinition colDef)
                    {
                        colDef.Selected = true;
                    }
                }
                diagramControl.Refresh();
            }
        }

        /// <summary>
        /// Resolves each direct child of the table list to its column container. Children that do
        /// not resolve are left out.
        /// </summary>
        List<DevExpress.XtraDiagram.DiagramItem> GetAllColumns(DevExpress.XtraDiagram.DiagramList tableDiag)
        {
            var ret = new List<DevExpress.XtraDiagram.DiagramItem>();
            foreach (var contDia in tableDiag.Items)
            {
                if (contDia != null) 
                {
                    var colDia = GetColumnShapeByChildren(contDia);
                    if (colDia != null)
                    {
                        ret.Add(colDia);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The memo shows GetQueryString(filter), while IsScriptValid checks GetQueryString(filter,
        /// 0, true). The icon is cleared during the check, then set to a warning with the error
        /// label, or to a tick.
        /// </summary>
        private async void comShowScript_Click(object sender, EventArgs e)
        {
            memoEdit1.Text = Database.GetQueryString(GetAdditionalFilter());
            comSqlEvaluation.ImageOptions.SvgImage = null;
            if (await IsScriptValid(false) == false)
            {
                comSqlEvaluation.ImageOptions.SvgImage = asteriskSvg;
                lciScriptError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                comSqlEvaluation.ImageOptions.SvgImage = tikSvg;
                lciScriptError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// An empty query skips the mediator call, leaving isCorrect false, so the result is false
        /// and scriptException null. Otherwise the check runs on the thread pool. An unsuccessful
        /// check with a message returns false, showing the message when asked. Any other case
        /// returns the check's Data, or false if it failed.
        /// </summary>
        private async Task<bool> IsScriptValid(bool showErrorMessage = false )
        {
            ResponseResult<bool> checkRes = new ResponseResult<bool>();
            string message = null;
            bool isCorrect = false;
            string sql = Database.GetQueryString(GetAdditionalFilter(), 0, true);

            if (string.IsNullOrEmpty(sql) == false)
            {
                await Task.Run(async () =>
                {
                    checkRes = await mediator.Send(new IsScriptCorrectQuery(sql));
                    if (checkRes.Successfull)
                    {
                        isCorrect = checkRes.Data;
                    }
                    else
                    {
                        isCorrect = false;
                    }

                    message = checkRes?.MessageList?.FirstOrDefault();
                });
            }
            // Kept for comSqlEvaluation_Click. The message is stored even when the check
            // succeeded, and cleared when there is none.
            scriptException = string.IsNullOrEmpty(message) ? null : new Exception(message);

            if(checkRes != null && string.IsNullOrEmpty(message) == false && checkRes.Successfull == false)
            {
                if (showErrorMessage == true)
                {
                    MyMessageBox.ShowError(message);
                }
                return false;
            }
            else
            {
                return isCorrect;
            }
        }

        private async void ComPreview_Click(object sender, EventArgs e)
        {
            await FillPreviewGrid();
        }

        /// <summary>
        /// Does nothing if a query that is not empty fails the check. Rows are limited to
        /// ucDetailPresentationMode1._TopRows, set to 100 in the constructor. An empty query clears
        /// the grid, and a null result shows an empty table instead.
        /// </summary>
        async Task FillPreviewGrid()
        {
            var sql = Database.GetQueryString(GetAdditionalFilter(), ucDetailPresentationMode1._TopRows);
            // IsScriptValid returns false for an empty query too, but the emptiness test here lets
            // that case continue to the branch that clears the grid.
            if (await IsScriptValid() == false && string.IsNullOrEmpty(sql) == false)
            {
                return;
            }

            if (string.IsNullOrEmpty(sql) == true)
            {
                ucDetailPresentationMode1._GridDataSource = null;
            }
            else
            {
                // A null Data becomes an empty DataTable, so the grid shows no rows rather than
                // nothing.
                ucDetailPresentationMode1._GridDataSource = (await mediator.Send(new GetDataByQueryStringQuery(sql))).Data ?? new System.Data.DataTable();
            }

            ucDetailPresentationMode1.BestFitColumns();
        }

        string GetAdditionalFilter()
        {
            //'@@@' jelentése: '['
            //'$$$' jelentése: ']'

            return filterEditorControl1._FilterString
                .Replace("___", ".")
                .Replace("@@@", "[")
                .Replace("$$$", "]")
                .Replace("]]", "]")
                .Replace("[[", "[");
        }

        /// <summary>
        /// Changing the row limit in the preview reruns the preview query.
        /// </summary>
        private async void ucDetailPresentationMode1__TopRowsChanged(object sender, EventArgs e)
        {
            await FillPreviewGrid();
        }

        /// <summary>
        /// Each connection whose two columns have different VSDataType values asks for
        /// confirmation, and any answer but Yes cancels the whole export. Then the settings dialog
        /// runs; its settings are saved and the export starts only after OK.
        /// </summary>
        private async void comRunExport_Click(object sender, EventArgs e)
        {
            foreach (var connection in Database.Connections)
            {
                // A null connection or an id that matches no column gives null here, and that pair
                // is not compared.
                var from = this.GetColumnDefById(connection?.From.Id ?? "");
                var to = this.GetColumnDefById(connection?.To.Id ?? "");

                if (from != null && to != null
                    && from.VSDataType != to.VSDataType)
                {
                    if (MyMessageBox.ShowWarningQuestion(String.Format(Resources.ucDetailExportMode_ConnectionDataTypeDifferent, to.Name, to.VSDataType.ToString(), from.Name, from.VSDataType.ToString())) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            var ucSettingsBeforeRun = new ucExportSettingsBeforeRun();
            ucSettingsBeforeRun._SetFromConfig();
            ucSettingsBeforeRun.Set_Database(Database, GetAdditionalFilter());

            // _IsValid is passed as the dialog's validation check on the settings control.
            var frm = new FrmSubmit(null, ucSettingsBeforeRun, ucSettingsBeforeRun._IsValid);

            Program.ApplyApplicationIcon(frm);
            if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
            {
                return;
            }

            ucSettingsBeforeRun._SaveSettings();
            await ExportToFile(ucSettingsBeforeRun._Settings);
        }

        /// <summary>
        /// Shows the report form and the overlay, disables the parent form, runs ExportFileCommand
        /// on the thread pool, then re-enables the form, closes the report and shows the outcome.
        /// The command's exceptions are caught inside the task, so the clean-up steps after the
        /// await are reached.
        /// </summary>
        async Task ExportToFile(ExportSettings settings)
        {
            GetProgressReportFrm().Show();

            progressPanel1.Parent = this;
            progressPanel1.Dock = DockStyle.Fill;
            progressPanel1.Show();

            ParentForm.Enabled = false;

            var progressList = new List<ProgressReportData>();
            // Progress is constructed here on the UI thread, so its callbacks run there and may
            // touch controls. Level-1 reports drive the percentage. Level 1 and 2 reports also set
            // the log text, unless a report carries only a percentage.
            var progressHandler = new Progress<ProgressReportData>(e =>
            {
                if (e.FurtherProgressState == ProgressState.OnlyPercentage)
                {
                    if (e.Level == 1)
                    {
                        _ProgressPercentChanged?.Invoke(this, new RoutineProgressPercentageChangedArgs(e.Percentage));

                        if ( frmReport != null)
                        {
                            frmReport._ProgressValue = e.Percentage;
                        }
                    }
                }
                else 
                {
                    if (e.Level == 1 || e.Level == 2)
                    {
                        if (this.frmReport != null)
                        {
                            frmReport._Text = e.LogTxt;
                        }
                    }

                    if (e.Level == 1)
                    {
                        _ProgressPercentChanged?.Invoke(this, new RoutineProgressPercentageChangedArgs(e.Percentage));

                        if (this.frmReport != null)
                        {
                            frmReport._ProgressValue = e.Percentage;
                        }
                    }
                }
            });

            _RoutineStarted?.Invoke(this, EventArgs.Empty);

            var reporter = new ActionProgress(progressHandler);
            // The Stop button only sets CancelPending. The flag is read after the run to choose
            // the cancellation message.
            frmReport._StopClicked += (object sender, EventArgs args) =>
            {
                reporter.CancelPending = true;
            };

            // Holds the Exception returned by the command or thrown by it. Null means the export
            // succeeded.
            Exception? result = null;
            await Task.Run(async () =>
            {
                try
                {
                    result = await mediator.Send(new ExportFileCommand(settings, ComputerHelper.GetCurrentComputerName_ClientPart(), null) { Reporter = reporter }, new System.Threading.CancellationToken());

                    // A final level-1 report at 100%, with a finished or finished-with-errors line
                    // depending on result.
                    reporter?.ReportProgress(100, 1, new ProgressReportData(result != null ? Resources.ucDetailExportMode_ProgressReport_ExportFinishedFinishedWithErrors : Resources.ucDetailExportMode_ProgressReport_ExportFinished, (result != null ? LineState.ItemFinishedWithError : LineState.ItemSuccessfullyFinished)));
                }
                catch (Exception ex)
                {
                    result = ex;
                }
            });

            ParentForm.Enabled = true;
            _RoutineStopped?.Invoke(this, EventArgs.Empty);

            if (frmReport != null && frmReport.IsDisposed == false)
            {
                frmReport.Close();
            }

            // Cancellation takes priority, so no error or success message follows it.
            if (reporter.CancelPending == true)
            {
                //Canceled by user
                MyMessageBox.ShowWarning(Resources.ucDetailExportMode_ExportRoutineCanceled);
            }
            else
            {
                // The messages "FileExists" and "CanNotCreateFile" map to their own texts. Any
                // other exception shows its message and stack trace.
                if ( result?.Message == "FileExists")
                {
                    MyMessageBox.ShowError(Resources.ucDetailExportMode_ExportStoppedBecauseFileExists);
                }
                else if (result?.Message == "CanNotCreateFile")
                {
                    MyMessageBox.ShowError(Resources.ucDetailExportMode_ExportStoppedBecauseFileCannotBeCreated);
                }
                else if (result != null)
                {
                    //Some exception thrown
                    MyMessageBox.ShowError($"{Resources.ucDetailExportMode_ExportStoppedBecauseOfException}{Environment.NewLine}{result.Message}{Environment.NewLine}{result.StackTrace}");
                }
                else
                {
                    MyMessageBox.ShowInformation(Resources.ucDetailExportMode_ExportFinished);
                }
            }

            // The containing folder is opened after any outcome, cancellation and errors included,
            // whenever the setting asks for it.
            if (settings.OpenContainingFolder == true)
            {
                settings.FilePath.LocateFileByPath();
            }

            progressPanel1.Hide();
        }
        /// <summary>
        /// Reused between exports until it has been disposed. GetProgressReportFrm then creates a
        /// new one.
        /// </summary>
        FrmProgressReport frmReport;
        FrmProgressReport GetProgressReportFrm()
        {
            // A new form hides its close button and stays on top, so progress remains visible
            // above the disabled parent form.
            if (frmReport == null || frmReport.IsDisposed == true)
            {
                frmReport = new FrmProgressReport()
                {
                    _ShowCloseBtn = false
                };
                Program.ApplyApplicationIcon(frmReport);
                frmReport.TopMost = true;
            }

            // Clears the log text left over from a previous export.
            frmReport._Text = "";
            return frmReport;
        }

        private void comEsc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResetConnectionBuilding();
        }

        private void comReset_Click(object sender, EventArgs e)
        {
            _Reset();
        }

        private void barToggleSwitchItem1_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _IsPanAndZoomVisible = barToggleSwitchItem1.Checked;
        }

        private void comCopyScript_Click(object sender, EventArgs e)
        {
            // Copies the memo's script and shows the notification label. The timer started below
            // hides the label after 3 seconds.
            Clipboard.SetText(memoEdit1.Text);
            lciClipboardNotification.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            clipBoardNotificationTimer.Start();
        }

        private void comSqlEvaluation_Click(object sender, EventArgs e)
        {
            // Shows something only when the last script check produced a message.
            if(scriptException != null)
            {
                MyMessageBox.ShowError(scriptException.Message);
            }
        }

        /// <summary>
        /// Validates the script with error messages shown, then runs
        /// CopyDataToNewTableByQueryCommand for tableName on the thread pool. The finally block
        /// runs even after the early return on an invalid script, so _RoutineStopped can then be
        /// raised without a matching _RoutineStarted. The success message appears only when the
        /// command reports success.
        /// </summary>
        async Task CopyToDb(string tableName)
        {
            progressPanel1.Show();

            bool result = false;
            try
            {
                if (await IsScriptValid(true) == false)
                {
                    return;
                }

                _RoutineStarted?.Invoke(this, EventArgs.Empty);
                await Task.Run(async () =>
                {
                    var sql = Database.GetQueryString(GetAdditionalFilter(), 0, true);
                    var command = new CopyDataToNewTableByQueryCommand(tableName, sql);
                    try
                    {
                        var result2 = await mediator.Send(command, new System.Threading.CancellationToken());
                        result = result2.Successfull;
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception is reported and counted as failure, so no success
                        // message appears.
                        MyMessageBox.ShowError(ex.Message);
                        result = false;
                    }
                });

            }
            finally
            {
                ParentForm.Enabled = true;
                _RoutineStopped?.Invoke(this, EventArgs.Empty);

                if (result == true)
                {
                    MyMessageBox.ShowInformation(Resources.ucDetailExportMode_ExportFinished);
                }

                progressPanel1.Hide();
            }
        }

        private async void comCopyToDb_Click(object sender, EventArgs e)
        {
            // The dialog collects the new table's name. _TableListChanged is raised once CopyToDb
            // returns, whatever its result.
            ucSettingsCopyViewToDb uc = new ucSettingsCopyViewToDb();
            FrmSubmit frm = new FrmSubmit(mediator, uc, uc.IsValid);

            Program.ApplyApplicationIcon(frm);
            if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
            {
                return;
            }

            await CopyToDb(uc._TableName);
            _TableListChanged?.Invoke(this, e);
        }
    };

}
