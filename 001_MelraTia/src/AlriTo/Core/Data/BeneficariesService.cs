using meltania.Proxies;
using System;
using System.Collections.Generic;
using DorroVan;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Beneficiaries
    /// </summary>
    [Serializable]
    public class BeneficariesData : OutputData
    {
       
        /// <summary>
        /// Tells which beneficiary list was requested: interbank beneficiaries or accounts.
        /// </summary>
        public enum RequestFromEnum
        {
            BeneficiariesInterbank,
            BeneficiariesPelneRex
        }
        public RequestFromEnum RequestFrom;

        /// <summary>
        /// List of beneficiary's data.
        /// </summary>
        public List<BeneficiaryData> List;
    }

    /// <summary>
    /// Model for Service - Beneficiaries
    /// </summary>
    public class BeneficiaryData : IVMSelectableItem
    {
        /// <summary>
        /// Beneficiary Id.
        /// </summary>
        public int BeneficiaryId;

        public string SubscriptionId;

        /// <summary>
        /// Beneficiary type, from the proxy's BeneficiaryType enum.
        /// </summary>
        public BeneficiaryType BeneficiaryTypeId;

        /// <summary>
        /// Beneficiary account number
        /// </summary>
        public string Data;

        /// <summary>
        /// Creation date.
        /// </summary>
        public DateTime CreationDate;

        /// <summary>
        /// Last update date.
        /// </summary>
        public DateTime LastUpdateDate;

        /// <summary>
        /// Beneficiary address.
        /// </summary>
        public string Address;

        /// <summary>
        /// Beneficiary email.
        /// </summary>
        public string Email;

        /// <summary>
        /// Beneficiary phone number.
        /// </summary>
        public string Phone;

        /// <summary>
        /// Beneficiary name.
        /// </summary>
        public string BeneficiaryName;


        public string Description  { get; set; }

        /// <summary>
        /// Explicit interface member that returns the same Description the public property holds.
        /// </summary>
        string IVMSelectableItem.Description
        {
            get
            {
                return Description;
            }
        }

    }
}
