/*
 * Input data for filtering pre-processed operations. Every filter except TemplateId is nullable,
 * so null can mean the criterion is not applied.
 */
namespace AlriTo.Core.Data
{
    public class PreProcessedInput : InputData
    {
        public meltania.Proxies.PreProcessedOperationType TemplateId;

        public bool? IsTemplate;

        public int? PreProcessedOperationId;

        public bool? HasHomeBanking;

        public bool? HasPhoneBanking;

        public bool? HasSmsBanking;

        public bool? HasMobile;

        public bool? IsPreProcessedOperationId;

        public meltania.Proxies.PreProcessedOperationState? StateId;
    }
}
