/*
 * Pairs an associated account with an IBAN; NrConta reads through Account, so it throws while
 * Account is null.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Application.CMD
{
    public class CmdVCRAccountData
    {
        public ConsultaContasAssociadasV2ContaData Account { get; set; }
        public string NrConta => Account.AccountNumber;
        public string IBAN { get; set; }
    }
}
