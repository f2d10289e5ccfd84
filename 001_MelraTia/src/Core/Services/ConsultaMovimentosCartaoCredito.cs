using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaMovimentosCartaoCredito : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaMovimentosCartaoCreditoMethod m = new CAConsultaMovimentosCartaoCreditoMethod();

            var Input = (ConsultaMovimentosCartaoCreditoMobileInput)m.Input;
            // Each field casts Input1 again, so all four lines require it to be a
            // MovimentoCartaoCreditoData.
            Input.Input.NrCartao= ((MovimentoCartaoCreditoData)Input1).NrCartao;
            Input.Input.NrContaCartao= ((MovimentoCartaoCreditoData)Input1).NrContaCartao;
            Input.Input.DataFim = ((MovimentoCartaoCreditoData)Input1).DataFim;
            // The source field is DataInicio and the target is DataInicial; this line is where the
            // differently named start dates are matched.
            Input.Input.DataInicial = ((MovimentoCartaoCreditoData)Input1).DataInicio;

            await CallMethod(m);

            ConsultaMovimentosCartaoCreditoOutput res = m.Output as ConsultaMovimentosCartaoCreditoOutput;
            ConsultaMovimentosCartaoCreditoRequestData cardMovements = new ConsultaMovimentosCartaoCreditoRequestData();
            if (res != null)
            {
               cardMovements.NrContaCartao = res.NrContaCartao;
               // The list is created as soon as output exists. A response with null Movimentos
               // therefore yields an empty list rather than a null one.
               cardMovements.Movimentos = new List<DetalheConsultaMovimentosCartaoCreditoOutputMovimento>();
                if (res.Movimentos != null)
                {
                   
                    foreach (ConsultaMovimentosCartaoCreditoOutputMovimento consultaMovimentosCartaoOutputMovimento in res.Movimentos)
                    {
                        var amountWithSign = consultaMovimentosCartaoOutputMovimento.Montante;

                        // The comparison is exact and case-sensitive. DC "D" with Montante 25.00
                        // becomes -25.00, while "C", "d" or any other value keeps 25.00.
                        // MontanteOriginal is never re-signed.
                        if(consultaMovimentosCartaoOutputMovimento.DC.Equals("D")){

                            amountWithSign *= decimal.MinusOne;
                        }



                      // DC is still copied alongside the signed amount, so callers can see both
                      // the original marker and the resulting sign.
                      DetalheConsultaMovimentosCartaoCreditoOutputMovimento movement = new DetalheConsultaMovimentosCartaoCreditoOutputMovimento
                        {
                            DC = consultaMovimentosCartaoOutputMovimento.DC,
                            DataMovimento = consultaMovimentosCartaoOutputMovimento.DataMovimento,
                            DataEfectivaMovimento = consultaMovimentosCartaoOutputMovimento.DataEfectivaMovimento,
                            LinhaDescritivo1 = consultaMovimentosCartaoOutputMovimento.LinhaDescritivo1,
                            LinhaDescritivo2 = consultaMovimentosCartaoOutputMovimento.LinhaDescritivo2,
                            LinhaDescritivo3 = consultaMovimentosCartaoOutputMovimento.LinhaDescritivo3,
                            MoedaOriginal = consultaMovimentosCartaoOutputMovimento.MoedaOriginal,
                            Montante = amountWithSign,
                            MontanteOriginal = consultaMovimentosCartaoOutputMovimento.MontanteOriginal,
                        };
                        cardMovements.Movimentos.Add(movement);
                    }

                }
            }

            return cardMovements;

  
        }
    }
}
