/*
 * Holds fixed text labels for contexts, event properties, screens, interactions, services and
 * errors, and pairs each screen with a step number and a flow context in ScreenContext.
 * ScreenAnalyticContext stores all three parts of a screen's context as strings. NavigateToScreen
 * is the only method here. It sends a Business event of type AnalyticsEvents.Navigate to the
 * shared analytics service on EvreTor.Instance, with the origin and destination screens as
 * properties. Changing any label's text changes the value that every caller passes on, because
 * callers read these fields and do not copy the text.
 */
using System.Collections.Generic;
using MelraTia.App;
using MelraTia.Core.Application;

namespace MelraTia.Core.Utils
{
    /// <summary>
    /// Names the flow a screen belongs to, so that steps from different flows can be told apart.
    /// ScreenContext passes these as the third argument.
    /// </summary>
    public static class ContextType
    {
        public static string Home = "Home";
        public static string CardsList = "Lista De Cartoes";
        public static string TeensList = "Lista de Jovens";
        public static string Subscription = "Criar Adesao";
        public static string QrCode = "Consultar Codigo QR";
        public static string SubscriptionManagement = "Gestao de Adesao Activa";
        public static string SubscriptionManagementPinChange = "Alterar PIN";
        public static string SubscriptionManagementCancellation = "Cancelar Adesao";
        /// <summary>
        /// CardList and CardsList hold different text, and ScreenContext.GR8Card uses CardList, so
        /// GR8Card reports its own context and is kept apart from the CardsList screen.
        /// </summary>
        public static string CardList = "Lista de Cartões";
        public static string ToMeMenu = "Menu para Mim";
    }

    /// <summary>
    /// Property names that callers attach to events next to a value. NavigateToScreen in this file
    /// uses the keys on AnalyticsEvents, not these.
    /// </summary>
    public static class EventProperty
    {
        public static string Context = "Contexto";
        public static string Step = "Passo";
        public static string Screen = "Ecra";
        public static string DestinationScreen = "Ecra Destino";
        public static string Type = "Tipo";
        public static string Name = "Nome";
        public static string Description = "Descricao";
    }

    /// <summary>
    /// Screen titles. Several of them are reused in more than one flow: SetPin, ConfirmPin and
    /// PinError all appear twice in ScreenContext with different contexts.
    /// </summary>
    public static class ScreenName
    {
        public static string Home = "Home";
        public static string CardsList = "Lista de Cartoes";
        public static string TeensList = "Lista de Jovens";
        public static string Onboarding = "Onboarding";
        public static string TeenData = "Dados Do Jovem";
        public static string TeenPhone = "Telemovel Jovem";
        public static string SmsSentSuccess = "SMS Enviado";
        public static string SmsCode = "Codigo Telemovel";
        public static string SmsCodeError = "Codigo Telemovel Invalido";
        public static string SetPin = "Definir PIN";
        public static string ConfirmPin = "Confirmar PIN";
        public static string PinError = "PIN diferente";
        public static string TeenEmail = "Email Jovem";
        public static string EmailSentSuccess = "Email Enviado";
        public static string EmailCode = "Codigo Email";
        public static string EmailCodeError = "Codigo Email Invalido";
        public static string Documentation = "Documentacao";
        public static string GeralConditions = "Condições Gerais";
        public static string PrivacyPolicie = "Politica de Privacidade";
        public static string Permissions = "Permissoes";
        public static string QrCodeSubscriptionCreated = "Adesao Criada";
        public static string QrCodePendingSubscription = "Consultar QR Code";
        public static string QrCodeGenerate = "Gerar QR Code";
        public static string ActiveSubscriptionManagement = "Gestao de Adesao Activa";
        public static string SmPassword = "Subscription Management Password";
        public static string SmPasswordError = "Subscription Management Password Error";
        public static string PinChanged = "PIN Alterado";
        public static string ChangePin = "Alterar PIN";
        public static string SubscriptionCancellation = "Cancelar Adesao";
        public static string SubscriptionCanceled = "Adesao Cancelada";
        public static string GR8Card = "Cartao GR8";
        public static string ToMeMenu = "Menu para Mim";
        public static string Password = "Password";
        public static string Agency = "Agência DalvoTix";
        public static string Dashboard = "Dashboard";
        public static string DPNet = "DP Net";
    }

