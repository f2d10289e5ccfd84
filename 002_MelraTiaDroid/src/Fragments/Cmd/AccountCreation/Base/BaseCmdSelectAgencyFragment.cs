/*
 * Abstract support-library fragment whose subclasses must implement UpdateData to refresh their
 * data.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using MelraTia.Droid.Fragments.Cmd.Base;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation.Base
{
    public abstract class BaseCmdSelectAgencyFragment : Fragment
    {
        public abstract void UpdateData();
    }
}
