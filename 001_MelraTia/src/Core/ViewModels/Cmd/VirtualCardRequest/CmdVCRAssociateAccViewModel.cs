/*
 * Screen where the user picks the account to link to a new virtual card. CreateDataList reads the
 * valid accounts from the shared VCR cache, sorts them by NrConta, fills each IBAN with an awaited
 * lookup, and publishes the list as DataSource. Picking a row writes the account and the debit
 * card image into the cache; the general conditions and completion screens read both later.
 * IsValid depends on that pick, and NavigateNextAsync moves on to the general conditions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.VirtualCardRequest
{
    public class CmdVCRAssociateAccViewModel : CmdBaseCRAssociateAccViewModel
    {
        /// <summary>
        /// Stays null when the cache has no valid cards. Row indexes passed to OnCellPicked refer
        /// to this sorted order.
        /// </summary>
        public List<CmdVCRAccountData> DataSource;
        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCRAssociateNav;
        public override string SelectAccountText => LanguageService["Message_cmd_vcr_associate_acc_virtual_label",
            "!Seleccione conta a associar ao cartão virtual.!", TextResource.MESSAGE];
        public override string InformationTitle => LanguageService["Message_cmd_vcr_account_infotitle",
            "!Informação!", TextResource.MESSAGE];
        public override string InformationText => LanguageService["Message_cmd_vcr_account_infodescription",
            "!O Cartão de Débito Virtual Mastercard está disponível para Clientes titulares de Contas de Depósito à Ordem elegíveis. Pode ser utilizado para efectuar compras online, em aplicações como por exemplo Uber, Paypal, Booking e adicionar a serviços de pagamentos como o Apple Pay. Para criar o seu Cartão Virtual seleccione a conta DO que pretende associar ao referido cartão e defina um PIN. Em poucos passos pode começar a fazer as suas compras!!",
            TextResource.MESSAGE];

        public string SelectIBANTextAccount => LanguageService["Message_cmd_vcr_associate_IBAN_fixed_msg_label",
            "!IBAN!", TextResource.MESSAGE];
        public string DefaultCardImage => LanguageService["cmd_default_card_image",
            "https://cdn.bank.example/PublishingImages/wallet.png", TextResource.CUSTOM_CONTENTS];
        public string DebitImage => LanguageService["cmd_debit_card_image",
            "https://cdn.bank.example/PublishingImages/wallet-debit.png", TextResource.CUSTOM_CONTENTS];

        public CmdVCRAssociateAccViewModel()
        {
            Title = LanguageService["Message_cmd_Vcr_cardlist_title", "!Cartão Virtual!", TextResource.MESSAGE];
            // Starts with the default image. It switches to the debit image once a row is picked.
            CardImageUrl = DefaultCardImage;
        }

        public override void ViewWillAppear()
        {
            // LocationID is set before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("vcrassociateaccount");
            base.ViewWillAppear();
        }

        public override void OnCellPicked(int index)
        {
            // The index must match a row position in the sorted DataSource.
            var item = DataSource[index];
            EvreTor.Instance.CmdVCRCache.SelectedAccount = item;
            // The chained assignment updates both this view model's CardImageUrl and the cache
            // value that later screens bind to.
            EvreTor.Instance.CmdVCRCache.SelectedCardImageUrl = CardImageUrl = DebitImage;
            OnCellPickedEvent?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Contains no await, so it finishes synchronously.
        /// </summary>
        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdVCRAssociateNav,
                AnalyticsEvents.CmdVCRGeneralConditionsNav);
            NavigationService.GoToCmdVCRGeneralConditions();
        }

        public override async Task CreateDataList()
        {
            var accounts = EvreTor.Instance.CmdVCRCache.ValidCards;
            // A null cache list gives null here, and DataSource becomes null. Otherwise the result
            // is a new list in ascending NrConta order.
            var orderedContas = accounts?.OrderBy(account => account.NrConta).ToList();
            if (orderedContas != null)
            {
                foreach (var account in orderedContas)
                {
                    // Lookups run one after another, each awaited before the next account starts.
                    account.IBAN = await GetCurrentAccountIBANAsync(account.NrConta);
                }
            }

            DataSource = orderedContas;
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// False until OnCellPicked has stored an account.
        /// </summary>
        public override bool IsValid() => EvreTor.Instance.CmdVCRCache.SelectedAccount != null;
    }
}
