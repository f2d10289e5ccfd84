/*
 * Request and reply shapes for the client and subscription calls in this namespace. Each envelope
 * closes MobileInput<T> over a plain input class, and every reply class derives from MethodOutput.
 * The classes only hold data: nothing validates, compares or fills in fields, so null lists and
 * default numbers reach callers unchanged.
 */
using System;
using System.Collections.Generic;
using meltania.Proxies;
using DorroVan;

namespace AlriTo.Core.Framework.Proxies.Particulares
{
    public class AlertasValidacaoDocumentosMobileInput : MobileInput<AlertasValidacaoDocumentosInput> { }

    public class AlertasValidacaoDocumentosInput { }

    public class AlertasValidacaoDocumentosOutput : MethodOutput
    {
        /// <summary>
        /// Message codes sit two lists deep, first in ListaAlertas and then in each
        /// Alertas.ListaMensagens; nothing here creates either list, so a reader must allow for
        /// null or empty at both levels.
        /// </summary>
        public List<Alertas> ListaAlertas { get; set; }
    }

    public class Alertas
    {
        public List<MensagemAlerta> ListaMensagens { get; set; }
    }

    public class MensagemAlerta
    {
        public string CodigoMensagem { get; set; }
    }

    public class AlteracaoConsentimentosClienteMobileInput : MobileInput<AlteracaoConsentimentosClienteInput> { }

    /// <summary>
    /// These three strings match ConsultaConsentimentosClienteOutput field for field in name and
    /// type, so a queried value can be copied straight into a change request.
    /// </summary>
    public class AlteracaoConsentimentosClienteInput
    {
        public string NrCliente { get; set; }
        public string ProdutosNaoSimilares { get; set; }
        public string ProdutosDeTerceiros { get; set; }
    }

    public class AlteracaoConsentimentosClienteOutput : MethodOutput { }

    public class ConfirmClientEmailMobileInput : MobileInput<ConfirmClientEmailInput> { }

    public class ConfirmClientEmailInput
    {
        public string EmailToken { get; set; }
        public string ClientNumber { get; set; }
    }

    public class ConfirmClientEmailOutput : MethodOutput
    {
        /// <summary>
        /// Reads false when unset, as MobilePhoneVerified does in the phone reply.
        /// </summary>
        public bool EmailVerified { get; set; }
    }

    public class ConfirmClientMobilePhoneMobileInput : MobileInput<ConfirmClientMobilePhoneInput> { }

    public class ConfirmClientMobilePhoneInput
    {
        public string ClientNumber { get; set; }
        public string MobilePhoneToken { get; set; }
    }

    public class ConfirmClientMobilePhoneOutput : MethodOutput
    {
        public bool MobilePhoneVerified { get; set; }
    }

    public class ConsultaConsentimentosClienteMobileInput : MobileInput<ConsultaConsentimentosClienteInput> { }

    public class ConsultaConsentimentosClienteInput
    {
        public string NrCliente { get; set; }
    }

    public class ConsultaConsentimentosClienteOutput : MethodOutput
    {
        public string NrCliente { get; set; }
        public string ProdutosNaoSimilares { get; set; }
        public string ProdutosDeTerceiros { get; set; }
    }

    public class ConsultaMoradaMobileInput : MobileInput<ConsultaMoradaInput> { }

