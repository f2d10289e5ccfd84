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

    public enum SliderType { Unspecified, None, Duration, TotalAmount, Monthly }

    public enum CatReturnView { TeensList, CardOperations }

    public enum CatChangePinProgress { Password, DefinePin, ConfirmPin }

    public enum CatSubscriptionProgress { TeenData, TeenPhone, SmsCode, TeenEmail, EmailCode, Documentation, Permission, DefinePIN, ConfirmPIN }

    public enum CatDocType { CG, PP }

    public enum CmdACDocType { FIN, FID, DIC, CG, GDPR, RS }

    public enum CapDocType { PreHireFIN, PreHirePlan, PreHireConsumerAssist, CreditInfoFIN, CreditInfoPlan, CreditHireContract }

    public enum DpNetDcDocType { FIN, CG, FID }

    public enum DpNetObDocType { FIN, CG, FID }

    public enum MpCoDocType { FIN, CG, FID }

    public enum MpDcDocType { FIN, CG, FID }

    public enum MpObDocType { FIN, CG, FID }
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
        DPNetSuper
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
