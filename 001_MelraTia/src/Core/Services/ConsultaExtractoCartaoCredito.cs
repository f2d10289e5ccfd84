/*
 * Fetches the summary of a credit card account statement, identified by account number and
 * statement number. The account data is returned together with one movement per statement line.
 * Each amount's sign is set from the debit/credit indicator, and the other fields are copied
 * unchanged.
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
    public class ConsultaExtractoCartaoCredito : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAResumoExtractoContaCartaoMethod();
            var input = (ResumoExtractoContaCartaoMobileInput)method.Input;
            input.Input.NrExtracto = ((ResumoExtractoContaCartaoData)Input1).NrExtracto;
            input.Input.NrContaCartao = ((ResumoExtractoContaCartaoData)Input1).NrContaCartao;

            await CallMethod(method);

            var output = method.Output as ResumoExtractoContaCartaoOutput;
            var cardMovements = new ResumoExtractoContaCartaoRequestData();

            if (output != null)
            {
                cardMovements.ContaCartao = output.ContaCartao;
                // With an output present the list always exists, and it stays empty when
                // ExtractoConta is null.
                cardMovements.ExtractoConta = new List<ResumoExtractoContaCartaoDetalhe>();

                if (output.ExtractoConta != null)
                {
                    foreach (var item in output.ExtractoConta)
                    {
                        decimal amountWithSign = item.Montante;
                        // Debits are negated and everything else keeps its sign. A Montante of
                        // 25.00 with indicator "D" becomes -25.00, while "C" keeps 25.00; the
                        // comparison is case-sensitive, so "d" is not negated.
                        if (item.IndicadorDebitoCredito.Equals("D"))
                        {
                            amountWithSign = amountWithSign * (-1);
                        }
                        var movement = new ResumoExtractoContaCartaoDetalhe();
                        movement.IndicadorDebitoCredito = item.IndicadorDebitoCredito;
                        movement.DataMovimento = item.DataMovimento;
                        movement.DataEfectivaMovimento = item.DataEfectivaMovimento;
                        movement.LinhaDescritivo1 = item.LinhaDescritivo1;
                        movement.LinhaDescritivo2 = item.LinhaDescritivo2;
                        movement.LinhaDescritivo3 = item.LinhaDescritivo3;
                        // Montante now carries the sign, and the indicator is still copied as
                        // well. Negating again from the indicator would turn debits back to
                        // positive.
                        movement.Montante = amountWithSign;

                        cardMovements.ExtractoConta.Add(movement);
                    }
                }
            }
            return cardMovements;
        }
    }
}
