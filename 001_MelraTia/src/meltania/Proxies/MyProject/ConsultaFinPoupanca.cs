/*
 * Posts one NrContaPoupanca through a wrapper named ConsultaFinPoupanalriToInput and receives a
 * FinPoupancasOutputDetalhe object.
 */
namespace meltania.Proxies.MyProject
{
    public class ConsultaFinPoupanalriToInput : MobileInput<ConsultaFinPoupancaInput> { }

    public class ConsultaFinPoupancaInput
    {
        public string NrContaPoupanca { get; set; }
    }

    public class ConsultaFinPoupancaOutput : MethodOutput
    {
        public FinPoupancasOutputDetalhe Detalhe { get; set; }
    }
}
