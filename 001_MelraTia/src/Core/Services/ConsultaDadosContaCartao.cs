/*
 * Reads the data of a card account for the given account number and returns it in a new
 * DadosContaCartao. That object holds copies of eleven fields: the account numbers, the credit
 * limits, the payment mode, the available balances and the debt balances. Although the class
 * derives from BaseServiceWithChallenge, it makes only a plain CallMethod and does no challenge
 * handling.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaDadosContaCartao : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CADadosContaCartaoMethod();
            // These are direct casts, so a method input or Input1 of another type throws
            // InvalidCastException.
            var input = (DadosContaCartaoMobileInput)method.Input;
            var dadosContaCartaoData = (DadosContaCartaoData)Input1;
            input.Input.NrContaCartao = dadosContaCartaoData.NrContaCartao;

            await CallMethod(method);

            var output = method.Output as DadosContaCartaoOutput;
            var dadosContaCartaoRequestData = new DadosContaCartaoRequestData();

            // When the output is missing or of another type, Dados stays unset and an otherwise
            // empty request data object is returned.
            if (output != null)
            {
                dadosContaCartaoRequestData.Dados = new DadosContaCartao()
                {
                    ContaDO = output.Dados.ContaDO,
                    ContaPermanente = output.Dados.ContaPermanente,
                    LimiteCreditoContaCartao = output.Dados.LimiteCreditoContaCartao,
                    LimiteCreditoContaGlobal = output.Dados.LimiteCreditoContaGlobal,
                    LimiteCreditoContaPrestacoes = output.Dados.LimiteCreditoContaPrestacoes,
                    ModalidadePagamento = output.Dados.ModalidadePagamento,
                    SaldoDisponivelContaCartao = output.Dados.SaldoDisponivelContaCartao,
                    SaldoDisponivelContaGlobal = output.Dados.SaldoDisponivelContaGlobal,
                    SaldoDisponivelContaPrestacoes = output.Dados.SaldoDisponivelContaPrestacoes,
                    SaldoDividaContaCartao = output.Dados.SaldoDividaContaCartao,
                    SaldoDividaContaPrestacoes = output.Dados.SaldoDividaContaPrestacoes
                };
            }
            return dadosContaCartaoRequestData;
        }
    }
}
