using AlriTo.Core.Data;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using System.Threading.Tasks;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Looks up a social-security contribution before it is paid: the server answers the amount due
    /// and the entity for the given contributor, period and pay.
    /// </summary>
    public class ConsultaPagamentosSegSocial : BaseService {
        public override async Task<OutputData> _Invoke() {
            CAConsultaPagamentosSegSocialMethod method = new CAConsultaPagamentosSegSocialMethod();
            ConsultaPagamentosSegSocialMobileInput input = (ConsultaPagamentosSegSocialMobileInput)method.Input;
            PropertyCopier.Copy((ConsultaPagamentoSegSocialData)Input1, input.Input);

            await CallMethod(method);

            ConsultaPagamentoSegSocialOutputData data = new ConsultaPagamentoSegSocialOutputData();
            PropertyCopier.Copy(method.Output as ConsultaPagamentosSegSocialOutput, data);
            return data;
        }
    }
}
