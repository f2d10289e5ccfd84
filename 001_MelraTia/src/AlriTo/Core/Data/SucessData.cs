/*
 * OutputData with a pending flag and two strings, Output and Message.
 */
namespace AlriTo.Core.Data
{
    public class SucessData : DorroVan.OutputData
    {
        public bool IsPending {get;set;}
        public string Output {get;set;}
        public string Message {get; set;}
    }
}
