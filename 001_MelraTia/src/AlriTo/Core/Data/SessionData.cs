/*
 * Session result; MustSignContract is declared new and hides the OutputData member.
 */
namespace AlriTo.Core.Data
{
	public class SessionData : DorroVan.OutputData
	{
		public string[] Tags;

		public new bool MustSignContract { get; set; }

		public string ListenAccessEndpoint;

		public int NrOfTransactions;
	}
}
