/*
 * Turns a flat view-model list into expandable groups. Chart and title entries each become a
 * group, and position entries become children of the nearest preceding title. SetupData builds
 * this map once in the constructor, so later changes to the source list are not picked up. Group
 * and child views are both rendered by TableItemFactory.GetCell, and group indexes are resolved
 * with ElementAt over the dictionary's enumeration order.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;
using System.Collections.Generic;

namespace MelraTia.Droid.OtherComponents
{
    public class IntegratedPositionExpAdapter : BaseExpandableListAdapter
    {
        /// <summary>
        /// Keys are the group header entries, so adding the same header entry twice would make
        /// Dictionary.Add throw.
        /// </summary>
        Dictionary<VMListEntry, List<CAListEntryIntegratedPosition>> _integratedPositionGroups =
            new Dictionary<VMListEntry, List<CAListEntryIntegratedPosition>>();

        private Activity _act;
        private VMUIComponentList<VMListEntry> _viewModelComponentList;

        public IntegratedPositionExpAdapter(Activity activity, VMUIComponentList<VMListEntry> viewModelComponentList)
        {
            _act = activity;
            _viewModelComponentList = viewModelComponentList;
            SetupData();
        }

        public override int GroupCount => _integratedPositionGroups.Count;

        public override bool HasStableIds => false;

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // ElementAt walks the dictionary on each call, so lookup cost grows with the number of
            // groups.
            return _integratedPositionGroups.ElementAt(groupPosition).Value.Count;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return false;
        }

        /// <summary>
        /// Example: [Title A, P1, Chart C, P2, Title B, P3] gives the groups A:[P1, P2], C:[] and
        /// B:[P3], because a chart never replaces the current title. Position entries must come
        /// after a title, since title stays null until the first one is seen.
        /// </summary>
        private void SetupData()
        {
            CAListEntryIntegratedPositionTitle title = null;

            foreach (var item in _viewModelComponentList.List)
            {
                if (item is CAListEntryIntegratedPositionChart chart)
                {
                    _integratedPositionGroups.Add(chart, new List<CAListEntryIntegratedPosition>());
                    continue;
                }

                if (item is CAListEntryIntegratedPositionTitle itemTitle)
                {
                    title = itemTitle;
                    _integratedPositionGroups.Add(title, new List<CAListEntryIntegratedPosition>());
                    continue;
                }

                if (item is CAListEntryIntegratedPosition saving)
                    _integratedPositionGroups[title].Add(saving);
            }
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild,
            View convertView, ViewGroup parent)
        {
            return TableItemFactory.GetCell(
                _integratedPositionGroups.ElementAt(groupPosition).Value.ElementAt(childPosition),
                childPosition + groupPosition, convertView, _act, parent);
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var component = _integratedPositionGroups.ElementAt(groupPosition).Key;

            // The expanded flag is written onto the title entry before rendering so the cell drawn
            // for it can show whether the group is open. Chart headers are rendered without this
            // flag.
            if (component is CAListEntryIntegratedPositionTitle title)
                title.IsExpanded = isExpanded;

            return TableItemFactory.GetCell(component, groupPosition, convertView, _act, parent);
        }
    }
}
