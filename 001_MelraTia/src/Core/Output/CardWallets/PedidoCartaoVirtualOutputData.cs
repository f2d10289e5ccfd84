/*
 * Flat virtual card result covering card identity, account, status, dates, mailing address and
 * activation details. It carries the same 28 values as PedidoCartaoVirtualWithChallengeOutputData
 * but under PascalCase names, so any mapping between the two has to pair each property explicitly.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
    public class PedidoCartaoVirtualOutputData : OutputData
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
        /// This is the only typed date in the class; the other dates stay as unparsed strings, and
        /// an unset value reads DateTime.MinValue.
        /// </summary>
        public DateTime CardStatusDate { get; set; }
        public string EntityId { get; set; }
        public string Reference { get; set; }
        public string CardIssuingDate { get; set; }
        public string CardExpiryDate { get; set; }
        /// <summary>
        /// The two card indicators are ints, but ContactlessEnabledIndicator is a string, so
        /// compare each one in its own type.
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
