/*
 * Holds process-wide static settings. RefreshConfig reloads the current user's saved JSON settings
 * and hands them to the browser, file-watching and voice components.
 */
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using Newtonsoft.Json;

namespace sytabex
{
    class Config
    {
        public static string ApplicationName { get; set; } = "今日制造";
        public static bool IsImTestEnv { get; set; } = false;
        public static bool IsIMOnline { get; set; }
        /// <summary>
        /// Both IM credentials depend on IsImTestEnv and are recomputed on every read, so set
        /// IsImTestEnv before ImAppToken or ImAppKey is first used.
        /// </summary>
        public static string ImAppToken { get => IsImTestEnv == false ?  "YOUR_IM_APP_TOKEN" : "YOUR_IM_TEST_APP_TOKEN"; }
        public static string ImAppKey { get => IsImTestEnv == false ? "YOUR_IM_APP_KEY" : "YOUR_IM_TEST_APP_KEY"; }
        public static FrameBrowser frmChat { get; set; }
        public static void RefreshConfig()
        {
            // Uses the same per-user key as MelretraCommon, e.g. "melretra_config_42". An empty value leaves
            // every setting unchanged.
            var melretra_config_value = Storge.GetValue("melretra_config_" + Galrarix.Melretra.Utility.GetLoginInfo().UserID, "");
            if (!string.IsNullOrEmpty(melretra_config_value))
            {
                var melretra_config = JsonConvert.DeserializeObject<dynamic>(melretra_config_value);
                // If the saved JSON has no activeNewTab field, new tabs stay active.
                Galrarix.WinForm.BrowserSetting.ActiveNewTab = (bool)(melretra_config?.activeNewTab ?? true);
                WatchFile.GetConfig(melretra_config);
                sytabex.addin.JsMelretra.GetVoiceConfig(melretra_config);
            }
        }
    }
}
