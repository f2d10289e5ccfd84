/*
 * Submits a loan revocation request. It copies the first input onto the method's inner input and
 * awaits the call, then builds a PDF from the transaction output. Finally it copies the typed
 * output into a new output data object.
 */
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Models;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Output.ObsaBex;
using meltania.Methods;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services.CAPronto
{
    public class PedidoRevogacaoEmprestimo : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new PedidoRevogacaoEmprestimoMethod();
            // The input and transaction output types are qualified by namespace because
            // meltania.Proxies.CAPronto is not imported.
            var input = (meltania.Proxies.CAPronto.PedidoRevogacaoEmprestimoMobileInput)method.Input;
            var inputData = (PedidoRevogacaoEmprestimoInputData)Input1;
            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);
            // The same method output is read twice: once as a TransactionOutput for the PDF, and
            // once as the typed output for the returned data.
            var transactionOutput = method.Output as meltania.Proxies.TransactionOutput;
            PDFUtils.CreatePDFTransaction(transactionOutput, input);
            var data = new PedidoRevogacaoEmprestimoOutputData();
            var output = method.Output as PedidoRevogacaoEmprestimoOutput;
            // If the output is not a PedidoRevogacaoEmprestimoOutput, the empty data object is
            // returned after the PDF step.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
