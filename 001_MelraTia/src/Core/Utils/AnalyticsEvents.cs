/*
 * Defines the fixed text labels the app uses as analytics event, service, screen and error names,
 * plus three helpers that build compound labels by string concatenation. Most labels are a
 * category prefix from the top of the class followed by a short description. Step-specific screen
 * labels are made by passing a base label through GetOperationString, which appends a step suffix.
 * All fields are static and set once, in declaration order, when the class is first used, so a
 * derived label keeps the text its inputs had at that moment. The fields are neither const nor
 * readonly, so code can reassign them at run time, but such a change does not reach labels already
 * derived from them.
 */
using System;
using System.Collections.Generic;

namespace MelraTia.Core.Utils
{
    /// <summary>
    /// Static class with no instances: every member is reached through the class name, and the
    /// field initializers below have all run before any of its static fields is first read.
    /// </summary>
    public static class AnalyticsEvents
    {
        /// <summary>
        /// Steps of a multi-screen operation, used only to choose a suffix in GetOperationString.
        /// The underlying values are assigned in declaration order from zero, so Introduction is 0
        /// and Complete is 6, and reordering the members changes the number each one converts to.
        /// Among the fields here, Error is used by one label, and no field uses Verification or
        /// Introduction.
        /// </summary>
        public enum OperationStep
        {
            /// <summary>
            /// Introduction has no arm in GetOperationString, so it returns the operation text
            /// unchanged. A member added later without its own arm behaves the same way.
            /// </summary>
            Introduction, Verification, Summary, Parameters, Confirmation, Error, Complete
        }

        /// <summary>
        /// Builds a step label by appending " - " and a lower-case Portuguese step word to the
        /// operation text. For example, CwSetPinNav ("Apple Pay - Definir pin") with Confirmation
        /// gives "Apple Pay - Definir pin - confirmacao". It reads only its arguments, so the many
        /// field initializers that call it depend only on the base field they pass in being
        /// declared above them.
        /// </summary>
        public static string GetOperationString(string operation, OperationStep step)
        {
            // The discard arm catches Introduction and any integer cast to OperationStep that has
            // no named member, returning the operation as given, even when it is null. A null
            // operation with any other step concatenates as empty, so Error then yields " - erro".
            return step switch
            {
                OperationStep.Verification => operation + " - verificacao",
                OperationStep.Parameters => operation + " - parametros",
                OperationStep.Confirmation => operation + " - confirmacao",
                OperationStep.Complete => operation + " - completo",
                OperationStep.Error => operation + " - erro",
                OperationStep.Summary => operation + " - sumario",
                _ => operation,
            };
        }

        /// <summary>
        /// Joins a screen name and an error description with " - ". For example, "Login" and "Pin
        /// Errado" give "Login - Pin Errado". A null argument is treated as empty by the
        /// concatenation, so it leaves only the separator and the other part.
        /// </summary>
        public static string GetErrorInfo(string screen, string errorDescription)
        {
            return screen + " - " + errorDescription;
        }

        /// <summary>
        /// Links an event label to the screen it happened on with the word " at ", unlike the dash
        /// used by the other two helpers. For example, Back and DashboardNav give "Retroceder at
        /// Dashboard".
        /// </summary>
        public static string AnalyticsEventScreenName(string analyticsEvent, string screenName)
        {
            return analyticsEvent + " at " + screenName;
        }

        // Functions prefixes

        public static string PrefixMyProject = "My Project - ";
        /// <summary>
        /// Each prefix ends in " - ", so a description appended directly reads "Category -
        /// Description". These prefixes must stay above every field that uses them, because static
        /// initializers run top to bottom. A prefix read before its own initializer has run is
        /// still null, and the concatenation would then silently drop it from the label.
        /// </summary>
        public static string PrefixApplePay = "Apple Pay - ";
        public static string PrefixTransfer = "Transferencias - ";
        public static string PrefixPayment = "Pagamentos - ";
        public static string PrefixCards = "Cartoes - ";
        public static string PrefixVirtualCards = "Cartoes virtuais - ";
        public static string PrefixCreditCard = "Cartao de credito - ";
        public static string PrefixCAPronto = "CA Pronto - ";
        public static string PrefixCMD = "Chave Movel Digital - ";
        /// <summary>
        /// The physical and virtual card request prefixes are used by the screen labels further
        /// down whose names begin CmdPCR and CmdVCR.
        /// </summary>
        public static string PrefixPCR = "Pedido de Cartao Fisico - ";
        public static string PrefixVCR = "Pedido de Cartao Virtual - ";
        /// <summary>
        /// Same text as BelraTorName but with the trailing " - ". It is the base for the SDK labels
        /// and for the ValmeLix 3D Secure screen labels.
        /// </summary>
        public static string PrefixValmeLix = "ValmeLix - ";
        public static string PrefixA2A = "App2App - ";
        public static string PrefixDPNet = "DP Net - ";

        // Services

