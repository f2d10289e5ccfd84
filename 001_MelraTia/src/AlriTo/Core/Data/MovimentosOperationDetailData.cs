/*
 * One account movement: amount, running balance, payer and beneficiary data, description lines,
 * two dates and the debit/credit flag DC. The read-only ForList properties format values through
 * VMFormatter on every read, ToString writes selected fields one per line, and IsCredit and
 * IsDebit test DC.
 */
using System;
using DorroVan;

namespace AlriTo.Core.Data
{
    public class MovimentosOperationDetailData
    {
        public decimal Amount;
        
        public decimal BalanceAfterOperation;
        
        public string BeneficiaryName;
        
        /// <summary>
        /// Compared against "1" for credit and "0" for debit; any other value makes both IsCredit
        /// and IsDebit return false.
        /// </summary>
        public string DC;
        
        public string Description;
        
        public string Description1;
        
        public string Description2;
        
        public string DetailedDescription;
        
        public DateTime OperationDate;
        
        public DateTime ValueDate;
        
        public string PayerName;
        
        public string PayerNib;
        
        public string Reference;

        public string AccountNumber;

        public string AccountOwner;

        // used in lists
        public string AmountForList
        {
            // Computed on each access, so a change to Amount shows up the next time the property
            // is read.
            get { return VMFormatter.ToAmountFormat(this.Amount); }
        }

        // used in lists
        public string BalanceAfterOperationForList
        {
            get { return VMFormatter.ToAmountFormat(this.BalanceAfterOperation); }
        }

        // used in lists
        public string OperationDateForList
        {
            get { return VMFormatter.Date(this.OperationDate); }
        }

        // used in lists
        public string ValueDateForList
        {
            get { return VMFormatter.Date(this.ValueDate); }
        }

        // used in lists
        public string AccountNumberForList
        {
            get { return VMFormatter.NIB(this.AccountNumber); }
        }

        /// <summary>
        /// Writes eleven fields, one per line, in the form Name (value). Amount,
        /// BalanceAfterOperation, AccountNumber and AccountOwner are left out, null strings show as
        /// empty parentheses, and dates use DateTime.ToString.
        /// </summary>
        public override string ToString()
        {
            return "BeneficiaryName (" + this.BeneficiaryName + ")\n" +
                "DC (" + this.DC + ")\n" +
                    "Description (" + this.Description + ")\n" +
                    "Description1 (" + this.Description1 + ")\n" +
                    "Description2 (" + this.Description2 + ")\n" +
                    "DetailedDescription (" + this.DetailedDescription + ")\n" +
                    "OperationDate (" + this.OperationDate.ToString() + ")\n" +
                    "PayerName (" + this.PayerName + ")\n" +
                    "PayerNib (" + this.PayerNib + ")\n" +
                    "Reference (" + this.Reference + ")\n" +
                    "ValueDate (" + this.ValueDate.ToString() + ")";
        }

        /// <summary>
        /// Needs an exact match on "1". DC must not be null, because Equals is called on it
        /// directly.
        /// </summary>
        public bool IsCredit()
        {
            return this.DC.Equals("1");
        }

        public bool IsDebit()
        {
            return this.DC.Equals("0");
        }
    }
}
