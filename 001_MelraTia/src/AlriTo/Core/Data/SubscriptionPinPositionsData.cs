/*
 * Holds six PIN positions and a NotRequired flag. Each position is stored exactly as written but
 * read back one higher.
 */
namespace AlriTo.Core.Data
{
	public class SubscriptionPinPositionsData : DorroVan.OutputData
	{
		private int _position1;

		private int _position2; 

		private int _position3;

		private int _position4;

		private int _position5;

		private int _position6;

        public bool NotRequired;

		/// <summary>
		/// The getter adds one to the stored value, so assigning 0 reads back as 1 and assigning 5
		/// reads back as 6.
		/// </summary>
		public int Position1 
		{
			get { return _position1 + 1; }
			set { _position1 = value; }
		}

		public int Position2 
		{
			get { return _position2 + 1; }
			set { _position2 = value; }
		}

		public int Position3
		{
			get { return _position3 + 1; }
			set { _position3 = value; }
		}

		public int Position4
		{
			get { return _position4 + 1; }
			set { _position4 = value; }
		}

		public int Position5
		{
			get { return _position5 + 1; }
			set { _position5 = value; }
		}

		public int Position6
		{
			get { return _position6 + 1; }
			set { _position6 = value; }
		}
	}
}