        public static string GetChallenge = "Challenge";
        /// <summary>
        /// Service names are plain strings with no category prefix. A leading "Get" in the field
        /// name is not a reliable guide to the value: GetConsultaSaldo holds "ConsultaSaldo", while
        /// GetSaldoData holds "GetSaldoData". Match on the value, not the name.
        /// </summary>
        public static string GenerateNewProcessId = "GenerateNewProcessId";
        public static string GetStartSession = "StartSession";
        public static string GetConsultaSaldo = "ConsultaSaldo";
        public static string GetEndSession = "EndSession";
        public static string GetAlertasValidacaoDocumentos = "AlertasValidacaoDocumentos";
        public static string GetConsultaContasAssociadas = "ConsultaContasAssociadas";
        public static string GetSaldoData = "GetSaldoData";
        public static string GetMobileDeviceId = "GetMobileDeviceId";
        public static string GetRegisterMobile = "GetRegisterMobile";
        public static string GetCategories = "GetCategories";
        public static string GetConsultaContasSAVPorAdesaoParticular = "ConsultaContasSAVPorAdesaoParticular";
        public static string GetGoalsVision = "GetGoalsVision";
        public static string SyncAccount = "SyncAccount";
        public static string CreateMyProject = "CreateMyProject";
        public static string GetConsultaLimiteCreditoPreAprovado = "ConsultaLimiteCreditoPreAprovado";
        /// <summary>
        /// Holds "GetCustomerContext", one "Get" shorter than the field name.
        /// </summary>
        public static string GetGetCustomerContext = "GetCustomerContext";
        public static string GetDefaultValues = "GetDefaultValues";
        public static string GetConsultaEstadoProcessoCriacaoCartao = "ConsultaEstadoProcessoCriacaoCartao";
        public static string GetRegistarDispositivo = "RegistarDispositivo";
        public static string GetConsultaContas_CCO_PorAdesaoParticular = "ConsultaContas_CCO_PorAdesaoParticular";
        public static string GetConsultaContas_CD_PorAdesaoParticular = "ConsultaContas_CD_PorAdesaoParticular";
        public static string GetOpeningProcessStatusService = "OpeningProcessStatusService";
        public static string GetConsultaMovimentos = "ConsultaMovimentos";
        public static string GetBalanceForAccount = "GetBalanceForAccount";
        public static string ConsultaConsentimentosCliente = "ConsultaConsentimentosCliente";
        public static string AlteracaoConsentimentosCliente = "AlteracaoConsentimentosCliente";
        public static string ConsultaCartoesPhysical = "ConsultaCartoesPhysical";
        public static string ConsultaCartoesVirtual = "ConsultaCartoesVirtual";
        public static string InserirRetirarCartaoListaNegra = "InserirRetirarCartaoListaNegra";
        public static string GetCardTypes = "GetCardTypes";
        public static string ConsultaMorada = "ConsultaMorada";
        /// <summary>
        /// The value is just "SetCardPin", without the VCR part of the field name.
        /// </summary>
        public static string VCRSetCardPin = "SetCardPin";
        public static string PedidoCartaoVirtualWithChallenge = "PedidoCartaoVirtualWithChallenge";
        public static string GetConsultaNib = "ConsultaNib";
        /// <summary>
        /// From here to DUCPayment the values are Portuguese phrases with spaces rather than single
        /// identifiers. Code that splits or matches service names cannot assume they are free of
        /// spaces.
        /// </summary>
        public static string CellPhoneServicePayment = "Pagamento Servicos Carregamento Cartao";
        public static string CreditCardPaymentMethodChange = "Alteracao Modalidade Pagamento Cartao Credito";
        public static string CellPhoneServiceRecharge = "Carregamento Telemovel";
        public static string CreditCardPayment = "Pagamento Cartao Credito";
        public static string CreditCardTranferDO = "Transferencia Cartao Credito DO";
        public static string CreditCardPermanentTransfer = "Transferencia Cartao Credito Permanente";
        public static string ServicesPayment = "Pagamento Servicos";
        public static string NacionalTransfer = "Transferencia Nacional";
        public static string InterBankTransfer = "Transferencia Interbancaria";
        public static string DUCPayment = "Pagamento DUC";
        /// <summary>
        /// Back to single-word identifiers, which continue to the end of this group.
        /// </summary>
        public static string SignContract = "SignContract";
        public static string ActivateMobileChallenge = "ActivateMobileChallenge";
        /// <summary>
        /// Holds "ReactivarMobile3DS", without PrefixValmeLix or the SDK name.
        /// </summary>
        public static string ValmeLixReactivarMobile3DS = "ReactivarMobile3DS";
        public static string GetValmeLixSecure = "GetValmeLixSecure";
        public static string UpdateLorderioOperationStatus = "UpdateLorderioOperationStatus";

        // BelraTor

        public static string BelraTorCalled = "Chamada de SDK";
        /// <summary>
        /// This is the name of the SDK itself. It sits apart from PrefixValmeLix, which adds the " - "
        /// separator.
        /// </summary>
        public static string BelraTorName = "ValmeLix";
        /// <summary>
        /// The prefix already ends in a space and the suffix starts with one. The value is
        /// therefore "ValmeLix -  Init", with two spaces after the dash. The same applies to the other
        /// SDK labels below.
        /// </summary>
        public static string BelraTorInit = PrefixValmeLix + " Init";
        public static string BelraTorRegister = PrefixValmeLix + " Register";
        public static string BelraTorRequestStrongAuthenticationWithoutPopup = PrefixValmeLix + " RequestStrongAuthenticationWithoutPopup";
        public static string BelraTorConfirmStrongAuthentication = PrefixValmeLix + " ConfirmStrongAuthentication";
        public static string BelraTorRejectStrongAuthentication = PrefixValmeLix + " RejectStrongAuthentication";

        // Action ID names

        public static string Navigate = "Navegacao";
        /// <summary>
        /// Action labels carry no category prefix. AnalyticsEventScreenName can join one with a
        /// screen label: Navigate with LoginNav gives "Navegacao at Login".
        /// </summary>
        public static string OriginScreen = "Ecra Original";
        public static string DestinationScreen = "Ecra Destino";
        public static string OperationExecuted = "Operacao Executada";
        public static string Back = "Retroceder";

        /// <summary>
        /// Settings holds "Configuracoes", which is separate text from SettingsNav further down
        /// ("Definicoes"). A search for one will not find the other.
        /// </summary>
        public static string Settings = "Configuracoes";
        public static string DisableFingerprint = "Desativar fingerprint";
        public static string EnableFingerprint = "Ativar fingerprint";

        // My project

        public static string MpOnboardingStarted = PrefixMyProject + "Onboarding iniciou";
        /// <summary>
        /// Labels built on PrefixMyProject read "My Project - ..."; for example, MpGoalCreate is
        /// "My Project - Criacao de Objectivo".
        /// </summary>
        public static string MpGoalCreate = PrefixMyProject + "Criacao de Objectivo";
        public static string MpOnboardDocumentsStarted = PrefixMyProject + "Documento aberto";
        public static string MpReinforcement = PrefixMyProject + "Reforco Pontual";
        public static string MpAccountLiquidationPartial = PrefixMyProject + "Liquidacao parcial de conta";
        public static string MpAccountLiquidationTotal = PrefixMyProject + "Liquidacao total de conta";
        public static string MpObjectiveLiquidationPartial = PrefixMyProject + "Liquidacao parcial de objetivo";
        public static string MpObjectiveLiquidationTotal = PrefixMyProject + "Liquidacao total de objetivo";
        public static string MpSyncLiquidation = PrefixMyProject + "Sync Liquidacao";
        public static string MpGoalTransfer = PrefixMyProject + "Transferencia entre objectivos";
        public static string MpGoalCreated = PrefixMyProject + "Criar Objectivo";
        public static string MpSavingsCreated = PrefixMyProject + "Criar poupanca";
        public static string MpConfirm = PrefixMyProject + "Confirmar criacao My Project";
        public static string MpChangeParameteres = PrefixMyProject + "Alterar Parametros";
        /// <summary>
        /// Unlike its neighbours, this holds an identifier with no prefix and no spaces.
        /// </summary>
        public static string MpChangeParemetersParameters = "MpAlterarParametros";
        /// <summary>
        /// Short codes, each ending in a semicolon, so concatenating several keeps them separated
        /// without extra work. For example, MpIncreaseAmount followed by MpChangeIncrementDay gives
        /// "AM;ADI;". The codes come in activate/deactivate and increase/decrease pairs, plus one
        /// for the increment day.
        /// </summary>
        public static string MpDeactivateReinforcement = "DR;";
        public static string MpActivateReinforcement = "AR;";
        public static string MpIncreaseAmount = "AM;";
        public static string MpDecreaseAmount = "RM;";
        public static string MpIncreaseIncrement = "AI;";
        public static string MpDecreaseIncrement = "RI;";
        public static string MpChangeIncrementDay = "ADI;";
        public static string MpIncreaseDeadline = "AP;";
        public static string MpDecreaseDeadline = "RP;";
        public static string MpSetParameteres = PrefixMyProject + "Definir parametros";
        public static string MpOnboardingDefineObjectiveStarted = PrefixMyProject + "Criacao aberta";


