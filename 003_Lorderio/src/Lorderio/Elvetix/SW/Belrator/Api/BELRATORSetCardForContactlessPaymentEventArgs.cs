/*
 * Event data holding two strings, set by the constructor and exposed only through getters.
 */
using System;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
	public class BELRATORSetCardForContactlessPaymentEventArgs : EventArgs
	{
		string p0;
		string p1;
		/// <summary>
		/// Null strings are accepted and returned unchanged.
		/// </summary>
		public BELRATORSetCardForContactlessPaymentEventArgs(string p0,string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public string P0
		{
			get { return this.p0; }
		}
		public string P1
		{
			get { return this.p1; }
		}
	}
}
