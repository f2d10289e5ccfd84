/*
 * Builds an in-memory lookup of localized text from a configuration Language object that
 * LanguageManager supplies. It can take the manager's current language, a language loaded from
 * file by id, or the language just set as default. Each static factory creates a new instance and
 * fills it through CreateResources, which copies the language metadata and turns every resource
 * list into a key-to-text dictionary. All the indexers and GetText go through
 * GetTextFromResources. It picks the list by the TextResource enum name and falls back to the
 * caller's default when the text cannot be resolved.
 */
using MelraTia.App;
using meltania.UI.Configuration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelraTia.Core.Language
{
    public class LanguageService
    {
        /// <summary>
        /// The outer key is a resource list name, matched against TextResource.ToString(); the
        /// inner map goes from text key to raw text. It stays null until CreateResources gets a
        /// non-null language, and until then every lookup returns its default.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _resources;
        public int LanguageCode { get; private set;  }
        public int LanguageVersion { get; private set; }
        public string LanguageDescription { get; private set; }
        public string LanguageID { get; private set; }

        public static async Task<LanguageService> GetLanguageServiceAsync()
        {
            LanguageService language = new LanguageService();
            // The manager is configured and awaited before Current.CurrentLanguage is read on the
            // next line.
            await LanguageManager.LanguageConfigurationManagerAsync();
            language.CreateResources(LanguageManager.Current.CurrentLanguage);
            
            return language;
        }

        public static async Task<LanguageService> GetLanguagePortuguese()
        {
            return await GetLanguage(LanguageManager.ptPTID);
        }

        public static async Task<LanguageService> GetLanguage(string languageId)
        {
            LanguageService language = new LanguageService();
            // If the loader yields null, CreateResources returns early and this instance answers
            // every lookup with the default value.
            language.CreateResources(await LanguageManager.LoadLanguageFromFile(languageId));

            return language;
        }

        public static async Task<LanguageService> SetLanguage(string languageId)
        {
            LanguageService language = new LanguageService();

            // The new default is awaited before CurrentLanguage is read, so the resources are
            // built from the language just set.
            await LanguageManager.Current.SetDefaultLanguage(languageId);
            language.CreateResources(LanguageManager.Current.CurrentLanguage);

            return language;
        }

        public void CreateResources(meltania.UI.Configuration.Language language)
        {
            // A null language changes nothing, so the properties and _resources keep their
            // previous values, which are null on a new instance.
            if (language == null)
                return;

            LanguageCode = language.LanguageCode;
            LanguageVersion = language.LanguageVersion.Version;
            LanguageDescription = language.LanguageVersion.LanguageDescription;
            LanguageID = language.LanguageVersion.LanguageID;

            // The dictionary is replaced rather than merged, so a second call on the same instance
            // drops the lists from the first.
            _resources = new Dictionary<string, Dictionary<string, string>>();

            foreach (var resourceList in language.Resources)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (LanguageResourceEntry entry in resourceList.Dictionary)
                {
                    // Within one list the first entry for a key wins. Entries ("A","x") then
                    // ("A","y") leave "A" mapped to "x", and Add never sees the duplicate.
                    if (!dictionary.ContainsKey(entry.Key))
                        dictionary.Add(entry.Key, entry.Value);
                }
                // Unlike duplicate keys, two resource lists with the same name make Add throw
                // ArgumentException.
                _resources.Add(resourceList.Name, dictionary);
            }
        }

        /// <summary>
        /// The resource list defaults to MESSAGE when the third argument is omitted.
        /// </summary>
        public string this[string key, string defaultValue, TextResource textResource = TextResource.MESSAGE]
        {
            get { return GetTextFromResources(key, defaultValue, textResource); }
        }

        /// <summary>
        /// The text of a key of MessageKeys or ControlsKeys.
        /// </summary>
        public string this[TextKey key] => GetTextFromResources(key.Key, key.DefaultValue, key.Resource);

        public string GetText(TextKey key) => this[key];

        /// <summary>
        /// The same lookup with the resource list first.
        /// </summary>
        public string this[TextResource textResource, string key, string defaultValue = ""] => GetTextFromResources(key, defaultValue, textResource);

        /// <summary>
        /// Returns the stored inner dictionary itself, so changes made by the caller affect later
        /// lookups. It returns null when no resources are loaded or the list is absent.
        /// </summary>
        public Dictionary<string, string> this[TextResource resource]
        {
            get { return ResourceExists(resource.ToString()) ? _resources[resource.ToString()] : null; }
        }

        private bool ResourceExists(string resource)
        {
            return _resources != null && _resources.ContainsKey(resource);
        }

        private bool KeyExists(string resource, string key)
        {
            return ResourceExists(resource) && _resources[resource].ContainsKey(key);
        }

        private string GetTextFromResources(string key, string defaultValue, TextResource resource)
        {
            string resourceName = resource.ToString();

            // A missing list or key returns the default quietly, with no analytics report.
            if (!KeyExists(resourceName, key))
                return defaultValue;

            string value = _resources[resourceName][key];          
            // A key that exists with a null or empty value counts as missing text: the key is
            // reported to analytics and the default is returned.
            if (string.IsNullOrEmpty(value))
            {
                EvreTor.Instance.AnalyticsService.ReportMissingTextValueFor(key);
                return defaultValue;
            }
                        
            // A stored two-character backslash-n sequence becomes a real newline, so "A\\nB" as
            // stored text displays on two lines.
            return _resources[resourceName][key].Replace("\\n", "\n");
        }
    }
}