        // CwActivate

        public static string CwActivate = PrefixApplePay + "Associar cartao";
        /// <summary>
        /// Only the first two labels in this group use PrefixApplePay; the two after them are
        /// unprefixed text, one Portuguese and one English.
        /// </summary>
        public static string CwChangePin = PrefixApplePay + "Alterar pin";
        public static string CwActivationVirtualCardSuccess = "Pedir cartao virtual";
        public static string CwActivationEncryptedDataSuccess = "Get Encrypted Data Success on Cards Wallet Activation";

        // Dashboard monitor

        public static string DashboardDeviceNotificationsSuccess = "Device notifications registered with success";

        // Card detail

        public static string CardActivateSuccess = "Ativar cartao";
        public static string CardActivateFailure = "Failure activating card";
        public static string CampaignDetailAccount = "Show campaign account detail info";
        public static string CardListCardTapped = "Card tapped on Card List";
        public static string CardListActivateCard = "Activate card on Card List";
        public static string CardCancel = "Cancelar Cartao";
        public static string CardCancelSuccess = "Cartao cancelado sucesso";

        public static string Logout = "Logout";

        // Login

        public static string Login = "Login";

        public static string RestartSubscription = "Restart Subscription on Code SMS Confirmation";

        // Transfers

        public static string TransferImmediate = PrefixTransfer + "Imediata";
        /// <summary>
        /// These three transfer labels hold the same text as PelneRexTransferNav,
        /// ImmediateTransferNav and InterBankTransferNav below. TransferNational and
        /// InterBankTransferNav are both "Transferencias - Nacional", so an event and its screen
        /// arrive under identical names.
        /// </summary>
        public static string TransferPelneRex = PrefixTransfer + "Contas CA";
        public static string TransferNational = PrefixTransfer + "Nacional";

        // Payments

        public static string PaymentState = PrefixPayment + "Estado";
        public static string PaymentSocialSecurity = PrefixPayment + "Seguranca Social";
        public static string PaymentServices = PrefixPayment + "Servicos";

        // CA Pronto a Assinar

        public static string CapCreditCompleted = PrefixCAPronto + "Pedido de credito";
        public static string CapRevokeCompleted = PrefixCAPronto + "Revogacao completa";
        public static string CapLiquidationPartialCompleted = PrefixCAPronto + "Reembolso parcial completo";
        public static string CapLiquidationTotalCompleted = PrefixCAPronto + "Reembolso total completo";

        // CMD

        public static string CmdContactUserSent = PrefixCMD + " Pedido contacto utilizador";

        // Login Exception
        public static string LoginExceptionLog = "Login Exception Log";
        /// <summary>
        /// Plain English label with no prefix, paired with LoginExceptionLog above.
        /// </summary>
        public static string RegisterExceptionLog = "Register Exception Log";
        // Event Messages
        public static string MissingTextValueForKey = "MissingTextValueForKey";
        /// <summary>
        /// These messages are fixed texts, so any detail such as an exception message has to be
        /// added by the caller, for instance through GetErrorInfo. Some are Portuguese and some
        /// English.
        /// </summary>
        public static string ServiceCalled = "Chamada de Servico";
        public static string CreatePdfFromTransactionError = "CreatePDFFromTransaction on PDFUtils.";
        /// <summary>
        /// This and GetPrecarioError end in a colon, so text appended directly follows the colon
        /// with no space.
        /// </summary>
        public static string PopulateTransactionError = "On PopulateTransactionDetails:";
        public static string GetPrecarioError = "On GetPrecario:";
        public static string GetLastSubscriptionError = "Exception happened on attempting to get last subscription";
        public static string HttpCallCheckVersionError = "Exception happened on HTTP call to Version Check API.";
        public static string UpdateContentError = "Error UpdateContent";
        public static string LanguageLoadError = "Error LoadLanguage";
        public static string FetchingCardUpdateCardError = "Fetching card image at UpdateCard on ContentAccess.";
        public static string BugForEach = "bug foreach";
        public static string BindButtonError = "Bind button at ComponentBinder exception.";
        public static string BindSwitchError = "Bind switch control at ComponentBinder exception.";
        public static string NullTransaction = "Transaction.Current is null on the CreateDataList.";
        public static string InvalidPdfNum = "Invalid PDF num";
        public static string TaskExceptionMainActivity = "UnobservedTaskException at MainActivity.";
        public static string WrongVmEntryCardListCell = "Wrong VMEntryList type at CardListViewCell.";
        public static string LamentamosDoisAnomalia = "Lamentamos (2)";
        public static string ExceptionOnLogin = "ShowTouchId failed on Login";
        public static string FailedServiceCalled = "Chamada de Servico Falhou";
        /// <summary>
        /// Both App2App labels combine PrefixA2A with an English word: "App2App - Authentication"
        /// and "App2App - Encryption".
        /// </summary>
        public static string A2AAuthentication = PrefixA2A + "Authentication";
        public static string A2AEncryption = PrefixA2A + "Encryption";

        // My project (Navigations)

