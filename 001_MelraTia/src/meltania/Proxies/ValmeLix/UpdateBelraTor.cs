using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class UpdateBelraTorMobileInput
    {
        public UpdateBelraTorMobileInput()
        {
            Input = new UpdateBelraTorInput();
        }

        public UpdateBelraTorInput Input { get; set; }
    }

    public class UpdateBelraTorInput
    {
        public String Dummy { get; set; }
    }

    public class UpdateBelraTorOutput : MethodOutput
    {
    }
}
