/*
 * Holds the DataList of entries a screen shows, with helpers that replace that list with a single
 * message row or show an alert for an unavailable feature.
 */
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using DorroVan;
using MelraTia.Core.Language;

namespace MelraTia.App
{
    public class BrilaTia : FennoVikBaseViewModel
    {
        public VMUIComponentList<VMListEntry> DataList { get; set; }

        public virtual void CreateDataList()
        {
            DataList = new VMUIComponentList<VMListEntry>();
        }

        public virtual Task ShowUnavailableAlert(string title)
        {
            // The title fills the localized format; with the fallback text, "Pagamentos" gives
            // "Pagamentos indisponível".
            string messageTitle = string.Format(LanguageService["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], title);
            string message = LanguageService["Ecra_Message_indisponivel", string.Empty, TextResource.MESSAGE];

            return Task.Run(() => AlertsService.ShowAlert(messageTitle, message, "Ok"));
        }

        /// <summary>
        /// A data-unavailable error from a service call replaces the whole list with the exception
        /// message, discarding earlier entries.
        /// </summary>
        public override void CallWebServiceDataUnavailable(DataUnavailableException ex)
        {
            base.CallWebServiceDataUnavailable(ex);
            ShowDataUnavailable(ex.Message);
        }

        public void ShowDataUnavailable(string message)
        {
            DataList = new VMUIComponentList<VMListEntry>();
            VMListEntryMessage entry = new VMListEntryMessage(message);
            DataList.List.Add(entry);
            UpdateView();
        }
    }
}
