/*
 * Requests a virtual card for an account number and returns the card record: identifiers, status,
 * issue and expiry data, a mailing address and links to previous or related cards. Only
 * CardStatusDate is a DateTime, and the other dates arrive as unparsed strings.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class PedidoCartaoVirtualMobileInput : MobileInput<PedidoCartaoVirtualInput> { }

    public class PedidoCartaoVirtualInput
    {
        public string AccountNumber { get; set; }
    }

    public class PedidoCartaoVirtualOutput : MethodOutput
    {
        public string CardNumber { get; set; }
        public string CardRequestReference { get; set; }
        public string CardType { get; set; }
        public string EmbossedName { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public string MastercardAccountNumber { get; set; }
        public string CardStatus { get; set; }
        /// <summary>
        /// This field is non-nullable, so if the response omits it, it reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CardStatusDate { get; set; }
        public string EntityId { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// These dates stay strings, so their format is whatever the response sends, and nothing
        /// here parses or validates them.
        /// </summary>
        public string CardIssuingDate { get; set; }
        public string CardExpiryDate { get; set; }
        /// <summary>
        /// The two card-kind indicators are ints rather than bools, so callers test their numeric
        /// value.
        /// </summary>
        public int IsVirtualCardIndicator { get; set; }
        public int IsPhysicalCardIndicator { get; set; }
        public string RequestDate { get; set; }
        public string MailingAddressLine1 { get; set; }
        public string MailingAddressLine2 { get; set; }
        public string MailingCity { get; set; }
        public string MailingZipCode { get; set; }
        public string MailingCountryCode { get; set; }
        public string ContactlessEnabledIndicator { get; set; }
        public string ActivationDate { get; set; }
        public string PreviousCardNumber { get; set; }
        public string PreviousCardNumberSequence { get; set; }
        public string RelatedCardNumber { get; set; }
        public string ActivationCode { get; set; }
        public string CardProcessorId { get; set; }
    }
}
