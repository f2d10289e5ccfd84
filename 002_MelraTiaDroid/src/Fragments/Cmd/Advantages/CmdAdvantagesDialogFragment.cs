/*
 * Platform fragment whose lifecycle overrides only call the base, so it builds no view of its own;
 * the default OnCreateView returns null.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace MelraTia.Droid.Fragments.Cmd.Advantages
{
    public class CmdAdvantagesDialogFragment : Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
