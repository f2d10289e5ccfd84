/*
 * Looks up a single fund. The quote date, subscription id and fund code from the caller's
 * ConsultaFundoData go into the CAConsultaFundo request. After the call, each field of the
 * ConsultaFundoOutput is copied one to one into a FundoData.
 */
using AlriTo.Core.Data;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaFundo : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaFundoMethod method = new CAConsultaFundoMethod();
            ConsultaFundoMobileInput input = (ConsultaFundoMobileInput)method.Input;
            // Input1 is cast directly three times, so a caller passing any other data type gets an
            // InvalidCastException before the request is sent.
            input.Input.DataCotacao = ((ConsultaFundoData)Input1).DataCotacao;
            input.Input.SubscriptionId = ((ConsultaFundoData)Input1).SubscriptionId;
            input.Input.CodigoFundo = ((ConsultaFundoData)Input1).CodigoFundo;
            await CallMethod(method);
            // The output is read without a null check, so the call must leave a
            // ConsultaFundoOutput. Otherwise the initializer below throws a
            // NullReferenceException.
            ConsultaFundoOutput output = method.Output as ConsultaFundoOutput;
            // FundoData field names mirror the output's, and the values are copied without
            // conversion or rounding, including CasasDecimais.
            return new FundoData()
            {
                TipoFundo = output.TipoFundo,
                CodigoFundo = output.CodigoFundo,
                DescritivoFundo = output.DescritivoFundo,
                TipoSubscricao = output.TipoSubscricao,
                TipoResgate = output.TipoResgate,
                NrUPSMinimoSubscricao = output.NrUPSMinimoSubscricao,
                ValorMinimoSubscricao = output.ValorMinimoSubscricao,
                NrUPSMinimoSubscricaoSubsequente = output.NrUPSMinimoSubscricaoSubsequente,
                ValorMinimoSubscricaoSubsequente = output.ValorMinimoSubscricaoSubsequente,
                DataMinSubscricaoResgate = output.DataMinSubscricaoResgate,
                DataFixaSubscricao = output.DataFixaSubscricao,
                Cotacao = output.Cotacao,
                DataCotacao = output.DataCotacao,
                FamiliaDMIF = output.FamiliaDMIF,
                GrupoDMIF = output.GrupoDMIF,
                CodigoMoeda = output.CodigoMoeda,
                RentabilidadeMediaAnul = output.RentabilidadeMediaAnul,
                CasasDecimais = output.CasasDecimais
            };
        }
    }
}
