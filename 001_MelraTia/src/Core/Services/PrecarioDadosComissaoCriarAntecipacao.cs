/*
 * Requests the commissions that CAPrecarioDadosComissaoCriarAntecipacaoMethod prices for an
 * account number, a value date and an invoice amount. It returns one ComissaoData for each
 * returned commission, in the back end's order.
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
    public class PrecarioDadosComissaoCriarAntecipacao : BaseService
    {

        public override async Task<OutputData> _Invoke()
        {

            var method = new CAPrecarioDadosComissaoCriarAntecipacaoMethod();
            var input = (PrecarioDadosComissaoCriarAntecipacaoMobileInput)method.Input;

            // Input1 is cast directly, so an input that is not a ComissaoCriarAntecipacaoData
            // throws InvalidCastException before any call is made.
            input.Input.NrConta = ((ComissaoCriarAntecipacaoData)(Input1)).NrConta;
            input.Input.DataValor = ((ComissaoCriarAntecipacaoData)(Input1)).DataValor;
            input.Input.ValorFactura = ((ComissaoCriarAntecipacaoData)(Input1)).ValorFactura;

            await base.CallMethod(method);

            var output = (PrecarioDadosComissaoCriarAntecipacaoOutput)method.Output;

            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();


            // A null Comissoes array leaves the returned list empty but non-null.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoCriarAntecipacaoOutputComissoes comissao in output.Comissoes)
                {
                    // The seven fields are copied without change. For example, an output with four
                    // commissions yields four entries.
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
