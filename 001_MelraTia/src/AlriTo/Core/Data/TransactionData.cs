/*
 * Carries one logged transaction as OutputData: the scalar fields of meltania.Proxies.Transaction,
 * the proxy object itself, a detail record, list-display strings, a title, four lists of detail
 * fields and a PDF template id. CreateTransaction rebuilds a proxy Transaction from those scalar
 * fields alone.
 */
using System;
using System.Collections.Generic;
using meltania.Proxies;

namespace AlriTo.Core.Data
{
	public class TransactionData : DorroVan.OutputData
	{
		public long LogEntryId;
		
		public DateTime Date;
		
		public string AccountNumber;
		
		public meltania.Proxies.TransactionStatus ProcessingStatus;
		
		public decimal Amount;
		
		public string MessageBody;
		
		public string MessageBodyOutput;
		
		public string BusinessUser;
		
		public string BusinessUserName;
		
		public string WebMethodName;
		
		public string WebMethodNameSpace;
		
		public meltania.Proxies.BusinessOperationStatus FinalStatus;

		/// <summary>
		/// Kept alongside the copied scalars; CreateTransaction neither reads this field nor
		/// assigns it.
		/// </summary>
		public meltania.Proxies.Transaction transaction;

		public MelraTia.Core.TransactionDetailData Detail;

        public string Letra;

        public string ListaCampo1;

        public string ListaCampo2;

        public string ListaCampo3;

        public string ListaCampo4;

        public string Title;

        public List<MelraTia.Core.TransactionDetailFieldData> InicialDetailFields;

        public List<MelraTia.Core.TransactionDetailFieldData> TransactionDetailFields;

        public List<MelraTia.Core.TransactionDetailFieldData> ComissaoDetailFields;

        public List<MelraTia.Core.TransactionDetailFieldData> PdfAditionalFields;

        public string PdfTemplateId;

        /// <summary>
        /// Copies the twelve scalar fields into a new proxy Transaction. Detail, Letra, the
        /// ListaCampo strings, Title, the four field lists and PdfTemplateId are not carried over,
        /// and the stored transaction field is left as it was.
        /// </summary>
        public meltania.Proxies.Transaction CreateTransaction()
        {
            meltania.Proxies.Transaction tx = new meltania.Proxies.Transaction();
            tx.LogEntryId = LogEntryId;
            tx.Date = Date;
            tx.AccountNumber = AccountNumber;
            tx.ProcessingStatus = ProcessingStatus;
            tx.Amount = Amount;
            tx.MessageBody = MessageBody;
            tx.MessageBodyOutput = MessageBodyOutput;
            tx.BusinessUser = BusinessUser;
            tx.BusinessUserName = BusinessUserName;
            tx.WebMethodName = WebMethodName;
            tx.WebMethodNameSpace = WebMethodNameSpace;
            tx.FinalStatus = FinalStatus;

            return tx;
		}
	}
}
