using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.PdfView
{
    /// <summary>
    /// Base of the card-request general-conditions step. GoToDocumentAsync asks the bank for the
    /// texts of the document for the account's CCAM and branch (the header, then the RAL text, each
    /// a one-column table of lines), keeps them in EvreTor.Instance.CRCGDocData and hands each answer
    /// to GetDocumentDataAsync. Once both are in, the document is made and handed to the document
    /// viewer (EvreTor.Instance.PDFByteData), and IsLoadFinished.
    /// </summary>
    public abstract class CmdBaseCRGeneralConditionsViewModel : CmdBaseViewModel
    {
        CmdCRGCDocData _loading;

        public abstract string CcamCode { get; }
        public abstract string BranchCode { get; }

        public bool IsLoadFinished { get; private set; }

        protected CmdBaseCRGeneralConditionsViewModel()
        {
            BackNavigationEnable = true;
        }

        public async Task GoToDocumentAsync()
        {
            IsLoadFinished = false;
            EvreTor.Instance.CRCGDocData = new GeneralConditionsDocData();
            foreach (var part in new[] { CmdCRGCDocData.Header, CmdCRGCDocData.RAL })
            {
                _loading = part;
                var input = new ObtemDescricoesGenericasInputData { Codigo = part.ToString(), Parametros = new[] { CcamCode, BranchCode } };
                ShowProgress();
                var output = await ServiceManager.Current.Invoke<ObtemDescricoesGenericas>(input) as ObtemDescricoesGenericasOutputData;
                HideProgress();
                if (output == null || output.HasError)
                    return;
                await GetDocumentDataAsync(output);
            }
        }

        /// <summary>
        /// Header lines: three header lines, the CCAM's town and the CCAM's status.
        /// </summary>
        public virtual async Task GetDocumentDataAsync(ObtemDescricoesGenericasOutputData outputData)
        {
            var lines = outputData.Resultado?.Tables.Count > 0
                ? outputData.Resultado.Tables[0].Rows.Cast<DataRow>().Select(r => r[0]?.ToString()).ToArray()
                : new string[0];
            string Line(int i) => i < lines.Length ? lines[i] : string.Empty;
            var doc = EvreTor.Instance.CRCGDocData;
            if (_loading == CmdCRGCDocData.Header)
            {
                doc.Header1 = Line(0);
                doc.Header2 = Line(1);
                doc.Header3 = Line(2);
                doc.FooterCity = Line(3);
                doc.CCAMStatus = Line(4);
            }
            else
            {
                doc.RalText = string.Join("\n", lines);
                var pdf = await PDFUtils.CreateCardRequestCGPDFAsync(true, false, doc) as GetNewPdfV3OutputData;
                if (string.IsNullOrEmpty(pdf?.Pdf))
                    return;
                EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdf.Pdf);
                EvreTor.Instance.PDFContent = pdf.Pdf;
                EvreTor.Instance.PDFTitle = Title;
                IsLoadFinished = true;
            }
        }
    }
}
