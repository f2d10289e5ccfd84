/*
 * Output data whose TeenName, TeenBirthDate string and integer TeenStatus are all set through its
 * constructor.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class CatTeensData: OutputData
	{
		public string TeenName;
		
		public string TeenBirthDate;
		
		public int TeenStatus;

		public CatTeensData(string teenName, string teenBirthDate, int teenStatus)
		{
			TeenName = teenName;
			TeenBirthDate = teenBirthDate;
			TeenStatus = teenStatus;
		}

    }
}
