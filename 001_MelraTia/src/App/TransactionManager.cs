/*
 * Holds the current transaction's input and its outcome in one lazily created shared instance. The
 * completion flag, success flag and error message are read and set as plain properties.
 */
using AlriTo.Core.Data;

namespace MelraTia.App
{
    public class TransactionManager
    {
        private static TransactionManager _instance;
        public static TransactionManager Current
        {
            get
            {
                if (_instance == null)
                    _instance = new TransactionManager();
                return _instance;
            }
        }

        public InputData TransactionData { get; set; }

        public bool IsCompleted { get; set; }
        public bool IsSucceeded { get; set; }
        public string ErrorMessage { get; set; }

        public decimal ConsultationAmount { get; set; }

        public StatePaymentType StatePaymentType { get; set; }

        /// <summary>
        /// Clears the status flags, error message and input data, but leaves ConsultationAmount and
        /// StatePaymentType as they were.
        /// </summary>
        public void Reset()
        {
            this.IsCompleted = false;
            this.IsSucceeded = false;
            this.ErrorMessage = null;

            this.TransactionData = null;
        }
    }
}