    /// <summary>
    /// Ready-made context for each tracked screen: its title, its position in its flow and the
    /// flow's name. For example, TeenData gives ScreenName "Dados Do Jovem", Step "2" and Context
    /// "Lista de Jovens". Each entry is a single shared instance whose fields are public and can be
    /// changed.
    /// </summary>
    public static class ScreenContext
    {
        public static ScreenAnalyticContext Home = new ScreenAnalyticContext(ScreenName.Home, 1, ContextType.Home);
        public static ScreenAnalyticContext CardsList = new ScreenAnalyticContext(ScreenName.CardsList, 1, ContextType.CardsList);
        public static ScreenAnalyticContext TeensList = new ScreenAnalyticContext(ScreenName.TeensList, 1, ContextType.TeensList);
        /// <summary>
        /// Onboarding opens the TeensList flow at step 1, the same step number as TeensList itself,
        /// and the flow then runs through step 16 at QrCodeSubscriptionCreated.
        /// </summary>
        public static ScreenAnalyticContext Onboarding = new ScreenAnalyticContext(ScreenName.Onboarding, 1, ContextType.TeensList);
        public static ScreenAnalyticContext TeenData = new ScreenAnalyticContext(ScreenName.TeenData, 2, ContextType.TeensList);
        public static ScreenAnalyticContext TeenPhone = new ScreenAnalyticContext(ScreenName.TeenPhone, 3, ContextType.TeensList);
        public static ScreenAnalyticContext SmsSentSuccess = new ScreenAnalyticContext(ScreenName.SmsSentSuccess, 4, ContextType.TeensList);
        public static ScreenAnalyticContext SmsCode = new ScreenAnalyticContext(ScreenName.SmsCode, 5, ContextType.TeensList);
        public static ScreenAnalyticContext SmsCodeError = new ScreenAnalyticContext(ScreenName.SmsCodeError, 6, ContextType.TeensList);
        public static ScreenAnalyticContext SetPin = new ScreenAnalyticContext(ScreenName.SetPin, 7, ContextType.TeensList);
        public static ScreenAnalyticContext ConfirmPin = new ScreenAnalyticContext(ScreenName.ConfirmPin, 8, ContextType.TeensList);
        public static ScreenAnalyticContext PinError = new ScreenAnalyticContext(ScreenName.PinError, 9, ContextType.TeensList);
        public static ScreenAnalyticContext TeenEmail = new ScreenAnalyticContext(ScreenName.TeenEmail, 10, ContextType.TeensList);
        public static ScreenAnalyticContext EmailSentSuccess = new ScreenAnalyticContext(ScreenName.EmailSentSuccess, 11, ContextType.TeensList);
        public static ScreenAnalyticContext EmailCode = new ScreenAnalyticContext(ScreenName.EmailCode, 12, ContextType.TeensList);
        public static ScreenAnalyticContext EmailCodeError = new ScreenAnalyticContext(ScreenName.EmailCodeError, 13, ContextType.TeensList);
        public static ScreenAnalyticContext Documentation = new ScreenAnalyticContext(ScreenName.Documentation, 14, ContextType.TeensList);
        public static ScreenAnalyticContext Permissions = new ScreenAnalyticContext(ScreenName.Permissions, 15, ContextType.TeensList);
        public static ScreenAnalyticContext QrCodeSubscriptionCreated = new ScreenAnalyticContext(ScreenName.QrCodeSubscriptionCreated, 16, ContextType.TeensList);
        /// <summary>
        /// The QrCode flow numbers its steps from 1 again, so a step number only means something
        /// together with its Context.
        /// </summary>
        public static ScreenAnalyticContext QrCodePendingSubscription = new ScreenAnalyticContext(ScreenName.QrCodePendingSubscription, 1, ContextType.QrCode);
        public static ScreenAnalyticContext QrCodeGenerate = new ScreenAnalyticContext(ScreenName.QrCodeGenerate, 2, ContextType.QrCode);
        public static ScreenAnalyticContext ActiveSubscriptionManagement = new ScreenAnalyticContext(ScreenName.ActiveSubscriptionManagement, 1, ContextType.SubscriptionManagement);
        /// <summary>
        /// These reuse the TeensList screen titles, but set the PIN-change context and their own
        /// step numbers: 1, 2 and 3 here, then 5, 6 and 7 for the password and result screens.
        /// </summary>
        public static ScreenAnalyticContext SmSetPin = new ScreenAnalyticContext(ScreenName.SetPin, 1, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmConfirmPin = new ScreenAnalyticContext(ScreenName.ConfirmPin, 2, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmPinError = new ScreenAnalyticContext(ScreenName.PinError, 3, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmPassword = new ScreenAnalyticContext(ScreenName.SmPassword, 5, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmPasswordError = new ScreenAnalyticContext(ScreenName.SmPasswordError, 6, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmPinChanged = new ScreenAnalyticContext(ScreenName.PinChanged, 7, ContextType.SubscriptionManagementPinChange);
        public static ScreenAnalyticContext SmSubscriptionCancellation = new ScreenAnalyticContext(ScreenName.SubscriptionCancellation, 1, ContextType.SubscriptionManagementCancellation);
        public static ScreenAnalyticContext SmSubscriptionCanceled = new ScreenAnalyticContext(ScreenName.SubscriptionCanceled, 2, ContextType.SubscriptionManagementCancellation);
        public static ScreenAnalyticContext GR8Card = new ScreenAnalyticContext(ScreenName.GR8Card, 1, ContextType.CardList);
        public static ScreenAnalyticContext ToMeMenu = new ScreenAnalyticContext(ScreenName.ToMeMenu, 1, ContextType.ToMeMenu);
    }

    /// <summary>
    /// Plain holder for the three strings that describe where a screen sits. Its fields are public
    /// and can be changed after construction.
    /// </summary>
    public class ScreenAnalyticContext
    {
        public string ScreenName;
        public string Step;
        public string Context;

        public ScreenAnalyticContext(string screenName, int step, string context)
        {
            this.ScreenName = screenName;
            // The step is turned into text here, so consumers get a string such as "7" and not an
            // int.
            this.Step = step.ToString();
            this.Context = context;
        }
    }

    /// <summary>
    /// Kinds of UI control an interaction came from, to go with InteractionNames.
    /// </summary>
    public static class InteractionType
    {
        public static string Button = "Botao";
        public static string PopUp = "PopUp";
        public static string Switch = "Switch";
    }

    /// <summary>
    /// Labels for the controls a user acts on. Some of them share text: CancelProcess and
    /// SubscriptionCancellation are both "Cancelar Adesao", so events tagged with either one carry
    /// the same value.
    /// </summary>
    public static class InteractionNames
    {
        public static string APPCATeen = "APP CA Teen Adesao";
        public static string TorvaBex = "CA Teen";

        public static string CreateSubscriptionCell = "Celula Criar Adesao";
        public static string PendingSubscriptionCell = "Celula Adesao Pendente";
        public static string ActiveSubscriptionCell = "Celula Adesao Activa";

        public static string TeensListBack = "Voltar";
        public static string ContactUs = "Linha directa";
        public static string LetsStart = "Vamos Comecar";

        public static string Back = "Retroceder";
        public static string Next = "Continuar";
        public static string Cancel = "Cancelar";
        public static string CancelProcess = "Cancelar Adesao";
        public static string OK = "Ok";
        public static string Close = "Fechar";
        public static string ResendCode = "Reenviar novo codigo";
        public static string TryAgain = "Tentar Novamente";
        public static string Skip = "Saltar";
        public static string Confirm = "Confirmar";

        public static string GeneralConditions = "Condicoes Gerais";
        public static string PrivacyPolicy = "Politica de Privacidade";
        public static string AcceptTerms = "Aceitar Informacao contratual";

        public static string PinChangePermission = "Permissao de alteracao de PIN";
        public static string PhotoUploadPermission = "Permissao upload de fotografias";

        public static string GenerateNewQrCode = "Gerar Novo QR Code";

        public static string PinChange = "Alterar PIN";
        public static string SubscriptionCancellation = "Cancelar Adesao";

        public static string AppAccessPermission = "Acesso a aplicacao";

        public static string Yes = "Sim";
        public static string No = "Nao";

        public static string CartaoGR8 = "Cartao GR8";
    }

    /// <summary>
    /// Labels for backend calls. UpdatePermissions and UpdateSubscriptionPermissions hold the same
    /// text, so the two produce identical values.
    /// </summary>
    public static class ServiceNames
    {
        public static string GetCatClients = "Obter Clientes TorvaBex";
        public static string SetClientEmail = "Definir Email Cliente";
        public static string SetClientPhone = "Definir Telemovel Cliente";
        public static string SubmitCode = "Submeter Codigo";
        public static string ResendCode = "Reenviar Codigo";
        public static string SetClientPin = "Definir Pin Cliente";
        public static string CreateSubscription = "Criar Adesao TorvaBex"; 
        public static string UpdatePermissions = "Actualizar Permissoes da Adesao";
        public static string GenerateQrCode = "Gerar QrCode";
        public static string UpdateSubscriptionPermissions = "Actualizar Permissoes da Adesao";
        public static string GetSubscriptionPermissions = "Obter Permissoes da Adesao";
        public static string ActiveAppAcess = "Activar acesso a aplicacao";
        public static string DeactivateAppAcess = "Desactivar acesso a aplicacao";
        public static string PinChange = "Alterar PIN";
        public static string SetClientGeneralConditions = "Definir Condições Gerais do Cliente";
        public static string CancelSubscription = "Cancelar Adesao";
        public static string PinChangePassword = "Challenge Alterar PIN";
    }

    /// <summary>
    /// Error categories. ServiceFail is the only one defined.
    /// </summary>
    public static class ErrorTypes
    {
        public static string ServiceFail = "Falha de Serviço";
    }

    /// <summary>
    /// Human-readable reasons that go with an error, one for each kind of input the user can enter
    /// wrongly: code, PIN or password.
    /// </summary>
    public static class ErrorDescription {
        public static string InvalidCode = "Codigo Invalido";
        public static string InvalidPin = "Pins nao coincidem";
        public static string InvalidPassword = "Password Invalida";
    }

    /// <summary>
    /// Thin wrapper around EvreTor.Instance.AnalyticsService. EvreTor.Instance must already be set
    /// up before this is called.
    /// </summary>
    public static class AnalyticsHelper
    {
        public static void NavigateToScreen(string origin, string destination){
            // Builds a new two-entry dictionary on every call. A null origin or destination is
            // passed through as the value, since only keys must be non-null.
            EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Business, AnalyticsEvents.Navigate, new Dictionary<string, string>
            {
                {AnalyticsEvents.OriginScreen, origin},
                {AnalyticsEvents.DestinationScreen, destination}
            });
        }
    }
}
