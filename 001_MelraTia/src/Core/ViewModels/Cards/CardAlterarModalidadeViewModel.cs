/*
 * Lets the user pick a new credit card payment modality from fixed percentage options and passes
 * the choice on to a resume step. The change view model loads card details, shows the current
 * modality and offers a selector row. The selector view model lists the same seven percentages and
 * writes the pick into the shared VMMultipleSelectionManager before going back. Confirm is enabled
 * only for a modality different from the current one, and confirming stores the request in
 * TransactionManager before navigating to the resume screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CreditCardChangePaymentMethodViewModel : CardBaseViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.CreditCardChangeMethodNav; } }

        /// <summary>
        /// Built only when confirm passes validation; CallService sends it, so it is null until
        /// then.
        /// </summary>
        public AlteracaoModalidadePagamentoCartaoCreditoData Data { get; set; }
        public CAListEntryGenericSelector ListEntryMethodSelector { get; set; }
        /// <summary>
        /// Assigned in DefineEntriesForRequestData; its subtitle text is what HasValidTextInput
        /// compares the selection against.
        /// </summary>
        public VMListEntrySubtitleInline CurrentPaymentMethodListEntry { get; set; }

        public CreditCardChangePaymentMethodViewModel()
        {
            Title = LanguageService["Ecra_Title_AlterarModalidadePagamento",
                                    "!Alterar Modalidade Pagamento!",
                                    TextResource.ECRAS];

        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The reset happens once per load, before any selection can be made on this page.
            VMMultipleSelectionManager.Reset();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardchangepaymentmethod");
            base.ViewWillAppear();

            // Runs on every appearance, including the return from the selector page, so the button
            // state follows the latest SelectedItem.
            HasValidTextInput();
        }

        public override async void CreateDataList()
        {
            base.CreateDataList();

            // define method
            CreateCallServiceButton();

            // CurrentPaymentMethodListEntry is assigned in DefineEntriesForRequestData, so this
            // await comes before that entry is added to the list below.
            await GetCreditCardDetailsAndAvailableBalance();

            // add spacer
            DataList.List.Add(new VMListEntryEmpty(2));

            // define entries
            DataList.List.Add(CurrentPaymentMethodListEntry);

            CreateListEntryMethodSelector();

            // refresh ui
            UpdateView();
        }

        public override bool HasValidTextInput()
        {
            // check if still has no method selected, if not, available to continue, if yes, not available to continue
            return VMMultipleSelectionManager.SelectedItem != null && !VMMultipleSelectionManager.SelectedItem.Description.Equals(CurrentPaymentMethodListEntry.SubtitleLabel.Text) ? MakeConfirmButtonGreen() : MakeConfirmButtonDisabled();
        }

        void CreateCallServiceButton()
        {
            CallServiceButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnConfirmar",
                                             string.Empty,
                                             TextResource.CONTROLS],
                OnClick = new Func<Task>(() =>
                {
                    return Task.Run(() =>
                    {

                        // Validation runs again at click time because UpdateComponentEvent turns
                        // the button green without comparing the choice against the current
                        // modality.
                        if (!HasValidTextInput())
                        {
                            string neutralbutton = LanguageService["Controls_Label_btnNeutral",
                                                         string.Empty,
                                                         TextResource.CONTROLS];

                            string message = LanguageService["Ecra_Message_ModalidadeNaoAlterada",
                                                        "!Não seleccionou uma modalidade diferente da actual!",
                                                        TextResource.MESSAGE];

                            AlertsService
                                .ShowAlert(string.Empty,
                                                    message,
                                                    neutralbutton,
                                                    null);
                        }
                        else
                        {
                            // The modality sent is the selected item's Description, the same text
                            // that validation compared against the current modality.
                            Data = new AlteracaoModalidadePagamentoCartaoCreditoData
                            {
                                ModalidadePagamento = VMMultipleSelectionManager.SelectedItem.Description,
                                NrContaCartao = CardManager.Instance.CardData.NrContaCartao
                            };

                            // set transaction manager
                            TransactionManager.Current.TransactionData = Data;

                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CreditCardChangeMethodNav, AnalyticsEvents.CreditCardChangeMethodResumeNav);

                            NavigationService.GoToCreditCardChangePaymentMethodResume();
                        }
                    });
                })
            };
        }

        void CreateListEntryMethodSelector()
        {
            // add detail entry
            VMListEntryDetail detailEntry = new VMListEntryDetail(LanguageService["Controls_Label_lblModalidadePretendida",
                                                "!Modalidade Pretendida!",
                                                TextResource.CONTROLS],
                                         1, EntryDetailType.Standard_Small);
            DataList.List.Add(detailEntry);

            // create detail dropdown selector
            string castMandatoryText = LanguageService["Controls_Label_lblObrigatorio",
                                                        string.Empty,
                                                        TextResource.CONTROLS];

            string newMethod = LanguageService["Controls_Label_lblNovoMetodoPagamento",
                                                "!Nova Modalidade de Pagamento!",
                                                TextResource.CONTROLS];

            // The instance is a CAListEntryPaymentMethodSelector, stored through the property
            // typed as CAListEntryGenericSelector.
            ListEntryMethodSelector = new CAListEntryPaymentMethodSelector(newMethod, null, castMandatoryText);

            // create options for selector
            List<IVMSelectableItem> selections = new List<IVMSelectableItem>
            {
                new ChangePaymentMethod { Method = "5%" },
                new ChangePaymentMethod { Method = "10%" },
                new ChangePaymentMethod { Method = "20%" },
                new ChangePaymentMethod { Method = "30%" },
                new ChangePaymentMethod { Method = "50%" },
                new ChangePaymentMethod { Method = "75%" },
                new ChangePaymentMethod { Method = "100%" },
            };

            ListEntryMethodSelector.Items = selections;

            // When the row is selected, its items are copied into the shared selection manager.
            ListEntryMethodSelector.SelectedComponentEvent += () => VMMultipleSelectionManager.Items = ListEntryMethodSelector.Items;
            // Any update marks confirm green without checking the value; the click handler checks
            // it again through HasValidTextInput.
            ListEntryMethodSelector.UpdateComponentEvent += () => MakeConfirmButtonGreen();

            DataList.List.Add(ListEntryMethodSelector);
        }

        protected override void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
            // get card information 
            string actualMethod = cartaoCreditoRequestData.ModalidadeActualPagamento;
            // The current modality is also kept in the shared CardManager as
            // ActualPaymentModality, outside this view model.
            CardManager.Instance.ActualPaymentModality = actualMethod;
            CurrentPaymentMethodListEntry = new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblModalidadeActualPagamento",
                                                                        "!Modalidade Actual de Pagamento!",
                                                                        TextResource.CONTROLS],
                                                                        actualMethod,
                                                                        SubtitleInlineType.Standard);
        }

        protected override Task<OutputData> CallService(ChallengeData challengeData = null)
        {
            // Submits the Data built on confirm and passes through the challenge when one is
            // given; Data is null if confirm never passed validation.
            return ServiceManager.Current.Invoke<TransferenciaCartaoCreditoPermanente>(Data, challengeData);
        }

    }

    /// <summary>
    /// Selection page for the payment modality; it hands the choice back through
    /// VMMultipleSelectionManager rather than returning a value.
    /// </summary>
    public class CreditCardChangePaymentSelector : MultiSelectionViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.CreditCardChangeSelectorPaymentNav; } }

        public CreditCardChangePaymentSelector()
        {
            BackNavigationEnable = true;

            Title = LanguageService["Ecra_Title_AlterarModalidadePagamento",
                                    "!Alterar Modalidade Pagamento!",
                                    TextResource.ECRAS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardchangepaymentselector");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Load the select options to display in pop up
        /// </summary>
        public override void LoadOptions()
        {
            // define selectable items
            List<IVMSelectableItem> selections = new List<IVMSelectableItem>
            {
                new ChangePaymentMethod { Method = "5%" },
                new ChangePaymentMethod { Method = "10%" },
                new ChangePaymentMethod { Method = "20%" },
                new ChangePaymentMethod { Method = "30%" },
                new ChangePaymentMethod { Method = "50%" },
                new ChangePaymentMethod { Method = "75%" },
                new ChangePaymentMethod { Method = "100%" },
            };

            VMMultipleSelectionManager.Items = selections;

            // call the default
            base.LoadOptions();
        }

        protected override void OnCellSelectedAction(int index)
        {
            // index is a position in Options; the as cast yields null for an item that is not a
            // ChangePaymentMethod, and that null becomes SelectedItem.
            var option = Options[index] as ChangePaymentMethod;

            VMMultipleSelectionManager.SelectedItem = option;

            // The change page reads SelectedItem again in its ViewWillAppear to update the confirm
            // button.
            NavigationService.GoBack();
        }
    }
}
