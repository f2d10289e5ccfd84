/*
 * Input data for looking up a device by subscription id, carrying a fixed default device id.
 */
namespace AlriTo.Core.Data
{
    public class GetMobileDeviceIdMobileData : InputData
    {
       
        public string SubscriptionId;
        /// <summary>
        /// Each new instance starts with this literal unless the caller overwrites it.
        /// </summary>
        public string EmptyDeviceID = "000000-00000";
    }
}
