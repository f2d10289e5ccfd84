/*
 * Forwards a document-validation alerts request to the server and returns the reply. Request
 * fields are copied from Input1 onto the method input with PropertyCopier, the method is called,
 * and the output fields are copied the same way onto a new output data object. The caller gets
 * that object whether or not the server output was usable.
 */
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class AlertasValidacaoDocumentos : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var alertasValidacaoDocumentosMethod = new AlertasValidacaoDocumentosMethod();
            AlertasValidacaoDocumentosInput input = (alertasValidacaoDocumentosMethod.Input as AlertasValidacaoDocumentosMobileInput).Input;
            AlertasValidacaoDocumentosInputData inputData = Input1 as AlertasValidacaoDocumentosInputData;

            // Fields are transferred by PropertyCopier rather than assigned one by one, so the two
            // types' properties decide what is sent.
            PropertyCopier.Copy<AlertasValidacaoDocumentosInputData, AlertasValidacaoDocumentosInput>(inputData, input);

            await CallMethod(alertasValidacaoDocumentosMethod);

            AlertasValidacaoDocumentosOutput output = alertasValidacaoDocumentosMethod.Output as AlertasValidacaoDocumentosOutput;
            AlertasValidacaoDocumentosOutputData data = new AlertasValidacaoDocumentosOutputData();
            // If the output is missing or of another type, an empty data object is returned, never
            // null.
            if (output == null)
                return data;

            PropertyCopier.Copy<AlertasValidacaoDocumentosOutput, AlertasValidacaoDocumentosOutputData>(output,  data);

            return data;
        }
    }
}
