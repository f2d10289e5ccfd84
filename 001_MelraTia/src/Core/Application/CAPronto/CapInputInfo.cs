namespace MelraTia.Core.Application.CAPronto
{
    /// <summary>
    /// Helper class for CA Pronto forms input
    /// </summary>
    public class CapInputInfo
    {
        /// <summary>
        /// Fixed request values for this credit product; they are readonly and not configurable per
        /// call.
        /// </summary>
        public readonly string IdGoal = "81";
        public readonly string IdRate = "F";
        public readonly string CreditFamily = "CP";
        public readonly string ChannelID = "MOBP";
        public readonly string ProponentNumber = "1";
        /// <summary>
        /// Null means no campaign limit has been set.
        /// </summary>
        public decimal? CampaignPlafond { get; set; }
    }
}
