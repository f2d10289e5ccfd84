using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class DetalheCartaoCredito : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaDetalheContaCartaoCreditoMethod m = new CAConsultaDetalheContaCartaoCreditoMethod();
            var Input = (ConsultaDetalheContaCartaoCreditoMobileInput)m.Input;
            // The cast requires Input1 to be a CartaoCreditoData; the account number is its only
            // value used.
            Input.Input.NrContaCartao = ((CartaoCreditoData)Input1).NrContaCartao;
            await CallMethod(m);
            ConsultaDetalheContaCartaoCreditoOutput res = m.Output as ConsultaDetalheContaCartaoCreditoOutput;
            CartaoCreditoRequestData cartaoCreditoRequestData = new CartaoCreditoRequestData();
            if (res == null) { return cartaoCreditoRequestData;}
            
            // Fields are copied one at a time under matching names. A field added to the output
            // needs its own line here before it reaches the caller.
            cartaoCreditoRequestData.DataLimitePagamento = res.Detalhe.DataLimitePagamento;
            cartaoCreditoRequestData.DataProximoPagamento = res.Detalhe.DataProximoPagamento;
            cartaoCreditoRequestData.DataUltimoFecho = res.Detalhe.DataUltimoFecho;
            cartaoCreditoRequestData.EntidadeMB = res.Detalhe.EntidadeMB;
            cartaoCreditoRequestData.LimiteCreditoContaCartao = res.Detalhe.LimiteCreditoContaCartao;
            cartaoCreditoRequestData.LimiteCreditoContaGlobal = res.Detalhe.LimiteCreditoContaGlobal;
            cartaoCreditoRequestData.LimiteCreditoContaPrestacao = res.Detalhe.LimiteCreditoContaPrestacao;
            cartaoCreditoRequestData.ModalidadeActualPagamento = res.Detalhe.ModalidadeActualPagamento;
            cartaoCreditoRequestData.NIBLiquidacao = res.Detalhe.NIBLiquidacao;
            cartaoCreditoRequestData.NrConta = res.Detalhe.NrConta;
            cartaoCreditoRequestData.PagamentoAtraso = res.Detalhe.PagamentoAtraso;
            cartaoCreditoRequestData.PagamentoMinimoObrigatorio = res.Detalhe.PagamentoMinimoObrigatorio;
            cartaoCreditoRequestData.ReferenciaMB = res.Detalhe.ReferenciaMB;
            // Limits, balances and debts are copied as they arrive. Nothing here re-signs them the
            // way ConsultaMovimentosCartaoCredito signs movement amounts.
            cartaoCreditoRequestData.SaldoDisponivelContaCartao=res.Detalhe.SaldoDisponivelContaCartao;
            cartaoCreditoRequestData.SaldoDisponivelContaPrestacaoes = res.Detalhe.SaldoDisponivelContaPrestacaoes;
            cartaoCreditoRequestData.SaldoDividaContaCartao = res.Detalhe.SaldoDividaContaCartao;
            cartaoCreditoRequestData.SaldoDividaContaPrestacaoes = res.Detalhe.SaldoDividaContaPrestacaoes;
            cartaoCreditoRequestData.ValorProximoPagamento = res.Detalhe.ValorProximoPagamento;

           
            return cartaoCreditoRequestData;
        }
    }
}
