/*
 * One server method, posted as CAConsultaTransferenciaNacional, which reports MethodID 128 where
 * the base reports 0.
 */
using meltania.Proxies;

namespace meltania.Methods
{
    public class CAConsultaTransferenciaNacionalMethod : AlriToMethod<ConsultaTransferenciaNacionalMobileInput, ConsultaTransferenciaNacionalOutput>
    {
        public override int MethodID => 128;
    }
}
