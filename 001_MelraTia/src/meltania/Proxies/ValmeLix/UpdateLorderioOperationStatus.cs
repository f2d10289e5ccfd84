using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class UpdateLorderioOperationStatusMobileInput
    {
        public UpdateLorderioOperationStatusMobileInput()
        {
            Input = new UpdateLorderioOperationStatusInput();
        }

        public UpdateLorderioOperationStatusInput Input { get; set; }
    }

    public class UpdateLorderioOperationStatusInput
    {
        public string CardNumber { get; set; }
        public string ServiceOperationCode { get; set; }
    }

    public class UpdateLorderioOperationStatusOutput : MethodOutput
    {
    }
}
