/*
 * Prices a transfer from a card account to the current card's account and returns the commissions
 * as ComissoesData. The source account comes from the TransferenciaDoData input and the
 * destination from CardManager's shared card data. The value date is the current time, and the
 * amount is converted to an int before the backend call.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDO : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAPrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMethod method = new CAPrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMethod();
            PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMobileInput input = method.Input as PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMobileInput;
            // With "as", a wrong input type gives null here, and the next line then throws
            // NullReferenceException rather than InvalidCastException.
            TransferenciaDoData transferenciaDoData = Input1 as TransferenciaDoData;

            input.Input.ContaOrigem = transferenciaDoData.NrContaCartao;
            input.Input.ContaDestino = CardManager.Instance.CardData.NrConta;

            input.Input.DataValor = Convert.ToDateTime(DateTime.Now);
            // Montante goes through Convert.ToInt32, so the request carries a whole-number amount.
            input.Input.Montante = Convert.ToInt32(transferenciaDoData.Montante);

            await CallMethod(method);
            PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutput output = method.Output as PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutput;

            ComissoesData comissoes = new ComissoesData
            {
                Comissoes = new System.Collections.Generic.List<ComissaoData>()
            };
            // Returning early keeps an empty, non-null Comissoes list when the backend sends no
            // commissions.
            if (output.Comissoes == null) return comissoes;
            foreach (PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutputComissoes comissao in output.Comissoes)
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

            return comissoes;
        }


    }
}
