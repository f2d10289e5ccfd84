/*
 * Requests a document by operation number, document code, operation type and client, and returns
 * its file name and content as strings.
 */
namespace meltania.Proxies.CAPronto
{
    public class GetDocumentMobileInput : MobileInput<GetDocumentInput> { }

    public class GetDocumentInput
    {
        public string OperationNumber { get; set; }
        public string DocumentCode { get; set; }
        public string OperationType { get; set; }
        public string ClientNumber { get; set; }
    }

    public class GetDocumentOutput : MethodOutput
    {
        public string FileName { get; set; }
        public string FileContent { get; set; }
    }
}
