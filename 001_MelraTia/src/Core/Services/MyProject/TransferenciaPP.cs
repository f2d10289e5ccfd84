/*
 * Copies the request into the method's mobile input, awaits one CallMethod and turns any exception
 * into an error result. On success it builds a PDF from the output and copies the output into the
 * returned data.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Services.MyProject
{
    public class TransferenciaPP : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new TransferenciaPPMethod();

            var mobileInput = (TransferenciaPpMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (TransferenciaPpInputData) Input1;
            PropertyCopier.Copy(inputData, input);

            // Any exception from the call is caught here and returned as an error result with its
            // message and the method name, so it does not reach the caller.
            try
            {
                await CallMethod(method);
            }
            catch (Exception e)
            {
                return new ErrorData
                    {
                        ErrorMessage = e.Message, HasError = true, MethodName = "TransferenciaPP"
                    };
            }

            var data = new TransferenciaPpOutputData();

            var output = (TransferenciaPpOutput) method.Output;
            if (output == null)
            {
                // A missing output skips the PDF and returns empty output data.
                return data;
            }

            // The PDF is built only from a non-null output, before its fields are copied into the
            // returned data.
            PDFUtils.CreatePDFFromTransaction(output, mobileInput);

            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
