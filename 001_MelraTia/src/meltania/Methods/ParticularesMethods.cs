/*
 * Empty subclasses bind each client operation's mobile input type to its output type. The base is
 * written as meltania.Methods.AlriToMethod in full because that namespace is not imported here,
 * only meltania.Proxies and the Particulares proxies. The first six classes return their own
 * output types. The rest return the shared MethodOutput.
 */
using meltania.Proxies;
using AlriTo.Core.Framework.Proxies.Particulares;

namespace AlriTo.Core.Framework.Methods.Particulares
{
    public class AlertasValidacaoDocumentosMethod : meltania.Methods.AlriToMethod<AlertasValidacaoDocumentosMobileInput, AlertasValidacaoDocumentosOutput> { }

    public class AlteracaoConsentimentosClienteMethod : meltania.Methods.AlriToMethod<AlteracaoConsentimentosClienteMobileInput, AlteracaoConsentimentosClienteOutput> { }

    public class ConfirmClientEmailMethod : meltania.Methods.AlriToMethod<ConfirmClientEmailMobileInput, ConfirmClientEmailOutput> { }

    public class ConfirmClientMobilePhoneMethod : meltania.Methods.AlriToMethod<ConfirmClientMobilePhoneMobileInput, ConfirmClientMobilePhoneOutput> { }

    public class ConsultaConsentimentosClienteMethod : meltania.Methods.AlriToMethod<ConsultaConsentimentosClienteMobileInput, ConsultaConsentimentosClienteOutput> { }

    public class ConsultaMoradaMethod : meltania.Methods.AlriToMethod<ConsultaMoradaMobileInput, ConsultaMoradaOutput> { }

    /// <summary>
    /// From this class on, the output is the shared MethodOutput, so these operations return
    /// nothing beyond what that base type carries.
    /// </summary>
    public class SetClientEmailMethod : meltania.Methods.AlriToMethod<SetClientEmailMobileInput, MethodOutput> { }

    public class SetClientGeneralConditionsMethod : meltania.Methods.AlriToMethod<SetClientGeneralConditionsMobileInput, MethodOutput> { }

    public class SetClientMobilePhoneMethod : meltania.Methods.AlriToMethod<SetClientMobilePhoneMobileInput, MethodOutput> { }

    public class SetClientPinMethod : meltania.Methods.AlriToMethod<SetClientPinMobileInput, MethodOutput> { }

    /// <summary>
    /// The three subscription-state classes differ only in their input types, because all three
    /// share MethodOutput.
    /// </summary>
    public class SetSubscriptionStateToActivatedMethod : meltania.Methods.AlriToMethod<SetSubscriptionStateToActivatedMobileInput, MethodOutput> { }

    public class SetSubscriptionStateToCanceledMethod : meltania.Methods.AlriToMethod<SetSubscriptionStateToCanceledMobileInput, MethodOutput> { }

    public class SetSubscriptionStateToInactivatedMethod : meltania.Methods.AlriToMethod<SetSubscriptionStateToInactivatedMobileInput, MethodOutput> { }
}
