/*
 * Prices a transfer into a permanent account and returns the commissions as ComissoesData. The
 * source is NrCtaCartao, the destination is ContaPermanente and the amount is Montante, all from
 * TransferenciaContaPermanenteData. The value date is the current time. After the awaited call,
 * each returned commission is copied into a ComissaoData.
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
    public class PrecarioDadosComissaoTransferenciaPermanente : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAPrecarioDadosComissaoTransferenciaPermanenteMethod method = new CAPrecarioDadosComissaoTransferenciaPermanenteMethod();
            PrecarioDadosComissaoTransferenciaPermanenteMobileInput input = (PrecarioDadosComissaoTransferenciaPermanenteMobileInput)method.Input;

            // These are direct casts, so a wrong Input1 type throws InvalidCastException at this
            // first assignment, before the call.
            input.Input.ContaOrigem = ((TransferenciaContaPermanenteData)Input1).NrCtaCartao;
            input.Input.ContaDestino = ((TransferenciaContaPermanenteData)Input1).ContaPermanente;
            // The value date comes from the device clock at the moment of the request, not from
            // the input.
            input.Input.DataValor = Convert.ToDateTime(DateTime.Now);
            input.Input.Montante = ((TransferenciaContaPermanenteData)Input1).Montante;
            await CallMethod(method);
            PrecarioDadosComissaoTransferenciaPermanenteOutput output = (PrecarioDadosComissaoTransferenciaPermanenteOutput)method.Output;

            ComissoesData comissoes = new ComissoesData();
            comissoes.Comissoes = new System.Collections.Generic.List<ComissaoData>();
            // A null Comissoes list leaves the result with an empty, non-null list. Otherwise
            // there is one ComissaoData per returned item.
            if (output.Comissoes != null)
            {
                foreach (PrecarioDadosComissaoTransferenciaPermanenteOutputComissoes comissao in output.Comissoes)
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