        public static string MpChangeParametersNav = PrefixMyProject + "Alterar parametros";
        /// <summary>
        /// Several My Project screen labels share their text with the event labels above. For
        /// example, MpAccountLiquidatePartialNav and MpAccountLiquidationPartial both reach
        /// analytics as "My Project - Liquidacao parcial de conta".
        /// </summary>
        public static string MpObjectivesListNav = PrefixMyProject + "Lista objetivos";
        public static string MpAccountLiquidatePartialNav = PrefixMyProject + "Liquidacao parcial de conta";
        /// <summary>
        /// The three step labels derive from the base just above. Parameters gives "My Project -
        /// Liquidacao parcial de conta - parametros", and Confirmation and Complete end in " -
        /// confirmacao" and " - completo".
        /// </summary>
        public static string MpAccountLiquidatePartialParametersNav = GetOperationString(MpAccountLiquidatePartialNav, OperationStep.Parameters);
        public static string MpAccountLiquidatePartialConfirmationNav = GetOperationString(MpAccountLiquidatePartialNav, OperationStep.Confirmation);
        public static string MpAccountLiquidatePartialCompleteNav = GetOperationString(MpAccountLiquidatePartialNav, OperationStep.Complete);
        public static string MpObjectiveLiquidatePartialNav = PrefixMyProject + "Liquidacao parcial de objectivo";
        public static string MpObjectiveLiquidatePartialCompleteNav = GetOperationString(MpObjectiveLiquidatePartialNav, OperationStep.Complete);
        public static string MpObjectiveLiquidatePartialConfirmationNav = GetOperationString(MpObjectiveLiquidatePartialNav, OperationStep.Confirmation);
        /// <summary>
        /// Appends " sincronizacao" to the partial-objective base before any step suffix is added.
        /// The confirmation label below therefore becomes "My Project - Liquidacao parcial de
        /// objectivo sincronizacao - confirmacao".
        /// </summary>
        public static string MpSyncObjectiveLiquidatePartialNav = MpObjectiveLiquidatePartialNav + " sincronizacao";
        public static string MpSyncObjectiveLiquidatePartialConfirmationNav = GetOperationString(MpSyncObjectiveLiquidatePartialNav, OperationStep.Confirmation);
        public static string MpSyncObjectiveLiquidatePartialCompleteNav = GetOperationString(MpSyncObjectiveLiquidatePartialNav, OperationStep.Complete);
        /// <summary>
        /// Summary gives "My Project - Liquidacao parcial de objectivo - sumario". It is declared
        /// after the sync labels but only needs its base from above.
        /// </summary>
        public static string MpObjectiveLiquidatePartialSummaryNav = GetOperationString(MpObjectiveLiquidatePartialNav, OperationStep.Summary);
        public static string MpReinforceNav = PrefixMyProject + "Reforco";
        /// <summary>
        /// Gives "My Project - Reforco - confirmacao".
        /// </summary>
        public static string MpReinforceConfirmationNav = GetOperationString(MpReinforceNav, OperationStep.Confirmation);
        public static string MpSetAmountNav = PrefixMyProject + "Definir montante";
        public static string MpSetParametersNav = PrefixMyProject + "Definir parametros";
        public static string MpManagementCompleteNav = PrefixMyProject + "gestao completa";
        public static string MpAssociatedAccountNav = PrefixMyProject + "conta associada";
        public static string MpPinNav = PrefixMyProject + "pin";
        public static string MpIntegratedPositionNav = PrefixMyProject + "Posicao Integrada";
        public static string MpSetPhotoNav = PrefixMyProject + "definir foto";
        public static string MpChangePhotoNav = PrefixMyProject + "alterar foto";
        public static string MpObjectivesNav = PrefixMyProject + "Objetivo";
        /// <summary>
        /// English text with no prefix, unlike the My Project labels around it.
        /// </summary>
        public static string MpObjectiveDetailedNav = "My Project Objective Detailed";
        /// <summary>
        /// Complete on MpObjectivesNav gives "My Project - Objetivo - completo". Its base is
        /// declared just above, which the initializer order requires.
        /// </summary>
        public static string MpGoalCompleteNav = GetOperationString(MpObjectivesNav, OperationStep.Complete);
        public static string MpOnBoardingNav = PrefixMyProject + "Onboarding";
        public static string MpOnboardingDefineObjectiveNav = PrefixMyProject + "Onboarding definir objetivo";
        public static string MpDocumentationNav = PrefixMyProject + "Documentacao";
        public static string MpSetNameNav = PrefixMyProject + "Definir nome";
        public static string MpChangeNameNav = PrefixMyProject + "Alterar nome";
        public static string MpChangeCategoryNav = PrefixMyProject + "Alterar categoria";
        public static string MpObjectiveLiquidationSelectionNav = PrefixMyProject + "Liquidacao selecao objectivo";
        public static string MpTransferNav = PrefixMyProject + "Transferencia";
        /// <summary>
        /// Gives "My Project - Transferencia - completo", and the next line gives the same base
        /// ending in " - confirmacao".
        /// </summary>
        public static string MpTransferCompleteNav = GetOperationString(MpTransferNav, OperationStep.Complete);
        public static string MpTransferConfirmationNav = GetOperationString(MpTransferNav, OperationStep.Confirmation);
        public static string MpTransferAmountNav = PrefixMyProject + "Montante transferencia";
        public static string MpTransferObjectiveSelectionNav = PrefixMyProject + "selecao objetivo transferencia";
        public static string MpSetCategoryNav = PrefixMyProject + "Definir categoria";
        public static string MpObjectiveLiquidateTotalNav = PrefixMyProject + "Liquidacao total de objectivo";
        /// <summary>
        /// The total-objective labels derive from the base above with the Summary, Confirmation and
        /// Complete steps. The first is "My Project - Liquidacao total de objectivo - sumario".
        /// </summary>
        public static string MpObjectiveLiquidateTotalSummaryNav = GetOperationString(MpObjectiveLiquidateTotalNav, OperationStep.Summary);
        public static string MpObjectiveLiquidateTotalConfirmationNav = GetOperationString(MpObjectiveLiquidateTotalNav, OperationStep.Confirmation);
        public static string MpObjectiveLiquidateTotalCompleteNav = GetOperationString(MpObjectiveLiquidateTotalNav, OperationStep.Complete);
        public static string MpAccountLiquidationNav = PrefixMyProject + "Liquidacao de conta";
        public static string MpSummaryNav = GetOperationString(PrefixMyProject, OperationStep.Summary);
        /// <summary>
        /// Same text as MpReinforceNav, so MpReinforcementConfirmationNav below and
        /// MpReinforceConfirmationNav both come out as "My Project - Reforco - confirmacao".
        /// </summary>
        public static string MpReinforcedNav = PrefixMyProject + "Reforco";
        public static string MpReinforceCompleteNav = PrefixMyProject + "Reforco completo";
        public static string MpReinforcementConfirmationNav = GetOperationString(MpReinforcedNav, OperationStep.Confirmation);
        public static string MpCreationConfirmationNav = PrefixMyProject + "Confirmacao de criacao";
        public static string MpConclusionNav = PrefixMyProject + "Conclusao";
        public static string MpAccountLiquidateTotalNav = PrefixMyProject + "Liquidacao total de conta";
        /// <summary>
        /// Confirmation and Complete on the total-account base give "My Project - Liquidacao total
        /// de conta - confirmacao" and "... - completo".
        /// </summary>
        public static string MpAccountLiquidateTotalConfirmationNav = GetOperationString(MpAccountLiquidateTotalNav, OperationStep.Confirmation);
        public static string MpAccountLiquidateTotalCompleteNav = GetOperationString(MpAccountLiquidateTotalNav, OperationStep.Complete);
        public static string MpAccountLiquidationSelectionNav = PrefixMyProject + "Liquidacao de conta selecao";
        public static string MpDocumentNav = PrefixMyProject + "Documento";

