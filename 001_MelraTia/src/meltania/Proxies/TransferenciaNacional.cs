using System;
using System.Collections.Generic;

namespace meltania.Proxies
{
    public class TransferenciaNacionalMobileInput : MethodInputWithCredentialsHeader
    {
        public MelraTia.Core.TransferenciaNacionalInput Input { get; set; } = new MelraTia.Core.TransferenciaNacionalInput();
    }
}
