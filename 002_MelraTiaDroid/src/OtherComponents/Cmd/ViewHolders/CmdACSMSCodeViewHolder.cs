/*
 * Holds one RecyclerView row: the txtContent view is looked up once in the constructor, and its
 * text is replaced with the string passed to Bind each time the row is reused.
 */
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdACSMSCodeViewHolder : RecyclerView.ViewHolder
    {
        TextView _content;

        public CmdACSMSCodeViewHolder(View itemView) : base(itemView)
        {
            _content = itemView.FindViewById<TextView>(Resource.Id.txtContent);
        }

        public void Bind(string content)
        {
            _content.Text = content;
        }
    }
}
