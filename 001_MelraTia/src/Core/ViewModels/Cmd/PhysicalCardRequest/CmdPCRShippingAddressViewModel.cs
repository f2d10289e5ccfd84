/*
 * Loads and shows the card's shipping address. ViewDidLoad asks the ConsultaMorada service for the
 * address of the account in EvreTor.Instance.CmdPCRCache.SelectedAccount. CallWebServiceSucceed
 * turns the answer into a two-line text. NavigateNext copies that text into the shared cache
 * before moving on to card details. Until an answer has been handled, CustomerShippingAddress is
 * null and NavigateNext does nothing.
 */
using System.Threading.Tasks;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    /// <summary>
    /// Shows the address of the chosen account, where the card will be sent, for the customer to
    /// confirm.
    /// </summary>
    public class CmdPCRShippingAddressViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRShippingAddressNav;

        public string ShippingAddressMsgLabel => LanguageService["Message_cmd_pcr_shipping_address_msg", "!O cartão será enviado para a morada da conta:!", TextResource.MESSAGE];
        public string ShippingAddressMsgLabelBold => LanguageService["Message_cmd_pcr_shipping_address_msg_bold", "!Morada de envio!", TextResource.MESSAGE];
        public string ShippingAddressConfirmLabel => LanguageService["Message_cmd_pcr_shipping_address_confirm", "!Confirme que a morada está correcta.!", TextResource.MESSAGE];
        public string ConfirmAddressButtonLabel => LanguageService["Controls_Button_cmd_pcr_confirm_address", "!CONFIRMAR MORADA!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Set only by CallWebServiceSucceed, so it stays null until a ConsultaMorada answer has
        /// been handled.
        /// </summary>
        public string CustomerShippingAddress { get; private set; }

        public CmdPCRShippingAddressViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];
            BackNavigationEnable = true;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Records which service is in flight, by the name "ConsultaMorada", before
            // CallWebService runs it.
            ServiceCalled = nameof(ConsultaMorada);
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMorada>(new ConsultaMoradaInputData
            {
                conta = EvreTor.Instance.CmdPCRCache.SelectedAccount.AccountNumber
            }));
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrshippingaddress");
            base.ViewWillAppear();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Answers of any other type go to the base handler unchanged.
            if (!(output is ConsultaMoradaOutputData address))
            {
                base.CallWebServiceSucceed(output);
                return;
            }
            // Line two is optional. With parts L1, L2, P and T the text is "L1 L2", a line break,
            // then "P T". With L2 null the first line is "L1 " and keeps its trailing space.
            CustomerShippingAddress = address.moradaLinha1 + " " + (address.moradaLinha2 ?? string.Empty) + "\n" + address.codigoPostal + " " + address.localidade;
            // The property has a private setter and raises no notice itself, so the view learns of
            // the new text only through this call.
            RaiseAllPropertiesChanged();
        }

        public void NavigateNext()
        {
            if (string.IsNullOrEmpty(CustomerShippingAddress))
                return;
            // Copied into the shared cache under CardDetailsCardShippingAddress before the
            // analytics call and navigation run.
            EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress = CustomerShippingAddress;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRShippingAddressNav, AnalyticsEvents.CmdPCRCardDetailsNav);
            NavigationService.GoToCmdPCRCardDetails();
        }

        /// <summary>
        /// Shows a dialog with a title, a message and a close-button label; the label's lookup
        /// passes string.Empty where the other two pass a wrapped Portuguese text.
        /// </summary>
        public override void ShowHelp() =>
            NavigationService.ShowHelp(LanguageService["Message_cmd_pcr_account_infotitle", "!Informação!", TextResource.MESSAGE],
                LanguageService["Message_cmd_pcr_shipping_address_info", "!Para alterar a morada dirija-se a uma agência.!", TextResource.MESSAGE],
                LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
    }
}
