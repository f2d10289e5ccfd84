/*
 * Input data holding a single log entry id as a long.
 */
namespace AlriTo.Core.Data
{
    public class TransactionDetailsData : InputData
    {
        public long LogEntryId { get; set; }
    }
}
