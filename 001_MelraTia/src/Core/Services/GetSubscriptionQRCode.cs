/*
 * Retrieves the QR code for a subscription and a client. Validation demands both numbers. _Invoke
 * then copies the request data onto the method input, awaits the call and copies any typed result
 * into GetSubscriptionQRCodeOutputData.
 */
using System;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using AlriTo.Core.Utils;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;

namespace MelraTia.Core.Services
{
    public class GetSubscriptionQRCode : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var method = new GetSubscriptionQrCodeMethod();
            var input = ((GetSubscriptionQRCodeMobileInput)method.Input).Input;
            var inputData = (GetSubscriptionQRCodeInputData)Input1;
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);

            var data = new GetSubscriptionQRCodeOutputData();
            // A missing or mismatched Output leaves the caller with an empty output object.
            var output = method.Output as GetSubscriptionQRCodeOutput;
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }

        public override void _ValidateInputs()
        {
            var inputDataCastom = (GetSubscriptionQRCodeInputData)Input1;
            // Casting a null Input1 succeeds, so null is rejected explicitly before the fields are
            // read.
            if (inputDataCastom == null) throw new ValidationException("pedido invalido");
            // The checks run in order, so when both numbers are blank, only the subscription
            // number's message is reported.
            if (string.IsNullOrWhiteSpace(inputDataCastom.NrAdesaoTorvaBex))
            {
                throw new ValidationException("Numero da adesao nao pode ser vazio ou null");
            }

            // The client number goes through the same null, empty and whitespace test.
            if (string.IsNullOrWhiteSpace(inputDataCastom.NrClienteTorvaBex))
            {
                throw new ValidationException("Numero do cliente nao pode ser vazio ou null");
            }
        }
    }
}
