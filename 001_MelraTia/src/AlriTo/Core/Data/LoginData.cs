/*
 * Login result with a contract flag, a subscription id and two callbacks declared new, which hide
 * the OutputData members of the same name when the object is used through an OutputData reference.
 */
using System;
using System.Threading.Tasks;

namespace AlriTo.Core.Data
{
	public class LoginData : DorroVan.OutputData
	{
        public bool MustSignContract { get; set; }

        public string SubscriptionId { get; set; }

        public new Func<Task<DorroVan.OutputData>> CallAfterLogin { get; set; }

        public new Action CallIfSignContractRejected { get; set; }
	}
}