        // Main navigations
        public static string DeeplinkNav = "Deeplink";
        /// <summary>
        /// Top-level screen labels are bare words, while section screens use a category prefix. For
        /// example, CardsDetailNav is "Cartoes - Detalhe".
        /// </summary>
        public static string DashboardNav = "Dashboard";
        public static string IntegratedPositionNav = "Posicao integrada";
        public static string CardsNav = "Cartoes";
        public static string CardsDetailNav = PrefixCards + "Detalhe";
        public static string CardsDetailExtendedNav = PrefixCards + "Detalhe completo";
        public static string CardActivateNav = PrefixCards + "Ativar";
        public static string CardOperationsNav = PrefixCards + "Operacoes";
        public static string CardMovementsNav = PrefixCards + "Movimentos";
        public static string CardMovementsDetailNav = PrefixCards + "Movimentos detalhe";
        public static string CardDateFilerNav = "Data cartao filtrar";
        public static string CardCampaignNav = PrefixCards + "Campanhas";
        public static string CardChangePaymentMethodNav = PrefixCards + "Trocar metodo de pagamento";
        public static string CardPaymentNav = PrefixCards + "Pagamento";
        public static string CardStatementNav = PrefixCards + "Extrato";
        public static string CardStatementSelectorNav = PrefixCards + "Seletor extrato";
        public static string CardBeFreeChargeNav = PrefixCards + " BeFree";
        public static string CardBeFreeResumeNav = GetOperationString(CardBeFreeChargeNav, OperationStep.Summary);
        public static string CardCancelNav = PrefixCards + " Cancelamento";
        public static string CardCancelSuccessNav = PrefixCards + " Cancelamento com Sucesso";
        // CW
        public static string VCPinChangeSetNav = PrefixVirtualCards + " Alterar pin";
        public static string VCPinChangeConfirmNav = GetOperationString(VCPinChangeSetNav, OperationStep.Confirmation);
        // ValmeLix
        public static string ValmeLixOperationsNav = PrefixValmeLix + "Lista Compras 3D Secure";
        public static string ValmeLixConfirmationNav = PrefixValmeLix + "Confirmacao 3D Secure";
        public static string ValmeLixAuthCompleteNav = PrefixValmeLix + "Autenticacao Confirmada";
        /// <summary>
        /// Although named for the Cw group, this derives from VCPinChangeSetNav, so its text starts
        /// with "Cartoes virtuais -" and ends in " - completo".
        /// </summary>
        public static string CwChangePinCompleteNav = GetOperationString(VCPinChangeSetNav, OperationStep.Complete);
        public static string EnquiriesNav = "Consultas";
        public static string IbanNav = "Iban";
        public static string MovementsFilterNav = "Filtrar movimentos";
        public static string InsuranceNav = "Seguro";
        public static string InsuranceDetailNav = "Seguro detalhe";
        /// <summary>
        /// Same text as the Login event label, "Login".
        /// </summary>
        public static string LoginNav = "Login";
        public static string RegistrationNav = "Registo";
        public static string BankBranchesMapNav = "Mapa de balcoes";
        public static string ContactsNav = "Contactos";
        public static string BiometricsNav = "Autenticacao biometrica";
        /// <summary>
        /// Contains an accented letter ("í"), unlike most labels here, which use unaccented
        /// spellings.
        /// </summary>
        public static string ChangeGDPRPermissionsNav = "Política de privacidade";
        public static string ChooseLanguageNav = "Alterar lingua";
        public static string DisclaimerNav = "Disclaimer";
        public static string ChallengeNav = "Autenticacao";
        public static string SmsCodeConfirmationNav = "Codigo confirmacao SMS";
        public static string TransfersNav = "Transferencias";
        public static string PelneRexTransferNav = PrefixTransfer + "Contas CA";
        public static string ImmediateTransferNav = PrefixTransfer + "Imediata";
        /// <summary>
        /// Holds "Transferencias - Nacional", the same text as TransferNational. It does not use
        /// the "Interbancaria" wording of the InterBankTransfer service label.
        /// </summary>
        public static string InterBankTransferNav = PrefixTransfer + "Nacional";
        public static string ServicesPaymentNav = PrefixPayment + "Servicos";
        public static string ChellphonePaymentNav = PrefixPayment + "Telemovel";
        /// <summary>
        /// Action labels for transaction buttons, with no category prefix. The third mixes
        /// Portuguese and English.
        /// </summary>
        public static string TransactionFrequentButtonAction = "Operacoes Frequentes - Transaccao";
        public static string TransactionPreAuthButtonAction = "Operacao pre-autenticada - Transaccao";
        public static string TransactionConfirmButtonOnclick = "Transaccao - Confirm Button click";
        public static string ConsultCardDateFilter = "Consulta Cartoes por data";
        public static string A2AWebViewNav = "App2App WebView";
        // CW
        public static string CWCardsListNav = PrefixApplePay + "Lista";
        public static string CWCardsActivationNav = PrefixApplePay + "Ativacao";
        /// <summary>
        /// The Error step gives "Apple Pay - Ativacao - erro".
        /// </summary>
        public static string CWCardsActivationErrorNav = GetOperationString(CWCardsActivationNav, OperationStep.Error);
        /// <summary>
        /// Also derived from the activation base, giving "Apple Pay - Ativacao - completo".
        /// </summary>
        public static string CWCardsCompleteNav = GetOperationString(CWCardsActivationNav, OperationStep.Complete);
        public static string CwSetPinNav = PrefixApplePay + "Definir pin";
        /// <summary>
        /// The set-pin step labels are "Apple Pay - Definir pin - confirmacao" and "Apple Pay -
        /// Definir pin - completo".
        /// </summary>
        public static string CwConfirmSetPinNav = GetOperationString(CwSetPinNav, OperationStep.Confirmation);
        public static string CwSetPinCompleteNav = GetOperationString(CwSetPinNav, OperationStep.Complete);
        public static string CwAuthenticationErrorNav = PrefixApplePay + "Erro autenticacao";
        public static string CwPinActivationError = PrefixApplePay + "Erro ativacao pin";
        public static string BalanceAndMovementsNav = "Saldo e movimentos";
        public static string CreditCardChangeMethodNav = PrefixCreditCard + "Alterar metodo pagamento";
        /// <summary>
        /// The credit card resume labels all use the Summary step, so each ends in " - sumario";
        /// for example, "Cartao de credito - Pagamento - sumario".
        /// </summary>
        public static string CreditCardChangeMethodResumeNav = GetOperationString(CreditCardChangeMethodNav, OperationStep.Summary);
        public static string CreditCardPaymentNav = PrefixCreditCard + "Pagamento";
        public static string CreditCardPaymentResumeNav = GetOperationString(CreditCardPaymentNav, OperationStep.Summary);
        public static string CreditCardTransferDONav = PrefixCreditCard + "Transferencia DO";
        public static string CreditCardTransferDOResumeNav = GetOperationString(CreditCardTransferDONav, OperationStep.Summary);
        public static string CreditCardTransferPermanentNav = PrefixCreditCard + "Transferencia permanente";
        public static string CreditCardTransferPermanentResumeNav = GetOperationString(CreditCardTransferPermanentNav, OperationStep.Summary);
        public static string BankBranchesNav = "Balcoes";
        public static string BankBranchesDetailNav = "Balcoes detalhe";
        public static string AdsNav = "Ads";
        public static string MenuNav = "Menu";
        public static string PaymentsNav = "Pagamentos";
        public static string HelpNav = "Help";
        /// <summary>
        /// Separate text from ChellphonePaymentNav above ("Telemovel"). CellphonePaymentResumeNav
        /// is derived from this one and gives "Pagamentos - Comunicacoes - sumario".
        /// </summary>
        public static string CellphonePaymentNav = PrefixPayment + "Comunicacoes";
        public static string StatePaymentsNav = PrefixPayment + "Estado";
        public static string SocialSecurityPaymentsNav = PrefixPayment + "Seguranca social";
        /// <summary>
        /// Summary on the social security base gives "Pagamentos - Seguranca social - sumario".
        /// </summary>
        public static string SocialSecurityPaymentsResumeNav = GetOperationString(SocialSecurityPaymentsNav, OperationStep.Summary);
        public static string CellphonePaymentResumeNav = GetOperationString(CellphonePaymentNav, OperationStep.Summary);
        /// <summary>
        /// This is computed from ServicesPaymentNav, so its value is
        /// "Pagamentos - Servicos - sumario".
        /// </summary>
        public static string ServicesPaymentResumeNav = GetOperationString(ServicesPaymentNav, OperationStep.Summary);
        public static string StatePaymentsResumeNav = GetOperationString(StatePaymentsNav, OperationStep.Summary);
        /// <summary>
        /// Derived from PelneRexTransferNav, giving "Transferencias - Contas CA - sumario".
        /// InterBankTransferResumeNav below gives "Transferencias - Nacional - sumario".
        /// </summary>
        public static string CAAccountTransferResumeNav = GetOperationString(PelneRexTransferNav, OperationStep.Summary);
        public static string ImmediateTransferResumeNav = GetOperationString(ImmediateTransferNav, OperationStep.Summary);
        public static string InterBankTransferResumeNav = GetOperationString(InterBankTransferNav, OperationStep.Summary);
        public static string AccountDetailNav = "Detalhe conta";
        public static string AccountSelectorNav = "Seletor de conta";
        public static string BeneficiariesNav = "Beneficiarios";
        public static string CreditCardChangeSelectorPaymentNav = "Alterar metodo pagamento cartao credito selector";
        /// <summary>
        /// Settings sub-screens carry no prefix even though the other sections use one.
        /// </summary>
        public static string SettingsConfirmPinNav = "Confirmar Pin";
        public static string ConfigFingerprintNav = "Configurar Fingerprint";
        public static string SettingsNav = "Definicoes";
        public static string FrequentNav = "Frequentes";
        /// <summary>
        /// A My Project label placed among the general screens; it reads "My Project - Documentos".
        /// </summary>
        public static string MpOnboardDocumentsNav = PrefixMyProject + "Documentos";
        public static string CellPhonePaymentOperatorSelectorNav = "Pagamento telemovel selecionar operador";
        /// <summary>
        /// Labels for the three menu tabs, with no prefix.
        /// </summary>
        public static string ForMeMenuNav = "Para Mim";
        public static string ConsultsMenuNav = "Consultar";
        public static string MovimentarMenuNav = "Movimentar";

