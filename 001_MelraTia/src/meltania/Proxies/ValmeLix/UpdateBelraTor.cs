/*
 * Request and response for UpdateBelraTor: the input carries only a Dummy string, and the output
 * adds nothing to MethodOutput.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class UpdateBelraTorMobileInput : MobileInput<UpdateBelraTorInput> { }

    public class UpdateBelraTorInput
    {
        public String Dummy { get; set; }
    }

    public class UpdateBelraTorOutput : MethodOutput
    {
    }
}
