/*
 * Sends the quote date and subscription id from the caller's ConsultaFundosData to
 * CAConsultaFundos. It copies the ConsultaFundosOutput field by field into one FundoData, the same
 * shape ConsultaFundo fills. Unlike ConsultaFundo, no fund code goes into the request.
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
    public class ConsultaFundos : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaFundosMethod method = new CAConsultaFundosMethod();
            ConsultaFundosMobileInput input = (ConsultaFundosMobileInput)method.Input;
            // The hard casts of Input1 throw InvalidCastException if the caller passed a data type
            // other than ConsultaFundosData.
            input.Input.DataCotacao = ((ConsultaFundosData)Input1).DataCotacao;
            input.Input.SubscriptionId = ((ConsultaFundosData)Input1).SubscriptionId;
            await CallMethod(method);
            // `as` gives null for a missing or differently typed output, which would make the
            // initializer below throw.
            ConsultaFundosOutput output = method.Output as ConsultaFundosOutput;
            FundoData data = new FundoData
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
            // The result is one FundoData holding the output's fields unchanged.
            return data;
        }
    }
}
