using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data naming an operation, a document code, an operation type and a client.
    /// </summary>
    public class GetDocumentInputData : InputData
    {
        public string OperationNumber { get; set; }
        public string DocumentCode { get; set; }
        public string OperationType { get; set; }
        public string ClientNumber { get; set; }
    }
}
