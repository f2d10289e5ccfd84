/*
 * Shared base for list pickers. Subclasses fill CompleteDataSource, the view shows DataSource, and
 * SearchFor narrows DataSource with a substring match that ignores case and accents before raising
 * property changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelraTia.Core.ViewModels.Base;
using System.Globalization;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.Base
{
    public abstract class CmdACBaseUserInfoPickerViewModel : CmdBaseViewModel
    {
        public List<string> DataSource;
        protected List<string> CompleteDataSource;
        public System.EventHandler OnCellPickedEvent;

        public abstract string InfoText { get; }
        public abstract bool HasSearch { get; }
        public bool PositionSelected { get; set; }

        public abstract void OnCellPicked(int index);

        public void SearchFor(string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                // An empty or null search restores the full list by pointing back at the same
                // instance.
                DataSource = CompleteDataSource;
            }
            else
            {
                // Both sides are lowercased and stripped of diacritics, so searching sao matches
                // São. The result is a new list, so CompleteDataSource stays unchanged.
                DataSource = CompleteDataSource.Where(i => RemoveDiacritics(i.ToLower()).Contains(RemoveDiacritics(searchText.ToLower()))).ToList();
            }
            RaiseAllPropertiesChanged();
        }

        private static string RemoveDiacritics(string searchText)
        {
            // FormD splits an accented letter into its base letter plus a combining mark, for
            // example ã into a and a combining tilde. The loop drops the marks, and FormC
            // recomposes what remains.
            string normalizedString = searchText.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder(capacity: normalizedString.Length);

            for (int i = 0; i < normalizedString.Length; i++)
            {
                char c = normalizedString[i];
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
