
/*
 * Splits card movements into Credit and everything else, Others.
 */
namespace MelraTia.ViewModels
{
	public enum CardMovementType
	{
		Credit,
		Others
	}
}
