/*
 * Asks the back end for the commission, settlement date, operation value and estimated value of an
 * investment fund order. The fields come from the caller's ConsultaIntermediaOrdensData. The
 * result is a ComissoesData with one entry, or with none when the method gives no output.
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
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class ConsultaIntermediaOrdens: BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAConsultaIntermediaOrdensMethod();
            var input = (ConsultaIntermediaOrdensMobileInput)method.Input;

            // Input1 is cast directly at each use, so an input of any other type throws
            // InvalidCastException before the call. NrUPSSpecified is copied as a separate field
            // alongside NrUPS.
            input.Input.DataValorizacao = ((ConsultaIntermediaOrdensData)(Input1)).DataValorizacao;
            input.Input.Fundo = ((ConsultaIntermediaOrdensData)(Input1)).Fundo;
            input.Input.NrContaInvestimento = ((ConsultaIntermediaOrdensData)(Input1)).NrContaInvestimento;
            input.Input.NrUPSSpecified = ((ConsultaIntermediaOrdensData)(Input1)).NrUPSSpecified;
            input.Input.SubscriptionId = ((ConsultaIntermediaOrdensData)(Input1)).SubscriptionId;
            input.Input.TipoOperacao = ((ConsultaIntermediaOrdensData)(Input1)).TipoOperacao;
            input.Input.NrUPS = ((ConsultaIntermediaOrdensData)(Input1)).NrUPS;
            input.Input.ValorPatrimonial = ((ConsultaIntermediaOrdensData)(Input1)).ValorPatrimonial;

            await base.CallMethod(method);

            // A direct cast: a null output stays null, but an output of another type throws
            // InvalidCastException.
            var output = (ConsultaIntermediaOrdensOutput)method.Output;

            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();

            // A null output leaves the list empty rather than throwing, so callers always get a
            // non-null Comissoes list.
            if (output != null)
            {
                retvalue.Comissoes.Add(new ComissaoData()
                {
                    ValorComissao = (output.ValorComissao),
                    DataLiquidacao = output.DataLiquidacao,
                    ValorOperacao = output.ValorOperacao,
                    ValorEstimadoOperacao = output.ValorEstimadoOperacao
                });

            }

            return retvalue;
        }
    }
}
