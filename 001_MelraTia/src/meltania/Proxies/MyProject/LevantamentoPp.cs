/*
 * Request and reply shapes using the MobileInputWithCredentials envelope: the input holds two
 * strings, a non-nullable decimal amount that is 0 if unset, and a DateTime, and the reply adds
 * nothing to TransactionOutput.
 */
using System;

namespace meltania.Proxies.MyProject
{
    public class LevantamentoPpMobileInput : MobileInputWithCredentials<LevantamentoPpInput> { }

    public class LevantamentoPpInput
    {
        public string NrDoAssociada { get; set; }
        public string NrContaPp { get; set; }
        public decimal Montante { get; set; }
        public DateTime DataValor { get; set; }
    }

    public class LevantamentoPpOutput : TransactionOutput
    {
    }
}
