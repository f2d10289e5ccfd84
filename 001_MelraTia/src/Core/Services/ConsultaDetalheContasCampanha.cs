/*
 * Fetches campaign account details for a card account. It returns the total amount of the next
 * payment and one detail object per campaign account. Each of those objects holds eight fields
 * copied from the reply: name, account, start, next payment and due dates, debt balance,
 * instalment value and total value. A missing or differently typed reply gives an empty result
 * object.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaDetalheContasCampanha : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAConsultaDetalheContasCampanhaMethod();
            var input = (ConsultaDetalheContasCampanhaMobileInput)method.Input;
            input.Input.NrContaCartao = ((ConsultaDetalheContasCampanhaData)Input1).NrContaCartao;

            await CallMethod(method);

            var output = method.Output as ConsultaDetalheContasCampanhaOutput;
            var cardMovements = new ConsultaDetalheContasCampanhaRequestData();

            if (output != null)
            {
                cardMovements.MontanteTotalProximoPagamento = output.MontanteTotalProximoPagamento;
                // The list is created whenever an output exists. A null DetalheContas therefore
                // gives an empty list, while a missing output leaves the list null.
                cardMovements.DetalheContas = new System.Collections.Generic.List<ConsultaDetalheContasCampanhaDetalhe>();

                if (output.DetalheContas != null)
                {
                    foreach (var item in output.DetalheContas)
                    {
                        // A new detail object is built for each item, so the result does not share
                        // objects with the server output.
                        var campaign = new ConsultaDetalheContasCampanhaDetalhe();
                        campaign.ContaCampanha = item.ContaCampanha;
                        campaign.DataInicio = item.DataInicio;
                        campaign.DataProximoPagamento = item.DataProximoPagamento;
                        campaign.DataVencimento = item.DataVencimento;
                        campaign.NomeCampanha = item.NomeCampanha;
                        campaign.SaldoDivida = item.SaldoDivida;
                        campaign.ValorPrestacao = item.ValorPrestacao;
                        campaign.ValorTotal = item.ValorTotal;

                        cardMovements.DetalheContas.Add(campaign);
                    }
                }
            }
            return cardMovements;
        }
    }
}
