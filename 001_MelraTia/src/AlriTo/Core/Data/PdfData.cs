/*
 * Input data for producing a PDF. It holds field data, log entry and account identifiers, the web
 * method name, template id, method output and client id.
 */
using MelraTia.Core;
using meltania.Proxies;
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
    public class PdfData : InputData
    {
        public List<TransactionDetailFieldData> Fields;

        public string LogEntryId;

        public string AccountNumber;
        public string WebMethodName;
        public string PdfTemplateId;
        public MethodOutput Output;
        public string ClientId;
        /// <summary>
        /// Defaults are not returning the PDF and saving it, so a caller that wants the document
        /// back sets IsToReturn to true.
        /// </summary>
        public bool IsToReturn = false;
        public bool IsToSave = true;
    }
}
