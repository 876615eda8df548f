/*
 * Loads saved database connections (JSON under "CONFIG_CONNECTIONS") and license credentials plus
 * a silent-validation flag from ProgramData config files into editors, and writes them back on
 * save. The connection list and every editor report edits through one handler, which enables Save
 * and Cancel. The Save button's enabled state serves as the unsaved-changes flag for `_Save` and
 * the close prompt. Cancel reloads the stored values. When `SaveFromOutside` is true, the toolbar
 * is hidden and the host is expected to call `_Save` itself.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using RhoExtensions.Conversions;
using RhoExtensions.EncryptionHelper;
using RhoExtensions.NewtonsoftJson;
using RhoWinGUI;
using RhoWinGUI.UserControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RhoAppSettingsManagement;
using DataManagement.Properties;

namespace DataManagement.UserControls;

public class ucSettings : XtraUserControl
{
    /// <summary>
    /// Set by the shared change handler, so a credential edit sets it too, not only a list edit.
    /// Cleared by save and reload, and decides whether `_DbListChangeSaved` fires.
    /// </summary>
    private bool dbListChangedNotSaved;
    private bool saveFromOutside;

    private IContainer components;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage tpConnections;
    private ucDbList ucDbList1;
    private XtraTabPage tpSettings;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private BarManager barManager1;
    private Bar bar1;
    private BarButtonItem bbiSave;
    private BarButtonItem bbiCancel;
    private Bar bar2;
    private Bar bar3;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ImageList imageList1;
    private CheckEdit cAllowSilentLicenseValidation;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private ucPasswordTextEdit tPass;
    private ucTextEdit tUsername;
    private ucTextEdit tGUID;
    private LayoutControlItem layoutControlItem4;

    /// <summary>
    /// True hides the Save/Cancel toolbar and skips the close confirmation; false shows the
    /// toolbar, which the designer starts hidden.
    /// </summary>
    public bool SaveFromOutside
    {
        get => saveFromOutside;
        set
        {
            saveFromOutside = value;
            bar1.Visible = !saveFromOutside;
        }
    }

    public ucSettings()
    {
        InitializeComponent();
        // The GUID row is never shown, though its editor still triggers the change handler.
        layoutControlItem4.Visibility = LayoutVisibility.Never;
        SetValues();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // With unsaved changes, any answer other than Yes cancels the close; when
        // `SaveFromOutside` is true the form closes without asking and without saving.
        ParentForm?.FormClosing += (_, e) =>
        {
            if (bbiSave.Enabled)
            {
                if (!SaveFromOutside && MyMessageBox.ShowWarningQuestion(Resources.ucSettings_AreYouSureToCloseWithoutSave) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        };
    }

    public event EventHandler _DbListChangeSaved;

    /// <summary>
    /// Does nothing unless Save is enabled. Connections go to the application config path, while
    /// credentials and the flag go to the license config path.
    /// </summary>
    public void _Save()
    {
        if (bbiSave.Enabled)
        {
            AppSettingsManager.UpdateAppSettings(AppSettingsManager.GetConfigPath_ProgramData(), "CONFIG_CONNECTIONS", ucDbList1._TokenList.ToJsonString());
            // Raised after the connection list is written but before the credentials are written.
            if (dbListChangedNotSaved)
            {
                _DbListChangeSaved?.Invoke(this, EventArgs.Empty);
            }

            AppSettingsManager.UpdateAppSettings(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "SavedUsername", tUsername.Text);
            // Stored encoded; `SetValues` applies `Decode` when reading it back.
            AppSettingsManager.UpdateAppSettings(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "SavedPassword", tPass.Text.Encode());
            // Stored as text of the integer form, e.g. checked becomes "1" if `ToIntFromBoolForDb`
            // maps true to 1.
            AppSettingsManager.UpdateAppSettings(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "RHO_LICENSE_CHECK_SILENTLY", cAllowSilentLicenseValidation.Checked.ToIntFromBoolForDb().ToString());
            bbiSave.Enabled = false;
            bbiCancel.Enabled = false;
            dbListChangedNotSaved = false;
        }
    }

    private void SetValues()
    {
        // A missing key yields an empty list rather than null.
        dynamic loadedDbList = AppSettingsManager.GetValue(AppSettingsManager.GetConfigPath_ProgramData(), "CONFIG_CONNECTIONS")?.ToObjectByJasonString(typeof(List<ucDbList.DataConnectionListItem>)) ?? new List<ucDbList.DataConnectionListItem>();
        ucDbList1._TokenList = loadedDbList;

        // Defaults to checked when no value is stored.
        cAllowSilentLicenseValidation.Checked = AppSettingsManager.GetValue(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "RHO_LICENSE_CHECK_SILENTLY")?.ToBooleanFromDatabase() ?? true;
        tUsername.Text = AppSettingsManager.GetValue(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "SavedUsername");
        var pass = AppSettingsManager.GetValue(LicenseCheck.ConfigKeys.GetConfigPath_ProgramData(), "SavedPassword");
        // A null or empty stored password is not decoded, and the field is cleared instead.
        if (!string.IsNullOrEmpty(pass))
        {
            tPass.Text = pass.Decode();
        }
        else
        {
            tPass.Text = string.Empty;
        }

        // Loading the stored values fires the change handlers; nothing is pending afterwards.
        bbiSave.Enabled = false;
        bbiCancel.Enabled = false;
        dbListChangedNotSaved = false;
    }

    private void bbiSave_ItemClick(object sender, ItemClickEventArgs e)
    {
        _Save();
    }

    private void bbiCancel_ItemClick(object sender, ItemClickEventArgs e)
    {
        this.SetValues();
    }

    /// <summary>
    /// Shared by the connection list and all credential editors, so any edit marks the whole
    /// control as changed.
    /// </summary>
    private void ucDbList1__Changed(object sender, EventArgs e)
    {
        bbiCancel.Enabled = true;
        bbiSave.Enabled = true;
        dbListChangedNotSaved = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ucSettings));
        xtraTabControl1 = new XtraTabControl();
        tpConnections = new XtraTabPage();
        ucDbList1 = new ucDbList();
        tpSettings = new XtraTabPage();
        layoutControl1 = new LayoutControl();
        tGUID = new ucTextEdit();
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        bbiSave = new BarButtonItem();
        bbiCancel = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        cAllowSilentLicenseValidation = new CheckEdit();
        tPass = new ucPasswordTextEdit();
        tUsername = new ucTextEdit();
        Root = new LayoutControlGroup();
        emptySpaceItem1 = new EmptySpaceItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        bar2 = new Bar();
        bar3 = new Bar();
        imageList1 = new ImageList(components);
        ((ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        tpConnections.SuspendLayout();
        tpSettings.SuspendLayout();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)tGUID.Properties).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)cAllowSilentLicenseValidation.Properties).BeginInit();
        ((ISupportInitialize)tPass.Properties).BeginInit();
        ((ISupportInitialize)tUsername.Properties).BeginInit();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        SuspendLayout();
        // 
        // xtraTabControl1
        // 
        xtraTabControl1.Dock = DockStyle.Fill;
        xtraTabControl1.Location = new Point(0, 24);
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = tpConnections;
        xtraTabControl1.Size = new Size(604, 473);
        xtraTabControl1.TabIndex = 0;
        xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { tpConnections, tpSettings });
        // 
        // tpConnections
        // 
        tpConnections.Controls.Add(ucDbList1);
        tpConnections.Name = "tpConnections";
        tpConnections.Size = new Size(602, 448);
        tpConnections.Text = "Connections";
        // 
        // ucDbList1
        // 
        ucDbList1.Dock = DockStyle.Fill;
        ucDbList1.Location = new Point(0, 0);
        ucDbList1.Name = "ucDbList1";
        ucDbList1.Size = new Size(602, 448);
        ucDbList1.TabIndex = 0;
        ucDbList1._Changed += ucDbList1__Changed;
        // 
        // tpSettings
        // 
        tpSettings.Controls.Add(layoutControl1);
        tpSettings.Name = "tpSettings";
        tpSettings.Size = new Size(602, 448);
        tpSettings.Text = "Common Settings";
        // 
        // layoutControl1
        // 
        layoutControl1.AllowCustomization = false;
        layoutControl1.Controls.Add(tGUID);
        layoutControl1.Controls.Add(cAllowSilentLicenseValidation);
        layoutControl1.Controls.Add(tPass);
        layoutControl1.Controls.Add(tUsername);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(905, 184, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(602, 448);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // tGUID
        // 
        tGUID._ForeColor = Color.DimGray;
        tGUID._NullColor = Color.DimGray;
        tGUID.Location = new Point(84, 45);
        tGUID.MenuManager = barManager1;
        tGUID.Name = "tGUID";
        tGUID.Properties.Appearance.ForeColor = Color.DimGray;
        tGUID.Properties.Appearance.Options.UseForeColor = true;
        tGUID.Size = new Size(494, 20);
        tGUID.StyleController = layoutControl1;
        tGUID.TabIndex = 7;
        tGUID.EditValueChanged += ucDbList1__Changed;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { bbiSave, bbiCancel });
        barManager1.MaxItemId = 2;
        // 
        // bar1
        // 
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, bbiSave, BarItemPaintStyle.CaptionGlyph),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, bbiCancel, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph)
        });
        bar1.Text = "Tools";
        bar1.Visible = false;
        // 
        // bbiSave
        // 
        bbiSave.Caption = "&Save";
        bbiSave.Enabled = false;
        bbiSave.Id = 0;
        bbiSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiSave.ImageOptions.SvgImage");
        bbiSave.Name = "bbiSave";
        bbiSave.ItemClick += bbiSave_ItemClick;
        // 
        // bbiCancel
        // 
        bbiCancel.Caption = "&Cancel";
        bbiCancel.Enabled = false;
        bbiCancel.Id = 1;
        bbiCancel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiCancel.ImageOptions.SvgImage");
        bbiCancel.Name = "bbiCancel";
        bbiCancel.ItemClick += bbiCancel_ItemClick;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Manager = barManager1;
        barDockControlTop.Size = new Size(604, 24);
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 497);
        barDockControlBottom.Manager = barManager1;
        barDockControlBottom.Size = new Size(604, 0);
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 24);
        barDockControlLeft.Manager = barManager1;
        barDockControlLeft.Size = new Size(0, 473);
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(604, 24);
        barDockControlRight.Manager = barManager1;
        barDockControlRight.Size = new Size(0, 473);
        // 
        // cAllowSilentLicenseValidation
        // 
        cAllowSilentLicenseValidation.Location = new Point(12, 139);
        cAllowSilentLicenseValidation.MenuManager = barManager1;
        cAllowSilentLicenseValidation.Name = "cAllowSilentLicenseValidation";
        cAllowSilentLicenseValidation.Properties.Caption = "Allow silent license validation online";
        cAllowSilentLicenseValidation.Size = new Size(578, 20);
        cAllowSilentLicenseValidation.StyleController = layoutControl1;
        cAllowSilentLicenseValidation.TabIndex = 6;
        cAllowSilentLicenseValidation.EditValueChanged += ucDbList1__Changed;
        // 
        // tPass
        // 
        tPass.ForeColor = Color.DimGray;
        tPass._NullColor = Color.DimGray;
        tPass.Location = new Point(84, 93);
        tPass.MenuManager = barManager1;
        tPass.Name = "tPass";
        tPass.Properties.Appearance.ForeColor = Color.DimGray;
        tPass.Properties.Appearance.Options.UseForeColor = true;
        tPass.Size = new Size(494, 20);
        tPass.StyleController = layoutControl1;
        tPass.TabIndex = 5;
        tPass.EditValueChanged += ucDbList1__Changed;
        // 
        // tUsername
        // 
        tUsername._ForeColor = Color.DimGray;
        tUsername._NullColor = Color.DimGray;
        tUsername.Location = new Point(84, 69);
        tUsername.MenuManager = barManager1;
        tUsername.Name = "tUsername";
        tUsername.Properties.Appearance.ForeColor = Color.DimGray;
        tUsername.Properties.Appearance.Options.UseForeColor = true;
        tUsername.Size = new Size(494, 20);
        tUsername.StyleController = layoutControl1;
        tUsername.TabIndex = 4;
        tUsername.EditValueChanged += ucDbList1__Changed;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1, layoutControlItem3, layoutControlGroup1 });
        Root.Name = "Root";
        Root.Size = new Size(602, 448);
        Root.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 151);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(582, 277);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = cAllowSilentLicenseValidation;
        layoutControlItem3.Location = new Point(0, 117);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
        layoutControlItem3.Size = new Size(582, 34);
        layoutControlItem3.TextSize = new Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4 });
        layoutControlGroup1.Location = new Point(0, 0);
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new Size(582, 117);
        layoutControlGroup1.Text = "ObriBex Credentials";
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = tUsername;
        layoutControlItem1.Location = new Point(0, 24);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(558, 24);
        layoutControlItem1.Text = "Username";
        layoutControlItem1.TextSize = new Size(48, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = tPass;
        layoutControlItem2.Location = new Point(0, 48);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(558, 24);
        layoutControlItem2.Text = "Password";
        layoutControlItem2.TextSize = new Size(48, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = tGUID;
        layoutControlItem4.Location = new Point(0, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(558, 24);
        layoutControlItem4.Text = "GUID";
        layoutControlItem4.TextSize = new Size(48, 13);
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = BarDockStyle.Top;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        bar2.Text = "Main menu";
        bar2.Visible = false;
        // 
        // bar3
        // 
        bar3.BarName = "Status bar";
        bar3.CanDockStyle = BarCanDockStyle.Bottom;
        bar3.DockCol = 0;
        bar3.DockRow = 0;
        bar3.DockStyle = BarDockStyle.Bottom;
        bar3.OptionsBar.AllowQuickCustomization = false;
        bar3.OptionsBar.DrawDragBorder = false;
        bar3.OptionsBar.UseWholeRow = true;
        bar3.Text = "Status bar";
        bar3.Visible = false;
        // 
        // imageList1
        // 
        imageList1.ColorDepth = ColorDepth.Depth8Bit;
        imageList1.ImageSize = new Size(16, 16);
        imageList1.TransparentColor = Color.Transparent;
        // 
        // ucSettings
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(xtraTabControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ucSettings";
        Size = new Size(604, 497);
        ((ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        tpConnections.ResumeLayout(false);
        tpSettings.ResumeLayout(false);
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)tGUID.Properties).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)cAllowSilentLicenseValidation.Properties).EndInit();
        ((ISupportInitialize)tPass.Properties).EndInit();
        ((ISupportInitialize)tUsername.Properties).EndInit();
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
