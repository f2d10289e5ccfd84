/*
 * OutputData with IBAN, BIC, NAM and CodTitularidade string properties and no behaviour.
 */
namespace AlriTo.Core.Data
{
    public class IBANData : DorroVan.OutputData
    {
        public string IBAN { get; set; }
        
        public string BIC { get; set; }
        
        public string NAM { get; set; }
        
        public string CodTitularidade { get; set; }
    }
}