        // CA Pronto a Assinar

        public static string CapCrcAuthorizationNav = PrefixCAPronto + "Autorizacao Consulta Dados CRC";
        /// <summary>
        /// Unlike the My Project flows, the CA Pronto confirmation and complete labels are written
        /// out in full rather than built with GetOperationString. They therefore have no " - "
        /// before the step word, as in "CA Pronto - Liquidacao Parcial Confirmacao".
        /// </summary>
        public static string CapSimParametersNav = PrefixCAPronto + "Simulador";
        public static string CapCreditInformationNav = PrefixCAPronto + "Informacao Credito";
        public static string CapDocumentsNav = PrefixCAPronto + "Documentos";
        public static string CapOnboardDocumentsStartedNav = PrefixCAPronto + "Documento aberto";
        public static string CapAssociatedAccountNav = PrefixCAPronto + "Associar Conta";
        public static string CapPreHireNav = PrefixCAPronto + "Pre-contratacao";
        public static string CapCreditHireNav = PrefixCAPronto + "Contratacao";
        public static string CapCreditCompleteNav = PrefixCAPronto + "Contratacao Completa";
        public static string CapCreditsNav = PrefixCAPronto + "Creditos";
        public static string CapCreditsListNav = PrefixCAPronto + "Lista Creditos";
        public static string CapCreditDetailNav = PrefixCAPronto + "Detalhe Credito";

        /// <summary>
        /// The repayment selection screen uses "Reembolso", while the partial and total screens
        /// below use "Liquidacao".
        /// </summary>
        public static string CapLiquidationSelectionNav = PrefixCAPronto + "Selecao Reembolso";
        public static string CapLiquidationPartialNav = PrefixCAPronto + "Liquidacao Parcial";
        public static string CapLiquidationPartialConfirmationNav = PrefixCAPronto + "Liquidacao Parcial Confirmacao";
        public static string CapLiquidationPartialCompleteNav = PrefixCAPronto + "Liquidacao Parcial Completa";

