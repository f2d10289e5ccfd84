/*
 * One page of an onboarding pager. It receives a list of label/value pairs and a page position and
 * copies both into Arguments as two parallel string arrays, so that a fragment recreated through
 * the parameterless constructor can rebuild them. OnCreateView first restores from Arguments, then
 * inflates the page and finds its views. SetupView then fills them from the host
 * DPNetOnboardActivity's view model card at that position and from the first three pairs.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.DPNet;
using DorroVan;

namespace MelraTia.Droid.Fragments.DPNet
{
    public class DPNetOnboardFragment : Android.Support.V4.App.Fragment
    {
        int _position;
        /// <summary>
        /// SetupView reads entries 0, 1 and 2 in order, for the minimum amount, the deadline and
        /// the rate rows.
        /// </summary>
        List<(string, string)> _infoList;

        TextView _dpTitle;
        TextView _dpTopInfo;
        TextView _dpMinimumAmount;
        TextView _dpMiniumumAmountInfo;
        TextView _dpDeadline;
        TextView _dpDeadlineInfo;
        TextView _dpTanb;
        TextView _dpTanbInfo;
        TextView _dpKnowMore;
        ImageView _dpImage;

        public DPNetOnboardFragment(List<(string, string)> infoList, int position)
        {
            _infoList = infoList;
            _position = position;

            // A Bundle cannot hold tuples, so each pair is split by index. For example,
            // [("A","1"),("B","2")] becomes labels ["A","B"] and values ["1","2"].
            var labels = new string[infoList.Count];
            var values = new string[infoList.Count];
            for (int i = 0; i < infoList.Count; i++)
            {
                labels[i] = infoList[i].Item1;
                values[i] = infoList[i].Item2;
            }
            var args = new Bundle();
            args.PutInt("position", position);
            args.PutStringArray("infoLabels", labels);
            args.PutStringArray("infoValues", values);
            Arguments = args;
        }

        /// <summary>
        /// Used by the system when it recreates the fragment; the page data comes from Arguments.
        /// </summary>
        public DPNetOnboardFragment()
        {
        }

        void RestoreFromArguments()
        {
            // The list is already filled when the fragment came through the data constructor.
            // Without Arguments there is nothing to restore.
            if (_infoList != null || Arguments == null)
                return;

            _position = Arguments.GetInt("position");
            var labels = Arguments.GetStringArray("infoLabels");
            var values = Arguments.GetStringArray("infoValues");
            _infoList = new List<(string, string)>();
            // Both arrays were written with the same length, so reading values[i] for each label
            // stays in range.
            for (int i = 0; i < labels.Length; i++)
                _infoList.Add((labels[i], values[i]));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RestoreFromArguments();
            View view = inflater.Inflate(Resource.Layout.item_dp_net_onboard, container, false);

            _dpTitle = view.FindViewById<TextView>(Resource.Id.dpTitle);
            _dpTopInfo = view.FindViewById<TextView>(Resource.Id.dpTopInfo);
            _dpMinimumAmount = view.FindViewById<TextView>(Resource.Id.dpMinimumAmount);
            _dpMiniumumAmountInfo = view.FindViewById<TextView>(Resource.Id.dpMiniumumAmountInfo);
            _dpDeadline = view.FindViewById<TextView>(Resource.Id.dpDeadline);
            _dpDeadlineInfo = view.FindViewById<TextView>(Resource.Id.dpDeadlineInfo);
            _dpTanb = view.FindViewById<TextView>(Resource.Id.dpTanb);
            _dpTanbInfo = view.FindViewById<TextView>(Resource.Id.dpTanbInfo);
            _dpKnowMore = view.FindViewById<TextView>(Resource.Id.dpKnowMore);
            _dpImage = view.FindViewById<ImageView>(Resource.Id.dpImage);

            SetupView();

            return view;
        }

        void SetupView()
        {
            // The host must be a DPNetOnboardActivity. With any other activity the as-cast yields
            // null and this line throws NullReferenceException.
            var viewModel = (Activity as DPNetOnboardActivity).ViewModel;
            // _position must be a valid index into viewModel.Cards, otherwise an out-of-range
            // exception is thrown.
            var card = viewModel.Cards[_position];

            _dpTitle.Text = card.ProductDescription;
            _dpTopInfo.Text = card.Type == DPNetEnum.dpnet ? viewModel.DPNetInformationText : viewModel.DPNetPlusInformationText;
            // At least three pairs are required. A shorter list throws ArgumentOutOfRangeException
            // here or on the next index.
            _dpMinimumAmount.Text = _infoList[0].Item1;
            _dpMiniumumAmountInfo.Text = _infoList[0].Item2;
            _dpDeadline.Text = _infoList[1].Item1;
            _dpDeadlineInfo.Text = _infoList[1].Item2;
            _dpTanb.Text = _infoList[2].Item1;
            _dpTanbInfo.Text = _infoList[2].Item2;
            _dpKnowMore.Text = viewModel.KnowMoreButtonText;
            // The lambda captures _position, so the view model learns which page's "know more" was
            // tapped.
            _dpKnowMore.Click += (sender, e) => viewModel.ShowKnowMore(_position);

            // A card of type dpnet gets the cards_dpnet_axa image, and any other type gets the
            // cards_dpnet_plus image.
            var drawable = card.Type == DPNetEnum.dpnet ? Resource.Drawable.cards_dpnet_axa : Resource.Drawable.cards_dpnet_plus;
            _dpImage.SetImageDrawable(ContextCompat.GetDrawable(Context, drawable));

        }
    }
}
