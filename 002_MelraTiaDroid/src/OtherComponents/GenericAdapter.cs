/*
 * Adapts a view-model entry list to an Android list. The row count is read straight from the list,
 * and each row is rendered by TableItemFactory.GetCell from the entry at that position.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.OtherComponents
{
    public class GenericAdapter : BaseAdapter
    {
        Activity _act;
        VMUIComponentList<VMListEntry> _viewModelComponentList;

        public GenericAdapter(Activity activity, VMUIComponentList<VMListEntry> viewModelComponentList)
        {
            _act = activity;
            _viewModelComponentList = viewModelComponentList;
        }

        public override int Count => _viewModelComponentList.List.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // convertView is passed through so the factory can reuse a recycled row instead of
            // building a new one.
            return TableItemFactory.GetCell(_viewModelComponentList.List[position], position, convertView, _act, parent);
        }
    }
}
