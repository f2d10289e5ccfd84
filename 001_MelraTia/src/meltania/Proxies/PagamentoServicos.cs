using System;
using System.Collections.Generic;
using meltania.Proxies;

namespace meltania.Proxies.Particular
{
    public class PagamentoServicosMobileInput : MethodInputWithCredentialsHeader
    {
        public MelraTia.Core.PagamentoServicosInput Input { get; set; } = new MelraTia.Core.PagamentoServicosInput();
    }
}
