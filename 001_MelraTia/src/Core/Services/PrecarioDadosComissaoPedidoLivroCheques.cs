/*
 * Asks the backend for the commissions that a cheque-book request would incur and returns them as
 * a ComissoesData. _Invoke copies six fields from Input1 into the request method's input and
 * awaits CallMethod. It then maps each returned commission item one to one onto a ComissaoData.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class PrecarioDadosComissaoPedidoLivroCheques : BaseService
    {
        public async override Task<OutputData> _Invoke()
        {
            CAPrecarioDadosComissaoPedidoLivroChequesMethod method = new CAPrecarioDadosComissaoPedidoLivroChequesMethod();

            PrecarioDadosComissaoPedidoLivroChequesMobileInput input = (PrecarioDadosComissaoPedidoLivroChequesMobileInput)method.Input;
            // Each assignment casts Input1 again. An Input1 that is not
            // ComissaoPedidoLivroChequesData throws InvalidCastException here, before any backend
            // call is made.
            input.Input.ContaOrigem = ((ComissaoPedidoLivroChequesData)Input1).ContaOrigem;
            input.Input.DataValor = ((ComissaoPedidoLivroChequesData)Input1).DataValor;
            input.Input.Montante = ((ComissaoPedidoLivroChequesData)Input1).Montante;
            input.Input.checkBookType = ((ComissaoPedidoLivroChequesData)Input1).CheckBookType;
            input.Input.ChequeAOrdem = ((ComissaoPedidoLivroChequesData)Input1).ChequeAOrdem;
            input.Input.Correio = ((ComissaoPedidoLivroChequesData)Input1).Correio;
            await CallMethod(method);

            // Output is read from the same method object only after the await above has completed.
            PrecarioDadosComissaoPedidoLivroChequesOutput output = (PrecarioDadosComissaoPedidoLivroChequesOutput)method.Output;

            ComissoesData comissoes = new ComissoesData();
            comissoes.Comissoes = new System.Collections.Generic.List<ComissaoData>();
            // A null Comissoes list still yields an empty result list rather than null. For
            // example, three returned items give three ComissaoData carrying the same seven
            // values, in the order returned.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoPedidoLivroChequesOutputComissoes comissao in output.Comissoes)
                {
                    comissoes.Comissoes.Add(new ComissaoData()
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
            return comissoes;
        }
    }
}