        public static string CapLiquidationTotalNav = PrefixCAPronto + "Liquidacao Total";
        public static string CapLiquidationTotalConfirmationNav = PrefixCAPronto + "Liquidacao Total Confirmacao";
        public static string CapLiquidationTotalCompleteNav = PrefixCAPronto + "Liquidacao Total Completa";

        /// <summary>
        /// The revoke flow has separate labels for the case without balance, each ending in "Sem
        /// Saldo".
        /// </summary>
        public static string CapRevokeNav = PrefixCAPronto + "Revogacao";
        public static string CapRevokeWithoutBalanceNav = PrefixCAPronto + "Revogacao Sem Saldo";
        public static string CapRevokeCompleteNav = PrefixCAPronto + "Revogacao Completa";
        public static string CapRevokeWithoutBalanceCompleteNav = PrefixCAPronto + "Revogacao Sem Saldo Completa";

        /// <summary>
        /// Help screens put "Ajuda" before the flow name, as in "CA Pronto - Ajuda Revogacao".
        /// </summary>
        public static string CapRevokeHelpNav = PrefixCAPronto + "Ajuda Revogacao";
        public static string CapLiquidationPartialHelpNav = PrefixCAPronto + "Ajuda Liquidacao Parcial";
        public static string CapLiquidationTotalHelpNav = PrefixCAPronto + "Ajuda Liquidacao Total";

        //Chave Movel Digital

        public static string CmdOnboardNav = PrefixCMD + "Onboarding";
        /// <summary>
        /// Each CMD screen label is PrefixCMD plus a description; for example, CmdSetEmailNav is
        /// "Chave Movel Digital - Inserir Email".
        /// </summary>
        public static string CmdGovAuthenticationNav = PrefixCMD + "Autenticacao Gov AMA";
        public static string CmdContactUserNav = PrefixCMD + "Contactar Utilizador";
        public static string CmdContactUserErrorNav = PrefixCMD + "Contactar Utilizador AMA Recusado";
        public static string CmdGovAuthenticationCompleteNav = PrefixCMD + "Autenticacao Gov AMA Completa";
        public static string CmdSetEmailNav = PrefixCMD + "Inserir Email";
        public static string CmdConfirmEmailNav = PrefixCMD + "Inserir Codigo Confirmacao Email";
        public static string CmdAmaSuccessNav = PrefixCMD + "Adesao AMA sucesso";
        public static string CmdKnowMoreNav = PrefixCMD + "Conhecer Utilizador";
        public static string CmdAccessRequestNav = PrefixCMD + "Dados Laborais";
        public static string CmdBranchNav = PrefixCMD + "Agencia";
        public static string CmdSelectAgencyNav = PrefixCMD + "Escolher agencia";
        public static string CmdSetPinNav = PrefixCMD + "Inserir Pin";
        public static string CmdConfirmPinNav = PrefixCMD + "Confirmar Pin";
        public static string CmdSetPasswordNav = PrefixCMD + "Inserir Password";
        public static string CmdConfirmPasswordNav = PrefixCMD + "Confirmar Password";
        public static string CmdDocsNav = PrefixCMD + "Documentacao";
        public static string CmdGDPRNav = PrefixCMD + "GDPR";
        public static string CmdSmsCodeNav = PrefixCMD + "Codigo SMS";
        public static string CmdCompleteNav = PrefixCMD + "Completo";
        /// <summary>
        /// The picker labels all start with "Escolher".
        /// </summary>
        public static string CmdProfessionPickerNav = PrefixCMD + "Escolher Profissao";
        public static string CmdNationalityPickerNav = PrefixCMD + "Escolher Nacionalidade";
        public static string CmdStatusCivilPickerNav = PrefixCMD + "Escolher Estado Civil";
        public static string CmdACCountryPickerNav = PrefixCMD + "Escolher pais";
        /// <summary>
        /// These three are outcome labels rather than screens, and their field names lack the Nav
        /// ending; for example, CmdACComplete is "Chave Movel Digital - Criacao conta completa".
        /// </summary>
        public static string CmdACCancel = PrefixCMD + "Criacao conta cancelado";
        public static string CmdAmaComplete = PrefixCMD + "Pedido de AMA completo";
        public static string CmdACComplete = PrefixCMD + "Criacao conta completa";

        // Pedido Cartao Debito
        public static string CmdPCRGeneralConditionsNav = PrefixPCR + "Condicoes Gerais";
        /// <summary>
        /// Physical card request screens are PrefixPCR plus a description; for example, "Pedido de
        /// Cartao Fisico - Inserir Pin".
        /// </summary>
        public static string CmdPCRAskPinNav = PrefixPCR + "Inserir Pin";
        public static string CmdPCRAskPinSuccessNav = PrefixPCR + "Inserir Pin Sucesso";
        public static string CmdPCRAskPinSMSNav = PrefixPCR + "Codigo SMS";
        public static string CmdPCRAssociateNav = PrefixPCR + "Pedido de Cartao";
        public static string CmdPCRCardDetailsNav = PrefixPCR + "Dados do Cartao";
        public static string CmdPCRCardListNav = PrefixPCR + "Lista de Cartoes";
        public static string CmdPCRCardListHelpNav = PrefixPCR + "Lista de Cartoes Ajuda";
        public static string CmdPCRKnowMoreNav = PrefixPCR + "Saber Mais";
        public static string CmdPCRShippingAddressNav = PrefixPCR + "Morada de Envio";
        public static string CmdPCRUserCardSuccessNav = PrefixPCR + "Pedido de Cartao Sucesso";
        public static string CmdPCRCardNameNav = PrefixPCR + "Nome no Cartao";

