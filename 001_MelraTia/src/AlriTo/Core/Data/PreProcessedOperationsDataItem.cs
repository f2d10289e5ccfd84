/*
 * One stored pre-processed operation or template: identifiers, FriendlyName, a default amount with
 * minimum and maximum, dates, an execution count, a state, channel flags and a
 * TransactionDetailData record. It implements IVMSelectableItem so that selection lists show it by
 * FriendlyName.
 */
using System;

namespace AlriTo.Core.Data
{
    public class PreProcessedOperationsDataItem : DorroVan.IVMSelectableItem
    {
        public int PreProcessedOperationId;

        public string SubscriptionId;

        public string CompanySubscriptionId;

        public string ReferenceNumber;

        public string FriendlyName;

        public meltania.Proxies.PreProcessedOperationType TemplateId;

        public decimal DefaultAmount;

        public decimal MinAmount;

        public decimal MaxAmount;

        public DateTime CreationDate;

        public DateTime LastExecutionDate;

        public DateTime EndDate;


        public int ExecutionCount;

        public bool HasAcceptedConditions;

        public string TransactionBody;

        public bool UseDefaultAmount;

        public bool IsTemplate;

        public meltania.Proxies.PreProcessedOperationState StateId;

        public bool HasHomeBanking;

        public bool HasPhoneBanking;

        public bool HasSmsBanking;

        public bool HasMobile;

        public bool IsPreAuthenticated;

        public MelraTia.Core.TransactionDetailData Data;

        /// <summary>
        /// Public implementation that returns FriendlyName unchanged, including null when no name
        /// was set.
        /// </summary>
        public string Description
        {
            get
            {
                return FriendlyName;
            }
        }
    }
}
