/*
 * Sends a change to a client's consents: the client number and two yes/no choices, encoded as "1"
 * or "0" strings. Success is reported only when the reply has the expected output type.
 */
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Data;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class AlteracaoConsentimentosCliente : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new AlteracaoConsentimentosClienteMethod();
            AlteracaoConsentimentosClienteInput input = (method.Input as AlteracaoConsentimentosClienteMobileInput).Input;

            input.NrCliente = (Input1 as AlteracaoConsentimentosClienteData).NrCliente;
            // The server takes text flags: true becomes "1" and false becomes "0".
            input.ProdutosNaoSimilares = (Input1 as AlteracaoConsentimentosClienteData).ProdutosNaoSimilares ? "1"  :"0";
            input.ProdutosDeTerceiros = (Input1 as AlteracaoConsentimentosClienteData).ProdutosDeTerceiros ? "1": "0";

            await CallMethod(method);

            // A missing or differently typed output yields null rather than an exception.
            return method.Output is AlteracaoConsentimentosClienteOutput ? new SucessData() : null;
        }
    }
}
