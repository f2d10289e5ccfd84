/*
 * Copies the first input onto the CRC query method's inner input and awaits the call. It then maps
 * the typed output, when present, onto a new output data object.
 */
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Framework.Proxies.CAPronto;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.ObsaBex;
using meltania.Proxies;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services.CAPronto
{
    public class ConsultaDadosCRC : BaseService
    {

        public override async Task<OutputData> _Invoke()
        {
            var method = new ConsultaDadosCRCMethod();
            var input = (method.Input as ConsultaDadosCRCMobileInput).Input;
            var inputData = Input1 as ConsultaDadosCRCInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            // The output data type is qualified through Output.ObsaBex because that namespace is
            // not imported here.
            var data = new Output.ObsaBex.ConsultaDadosCRCOutputData();
            MethodOutput e = method.Output;
            // The output is read as the base MethodOutput and then narrowed; a null or other type
            // returns the empty data object.
            var output = e as ConsultaDadosCRCOutput;
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);

            return data;
        }
    }
}
