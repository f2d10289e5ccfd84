/*
 * Identifies the three ForMe menu sections, numbered zero to two in order.
 */
namespace MelraTia.Core.ViewModels.ForMe
{
	public enum ForMeMenuSectionId
	{
		Savings, Finances, Youngsters
	}
}
