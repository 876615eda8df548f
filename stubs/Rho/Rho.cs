// Stand-in for the maker's own libraries (no registry here serves them): results, progress
// reports, extensions and the settings file, with only the members the program calls.
using System.Diagnostics;
using Newtonsoft.Json;

namespace RhoLogic
{
    public class ResponseResult<T>
    {
        public bool Successfull { get; set; }
        public T? Data { get; set; }
        public List<string>? MessageList { get; set; }
    }
}

namespace RhoDbSpecificationAppLayer
{
    public enum DataProviderEnum { MariaDb }
}

namespace RhoAppLayer
{
    public class SelectableSelectItem
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public bool Selected { get; set; }
    }
}

namespace RhoProgressReport
{
    public enum ProgressState { None, OnlyPercentage }
    public enum LineState { None, ItemSuccessfullyFinished, ItemFinishedWithError }

    public class ProgressReportData
    {
        public ProgressReportData(string logTxt, LineState lineState) { LogTxt = logTxt; LineState = lineState; }
        public string LogTxt { get; }
        public LineState LineState { get; }
        public int Level { get; set; }
        public int Percentage { get; set; }
        public ProgressState FurtherProgressState { get; set; }
    }

    /// <summary>Hands reports to a progress handler; CancelPending asks the running action to stop.</summary>
    public class ActionProgress
    {
        readonly IProgress<ProgressReportData> progress;
        public ActionProgress(IProgress<ProgressReportData> progress) { this.progress = progress; }
        public bool CancelPending { get; set; }
        public void ReportProgress(int percentage, int level, ProgressReportData data)
        {
            data.Percentage = percentage;
            data.Level = level;
            progress.Report(data);
        }
    }
}

namespace RhoExtensions.Conversions
{
    public static class ConversionExtensions
    {
        public static int ToIntFromBoolForDb(this bool value) => value ? 1 : 0;
        public static bool ToBooleanFromDatabase(this string value) => value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
        public static string ToString(this object? value, string format, string nullText)
            => value == null ? nullText : value is IFormattable f && format != "" ? f.ToString(format, null) : value.ToString() ?? nullText;
    }
}

namespace RhoExtensions.EncryptionHelper
{
    /// <summary>A reversible encoding of a saved secret.</summary>
    public static class EncryptionExtensions
    {
        public static string Encode(this string text) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text ?? ""));
        public static string Decode(this string text) => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(text));
    }
}

namespace RhoExtensions.NewtonsoftJson
{
    public static class JsonExtensions
    {
        public static string ToJsonString(this object value) => JsonConvert.SerializeObject(value);
        public static object? ToObjectByJasonString(this string json, Type type) => JsonConvert.DeserializeObject(json, type);
    }
}

namespace RhoExtensions.FileHelper
{
    public static class FileExtensions
    {
        /// <summary>Opens the folder that holds the file with the desktop's opener; without one it does nothing.</summary>
        public static void LocateFileByPath(this string path)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(path))!;
            try
            {
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer", "\"" + folder + "\"");
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }
    }
}

namespace RhoAppSettingsManagement
{
    /// <summary>A key/value settings file that lasts across runs (JSON).</summary>
    public static class AppSettingsManager
    {
        /// <summary>Under the common application-data folder, or DATAMANAGEMENT_PROGRAMDATA where that is set.</summary>
        internal static string Folder => Path.Combine(Environment.GetEnvironmentVariable("DATAMANAGEMENT_PROGRAMDATA") is { Length: > 0 } dir ? dir
            : Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DataManagement");

        public static string GetConfigPath_ProgramData() => Path.Combine(Folder, "appsettings.json");

        static Dictionary<string, string?> Read(string path)
            => File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string?>>(File.ReadAllText(path)) ?? new() : new();

        public static string? GetValue(string path, string key) => Read(path).TryGetValue(key, out var value) ? value : null;

        public static void UpdateAppSettings(string path, string key, string? value)
        {
            var all = Read(path);
            all[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, JsonConvert.SerializeObject(all, Formatting.Indented));
        }
    }

    public static class LicenseCheck
    {
        public static class ConfigKeys
        {
            public static string GetConfigPath_ProgramData() => Path.Combine(AppSettingsManager.Folder, "user.json");
        }
    }
}

namespace RhoWinGUI.Helpers
{
    public static class ComputerHelper
    {
        public static string GetCurrentComputerName_ClientPart() => Environment.MachineName;
    }
}

namespace RhoWinGUI.EventHandlers
{
    public class RoutineProgressPercentageChangedArgs : EventArgs
    {
        public RoutineProgressPercentageChangedArgs(int percentage) { Percentage = percentage; }
        public int Percentage { get; }
    }
    public delegate void RoutineProgressPercentageChangedArgsHandler(object sender, RoutineProgressPercentageChangedArgs e);
}
