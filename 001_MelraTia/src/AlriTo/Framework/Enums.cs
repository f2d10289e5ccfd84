namespace AlriTo.Core.Data
{
    public enum AppTypologyEnum
    {
        Particulares
    }

    public enum ResponseStatusEnum
    {
        Ok,
        Error
    }
}

namespace MelraTia
{
    public enum AuthorizationType
    {
    }
}

namespace MelraTia.Core
{
    /// <summary>
    /// The main menu entry the user is in.
    /// </summary>
    public enum MenuItem
    {
        Default,
        Dashboard
    }
}

namespace MelraTia.Core.Enum
{
    /// <summary>
    /// The operations the server can report as unavailable (operations availability), by name.
    /// </summary>
    public enum AppOperationId
    {
        SaldosMovimentos, PosicaoIntegrada, IBAN, EntreContasCA, Imediatas, Interbancarias,
        PagamentoServicos, PagamentoEstado, PagamentoSegurancaSocial, PagamentoComunicacoes,
        Cartoes, DetalheCartao, MovimentosCartao, ResumoExtracto, PagamentoCartao, CarregamentoCartao,
        TransferirDO, TransferirCP, AlterarModalidadePagamento, DetalheCampanhas, CancelCard, AskPin,
        ApplePay, MyProject, CAPronto, Credito, TorvaBex
    }

    public enum SliderType { Unspecified, Duration, TotalAmount, Monthly, None = Unspecified, GoalDeadline = Duration, MonthlyDelivery = Monthly }

    public enum CatReturnView { TeensList, CardOperations }

    /// <summary>
    /// The PIN-change steps in the order the screens go (the activities step with ++ and --); the
    /// activities name them by position.
    /// </summary>
    public enum CatChangePinProgress
    {
        DefinePin, ConfirmPin, Password,
        Start = DefinePin, NewPin = ConfirmPin, ConfirmNewPin = Password,
        PinDefinition = DefinePin, PinConfirmation = ConfirmPin, Okta = Password
    }

    /// <summary>
    /// The subscription steps in the order the screens go (the activities step with ++ and --); the
    /// activities name them by position.
    /// </summary>
    public enum CatSubscriptionProgress
    {
        TeenData, TeenPhone, SmsCode, DefinePIN, ConfirmPIN, TeenEmail, EmailCode, Documentation, Permission,
        Start = TeenData, Phone = TeenPhone, Sms = SmsCode, PinCode = DefinePIN, ConfirmPinCode = ConfirmPIN,
        Email = TeenEmail, Permissions = Permission,
        HOME = TeenData, SMS_SENT = TeenPhone, EMAIL = SmsCode, EMAIL_SENT = DefinePIN, RECOIL = ConfirmPIN,
        CODE = TeenEmail, CODE_SENT = EmailCode, PIN_CONFIRMATION = Documentation, PIN_SELECTION_SUCCESS = Permission
    }

    public enum CatDocType { CG, PP, GeneralConditions = CG, PrivacySafety = PP }

    public enum CmdACDocType
    {
        FIN, FID, DIC, CG, GDPR, RS,
        TW22K207 = FIN, TW22K206 = FID, TW22K185 = DIC, TW081 = CG, TW22K172 = GDPR, TW1002 = RS
    }

    public enum CapDocType
    {
        PreHireFIN, PreHirePlan, PreHireConsumerAssist, CreditInfoFIN, CreditInfoPlan, CreditHireContract,
        FIN = PreHireFIN, PlanCI = PreHirePlan, WDIAssist = PreHireConsumerAssist, QuoteFin = CreditInfoFIN, FinancingPlan = CreditInfoPlan
    }

    public enum DpNetDcDocType { FIN, CG, FID }

    public enum DpNetObDocType { FIN, CG, FID }

    public enum MpCoDocType { FIN, CG, FID, Fin = FIN, Cg = CG, Fid = FID }

    public enum MpDcDocType { FIN, CG, FID }

    public enum MpObDocType { FIN, CG, FID, FIRST = FIN, SECOND = CG, THIRD = FID }
}

namespace MelraTia.Core.Utils
{
    /// <summary>
    /// The steps of an account-opening process, as the account-opening server numbers its status:
    /// the way through in order from Started, then the ends that stop it.
    /// </summary>
    public enum CmdAccountCreationStep
    {
        NotStarted, Started, AuthorizeAccessCga, AMAAuthentication, AMAValidation, AMAFetchingData, AMAReturned,
        RequestEmployerDataOnAMA, EmailMissing, EmailInformed, EmailPendingValidation, EmailVerified, EmailReturned,
        TaxObligationsChosen, AnsweredQuestions, GDPRAnswered, GettingEmployerData, ConsultEmployer,
        ConsultEmployerForbidden, ConsultEmployerOutdated, EmployerDataReturned, EmployerDataUpdated,
        EmployerDataCompleted, AgencySelected, GeneralConditionsAccepted, PasswordSelected, PINSelected,
        AwaitingForChallenge, ChallengeAnswered, OpeningCodeEntered, CredentialsConfired, WaitForAccountCreation,
        CreatingAccount, AccountCreationOngoing, ProcessUnderAnalysis, AccountCreationSuccess, Finished,
        CMDError, InsufficientData, AlreadyClient, NotACustomer, RejectedNationality, OtherNationality,
        NotInAdulthood, HasForeignTaxObligations, AccountCreationFailed, Abandoned, AMATokenExpired, ProcessTimeout
    }
}

namespace MelraTia.Core.ContentLoader
{
    /// <summary>
    /// Size of a campaign image (LARGE and SMALL are the same sizes under the server's names).
    /// </summary>
    public enum ImgType
    {
        Large,
        Small,
        LARGE = Large,
        SMALL = Small
    }
}

namespace MelraTia.Core.Application.DPNet
{
    public enum DPNetEnum
    {
        DPNet,
        DPNetSuper,
        dpnet = DPNet, DomiciliationMB = DPNet, Deposito = DPNet, Poupanca = DPNetSuper
    }
}

namespace MelraTia.Core.Application.CardWallet
{
    public enum CwActivationStatus { Step0, Step1, Step2, Step3, Step4 }
}

namespace MelraTia.App
{
    public enum TransferType { BetweenCAAccountNumber, BetweenCAIban, Immediate, Inter }

    /// <summary>
    /// Kinds of state payment reference.
    /// </summary>
    public enum StatePaymentType { RV, RVN, RVNT }

    public enum CellphoneOperators { NotChosen, TMN, Vodafone, NOS, UZO, Moche, Lyca, WTF, PT, SapoADSL, NetPac }

    public enum ProductOptionType { OptimusNOS, Lyca, PT, MEO }

    public enum PaymentOptionType { Sapo, Netpac }

    public enum PaymentNatureType { TrabalhadoresServiçoDomestico, TrabalhadoresIndependentes, SeguroSocialVoluntario }

    public enum RateOfPayType { MensalMesCompleto, MensalMesIncompleto, Horaria }
}
