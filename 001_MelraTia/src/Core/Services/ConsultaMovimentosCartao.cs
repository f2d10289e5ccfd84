/*
 * Fetches the movements of a card account for the card number, account number and date range in
 * MovimentoCartaoData. The card, account, client and dates come back from the server's output, not
 * from the request, and go onto a new result object. Each movement is copied with its amount
 * signed by the D/C indicator: debits become negative. The original amount and currency are copied
 * unchanged. A missing or differently typed output gives an empty result.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Methods;
using meltania.Proxies;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaMovimentosCartao : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAConsultaMovimentosCartaoMethod();
            var input = (ConsultaMovimentosCartaoMobileInput)method.Input;
            input.Input.NrCartao = ((MovimentoCartaoData)Input1).NrCartao;
            input.Input.NrConta = ((MovimentoCartaoData)Input1).NrConta;
            input.Input.DataFim = ((MovimentoCartaoData)Input1).DataFim;
            // The dates are passed through as given, and no range check is made here.
            input.Input.DataInicio = ((MovimentoCartaoData)Input1).DataInicio;

            await CallMethod(method);

            var output = method.Output as ConsultaMovimentosCartaoOutput;
            var cardMovements = new ConsultaMovimentosCartaoRequestData();

            if (output != null)
            {
                // These values come from the reply, so they reflect what the server returned
                // rather than what was asked for.
                cardMovements.NrCartao = output.NrCartao;
                cardMovements.DataFim = output.DataFim;
                cardMovements.DataInicio = output.DataInicio;
                cardMovements.NrCliente = output.NrCliente;
                cardMovements.NrConta = output.NrConta;
                // The list exists whenever an output does, and it stays empty when Movimentos is
                // null.
                cardMovements.Movimentos = new System.Collections.Generic.List<DetalheConsultaMovimentosCartaoOutputMovimento>();

                if (output.Movimentos != null)
                {
                    foreach (var item in output.Movimentos)
                    {
                        decimal amountWithSign = item.Montante;
                        // Same sign rule as the statement summary: Montante 40.00 with DC "D"
                        // becomes -40.00, and any other value, including "d", keeps its sign.
                        if (item.DC.Equals("D"))
                        {
                            amountWithSign = amountWithSign * (-1);
                        }
                        var movement = new DetalheConsultaMovimentosCartaoOutputMovimento();
                        movement.DC = item.DC;
                        movement.DataMovimento = item.DataMovimento;
                        movement.DataValor = item.DataValor;
                        movement.Descritivo1 = item.Descritivo1;
                        movement.Descritivo2 = item.Descritivo2;
                        movement.Descritivo3 = item.Descritivo3;
                        movement.MoedaOriginal = item.MoedaOriginal;
                        movement.Montante = amountWithSign;
                        // Only Montante is signed; MontanteOriginal keeps the server's value, so a
                        // debit shows a negative Montante beside a positive original amount.
                        movement.MontanteOriginal = item.MontanteOriginal;

                        cardMovements.Movimentos.Add(movement);
                    }
                }
            }
            return cardMovements;
        }
    }
}
