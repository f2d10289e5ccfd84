/*
 * Card activation screen: it shows the card's image and details from CardActivateViewModel and
 * asks for three challenge entries whose positions come from the launching Intent. OnCreate stores
 * those positions in the view model and builds a PasswordBuilderHelper over the three EditText
 * fields that DefineViewComponents finds. When the helper reports complete input it calls
 * DoActivate, which copies the entries into the view model and runs the activation off the UI
 * thread. Afterwards it clears the fields through the same helper, back on the UI thread. Card
 * images other than the default are read from local storage and kept in a process-wide byte cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardActivateActivity")]
    public class CardActivateActivity : BaseViewModelActivity<CardActivateViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ActivateCardPage);
            base.OnCreate(bundle);

            // The bundle and all three keys must be present; neither the bundle nor any value is
            // checked for null, and each cast converts the Java value to int.
            var intentBundle = Intent.Extras;
            // The extras are one-based and are stored zero-based: extras 1, 4 and 6 give positions
            // 0, 3 and 5.
            ViewModel.ChallengePositions = new ChallengePositionsData
            {
                Position1 = (int)intentBundle.Get("challengePositionsData1")-1,
                Position2 = (int)intentBundle.Get("challengePositionsData2")-1,
                Position3 = (int)intentBundle.Get("challengePositionsData3")-1
            };
            // Runs after base.OnCreate and needs the three EditText fields already set by
            // DefineViewComponents; on this first call no helper exists yet, so one is built.
            DefineChallengePositionEvents();
        }

        /// <summary>
        /// Empty and without a base call, so nothing is bound here; activation is started only by
        /// the helper's completion callback.
        /// </summary>
        public override void BindClicks()
        {
        }

        /// <summary>
        /// The three challenge inputs, in order; the helper and DoActivate both rely on this order.
        /// </summary>
        private EditText _editTextChallenge1;
        private EditText _editTextChallenge2;
        private EditText _editTextChallenge3;
        /// <summary>
        /// Created on the first DefineChallengePositionEvents call and reused after that.
        /// </summary>
        private PasswordBuilderHelper _passwordBuilderHelper;

        public override void DefineViewComponents()
        {
            _editTextChallenge1 = FindViewById<EditText>(Resource.Id.et_pwd1);
            _editTextChallenge2 = FindViewById<EditText>(Resource.Id.et_pwd2);
            _editTextChallenge3 = FindViewById<EditText>(Resource.Id.et_pwd3);
        }

        /// <summary>
        /// Static, so it is shared by every instance of this activity for the life of the process.
        /// It is keyed by the file name taken from the image URL. A read that returns null or no
        /// bytes is stored as well, so that file is not read again.
        /// </summary>
        private static Dictionary<string, byte[]> _imgs = new Dictionary<string, byte[]>();
        /// <summary>
        /// In the non-default image branch, the awaited file read delays everything after it, so
        /// the labels are bound only once the image step finishes.
        /// </summary>
        public override async void UpdateContent()
        {
            var cardImage = FindViewById<ImageView>(Resource.Id.cardd);
            // The default image name is bound directly through ComponentBinder. Any other name is
            // treated as a URL, and its file name is looked up first in the cache and then in the
            // cards folder.
            if (ViewModel.CardImage.ImageName == "ca_default")
            {
                ComponentBinder.Bind(cardImage, ViewModel.CardImage.ImageName, this);
            }
            else
            {
                Bitmap imageBitmap = null;
                var img = ContentAccess.GetFileNameFromUrl(ViewModel.CardImage.ImageName);
                byte[] imgBytes;
                if (_imgs.ContainsKey(img))
                {
                    imgBytes = _imgs[img];
                }
                else
                {
                    // A cache miss reads the file from the cards base folder and stores the
                    // result, whatever it is.
                    imgBytes = await LocalFolder.GetFileBytes(ContentController.BaseFolderCards, img, 500000);
                    _imgs.Add(img, imgBytes);
                }
                // With no bytes the bitmap stays null, so SetImageBitmap(null) leaves the view
                // without an image.
                if (imgBytes != null && imgBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imgBytes, 0, imgBytes.Length);
                }
                cardImage.SetImageBitmap(imageBitmap);
                imageBitmap?.Dispose();
            }

            // Each card detail is a title and value pair, each bound to its own view-model label.
            TextView cardNumberTitle = FindViewById<TextView>(Resource.Id.labelCardNumberTitle);
            TextView cardNumber = FindViewById<TextView>(Resource.Id.labelCardNumber);
            ComponentBinder.Bind(cardNumberTitle, ViewModel.CardNumberTitleLabel);
            ComponentBinder.Bind(cardNumber, ViewModel.CardNumberLabel);


            TextView cardHolderNameTitle = FindViewById<TextView>(Resource.Id.labelHolderNameTitle);
            TextView cardHolderName = FindViewById<TextView>(Resource.Id.labelHolderName);
            ComponentBinder.Bind(cardHolderNameTitle, ViewModel.CardHolderNameTitleLabel);
            ComponentBinder.Bind(cardHolderName, ViewModel.CardHolderNameLabel);

            TextView cardTypeTitle = FindViewById<TextView>(Resource.Id.labelCardTypeTitle);
            TextView cardType = FindViewById<TextView>(Resource.Id.labelCardType);
            ComponentBinder.Bind(cardTypeTitle, ViewModel.CardTypeTitleLabel);
            ComponentBinder.Bind(cardType, ViewModel.CardTypeLabel);

            TextView cardValidTitle = FindViewById<TextView>(Resource.Id.labelCardValidTitle);
            TextView cardValid = FindViewById<TextView>(Resource.Id.labelCardValid);
            ComponentBinder.Bind(cardValidTitle, ViewModel.CardValidTitleLabel);
            ComponentBinder.Bind(cardValid, ViewModel.CardValidLabel);

            TextView cardSituationTitle = FindViewById<TextView>(Resource.Id.labelCardSituationTitle);
            TextView cardSituation = FindViewById<TextView>(Resource.Id.labelCardSituation);
            ComponentBinder.Bind(cardSituationTitle, ViewModel.CardSituationTitleLabel);
            ComponentBinder.Bind(cardSituation, ViewModel.CardSituationLabel);

            // Binds the authentication title and message for the challenge section.
            TextView challengeTitle = FindViewById<TextView>(Resource.Id.labelChallengeCodeTitle);
            TextView challengeMessage = FindViewById<TextView>(Resource.Id.labelChallengeMessage);
            ComponentBinder.Bind(challengeTitle, ViewModel.LabelAuthenticationTitle);
            ComponentBinder.Bind(challengeMessage, ViewModel.AuthenticationMessage);

        }

        private void DoActivate()
        {
            // Entries are copied in field order, challenge 1 to 3, before the keyboard is hidden
            // and the call starts.
            ViewModel.PositionChallenge1 = _editTextChallenge1.Text;
            ViewModel.PositionChallenge2 = _editTextChallenge2.Text; 
            ViewModel.PositionChallenge3 = _editTextChallenge3.Text;
            
            HideKeyboardForEditText(this, _editTextChallenge1);

            // Activation runs off the UI thread. The fields are then cleared on the UI thread so
            // they can be used again after the attempt.
            Task.Run(async () =>
            {
                // Awaited so the fields are cleared only after the activation call completes; if
                // it throws, the clearing step is not reached.
                await ViewModel.DoActivate();
                RunOnUiThread(DefineChallengePositionEvents);
            }
            );
        }

        /// <summary>
        /// The helper gets the three fields in order, challenge 1 to 3, and calls DoActivate when
        /// input is complete. It is built once (another would add its handlers to the same fields
        /// again, and DoActivate would run twice); later calls clear the fields.
        /// </summary>
        private void DefineChallengePositionEvents()
        {
            // This layout is passed to the helper together with the fields, this activity,
            // DoActivate and true.
            var clickButtonLayout = FindViewById<LinearLayout>(Resource.Id.challengePasswordField);
            // On every call after the first this clears the three fields; on the first call the
            // helper is null and nothing happens.
            _passwordBuilderHelper?.ClearInputs();
            _passwordBuilderHelper = _passwordBuilderHelper ?? new PasswordBuilderHelper(
                new EditText[]{
                    _editTextChallenge1,
                    _editTextChallenge2,
                    _editTextChallenge3
                },this, clickButtonLayout, DoActivate, true);
        }
    }
}
