using System;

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

    public class AberturaDPValidaDOOutput
    {
        public string NrConta { get; set; }
    }
}
