/*
 * Request and response for UpdateLorderioOperationStatus: the input names a card and a service
 * operation code, the same pair CardMobile3DS holds, and the output adds nothing.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class UpdateLorderioOperationStatusMobileInput : MobileInput<UpdateLorderioOperationStatusInput> { }

    public class UpdateLorderioOperationStatusInput
    {
        public string CardNumber { get; set; }
        public string ServiceOperationCode { get; set; }
    }

    public class UpdateLorderioOperationStatusOutput : MethodOutput
    {
    }
}
