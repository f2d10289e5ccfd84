/*
 * Requests the commissions that CAPrecarioDadosComissaoCriarAgendamentoTesourariaMethod prices for
 * a treasury account number, a value date and an invoice amount. It returns them as a
 * ComissoesData with one ComissaoData per returned commission, in the order received.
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
    public class PrecarioDadosComissaoCriarAgendamentoTesouraria : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAPrecarioDadosComissaoCriarAgendamentoTesourariaMethod();
            var input = (PrecarioDadosComissaoCriarAgendamentoTesourariaMobileInput)method.Input;

            // Input1 is cast directly each time, so an input other than
            // ComissaoCriarAgendamentoTesourariaData throws InvalidCastException before any call
            // is made.
            input.Input.NrContaCATesouraria = ((ComissaoCriarAgendamentoTesourariaData)(Input1)).NrContaCATesouraria;
            input.Input.DataValor = ((ComissaoCriarAgendamentoTesourariaData)(Input1)).DataValor;
            input.Input.ValorFactura = ((ComissaoCriarAgendamentoTesourariaData)(Input1)).ValorFactura;

            await base.CallMethod(method);

            var output = (PrecarioDadosComissaoCriarAgendamentoTesourariaOutput)method.Output;

            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();


            // When the output has no Comissoes array, the result still carries an empty, non-null
            // list.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoCriarAgendamentoTesourariaOutputComissoes comissao in output.Comissoes)
                {
                    // Each of the seven fields is copied as is. For example, two commissions in
                    // the output produce a two-entry list.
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
