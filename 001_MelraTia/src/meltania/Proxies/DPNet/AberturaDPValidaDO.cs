/*
 * Posts a Produto and an NrConta, declared with System.String, and gets back an NrConta string in
 * the reply.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class AberturaDPValidaDOMobileInput : MobileInput<AberturaDPValidaDOInput> { }

    public class AberturaDPValidaDOInput
    {
        public String Produto { get; set; }
        public String NrConta { get; set; }
    }

    public class AberturaDPValidaDOOutput : MethodOutput
    {
        public string NrConta { get; set; }
    }
}
