/*
 * Shows a sectioned menu as one flat list. Each section with options adds a null entry, drawn as a
 * header with the section title, followed by its options. A flat position is mapped back to a
 * shown section and an option index. A tap calls NavigateToOption with the section's index in the
 * full MenuSections list. Sections whose MenuOptions is null are skipped both when flattening and
 * when counting shown sections.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.ForMe;
using MelraTia.Droid.Activities;
using MelraTia.Droid.OtherComponents.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class ForMeMenuAdapter : RecyclerView.Adapter
    {
        private readonly ForMeMenuViewModel _viewModel;
        private readonly FragmentActivity _activity;
        /// <summary>
        /// Remembers the handler attached to each recycled row container so that it can be removed
        /// when the row is rebound.
        /// </summary>
        private readonly Dictionary<View, EventHandler> _clickHandlers = new Dictionary<View, EventHandler>();

        private List<ForMeMenuOption> _flattenedList;

        public override int ItemCount
        {
            get
            {
                // The flat list is rebuilt every time the count is read. Binding and view types
                // index into it, so they rely on ItemCount having been read after the menu last
                // changed.
                _flattenedList = GetFlattenedList();
                return _flattenedList?.Count ?? 0;
            }
        }

        public ForMeMenuAdapter(ForMeMenuViewModel viewModel, FragmentActivity activity)
        {
            _viewModel = viewModel;
            _activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (GetItemViewType(position))
            {
                case (int)ViewType.Section:
                    SetSectionViewHolderData(holder as ForMeSectionViewHolder, position);
                    break;
                case (int)ViewType.Option:
                    SetOptionViewHolderData(holder as ForMeMenuViewHolder, position);
                    break;
            }
        }

        /// <summary>
        /// This argument carries the view type returned by GetItemViewType, not a position.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int position)
        {
            switch (position)
            {
                case (int)ViewType.Section:
                    return new ForMeSectionViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_formenu_section, parent, false));
                case (int)ViewType.Option:
                    return new ForMeMenuViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_formenu_option, parent, false));
            }

            return null;
        }

        private void SetSectionViewHolderData(ForMeSectionViewHolder vh, int position)
        {
            int section = GetSectionFrom(position);
            vh.Bind(GetShownSection(section).SectionTitle);
        }

        private ForMeMenuSection GetShownSection(int shownIndex)
        {
            foreach (ForMeMenuSection menuSection in _viewModel.MenuSections)
            {
                // Only sections with options are counted, and the index drops after the
                // comparison. With sections A (options), B (no options) and C (options), index 1
                // skips B and returns C.
                if (menuSection.MenuOptions != null && shownIndex-- == 0)
                {
                    return menuSection;
                }
            }
            return null;
        }

        private void SetOptionViewHolderData(ForMeMenuViewHolder vh, int position)
        {
            View container = vh.Container;
            // Removing the old handler first keeps a recycled row from firing once for every
            // position it was ever bound to.
            if (_clickHandlers.TryGetValue(container, out EventHandler previousHandler))
            {
                container.Click -= previousHandler;
            }
            EventHandler handler = OnClick(position);
            _clickHandlers[container] = handler;
            container.Click += handler;
            vh.Bind(_activity, _flattenedList[position]);
        }

        public override int GetItemViewType(int position)
        {
            if (_flattenedList[position] == null)
            {
                return (int)ViewType.Section;
            }

            return (int)ViewType.Option;
        }

        private EventHandler OnClick(int position)
        {
            return new EventHandler((object sender, EventArgs args) =>
            {
                int section = GetSectionFrom(position);
                if (section == -1)
                {
                    return;
                }

                int option = GetFixedPositionFrom(position);
                if (option == -1)
                {
                    return;
                }

                // IndexOf maps the shown section back to the full list: in the A, B, C example,
                // shown section 1 becomes index 2.
                _viewModel.NavigateToOption(_viewModel.MenuSections.IndexOf(GetShownSection(section)), option);
            });
        }

        private int GetSectionFrom(int position)
        {
            int section = -1;
            // Counts headers from the position back to the start. With the flat list [header, a1,
            // a2, header, c1], position 4 sees two headers and yields section 1.
            for (int i = position; i >= 0; i--)
            {
                if (_flattenedList[i] == null)
                {
                    section++;
                }
            }
            return section;
        }

        private int GetFixedPositionFrom(int position)
        {
            for (int i = position; i >= 0; i--)
            {
                if (_flattenedList[i] == null)
                {
                    // The option index is the distance past the nearest header. Position 4 with a
                    // header at 3 gives 0, and a header position itself gives -1.
                    return position - i - 1;
                }
            }
            return -1;
        }

        private List<ForMeMenuOption> GetFlattenedList()
        {
            List<ForMeMenuSection> menu = _viewModel.MenuSections;
            if (menu == null)
            {
                return null;
            }

            List<ForMeMenuOption> flattenedMenuList = new List<ForMeMenuOption>();
            foreach (ForMeMenuSection section in menu)
            {
                if (section.MenuOptions != null)
                {
                    // default adds the null entry that GetItemViewType treats as a header.
                    flattenedMenuList.Add(default);
                    flattenedMenuList.AddRange(section.MenuOptions);
                }
            }

            return flattenedMenuList;
        }
    }
}
