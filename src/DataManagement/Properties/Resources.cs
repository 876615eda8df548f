/*
 * Exposes the assembly's embedded resources as typed static properties: each getter asks one
 * shared ResourceManager for a fixed key under the culture held in resourceCulture, then returns
 * the entry as a string, a Bitmap or a raw byte array. The manager is created lazily on the first
 * property read, so no setup call is needed. Assigning Culture before reading changes which
 * localized entry every later lookup returns. Leaving it null, its initial state, lets the manager
 * use the calling thread's current UI culture for each lookup.
 */
namespace DataManagement.Properties {
    /// <summary>
    /// DebuggerNonUserCode lets the debugger step over these members by default, and the
    /// generated-code markers let analyzers treat the class as tool output rather than hand-written
    /// code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Shared by every property below; it stays null until the ResourceManager getter first
        /// runs and is never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Passed to every lookup; null means each call resolves against the thread's
        /// CurrentUICulture at the moment of that call, not at startup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so an instance holds no state; internal keeps construction
        /// inside this assembly.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides the member from default IntelliSense lists; it stays
        /// fully callable and is the single path every property uses.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Only this getter creates the manager, and every resource property calls it, so the
            // first read of any property triggers creation.
            get {
                // ReferenceEquals compares references directly, bypassing any operator overload.
                // The check and the assignment are not locked, so two threads reading at once may
                // each create a manager; the later write wins, and both instances read the same
                // embedded data.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the embedded resource's namespace-qualified name in
                    // this assembly; a mismatch surfaces later, when the first lookup throws
                    // MissingManifestResourceException, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataManagement.Properties.Resources", typeof(Resources).Assembly);
                    // Building into a local first means the field only ever receives a fully
                    // constructed manager.
                    resourceMan = temp;
                }
                // Later calls return the same instance, so ResourceManager's own per-culture cache
                // of loaded resource sets is reused across all properties.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// The field is static, so a value set here applies to every caller in the process; it does
        /// not alter Thread.CurrentUICulture or any other culture setting.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until something assigns a culture; null here does not mean the
                // invariant culture.
                return resourceCulture;
            }
            set {
                // No validation: any CultureInfo, including null, is accepted and used by the next
                // lookup.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetObject returns null when no entry has this key, so the property then yields null; an
        /// entry stored under the key with a type other than Bitmap makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap Action_Inline_Edit {
            get {
                // With resourceCulture set to fr-CA, the manager tries the fr-CA resources, then
                // fr, then the neutral set, and returns the first match it finds.
                object obj = ResourceManager.GetObject("Action_Inline_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the stored bytes as they are; nothing here decodes them, so the caller decides
        /// their format.
        /// </summary>
        internal static byte[] Actions_Add {
            get {
                object obj = ResourceManager.GetObject("Actions_Add", resourceCulture);
                // The same null and cast rules as the Bitmap getters apply: a missing key yields
                // null, and a non-array entry throws InvalidCastException.
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Actions_Remove {
            get {
                object obj = ResourceManager.GetObject("Actions_Remove", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] BO_Validation {
            get {
                object obj = ResourceManager.GetObject("BO_Validation", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Each read performs a new lookup; this class keeps no reference to the returned Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Close_32x32 {
            get {
                object obj = ResourceManager.GetObject("Close_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// GetString returns null for a missing key and throws InvalidOperationException when the
        /// entry under the key is not a string.
        /// </summary>
        internal static string DataImport_Implementation_RoutineStoppedManually {
            get {
                return ResourceManager.GetString("DataImport_Implementation_RoutineStoppedManually", resourceCulture);
            }
        }

        /// <summary>
        /// Images come from the same culture chain as strings, so a localized resource set can
        /// supply a different picture under this key.
        /// </summary>
        internal static System.Drawing.Bitmap Delete_16x16 {
            get {
                object obj = ResourceManager.GetObject("Delete_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("Delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Edit_32x32 {
            get {
                object obj = ResourceManager.GetObject("Edit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The text is returned as stored; any placeholders in it are not filled here, so a caller
        /// that formats it must pass matching arguments.
        /// </summary>
        internal static string FrmFront_ConnectionFailed {
            get {
                return ResourceManager.GetString("FrmFront_ConnectionFailed", resourceCulture);
            }
        }
        
        internal static string FrmFront_InitialDatabaseSetupFailed {
            get {
                return ResourceManager.GetString("FrmFront_InitialDatabaseSetupFailed", resourceCulture);
            }
        }
        
        internal static string FrmFront_FilesImported {
            get {
                return ResourceManager.GetString("FrmFront_FilesImported", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several message keys share one prefix, but each is a separate entry, and a missing one
        /// returns null independently of its siblings.
        /// </summary>
        internal static string FrmFront_ImportFinished {
            get {
                return ResourceManager.GetString("FrmFront_ImportFinished", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key lookup uses ResourceManager's default case-sensitive comparison, so the literal must
        /// match the entry's spelling and case exactly.
        /// </summary>
        internal static string FrmFront_ImportFinished_WithErrors {
            get {
                return ResourceManager.GetString("FrmFront_ImportFinished_WithErrors", resourceCulture);
            }
        }
        
        internal static string FrmFront_ImportFinished_WithWarnings {
            get {
                return ResourceManager.GetString("FrmFront_ImportFinished_WithWarnings", resourceCulture);
            }
        }
        
        internal static string FrmFront_ImportingFile {
            get {
                return ResourceManager.GetString("FrmFront_ImportingFile", resourceCulture);
            }
        }
        
        internal static string FrmFront_ImportInProgress {
            get {
                return ResourceManager.GetString("FrmFront_ImportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because resourceCulture is read on every call, changing Culture between two reads of
        /// this property can return two different texts.
        /// </summary>
        internal static string FrmFront_ImportRoutineCanceled {
            get {
                return ResourceManager.GetString("FrmFront_ImportRoutineCanceled", resourceCulture);
            }
        }
        
        internal static string FrmFront_ImportStoppedBecauseTableExists {
            get {
                return ResourceManager.GetString("FrmFront_ImportStoppedBecauseTableExists", resourceCulture);
            }
        }
        
        internal static string FrmFront_ProgressReport_FileImportFinished {
            get {
                return ResourceManager.GetString("FrmFront_ProgressReport_FileImportFinished", resourceCulture);
            }
        }
        
        internal static string FrmFront_ProgressReport_FileImportFinishedWithErrors {
            get {
                return ResourceManager.GetString("FrmFront_ProgressReport_FileImportFinishedWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        /// These strings go through the same culture fallback as the other text properties; when no
        /// culture-specific entry exists, the neutral text is returned.
        /// </summary>
        internal static string FunctionListEnum_FrequencyDistribution {
            get {
                return ResourceManager.GetString("FunctionListEnum_FrequencyDistribution", resourceCulture);
            }
        }
        
        internal static string FunctionListEnum_PearsonCorrelationCoefficient {
            get {
                return ResourceManager.GetString("FunctionListEnum_PearsonCorrelationCoefficient", resourceCulture);
            }
        }
        
        internal static string FunctionListEnum_SpearmanRhoCorrelationCoefficient {
            get {
                return ResourceManager.GetString("FunctionListEnum_SpearmanRhoCorrelationCoefficient", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal matches the property name; renaming one without the other makes the
        /// lookup miss and the property return null.
        /// </summary>
        internal static byte[] id {
            get {
                object obj = ResourceManager.GetObject("id", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// A null result is how an absent entry shows up here; casting null to byte[] succeeds and
        /// passes null on to the caller.
        /// </summary>
        internal static byte[] IgnoreMasterFilters {
            get {
                object obj = ResourceManager.GetObject("IgnoreMasterFilters", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// A read made before Culture is assigned returns the UI-culture text; assigning Culture
        /// later does not change strings already handed out.
        /// </summary>
        internal static string Program_OtherInstanceIsRunning {
            get {
                return ResourceManager.GetString("Program_OtherInstanceIsRunning", resourceCulture);
            }
        }

        internal static byte[] property {
            get {
                object obj = ResourceManager.GetObject("property", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Bitmap getters behave as Action_Inline_Edit does: null for an absent key,
        /// InvalidCastException for a non-image entry.
        /// </summary>
        internal static System.Drawing.Bitmap ElviNia_1_Crop {
            get {
                object obj = ResourceManager.GetObject("ElviNia_1_Crop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ElviNia_1_Crop_TransparentBK {
            get {
                object obj = ResourceManager.GetObject("ElviNia_1_Crop_TransparentBK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ElviNia_bw_100 {
            get {
                object obj = ResourceManager.GetObject("ElviNia_bw_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ElviNia_bw_100_v2 {
            get {
                object obj = ResourceManager.GetObject("ElviNia_bw_100_v2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ElviNia_color_100 {
            get {
                object obj = ResourceManager.GetObject("ElviNia_color_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Culture setting applies to binary entries too; a culture-specific resource set may
        /// hold its own bytes under this key, and those then replace the neutral ones.
        /// </summary>
        internal static byte[] Security_Visibility {
            get {
                object obj = ResourceManager.GetObject("Security_Visibility", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Security_WarningCircled1 {
            get {
                object obj = ResourceManager.GetObject("Security_WarningCircled1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] SingleMasterFilter {
            get {
                object obj = ResourceManager.GetObject("SingleMasterFilter", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        /// Byte-array entries such as this are cast the same way, so an entry stored as a string
        /// under this key would make the cast fail.
        /// </summary>
        internal static byte[] square_check_regular {
            get {
                object obj = ResourceManager.GetObject("square_check_regular", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] square_regular {
            get {
                object obj = ResourceManager.GetObject("square_regular", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// A missing entry yields null, not an empty string; callers that concatenate or measure
        /// the text should expect that.
        /// </summary>
        internal static string ucAccordionBtn_SureToRemoveTable {
            get {
                return ResourceManager.GetString("ucAccordionBtn_SureToRemoveTable", resourceCulture);
            }
        }
        
        internal static string ucColumnDataStatisticalRelation_NotSelected {
            get {
                return ResourceManager.GetString("ucColumnDataStatisticalRelation_NotSelected", resourceCulture);
            }
        }
        
        internal static string ucDbList_AlreadyInTheList {
            get {
                return ResourceManager.GetString("ucDbList_AlreadyInTheList", resourceCulture);
            }
        }
        
        internal static string ucDbList_SureToRemoveSelectedConnection {
            get {
                return ResourceManager.GetString("ucDbList_SureToRemoveSelectedConnection", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_ColumnNameExists {
            get {
                return ResourceManager.GetString("ucDbPresentation_ColumnNameExists", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_ColumnNameIsSame {
            get {
                return ResourceManager.GetString("ucDbPresentation_ColumnNameIsSame", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_ColumnNameWrongChars {
            get {
                return ResourceManager.GetString("ucDbPresentation_ColumnNameWrongChars", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_ColumnRenameFailed {
            get {
                return ResourceManager.GetString("ucDbPresentation_ColumnRenameFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whitespace and line breaks in the stored text come back unchanged; the getter neither
        /// trims nor formats it.
        /// </summary>
        internal static string ucDbPresentation_EmptyColumnName {
            get {
                return ResourceManager.GetString("ucDbPresentation_EmptyColumnName", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_EmptyTableName {
            get {
                return ResourceManager.GetString("ucDbPresentation_EmptyTableName", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_RenameFailed {
            get {
                return ResourceManager.GetString("ucDbPresentation_RenameFailed", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_StatExportedSuccessfully {
            get {
                return ResourceManager.GetString("ucDbPresentation_StatExportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_StatExportStopped {
            get {
                return ResourceManager.GetString("ucDbPresentation_StatExportStopped", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_TableNameExists {
            get {
                return ResourceManager.GetString("ucDbPresentation_TableNameExists", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_TableNameIsSame {
            get {
                return ResourceManager.GetString("ucDbPresentation_TableNameIsSame", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_TableNameWrongChars {
            get {
                return ResourceManager.GetString("ucDbPresentation_TableNameWrongChars", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_TableRenameFailed {
            get {
                return ResourceManager.GetString("ucDbPresentation_TableRenameFailed", resourceCulture);
            }
        }
        
        internal static string ucDbPresentation_UnExpectedErrorOnStatExport {
            get {
                return ResourceManager.GetString("ucDbPresentation_UnExpectedErrorOnStatExport", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ConnectionDataTypeDifferent {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ConnectionDataTypeDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the entry exists only in the neutral set, every culture gets that same text, and no
        /// error signals that a translation is missing.
        /// </summary>
        internal static string ucDetailExportMode_ExportFinished {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ExportFinished", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ExportRoutineCanceled {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ExportRoutineCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message properties are independent reads; fetching one does not load or validate any
        /// other key.
        /// </summary>
        internal static string ucDetailExportMode_ExportStoppedBecauseFileCannotBeCreated {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ExportStoppedBecauseFileCannotBeCreated", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ExportStoppedBecauseFileExists {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ExportStoppedBecauseFileExists", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ExportStoppedBecauseOfException {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ExportStoppedBecauseOfException", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_HideFilter {
            get {
                return ResourceManager.GetString("ucDetailExportMode_HideFilter", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ProgressReport_ExportFinished {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ProgressReport_ExportFinished", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ProgressReport_ExportFinishedFinishedWithErrors {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ProgressReport_ExportFinishedFinishedWithErrors", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_ShowFilter {
            get {
                return ResourceManager.GetString("ucDetailExportMode_ShowFilter", resourceCulture);
            }
        }
        
        internal static string ucDetailExportMode_TableRelationCreationInProgress {
            get {
                return ResourceManager.GetString("ucDetailExportMode_TableRelationCreationInProgress", resourceCulture);
            }
        }
        
        internal static string ucExportSettingsBeforeRun_FileExists_StopPolicy {
            get {
                return ResourceManager.GetString("ucExportSettingsBeforeRun_FileExists_StopPolicy", resourceCulture);
            }
        }
        
        internal static string ucExportSettingsBeforeRun_FilePathCannotBeEmpty {
            get {
                return ResourceManager.GetString("ucExportSettingsBeforeRun_FilePathCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string ucExportSettingsBeforeRun_FolderNotExists {
            get {
                return ResourceManager.GetString("ucExportSettingsBeforeRun_FolderNotExists", resourceCulture);
            }
        }
        
        internal static string ucExportSettingsBeforeRun_QueryStringCannotBeEmpty {
            get {
                return ResourceManager.GetString("ucExportSettingsBeforeRun_QueryStringCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string ucImportSettingsBeforeRun_None {
            get {
                return ResourceManager.GetString("ucImportSettingsBeforeRun_None", resourceCulture);
            }
        }
        
        internal static string ucSettings_AreYouSureToCloseWithoutSave {
            get {
                return ResourceManager.GetString("ucSettings_AreYouSureToCloseWithoutSave", resourceCulture);
            }
        }
        
        internal static string ucTableInfo_ColumnDeletedSuccessfully {
            get {
                return ResourceManager.GetString("ucTableInfo_ColumnDeletedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ucTableInfo_ColumnDropFailed {
            get {
                return ResourceManager.GetString("ucTableInfo_ColumnDropFailed", resourceCulture);
            }
        }
        
        internal static string ucTableInfo_SureToDeleteColumn {
            get {
                return ResourceManager.GetString("ucTableInfo_SureToDeleteColumn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this resolves the entry at read time against resourceCulture;
        /// nothing is preloaded when the class is first used.
        /// </summary>
        internal static string ucTableStatistics_ShowFreqDistribution {
            get {
                return ResourceManager.GetString("ucTableStatistics_ShowFreqDistribution", resourceCulture);
            }
        }
    }
}
