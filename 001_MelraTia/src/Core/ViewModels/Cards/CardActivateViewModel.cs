namespace MelraTia.Core.ViewModels.Cards
{
    using System;
    using System.Threading.Tasks;
    using AlriTo.Core.Data;
    using MelraTia.App;
    using MelraTia.Core.ContentLoader;
    using MelraTia.Core.Language;
    using MelraTia.Core.Utils;
    using meltania.Proxies;
    using Microsoft.AppCenter.Crashes;
    using DorroVan;

    /// <summary>
    /// Class to display Card Activate Screen
    /// </summary>
    public class CardActivateViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Must be set through ChallengePositions before the ChallengePositionsData properties are
        /// read, as they dereference it without a null check.
        /// </summary>
        private ChallengePositionsData challengePositions;

        /// <summary>
        /// Get Analytic screen name
        /// </summary>
        public override string AnalyticsScreenName
        {
            get => AnalyticsEvents.CardActivateNav;
        }

        /// <summary>
        /// Gets the AuthenticationMessage property.
        /// </summary>
        public VMUIComponentLabel AuthenticationMessage { get; private set; }

        /// <summary>
        /// Gets or sets the LabelAuthenticationTitle property.
        /// </summary>
        public VMUIComponentLabel LabelAuthenticationTitle { get; private set; }

        // Header Fields
        /// <summary>
        /// Gets or sets the CardNameLabel property.
        /// </summary>
        public VMUIComponentLabel CardNameLabel { get; private set; }

        /// <summary>
        /// Gets or sets the CardImage property.
        /// </summary>
        public VMUIComponentImage CardImage { get; private set; }

        /// <summary>
        /// Gets or sets the CardHolderNameTitle property.
        /// </summary>
        public VMUIComponentLabel CardHolderNameTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardHolderNameLabel property.
        /// </summary>
        public VMUIComponentLabel CardHolderNameLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardNumberTitle property.
        /// </summary>
        public VMUIComponentLabel CardNumberTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardNumberLabel property.
        /// </summary>
        public VMUIComponentLabel CardNumberLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardAccountNumberTitle property.
        /// </summary>
        public VMUIComponentLabel CardAccountNumberTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardAccountNumberLabel property.
        /// </summary>
        public VMUIComponentLabel CardAccountNumberLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardTypeTitle property.
        /// </summary>
        public VMUIComponentLabel CardTypeTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardTypeLabel  property.
        /// </summary>
        public VMUIComponentLabel CardTypeLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardValidTitle property.
        /// </summary>
        public VMUIComponentLabel CardValidTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardValidLabel property.
        /// </summary>
        public VMUIComponentLabel CardValidLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardSituationTitle property.
        /// </summary>
        public VMUIComponentLabel CardSituationTitleLabel { get; set; }

        /// <summary>
        /// Gets or sets the CardSituationLabel property.
        /// </summary>
        public VMUIComponentLabel CardSituationLabel { get; set; }

        /// <summary>
        /// Gets or sets the ChallengePositionsData first position property
        /// </summary>
        public string PositionChallenge1 { get; set; }

        /// <summary>
        /// Gets or sets the ChallengePositionsData second position property
        /// </summary>
        public string PositionChallenge2 { get; set; }

        /// <summary>
        /// Gets or sets the ChallengePositionsData third position property
        /// </summary>
        public string PositionChallenge3 { get; set; }

        /// <summary>
        /// Gets or sets the ChallengePositionsData first data property
        /// </summary>
        public string ChallengePositionsData1 { get => string.Format("{0}", this.challengePositions.Position1); }

        /// <summary>
        /// Gets or sets the ChallengePositionsData second data property
        /// </summary>
        public string ChallengePositionsData2 { get => string.Format("{0}", this.challengePositions.Position2); }

        /// <summary>
        /// Gets or sets the ChallengePositionsData third data property
        /// </summary>
        public string ChallengePositionsData3 { get => string.Format("{0}", this.challengePositions.Position3); }

        /// <summary>
        /// Gets or sets the property for the CurrentCard
        /// </summary>
        public ConsultaCartoesOutputCartao CurrentCard { get; set; }

        /// <summary>
        /// Gets or sets the property for the ChallengePositions
        /// </summary>
        public ChallengePositionsData ChallengePositions
        {
            get => this.challengePositions;
            set
            {
                this.challengePositions = value;
                var helpCaptionLabel = this.LanguageService["Controls_Label_lblChallengeCaptionText_Colon", string.Empty, TextResource.CONTROLS];
                // Ordinal suffixes are appended to each position; positions 2, 5 and 7 give " 2ª,
                // 5ª e 7ª" after the caption.
                helpCaptionLabel += string.Format(" {0}ª, {1}ª e {2}ª", this.challengePositions.Position1, this.challengePositions.Position2, this.challengePositions.Position3);
                // AuthenticationMessage is created in the constructor, so this setter relies on it
                // existing before any value is assigned.
                this.AuthenticationMessage.Text = helpCaptionLabel;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardActivateViewModel"/> class.
        /// </summary>
        public CardActivateViewModel()
        {
            this.BackNavigationEnable = true;
            this.Title = this.LanguageService["Ecra_Message_ActivarCartao", "!Activar Cartão!", TextResource.MESSAGE];
            this.AuthenticationMessage = new VMUIComponentLabel();
            this.LabelAuthenticationTitle = new VMUIComponentLabel { Text = this.LanguageService["Activity_Title_Autenticacao", string.Empty, TextResource.ECRAS] };
        }

        /// <inheritdoc/>
        public override void ViewDidLoad()
        {
            // The card is taken from CardManager at load; DesignacaoCartao is dereferenced without
            // a check, so a card must be selected before this screen opens.
            this.CurrentCard = CardManager.Instance.CardData;
            // Spaces are removed from the card name before looking up its display data.
            var cardData = CardHelper.GetCard(this.CurrentCard.DesignacaoCartao.Replace(" ", string.Empty), this.CurrentCard);

            if (cardData == null)
            {
                // Without matching display data, a default image and the raw card name are used.
                this.CardImage = new VMUIComponentImage() { ImageName = "ca_default" };
                this.CardNameLabel = new VMUIComponentLabel() { Text = this.CurrentCard.DesignacaoCartao };
            }
            else
            {
                // An additional name takes precedence over the card designation when it is not
                // blank.
                var cardTypeName = !string.IsNullOrWhiteSpace(cardData.AditionalName) ? cardData.AditionalName : this.CurrentCard.DesignacaoCartao;
                this.CardImage = new VMUIComponentImage() { ImageName = ContentAccess.GetFileNameFromUrl(cardData.ImageURL) };
                this.CardNameLabel = new VMUIComponentLabel() { Text = cardTypeName };
            }

            this.CardHolderNameTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblNomeCartao", "!NOME NO CARTÃO!", TextResource.CONTROLS] };
            this.CardHolderNameLabel = new VMUIComponentLabel() { Text = this.CurrentCard.NomeCliente };
            this.CardNumberTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS] };
            // Only a protected form of the card number is shown.
            this.CardNumberLabel = new VMUIComponentLabel() { Text = CardHelper.ProtectCard(this.CurrentCard.NrCartao) };
            this.CardAccountNumberTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblNumConta", "!Nº CONTA!", TextResource.CONTROLS] };
            this.CardAccountNumberLabel = new VMUIComponentLabel() { Text = this.CurrentCard.NrConta };
            this.CardTypeTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblTipoCartao", "!TIPO!", TextResource.CONTROLS] };
            this.CardTypeLabel = new VMUIComponentLabel() { Text = CardHelper.GetCardTypeName(CardHelper.GetCardType(this.CurrentCard.NrCartao)) };
            this.CardValidTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblValidadeCartao", "!VALIDADE!", TextResource.CONTROLS] };
            this.CardValidLabel = new VMUIComponentLabel() { Text = this.CurrentCard.DataValidade };
            this.CardSituationTitleLabel = new VMUIComponentLabel() { Text = this.LanguageService["Controls_Label_lblSituacaoCartao", "!SITUAÇÃO!", TextResource.CONTROLS] };
            this.CardSituationLabel = new VMUIComponentLabel() { Text = this.CurrentCard.SituacaoCartao };
        }

        /// <inheritdoc />
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("activatecard");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Activates the current card
        /// </summary>
        public async Task DoActivate()
        {
            var request = new ActivarCartaoData()
            {
                NrCartao = this.CurrentCard.NrCartao,
                AccaoPretendida = "02",
                NomeCartao = this.CurrentCard.NomeCliente
            };

            var challengeData = new ChallengeData()
            {
                Value1 = this.PositionChallenge1,
                Value2 = this.PositionChallenge2,
                Value3 = this.PositionChallenge3
            };

            // Recorded before the call so the base class knows which service is running.
            this.ServiceCalled = "InserirRetirarCartaoListaNegra";

            await this.CallWebService(async () => await ServiceManager.Current.Invoke<MelraTia.Core.Services.InserirRetirarCartaoListaNegra>(request, challengeData), true, string.Empty);
        }

        /// <inheritdoc />
        public override void CallWebServiceSucceed(OutputData output)
        {
            // Shared by both the success and error dialogs; either way the user returns to the
            // card list.
            Action onClick = () =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardActivateNav, AnalyticsEvents.CardsNav);
                this.NavigationService.GoToCards();
            };

            var okButtonText = this.LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            var message = string.Empty;
            // Outputs other than SucessData or ErrorData show no dialog and do not navigate.
            switch (output)
            {
                case SucessData _:
                    message = this.LanguageService["Ecra_Message_CartaoActivado", "!Cartão activo com sucesso!", TextResource.MESSAGE];
                    this.AlertsService.ShowSuccess(string.Empty, message, okButtonText, onClick);
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CardActivateSuccess);
                    break;
                case ErrorData _:
                    message = this.LanguageService["Ecra_Message_CartaoNaoActivado", "!Não foi possível atualizar o cartão, contacte o seu balcão para mais informações!", TextResource.MESSAGE];
                    this.AlertsService.ShowAlert(string.Empty, message, okButtonText, onClick, true);
                    EvreTor.Instance.AnalyticsService.AddEvent(Core.Application.AnalyticsEventType.Business, AnalyticsEvents.CardActivateFailure);
                    break;
            }
        }

        /// <inheritdoc/>
        public override bool CanNavigateBack(out bool popOne)
        {
            // Back navigation is allowed and popOne is false, which differs from popping a single
            // screen.
            popOne = false;
            return true;
        }
    }
}
