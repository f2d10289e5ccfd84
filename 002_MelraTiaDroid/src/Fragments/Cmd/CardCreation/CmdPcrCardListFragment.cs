/*
 * Shows one card of the physical card request list, with one fragment per position. The fragment
 * holds only an index. The texts, price and image come from the Cards list of the view model in
 * the hosting CmdPCRCardListActivity, and the know-more link sends that index back to the view
 * model.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AlriTo.Core.Data;
using MelraTia.Droid.Activities.Cmd;
using Com.Bumptech.Glide;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using DorroVan;

namespace MelraTia.Droid.Fragments.Cmd.CardCreation
{
    public class CmdPcrCardListFragment : Fragment
    {
        private TextView _cardTitleTv;
        private TextView _cardTopInfoTv;
        private TextView _cardValueTv;
        private TextView _cardBottomInfoTv;
        private TextView _cardKnowMoreTv;
        private ImageView _cardImage;
        private int _position;
        private readonly Card _card;

        public CmdPcrCardListFragment()
        {
        }

        /// <summary>
        /// The position is also written to the Arguments bundle, so a fragment recreated through
        /// the parameterless constructor can still find its card.
        /// </summary>
        public CmdPcrCardListFragment(Card card, int position)
        {
            _card = card;
            _position = position;
            var args = new Bundle();
            args.PutInt("position", position);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.fragment_cmd_pcr_card_list_item, container, false);

            _cardTitleTv = view.FindViewById<TextView>(Resource.Id.titleTv);
            _cardTopInfoTv = view.FindViewById<TextView>(Resource.Id.cardTopText);
            _cardBottomInfoTv = view.FindViewById<TextView>(Resource.Id.cardBottomText);
            _cardValueTv = view.FindViewById<TextView>(Resource.Id.priceTv);
            _cardKnowMoreTv = view.FindViewById<TextView>(Resource.Id.knowMoreTv);
            _cardImage = view.FindViewById<ImageView>(Resource.Id.cardImage);

            // The Arguments value takes priority over the field. The field is used only as the
            // fallback when the bundle has no position key.
            if (Arguments != null)
            {
                _position = Arguments.GetInt("position", _position);
            }

            SetupView();

            return view;
        }

        private void SetupView()
        {
            // The host activity must be a CmdPCRCardListActivity whose view model is a
            // CmdPCRCardListViewModel, and _position must be a valid index into Cards. For
            // example, at position 2 every value below comes from Cards[2].
            var viewModel = ((Activity as CmdPCRCardListActivity).ViewModel as CmdPCRCardListViewModel);

            _cardTitleTv.Text = viewModel.Cards[_position].AditionalName;
            _cardValueTv.Text = VMFormatter.ToAmountFormat(viewModel.Cards[_position].CommissionValue);

            // Glide loads the card's ImageURL as a bitmap directly into the image view.
            Glide.With(this).AsBitmap()
                .Load(viewModel.Cards[_position].ImageURL).Into(_cardImage);

            _cardTopInfoTv.Text = viewModel.Cards[_position].Description;
            _cardBottomInfoTv.Text = viewModel.CardInformationText;
            _cardKnowMoreTv.Text = viewModel.KnowMoreButtonText;

            _cardKnowMoreTv.Click += (sender, e) =>
            {
                viewModel.ShowKnowMore(_position);
            };
        }
    }
}
