/*
 * Requests the commissions that CAPrecarioDadosComissaoCriarAdiantamentoMethod prices for a
 * treasury account number, a value date and an invoice amount. It returns one ComissaoData for
 * each commission the back end lists, in the same order.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;

using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using meltania.Utils;
using meltania.Methods;
using AlriTo.Core;
using DorroVan;
using System.Collections.Generic;
using meltania.Proxies;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;


namespace MelraTia.Core.Services
{
    public class PrecarioDadosComissaoCriarAdiantamento : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {

            var method = new CAPrecarioDadosComissaoCriarAdiantamentoMethod();
            var input = (PrecarioDadosComissaoCriarAdiantamentoMobileInput)method.Input;

            // Input1 is cast directly, so an input that is not a ComissaoCriarAdiantamentoData
            // throws InvalidCastException before any call is made.
            input.Input.NrContaCATesouraria = ((ComissaoCriarAdiantamentoData)(Input1)).NrContaCATesouraria;
            input.Input.DataValor = ((ComissaoCriarAdiantamentoData)(Input1)).DataValor;
            input.Input.ValorFactura = ((ComissaoCriarAdiantamentoData)(Input1)).ValorFactura;

            await base.CallMethod(method);

            var output = (PrecarioDadosComissaoCriarAdiantamentoOutput)method.Output;

            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();


            // A null Comissoes array gives an empty list rather than null, so callers can always
            // iterate the result.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoCriarAdiantamentoOutputComissoes comissao in output.Comissoes)
                {
                    // All seven fields are copied unchanged. For example, three commissions in the
                    // output give three entries here.
                    retvalue.Comissoes.Add(new ComissaoData()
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

            return retvalue;
        }
    }
}
