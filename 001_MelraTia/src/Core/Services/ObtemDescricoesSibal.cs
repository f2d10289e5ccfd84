using AlriTo.Core.Services;
using AlriTo.Core.Data;
using System.Threading.Tasks;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Returns the SIBAL descriptions (code and text) of the requested kind, e.g. the obligation
    /// periods of a state payment.
    /// </summary>
    public class ObtemDescricoesSibal : BaseService {
        public override async Task<OutputData> _Invoke() {
            ObtemDescricoesSibalMethod method = new ObtemDescricoesSibalMethod();
            ObtemDescricoesSibalMobileInput input = (ObtemDescricoesSibalMobileInput)method.Input;
            ObtemDescricoesSibalData inputData = (ObtemDescricoesSibalData)Input1;
            input.Input.Codigo = inputData.Codigo;
            input.Input.Tipo = inputData.Tipo;

            await CallMethod(method);

            ObtemDescricoesSibalOutput output = method.Output as ObtemDescricoesSibalOutput;
            return new DescricoesSibalData(output?.Detalhe ?? new ObtemDescricoesSibalOutputDetalhe[0]);
        }
    }
}
