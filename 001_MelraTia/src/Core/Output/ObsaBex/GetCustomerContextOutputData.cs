/*
 * Result holding client details, a list of GetCustomerContextOutputAccounts, and a
 * HasStrongAuthentication flag that is stored as a string rather than a bool.
 */
using System;
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Output.ObsaBex
{
    public class GetCustomerContextOutputData : OutputData
    {
        public string ClientNumber { get; set; }

        public string ClientName { get; set; }

        public string Sex { get; set; }

        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// DateOfBirth is not nullable, so when unset it reads DateTime.MinValue;
        /// DateOfBirthSpecified is a separate bool that defaults to false.
        /// </summary>
        public bool DateOfBirthSpecified { get; set; }

        public string Email { get; set; }

        public List<GetCustomerContextOutputAccounts> Accounts { get; set; }

        public string HasStrongAuthentication { get; set; }
    }
}
