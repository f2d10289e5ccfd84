using System;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using DorroVan;
using MelraTia.Core.Output;
using AlriTo.Core.Data;

namespace MelraTia.Core.Services
{
    public class ConsultaConsentimentosCliente : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            ConsultaConsentimentosClienteMethod method = new ConsultaConsentimentosClienteMethod();
            ConsultaConsentimentosClienteInput input = ((ConsultaConsentimentosClienteMobileInput)method.Input).Input;
            // Only NrCliente is forwarded, and the cast requires Input1 to be a
            // ConsultaConsentimentosClienteData.
            input.NrCliente = ((ConsultaConsentimentosClienteData)Input1).NrCliente;
            
            await CallMethod(method);
            ConsultaConsentimentosClienteOutput output = method.Output as ConsultaConsentimentosClienteOutput;
            if (output == null)
            {
                return null;
            }
            // A flag is true only for the exact string "1". "0", "S", " 1" and null all give
            // false, because string.Compare orders null before "1" and so never returns 0 for it.
            ConsultaConsentimentosClienteOuputData ret = new ConsultaConsentimentosClienteOuputData
            {
                NrCliente = output.NrCliente,
                ProdutosNaoSimilares = string.Compare(output.ProdutosNaoSimilares, "1") == 0,
                ProdutosDeTerceiros = string.Compare(output.ProdutosDeTerceiros, "1") == 0
            };
           
            return ret;
        }
    }
}
