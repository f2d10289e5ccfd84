using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class AberturaDPValidaDOMobileInput
    {
        public AberturaDPValidaDOMobileInput()
        {
            Input = new AberturaDPValidaDOInput();
        }

        public AberturaDPValidaDOInput Input { get; set; }
    }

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
