/*
 * Holds the fields of a phone payment as a plain mutable object, filled either at once through the
 * full constructor or property by property after the empty one.
 */
namespace MelraTia.App
{
    public class CellphonePaymentData
    {
        public string Entity { get; set; }
        public string EntityId { get; set; }
        public string Reference { get; set; }
        public string ParameterCode { get; set; }
        public string SpecialReference { get; set; }
        public string AditionalReference { get; set; }

        /// <summary>
        /// Argument order differs from property order: parameterCode comes second and entityId
        /// third; Reference defaults to "0" when omitted.
        /// </summary>
        public CellphonePaymentData(string entity, string parameterCode, string entityId, string reference = "0", string specialReference = "", string aditionalReference = "")
        {
            Entity = entity;
            ParameterCode = parameterCode;
            EntityId = entityId;
            Reference = reference;
            SpecialReference = specialReference;
            AditionalReference = aditionalReference;
        }

        public CellphonePaymentData()
        { }
    }
}
