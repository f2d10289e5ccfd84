/*
 * Shows the IBAN of the selected account. Each ViewWillAppear rebuilds the list (account selector,
 * branch description and a first-owner entry with a blank name), then calls the ConsultaNib
 * service with the selected account number. When the result is IBANData, the success handler fills
 * in the owner name and builds the share text. It also inserts the product description under the
 * selector and appends IBAN, BIC, a spacer and a disclosure note. Finally it stores the IBAN on
 * AccountsManager and refreshes the view. Any other output goes to the base handler.
 */
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.App
{
    /// <summary>
    /// Contains the logic to request and handle the IBAN.
    /// </summary>
    public class IBANViewModel : BrilaTia
    {
        /// <summary>
        /// Kept so the success handler can fill in the owner name on the entry that CreateDataList
        /// created with an empty name.
        /// </summary>
        VMListEntryAccountOwner _firstOwnerListEntry;

        public override string AnalyticsScreenName => AnalyticsEvents.IbanNav;

        public IBANViewModel()
        {
            BackNavigationEnable = true;

            Title = LanguageService["Controls_Label_lblIban", string.Empty, TextResource.CONTROLS];
        }


        public IBANData IbanData { get; private set; }
        public VMUIComponentButton ShareIbanButton { get; set; }
        public string ShareText { get; set; }
        public CAListEntryAccountSelector AccountSelectorListEntry { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            ShareIbanButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnPartilharIBAN", "!Partilhar IBAN!", TextResource.CONTROLS]
            };
        }

        /// <summary>
        /// Declared async void because it overrides a void lifecycle method, so callers cannot
        /// await the service call started here.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("iban");
            base.ViewWillAppear();
            // Runs before the service call so that AccountSelectorListEntry and
            // _firstOwnerListEntry exist when CallWebServiceSucceed uses them.
            CreateDataList();

            AccountNumberData inputData = new AccountNumberData
            {
                AccountNumber = AccountsManager.SelectedAccount.AccountNumber
            };

            // The service name is recorded in ServiceCalled before the call is made.
            ServiceCalled = "ConsultaNib";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.ConsultaNib>(inputData), true, "");
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
            // Hides any progress indicator still showing when the screen is left.
            HideProgress();
        }

        /// <summary>
        /// Method that creates the list of items to display in the screen by default.
        /// This one will be overriden by other inherited methods to fullfill the screen's needs
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            AccountSelectorListEntry = new CAListEntryAccountSelector();
            DataList.List.Add(AccountSelectorListEntry);

            // Added right after the selector; the success handler later places the product
            // description relative to the selector instead of appending it.
            var firstAccountBalcao = new VMListEntryDetail(AccountsManager.SelectedAccount.DescBalcao, 2, EntryDetailType.Separator);
            DataList.List.Add(firstAccountBalcao);

            var firstOwnerDetailTitle = LanguageService["Controls_Label_lblPrimeiroTitular", string.Empty, TextResource.CONTROLS];
            _firstOwnerListEntry = new VMListEntryAccountOwner(firstOwnerDetailTitle, "");
            DataList.List.Add(_firstOwnerListEntry);
        }

        public override void CallWebServiceSucceed(DorroVan.OutputData output)
        {
            if (output is IBANData)
            {
                // The type test above guarantees this cast succeeds, so IbanData is not null
                // inside this branch.
                IbanData = output as IBANData;
                _firstOwnerListEntry.NameLabel.Text = IbanData.NAM; //need to refresh code, because on CreateDataList the value is still not available
                ShareText = string.Format(LanguageService["Ecra_Message_TextoSMS_PartilharIBAN", "!{0} partilhou o seu IBAN:!", TextResource.MESSAGE], IbanData.NAM);

                VMListEntryDetail secondAccountBalcao = new VMListEntryDetail(AccountsManager.SelectedAccount.DescProduto, 1, EntryDetailType.Grey);
                // Positioned through InsertBelow against AccountSelectorListEntry instead of Add,
                // so it does not end up after the IBAN and BIC entries.
                this.DataList.List.InsertBelow(secondAccountBalcao, AccountSelectorListEntry);

                VMListEntrySubtitle ibanListEntry = new VMListEntrySubtitle(LanguageService["Controls_Label_lblIban", string.Empty, TextResource.CONTROLS], IbanData.IBAN);
                DataList.List.Add(ibanListEntry);

                VMListEntrySubtitle bicListEntry = new VMListEntrySubtitle(LanguageService["Controls_Label_lblBicSwift", string.Empty, TextResource.CONTROLS], IbanData.BIC);
                DataList.List.Add(bicListEntry);

                VMListEntryEmpty defaultEmptyDescriptionListEntry = new VMListEntryEmpty(1);
                DataList.List.Add(defaultEmptyDescriptionListEntry);

                VMListEntryDetail defaultIbanStickyDescriptionListEntry = new VMListEntryDetail(LanguageService["Ecra_Message_FornecimentoIBANTerceiros", "!O fornecimento do IBAN a terceiros pode permitir o conhecimento do nome a ele associado!", TextResource.MESSAGE], 1, EntryDetailType.Separator);
                DataList.List.Add(defaultIbanStickyDescriptionListEntry);

                // Saves the fetched IBAN on AccountsManager against the selected account, beyond
                // this screen's own list.
                AccountsManager.SetSelectedAccountIBAN(IbanData.IBAN);

                UpdateView();
            }
            else
            {
                // Any output that is not IBANData is left to the base class handling.
                base.CallWebServiceSucceed(output);
            }
        }
    }
}
