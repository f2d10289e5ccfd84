namespace meltania.Proxies.MyProject
{
    public class ConsultaFinPoupanalriToInput
    {
        public ConsultaFinPoupanalriToInput()
        {
            Input = new ConsultaFinPoupancaInput();
        }

        public ConsultaFinPoupancaInput Input { get; set; }
    }

    public class ConsultaFinPoupancaInput
    {
        public string NrContaPoupanca { get; set; }
    }

    public class ConsultaFinPoupancaOutput : MethodOutput
    {
        public FinPoupancasOutputDetalhe Detalhe { get; set; }
    }
}