    public class ConsultaMoradaInput
    {
        /// <summary>
        /// The ConsultaMorada input and reply use lower-case names unlike the rest of this
        /// namespace, so code that maps by exact name must keep that casing.
        /// </summary>
        public string conta { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class ConsultaMoradaOutput : MethodOutput
    {
        public string contaProduto { get; set; }
        public string descricaoProduto { get; set; }
        public string numeroConta { get; set; }
        public string moradaLinha1 { get; set; }
        public string moradaLinha2 { get; set; }
        public string localidade { get; set; }
        public string codigoPostal { get; set; }
        public string pais { get; set; }
    }

    public class SetClientEmailMobileInput : MobileInput<SetClientEmailInput> { }

    public class SetClientEmailInput
    {
        public string Email { get; set; }
        public string ClientNumber { get; set; }
    }

    public class SetClientGeneralConditionsMobileInput : MobileInput<SetClientGeneralConditionsInput> { }

    public class SetClientGeneralConditionsInput
    {
        public string NrClienteTorvaBex { get; set; }
        public bool AcceptedGeneralConditions { get; set; }
    }

    public class SetClientMobilePhoneMobileInput : MobileInput<SetClientMobilePhoneInput> { }

    public class SetClientMobilePhoneInput
    {
        public string MobilePhone { get; set; }
        public string ClientNumber { get; set; }
    }

    public class SetClientPinMobileInput : MobileInput<SetClientPinInput> { }

    public class SetClientPinInput
    {
        public string NrClienteTorvaBex { get; set; }
        /// <summary>
        /// Both PIN strings are only carried; nothing here checks that they match.
        /// </summary>
        public string NewMobilePin { get; set; }
        public string NewMobilePinConfirmation { get; set; }
    }

    public class SetSubscriptionStateToActivatedMobileInput : MobileInput<SetSubscriptionStateToActivatedInput> { }

    public class SetSubscriptionStateToActivatedInput
    {
        /// <summary>
        /// The activate, cancel and inactivate inputs each hold only this one string under the same
        /// name, so they are told apart by their class alone.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }

    public class SetSubscriptionStateToCanceledMobileInput : MobileInput<SetSubscriptionStateToCanceledInput> { }

    public class SetSubscriptionStateToCanceledInput
    {
        public string NrAdesaoTorvaBex { get; set; }
    }

    public class SetSubscriptionStateToInactivatedMobileInput : MobileInput<SetSubscriptionStateToInactivatedInput> { }

    public class SetSubscriptionStateToInactivatedInput
    {
        public string NrAdesaoTorvaBex { get; set; }
    }

    public class CreateSubscriptionTorvaBexMobileInput : MobileInput<CreateSubscriptionTorvaBexInput> { }

    public class CreateSubscriptionTorvaBexInput
    {
        public string NrClienteTorvaBex { get; set; }
        public string NrCartao { get; set; }
    }

    public class CreateSubscriptionTorvaBexOutput : MethodOutput
    {
        public string SubscriptionId { get; set; }
        /// <summary>
        /// Same name and long type as TransferenciaNacionalOutput.PmcLogEntryId; it reads 0 when
        /// unset.
        /// </summary>
        public long PmcLogEntryId { get; set; }
    }

    public class GetClientsTorvaBexOutput : MethodOutput
    {
        public List<ClientTorvaBexData> ClientsTorvaBexData { get; set; }
    }

    public class ClientTorvaBexData
    {
        public string NomeClienteTorvaBex { get; set; }
        public string NrAdesaoTorvaBex { get; set; }
        public SubscriptionState EstadoAdesaoTorvaBex { get; set; }
        public string NrTelemovel { get; set; }
        public string NrClienteTorvaBex { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataNascimento { get; set; }
        public string NrCartao { get; set; }
        public string NrCartaoCompleto { get; set; }
    }

    public class GetSubscriptionAesKeyMobileInput : MobileInput<GetSubscriptionAesKeyInput> { }

    public class GetSubscriptionAesKeyInput
    {
        public string NrAdesaoTorvaBex { get; set; }
    }

    public class GetSubscriptionAesKeyOutput : MethodOutput
    {
        /// <summary>
        /// The key arrives as a string with a separate expiry DateTime and an IsValid bool; nothing
        /// here compares the expiry with the clock or with IsValid, so callers decide how the two
        /// combine.
        /// </summary>
        public string SubscriptionAesKey { get; set; }
        public DateTime AesKeyExpirationDate { get; set; }
        public bool IsValid { get; set; }
    }

    public class GetSubscriptionPermissionsMobileInput : MobileInput<GetSubscriptionPermissionsInput> { }

    public class GetSubscriptionPermissionsInput
    {
        public string NrAdesaoTorvaBex { get; set; }
    }

    public class GetSubscriptionPermissionsOutput : MethodOutput
    {
        /// <summary>
        /// An array of id and bool pairs; UpdateSubscriptionPermissionInput sends a single pair
        /// with the same PermissionId and Activated names and types, so changes go one permission
        /// at a time.
        /// </summary>
        public PermissionData[] Permissions { get; set; }
    }

    public class PermissionData
    {
        public int PermissionId { get; set; }
        public bool Activated { get; set; }
    }

    public class GetSubscriptionQRCodeMobileInput : MobileInput<GetSubscriptionQRCodeInput> { }

    public class GetSubscriptionQRCodeInput
    {
        public string NrAdesaoTorvaBex { get; set; }
        public string NrClienteTorvaBex { get; set; }
    }

    public class GetSubscriptionQRCodeOutput : MethodOutput
    {
        public string SubscriptionQRCode { get; set; }
    }

    public class ObtemDescricoesGenericasMobileInput : MobileInput<ObtemDescricoesGenericasInput> { }

    public class ObtemDescricoesGenericasInput
    {
        public string Codigo { get; set; }
        public string[] Parametros { get; set; }
    }

    public class ObtemDescricoesGenericasOutput : MethodOutput
    {
        /// <summary>
        /// An untyped System.Data.DataSet, so readers must know the table and column names and cast
        /// each cell from object; nothing here fixes the schema.
        /// </summary>
        public System.Data.DataSet Resultado { get; set; }
    }
}
