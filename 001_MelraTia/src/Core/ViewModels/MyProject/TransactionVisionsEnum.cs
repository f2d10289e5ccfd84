/*
 * Lists the transaction views, mixing period spans with transaction kinds.
 */
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject
{
	public enum TransactionVisionsEnum
	{
		Divider = -1,
		Month = 0,
		Trimester = 1,
		Semester = 2,
		Year = 3,

		/// <summary>
		/// Counting continues after Year, so Scheduled is 4 and Mobilization is 7.
		/// </summary>
		Scheduled,
		OneOff,
		Transfer,
		Mobilization
	}
}
