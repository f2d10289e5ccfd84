/*
 * Loads a customer's context by SubscriptionId, returning identity fields, a list of accounts and
 * a strong-authentication marker.
 */
using System;
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class GetCustomerContextMobileInput : MobileInput<GetCustomerContextInput> { }

    public class GetCustomerContextInput
    {
        public string SubscriptionId { get; set; }
    }

    public class GetCustomerContextOutput : MethodOutput
    {
        public string ClientNumber { get; set; }
        public string ClientName { get; set; }
        public string Sex { get; set; }
        public DateTime DateOfBirth { get; set; }
        /// <summary>
        /// DateOfBirth above cannot be null, so this separate flag is the only field here that can
        /// show whether a date was given.
        /// </summary>
        public bool DateOfBirthSpecified { get; set; }
        public string Email { get; set; }
        public List<GetCustomerContextOutputAccounts> Accounts { get; set; }
        /// <summary>
        /// This marker is a string, not a bool, so callers compare its text.
        /// </summary>
        public string HasStrongAuthentication { get; set; }
    }
}
