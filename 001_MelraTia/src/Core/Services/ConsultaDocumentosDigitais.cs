/*
 * Requests the digital documents for the last 100 days and returns a plain OutputData once the
 * call finishes, without reading the method's output.
 */
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaDocumentosDigitais : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaDocumentosDigitaisMethod _method = new CAConsultaDocumentosDigitaisMethod();
            ConsultaDocumentosDigitaisMobileInput input = (ConsultaDocumentosDigitaisMobileInput)_method.Input;

            // Both bounds use local time, and the start is 100 days before the moment of the call.
            input.Input.DataInicio = DateTime.Now.AddDays(-100);
            input.Input.DataFim = DateTime.Now;

            await CallMethod(_method);

            return new OutputData();
        }
    }
}
