/*
 * Runs ContasPossiveisLiquidarMethod for a request. Input1 is copied into the inner input of the
 * mobile wrapper, the method is awaited, and its output fills a new
 * ContasPossiveisLiquidarOutputData.
 */
using AlriTo.Core.Framework.Methods.DPNet;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Output.DPNet;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.DPNet
{
    public class ContasPossiveisLiquidar : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ContasPossiveisLiquidarMethod method = new ContasPossiveisLiquidarMethod();
            ContasPossiveisLiquidarInput input = (method.Input as ContasPossiveisLiquidarMobileInput).Input;
            ContasPossiveisLiquidarInputData inputData = Input1 as ContasPossiveisLiquidarInputData;
            // The copy happens before CallMethod, so the method runs with the request values
            // already in place.
            PropertyCopier.Copy<ContasPossiveisLiquidarInputData, ContasPossiveisLiquidarInput>(inputData, input);
            await CallMethod(method);
            ContasPossiveisLiquidarOutputData data = new ContasPossiveisLiquidarOutputData();
            var output = method.Output as ContasPossiveisLiquidarOutput;
            // An absent output returns the empty data object rather than null.
            if (output == null)
                return data;
            PropertyCopier.Copy<ContasPossiveisLiquidarOutput, ContasPossiveisLiquidarOutputData>(output, data);
            return data;
        }
    }
}
