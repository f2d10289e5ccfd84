using AlriTo.Core.Data;
using AlriTo.Core.Services;
using System.Threading.Tasks;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Returns the name of the entity of a service payment, shown on the payment summary.
    /// </summary>
    public class ConsultaDesignacaoEntidade : BaseService {
        public override async Task<OutputData> _Invoke() {
            CAConsultaDesignacaoEntidadeMethod method = new CAConsultaDesignacaoEntidadeMethod();
            ConsultaDesignacaoEntidadeMobileInput input = (ConsultaDesignacaoEntidadeMobileInput)method.Input;
            input.Input.Entidade = ((PagamentoServicosData)Input1).ENTIDAD;

            await CallMethod(method);

            return new EntityDescriptionData { EntityDescription = (method.Output as ConsultaDesignacaoEntidadeOutput)?.Designacao };
        }
    }
}
