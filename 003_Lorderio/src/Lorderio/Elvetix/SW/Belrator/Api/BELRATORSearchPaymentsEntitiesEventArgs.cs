/*
 * Event data for a payment-entity search, holding a list of PaymentEntityData and two strings that
 * are set once by the constructor and exposed only through getters.
 */
using System;
using System.Collections.Generic;
using Lorderio.Elvetix.SW.Belrator.Model;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
	public class BELRATORSearchPaymentsEntitiesEventArgs : EventArgs
	{
		IList<PaymentEntityData> p0;
		string p1;
		string p2;
		/// <summary>
		/// No argument is checked, and the list is stored as passed, so nulls or later changes to
		/// it reach handlers.
		/// </summary>
		public BELRATORSearchPaymentsEntitiesEventArgs(IList<PaymentEntityData> p0,string p1,string p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public IList<PaymentEntityData> P0
		{
			get { return this.p0; }
		}
		public string P1
		{
			get { return this.p1; }
		}
		public string P2
		{
			get { return this.p2; }
		}
	}
}
