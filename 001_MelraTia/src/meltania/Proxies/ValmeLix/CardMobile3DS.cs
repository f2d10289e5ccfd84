/*
 * Plain data record for one card's Mobile3DS entry, with the phone split into prefix and number;
 * ConsultarMobile3DSOutput and ReactivarMobile3DSOutput return arrays of it.
 */
namespace meltania.Proxies
{
    public class CardMobile3DS
    {
        public string CardNumber { get; set; }
        public string ServiceOperationCode { get; set; }
        public string ServiceId { get; set; }
        public string MobilePhonePrefix { get; set; }
        public string MobilePhone { get; set; }
        public string SDKActivationCode { get; set; }
    }
}
