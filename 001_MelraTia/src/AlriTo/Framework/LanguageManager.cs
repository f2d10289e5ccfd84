using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using meltania.UI.Configuration;
using Newtonsoft.Json;

namespace meltania.UI.Configuration
{
    /// <summary>
    /// A language file: its version and its texts, in named lists (MESSAGE, CONTROLS, …) of
    /// key/value entries.
    /// </summary>
    public class Language
    {
        public int LanguageCode { get; set; }
        public LanguageVersion LanguageVersion { get; set; }
        public List<LanguageResource> Resources { get; set; } = new List<LanguageResource>();
    }

    public class LanguageVersion
    {
        public string LanguageID { get; set; }
        public string LanguageDescription { get; set; }
        public int Version { get; set; }
        public int PostUpgradeVersion { get; set; }
    }

    public class LanguageResource
    {
        public string Name { get; set; }
        public List<LanguageResourceEntry> Dictionary { get; set; } = new List<LanguageResourceEntry>();
    }

    public class LanguageResourceEntry
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}

namespace MelraTia.App
{
    /// <summary>
    /// The app's languages. Each is a file "{id}.json" in the local folder, first copied from the
    /// app's own copy and then replaced by newer versions from the server's language list
    /// (Environment.GetLanguagesUrl(), each file under it by id). The chosen language is kept in the
    /// local folder too; Portuguese is the default.
    /// </summary>
    public class LanguageManager
    {
        public const string ptPTID = "pt-PT";
        public const string enGBID = "en-GB";
        public const string LangFileExt = ".json";
        const string DefaultLanguageFile = "language.default";

        public static LanguageManager Current { get; } = new LanguageManager();

        public List<LanguageVersion> AvailableLanguages { get; set; }

        public Language CurrentLanguage { get; private set; }

        /// <summary>
        /// The app's own copy of a language file.
        /// </summary>
        public static byte[] ReadResourceFile(string languageId)
        {
            using (var stream = typeof(LanguageManager).Assembly.GetManifestResourceStream("MelraTia.Languages." + languageId + LangFileExt))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// The language's local file, or null when there is none.
        /// </summary>
        public static async Task<Language> LoadLanguageFromFile(string languageId)
        {
            var bytes = await LocalFolder.GetFileBytes(languageId + LangFileExt, long.MaxValue);
            return bytes == null ? null : JsonConvert.DeserializeObject<Language>(Encoding.UTF8.GetString(bytes));
        }

        /// <summary>
        /// Loads the chosen language as the current one.
        /// </summary>
        public static async Task LanguageConfigurationManagerAsync()
        {
            var chosen = await LocalFolder.GetFileBytes(DefaultLanguageFile, 100);
            var languageId = chosen == null ? ptPTID : Encoding.UTF8.GetString(chosen);
            Current.CurrentLanguage = await LoadLanguageFromFile(languageId) ?? await LoadLanguageFromFile(ptPTID);
        }

        public async Task SetDefaultLanguage(string languageId)
        {
            await LocalFolder.Save(DefaultLanguageFile, Encoding.UTF8.GetBytes(languageId));
            CurrentLanguage = await LoadLanguageFromFile(languageId) ?? CurrentLanguage;
        }

        /// <summary>
        /// The Windows code of the current language (2070 Portuguese, 2057 English).
        /// </summary>
        public int GetLanguageCode() => CurrentLanguage?.LanguageCode ?? 2070;

        /// <summary>
        /// Asks the server for its language list and downloads each language whose version is newer
        /// than the local file's. Without an answer the local files stay, and the list is that of the local files.
        /// </summary>
        public async Task UpdateLanguages()
        {
            var url = AlriTo.Core.Utils.Environment.GetLanguagesUrl();
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(25) })
                {
                    var languages = JsonConvert.DeserializeObject<List<LanguageVersion>>(await client.GetStringAsync(url));
                    foreach (var version in languages)
                    {
                        var local = await LoadLanguageFromFile(version.LanguageID);
                        if (local != null && local.LanguageVersion.Version >= version.Version)
                            continue;
                        var file = await client.GetByteArrayAsync(url + "/" + version.LanguageID);
                        await LocalFolder.Save(version.LanguageID + LangFileExt, file);
                    }
                    AvailableLanguages = languages;
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is JsonException)
            {
                EvreTor.Instance.AnalyticsService?.ReportError(e, "UpdateLanguages");
            }
            if (AvailableLanguages == null)
                AvailableLanguages = (await Task.WhenAll(new[] { ptPTID, enGBID }.Select(LoadLanguageFromFile))).Where(l => l != null).Select(l => l.LanguageVersion).ToList();
            if (CurrentLanguage != null)
                CurrentLanguage = await LoadLanguageFromFile(CurrentLanguage.LanguageVersion.LanguageID) ?? CurrentLanguage;
        }
    }
}