        // Depósitos Poupar+
        public static string DPNetOnboardNav = PrefixDPNet + "Onboard";
        /// <summary>
        /// DP Net screen labels are PrefixDPNet plus a description; for example, DPNetListNav is
        /// "DP Net - Lista".
        /// </summary>
        public static string DPNetListNav = PrefixDPNet + "Lista";
        public static string DPNetDetailNav = PrefixDPNet + "Detalhe";
        public static string DPNetSelectLiquidationNav = PrefixDPNet + "Liquidacao";
        public static string DPNetPartialLiquidationNav = PrefixDPNet + "Liquidacao parcial";
        /// <summary>
        /// The " - " separators here are written by hand rather than by GetOperationString. The
        /// help label adds a further " - ajuda", giving "DP Net - Liquidacao parcial - confirmacao
        /// - ajuda".
        /// </summary>
        public static string DPNetPartialLiquidationDataConfirmationNav = PrefixDPNet + "Liquidacao parcial - confirmacao";
        public static string DPNetPartialLiquidationDataConfirmationHelpNav = PrefixDPNet + "Liquidacao parcial - confirmacao - ajuda";
        public static string DPNetPartialLiquidationCompleteNav = PrefixDPNet + "Liquidacao parcial - completa";
        public static string DPNetTotalLiquidationNav = PrefixDPNet + "Liquidacao total";
        public static string DPNetTotalLiquidationCompleteNav = PrefixDPNet + "Liquidacao total - completa";
        public static string DPNetMovementDetailNav = PrefixDPNet + "Detalhe movimento";
        public static string DPNetKnowMoreNav = PrefixDPNet + "Saber mais";
        public static string DPNetHowItWorksNav = PrefixDPNet + " Como funciona";
        public static string DPNetDeadlineConfigurationNav = PrefixDPNet + " Prazo configuracao";
        public static string DPNetDeadlineConfigurationHelpNav = PrefixDPNet + " Prazo configuracao - ajuda";
        public static string DPNetAccountSelectNav = PrefixDPNet + " Seleccionar conta";
        public static string DPNetChooseAmountNav = PrefixDPNet + " Indicar montante de constituicao";
        public static string DPNetDataConfirmationNav = PrefixDPNet + " Confirmacao de dados";
        public static string DPNetChallengeNav = PrefixDPNet + " Password challenge";
        public static string DPNetContractCompleteNav = PrefixDPNet + " Contract complete";
        public static string DPNetPlusDeadlineConfigurationNav = PrefixDPNet + " Super - Prazo configuracao";
        /// <summary>
        /// Contains accented letters ("constituição"), unlike the DPNetChooseAmountNav text above,
        /// which is spelled without them.
        /// </summary>
        public static string DPNetPlusChooseAmountNav = PrefixDPNet + " Super - Indicar montante de constituição";

        /// <summary>
        /// Error screen label written as a description rather than with the Error step suffix.
        /// </summary>
        public static string DPNetPartialLiquidationErrorNav = PrefixDPNet + "Erro liquidacao parcial";

        // Pedido Cartao Virtual
        public static string CmdVCRAssociateNav = PrefixVCR + "Pedido de Cartao";
        /// <summary>
        /// Virtual card request screens are PrefixVCR plus a description; for example, "Pedido de
        /// Cartao Virtual - Definir PIN".
        /// </summary>
        public static string CmdVCRGeneralConditionsNav = PrefixVCR + "Condicoes Gerais";
        public static string CmdVCRSetPinNav = PrefixVCR + "Definir PIN";
        public static string CmdVCRConfirmPinNav = PrefixVCR + "Confirmar PIN";
        public static string CmdVCRUserCardSuccessNav = PrefixVCR + "Pedido de Cartao Sucesso";
        public static string CmdVCRAuthenticationErrorNav = PrefixVCR + "Erro autenticacao";
        public static string CmdVCRCompleteNav = PrefixVCR + "Pedido Cartao Completo";
        /// <summary>
        /// Pop-up labels with no prefix, in English.
        /// </summary>
        public static string CmdPCRPopupNav = "PCR PopUp";
        public static string CmdDepositPopupNav = "Deposit PopUp";
        /// <summary>
        /// English error labels with no prefix. GetErrorInfo can attach one to a screen:
        /// CmdBranchNav and CmdBranchSavingError give "Chave Movel Digital - Agencia - Error saving
        /// branch".
        /// </summary>
        public static string CmdContactUserError = "Error Saving User Contact Number";
        public static string CmdBranchOpeningError = "Error getting opening branch";
        public static string CmdBranchGetClosestError = "Error getting closest branch";
        public static string CmdBranchSavingError = "Error saving branch";
        public static string CmdSelectAgencyLoadingBranchesError = "Error loading branches";
        public static string CmdACDocumentationPdfNull = "Pdf is null";
        public static string CmdACDocumentationOpenClientMobileError = "Open client mobile error";
        public static string CmdACGDPROpeningError = "Opening GDPR error";
        public static string CmdACGDPRSavingError = "Opening GDPR error";
        public static string CmdConfirmEmailValidateError = "Validating email error";
        public static string CmdConfirmEmailSaveError = "Saving email error";
        public static string CmdAmaAuthenticationLinkError = "Ama Authentication link error";
        public static string CmdAmaAuthorizationError = "Ama Authorization error";
        public static string CmdSaveEmployerAmaAuthError = "Save Ama Authorization error";
        public static string CmdGetCustomerInfoError = "Get Customer Info error";
        public static string CmdOpenAccountError = "Opening account error";
        /// <summary>
        /// Status labels for the account-opening flow, plain text with the "CMD" marker written
        /// into the value itself.
        /// </summary>
        public static string CmdInvalidStatus = "CMD Invalid Status";
        public static string CmdProcessUnderAnalysisStatus = "CMD Process Under Analysis Status";
        public static string CmdSaveOpeningPinError = "Save Opening Pin Error";
        public static string CmdOpeningOccupationError = "Opening Occupation Error";
        public static string CmdOpeningEmployerDataError = "Opening Employer Data Error";
        public static string CmdGetEmployerDataError = "Get Employer Data Error";
        public static string CmdEmployerOrOccupationError = "Employer or Occupation Result Error";
        public static string CmdUnspecifiedError = "CmdUnspecifiedError";
        public static string CmdInvalidEmail = "Saving email error";
        public static string CmdAccountCreationStep = "Account Creation Step";
        /// <summary>
        /// Portuguese error label with no prefix.
        /// </summary>
        public static string WrongPinError = "Pin Errado";
        /// <summary>
        /// A plain sentence that uses the service name "PedidoCartaoDebito" as written, with no
        /// prefix.
        /// </summary>
        public static string ServiceTemporarilyUnavailable = "PedidoCartaoDebito temporariamente indisponivel";
        /// <summary>
        /// Operations labels for three card areas, each the matching prefix plus "Operacoes".
        /// CardsVCOperations holds the same text as CardOperationsNav, "Cartoes - Operacoes".
        /// </summary>
        public static string CmdVCROperations = PrefixVirtualCards + "Operacoes";
        public static string CardsVCOperations = PrefixCards + "Operacoes";
        public static string CwVCOperations = PrefixApplePay + "Operacoes";
    }
}
