/*
 * Lists the reasons a card can be cancelled. Damaged is zero, so it is the default.
 */
namespace MelraTia.Core.ViewModels.Cards
{
	public enum CardCancelReason
	{
		Damaged,
		Stolen,
		Lost
	}
}
