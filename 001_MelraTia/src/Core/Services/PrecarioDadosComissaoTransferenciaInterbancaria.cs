/*
 * Prices an interbank transfer and returns the result as ComissoesData. It copies source account,
 * destination account, value date and amount from ComissaoTransferenciaInterbancariaData into the
 * backend request and awaits the call. Each returned commission then becomes a ComissaoData.
 * Unlike the card-to-account pricing, the value date and amount are taken from the input as given.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class PrecarioDadosComissaoTransferenciaInterbancaria : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAPrecarioDadosComissaoTransferenciaInterbancariaMethod method = new CAPrecarioDadosComissaoTransferenciaInterbancariaMethod();
            PrecarioDadosComissaoTransferenciaInterbancariaMobileInput input = method.Input as PrecarioDadosComissaoTransferenciaInterbancariaMobileInput;
            // A wrong input type leaves data null, and the first field copy below then throws
            // NullReferenceException before the backend is called.
            ComissaoTransferenciaInterbancariaData data = Input1 as ComissaoTransferenciaInterbancariaData;

            input.Input.ContaOrigem = data.ContaOrigem;
            input.Input.ContaDestino = data.ContaDestino;
            input.Input.DataValor = data.DataValor;
            input.Input.Montante = data.Montante;

            await CallMethod(method);
            PrecarioDadosComissaoTransferenciaInterbancariaOutput output = method.Output as PrecarioDadosComissaoTransferenciaInterbancariaOutput;

            ComissoesData comissoes = new ComissoesData
            {
                Comissoes = new System.Collections.Generic.List<ComissaoData>()
            };
            // When the backend returns no commission list, the result still holds an empty
            // Comissoes list. Otherwise the seven fields are copied item by item, in returned
            // order.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoTransferenciaInterbancariaOutputComissoes comissao in output.Comissoes)
                {
                    comissoes.Comissoes.Add(new ComissaoData()
                    {
                        CodigoComissao = comissao.CodigoComissao,
                        CodigoComissaoCentral = comissao.CodigoComissaoCentral,
                        DescritivoComissao = comissao.DescritivoComissao,
                        IVA = comissao.IVA,
                        ValorComissao = comissao.ValorComissao,
                        ValorImposto = comissao.ValorImposto,
                        Verba = comissao.Verba
                    });
                }
            }

            return comissoes;
        }
    }
}
