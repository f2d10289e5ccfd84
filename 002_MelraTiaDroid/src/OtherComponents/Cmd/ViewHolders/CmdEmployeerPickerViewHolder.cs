/*
 * Shows one employer, by name and tax number, in a picker list and turns a click into a selection.
 * A click copies the employer's name and tax number into the view model's EmployerData. It then
 * clears Selected on every TempEmployers entry, sets it on the matching entry and calls the
 * fragment's ListUpdated. When rows are bound again, each one repaints from its Selected flag:
 * highlighted if selected, grey otherwise.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Fragments.Cmd.AccountCreation;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdEmployeerPickerViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// This is public and Bind does not set it, so it must be assigned before the row is
        /// clicked.
        /// </summary>
        public CmdACAccessRequestViewModel ViewModel;
        private CmdACAccessRequestFragment Frag;

        public TextView _name;
        public TextView _nipc;
        private RelativeLayout _container;
        private Employers Employee;
        public EventHandler<int> AnimateOnItemPressed;

        public CmdEmployeerPickerViewHolder(View itemView) : base(itemView)
        {
            _container = itemView.FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            _name = itemView.FindViewById<TextView>(Resource.Id.txt_name);
            _nipc = itemView.FindViewById<TextView>(Resource.Id.txt_nipc);
            itemView.Click += ItemViewClick;
        }

        public void Bind(Employers employee, CmdACAccessRequestFragment frag)
        {
            Frag = frag;
            Employee = employee;
            _name.Text = Employee.Name;
            _nipc.Text = Employee.TaxNumber;
            ItemStyle();
        }

        private void ItemViewClick(object sender, EventArgs e)
        {
            ViewModel.EmployerData.Name = Employee.Name;
            ViewModel.EmployerData.TaxNumber = Employee.TaxNumber;
            ItemSelection();
            Frag.ListUpdated();
        }
        private void ItemSelection()
        {
            // Clearing every flag first leaves the entry marked below as the only selected one.
            foreach (Employers e in ViewModel.TempEmployers.Where(x => x.Selected))
            {
                e.Selected = false;
            }
            // The match is by name and then by tax number, and the first entry matching both is
            // marked. If nothing matches, FirstOrDefault gives null and the assignment throws a
            // NullReferenceException.
            ViewModel.TempEmployers.Where(x => x.Name == Employee.Name).FirstOrDefault(x => x.TaxNumber == Employee.TaxNumber).Selected = true;
        }
        private void ItemStyle()
        {
            bool IsSelected = Employee.Selected;

            // A selected row gets the primary-colour background with white text. Any other row
            // gets the grey background with gray4 text, for both the name and the tax number.
            var backgroundResource = IsSelected ? Resource.Drawable.rectangle_RoundedCorners_primaryColor : Resource.Drawable.rectangle_RoundedCorners_gray6CAColor;
            var textColor = IsSelected ? Resource.Color.white : Resource.Color.gray4Color;

            _container.SetBackgroundResource(backgroundResource);
            _name.SetTextColor(new Color(ContextCompat.GetColor(_name.Context, textColor)));
            _nipc.SetTextColor(new Color(ContextCompat.GetColor(_nipc.Context, textColor)));
        }
    }
}
