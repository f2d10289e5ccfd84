/*
 * Builds the list row for one card entry. It inflates the card layout through SetCellBase and
 * binds the five text labels to the entry's view-model fields. It then fills the card image in one
 * of three ways, chosen by the button's ImageName: an empty name gives a centred plus icon on a
 * dotted frame, "ca_default" gives the bundled default drawable, and any other value is passed
 * through GetFileNameFromUrl and read from the local cards folder, with the bytes kept in the
 * static _imgs cache. After that, image taps go to the entry's button, inactive cards get an
 * overlay and a tint, and horizontal cards have their image height and label margins worked out
 * from the parent's measured width.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Utils;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Droid.Utils;
using DorroVan;
using static Android.Views.ViewGroup;

namespace MelraTia.Droid.Views.ListViewCell
{
    class CardListViewCell : BaseListViewCell
    {
        public CardListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // A wrong entry type is reported to analytics as a handled view-load error, and null
            // is returned in place of a view. The check comes before SetCellBase, so nothing is
            // inflated for a rejected entry.
            if (!(entryList is VMListEntryCard))
            {
                EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.ViewLoad, AnalyticsEvents.WrongVmEntryCardListCell);
                return null;
            }

            VMListEntryCard cardListEntry = (VMListEntryCard)entryList;

            // The row is inflated only after the type check, so every lookup below runs against
            // the card layout.
            View v = SetCellBase(Resource.Layout.CardListCell, position, activity, parent, entryList);

            TextView cardTitleLabel = v.FindViewById<TextView>(Resource.Id.cardTitleLabel);
            TextView cardNumberLabel = v.FindViewById<TextView>(Resource.Id.cardNumberLabel);
            TextView expireLabel = v.FindViewById<TextView>(Resource.Id.expireLabel);
            TextView expireDateLabel = v.FindViewById<TextView>(Resource.Id.expireDateLabel);
            TextView holderLabel = v.FindViewById<TextView>(Resource.Id.holderLabel);

            ComponentBinder.Bind(cardTitleLabel, cardListEntry.CardTitle);
            ComponentBinder.Bind(cardNumberLabel, cardListEntry.CardNumber);
            ComponentBinder.Bind(expireLabel, cardListEntry.ExpireLabel);
            ComponentBinder.Bind(expireDateLabel, cardListEntry.CardExpireDate);
            ComponentBinder.Bind(holderLabel, cardListEntry.CardNameHolder);

            ImageView btnCriar = v.FindViewById<ImageView>(Resource.Id.btn_card_button);

            // An empty or null ImageName means the card has no picture yet. The image becomes a
            // small centred plus icon, and the surrounding frame gets the dotted background.
            if (string.IsNullOrEmpty(cardListEntry.CardButton.ImageName))
            {
                Resources resources = activity.Resources;
                FrameLayout flParent = v.FindViewById<FrameLayout>(Resource.Id.back_button);

                int plusIconId = resources.GetIdentifier("mp_criarobjectivo_ic", "drawable", activity.PackageName);
                Drawable plusIcon = ResourcesCompat.GetDrawable(resources, plusIconId, null);

                int backgroundId = resources.GetIdentifier("ca_default", "drawable", activity.PackageName);
                Drawable backgroundImage = ResourcesCompat.GetDrawable(resources, backgroundId, null);


                // The 260 limits are raw pixels, because SetMaxWidth and SetMaxHeight take pixels.
                // Together with ScaleType.Center, they keep the icon at its own size in the middle
                // rather than stretched.
                btnCriar.SetMaxWidth(260);
                btnCriar.SetMaxHeight(260);

                btnCriar.SetScaleType(ImageView.ScaleType.Center);

                btnCriar.SetImageDrawable(plusIcon);
                btnCriar.SetForegroundGravity(GravityFlags.Center);
                // The existing layout params are copied into FrameLayout params so that Gravity
                // can be set. The copy is assigned back, because changing the gravity alone does
                // not re-centre the view inside its FrameLayout parent.
                FrameLayout.LayoutParams param = new FrameLayout.LayoutParams(btnCriar.LayoutParameters);
                param.Gravity = GravityFlags.Center;
                btnCriar.LayoutParameters = param;

                // The frame keeps roughly the height a real card would have. For example, a 400 px
                // default background and a 100 px plus icon give a minimum height of 300 px, which
                // the icon's own height then fills.
                flParent.SetMinimumHeight(backgroundImage.IntrinsicHeight - plusIcon.IntrinsicHeight);

                int dottedBackgroundId = resources.GetIdentifier("dotted", "drawable", activity.PackageName);
                flParent.SetBackgroundResource(dottedBackgroundId);
            }
            else if (cardListEntry.CardButton.ImageName == "ca_default")
            {
                // The literal name "ca_default" selects the bundled drawable, so nothing is read
                // from disk.
                Resources resources = activity.Resources;

                int backgroundId = resources.GetIdentifier("ca_default", "drawable", activity.PackageName);
                Drawable backgroundImage = ResourcesCompat.GetDrawable(resources, backgroundId, null);
                btnCriar.SetImageDrawable(backgroundImage);
            }
            else
            {             
                Bitmap bitmapImage = null;
                // Only the file-name part of ImageName is used, both as the cache key and as the
                // name read from the cards folder.
                string fileName = MelraTia.Core.ContentLoader.ContentAccess.GetFileNameFromUrl(cardListEntry.CardButton.ImageName);

                byte[] image;
                // Bytes come from the static cache when present, so scrolling back to a card does
                // not read the file again. The cache is shared by every card cell.
                if (_imgs.ContainsKey(fileName))
                    image = _imgs[fileName];
                else
                {
                    // The asynchronous read is run on the thread pool, and GetCell waits on Result
                    // because it must return the finished view synchronously. Whatever comes back,
                    // including null, is stored under the file name.
                    image = Task.Run(async () => await LocalFolder.GetFileBytes(ContentController.BaseFolderCards, fileName)).Result;
                    _imgs.Add(fileName, image);
                }

                // Null or zero-length bytes leave bitmapImage null, so SetImageBitmap clears the
                // image instead of calling DecodeByteArray with nothing to decode.
                if (image != null && image.Length > 0)
                {                
                    bitmapImage = BitmapFactory.DecodeByteArray(image, 0, image.Length);                    
                }

                btnCriar.SetImageBitmap(bitmapImage);
                bitmapImage?.Dispose();
            }

            // The tap goes to the view-model button of this entry. The cell holds no click logic
            // of its own.
            btnCriar.Click += (s, a) =>
            {
                cardListEntry.CardButton.OnClick();
            };

            LinearLayout layInactive = v.FindViewById<LinearLayout>(Resource.Id.layInactive);
            // The inactive overlay is Gone for an active card, so it takes no space at all, and
            // Visible otherwise.
            layInactive.Visibility = cardListEntry.CardIsActive ? ViewStates.Gone : ViewStates.Visible;
            if (!cardListEntry.CardIsActive)
            {
                TextView activateCardLabel = v.FindViewById<TextView>(Resource.Id.activateCardLabel);
                ComponentBinder.Bind(activateCardLabel, cardListEntry.ActivateCardTitle);
                // Multiply darkens each image pixel by the gray, so the card still shows through
                // but looks disabled.
                btnCriar.SetColorFilter(AndroidColor.GetColorFromComponentColor(VMColor.CADarkGray), PorterDuff.Mode.Multiply);
            }

            // Horizontal cards get a square image as wide as the parent minus 32 px. The number,
            // image and holder rows are pinned at fixed offsets from half that height.
            if (cardListEntry.CardImageOrientation.Equals(CardImageOrientation.Horizontal))
            {
                // This uses the parent's measured width, so it is only meaningful once the list
                // has been measured. For example, a 632 px parent gives x = 600.
                int x = parent.MeasuredWidth - 32;

                btnCriar.LayoutParameters.Height = x;

                LinearLayout layoutImage = v.FindViewById<LinearLayout>(Resource.Id.lay_cards_image);

                View barView = new View(v.Context);
                FrameLayout.LayoutParams iBANLayoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // With x = 600, the card number sits 270 px from the top, the image row 310 px and
                // the holder name 340 px, each 16 px from the left edge.
                iBANLayoutParams.TopMargin = (x / 2) - 30;
                iBANLayoutParams.LeftMargin = 16;

                FrameLayout.LayoutParams typeMovimentLayoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                typeMovimentLayoutParams.TopMargin = (x / 2) + 10;
                typeMovimentLayoutParams.LeftMargin = 16;

                FrameLayout.LayoutParams nameCardTitle = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                nameCardTitle.TopMargin = (x / 2) + 40;
                nameCardTitle.LeftMargin = 16;

                cardNumberLabel.LayoutParameters = iBANLayoutParams;
                layoutImage.LayoutParameters = typeMovimentLayoutParams;
                holderLabel.LayoutParameters = nameCardTitle;
            }

            return v;
        }

        /// <summary>
        /// This maps the file name to the bytes read for it. It is filled on first use and read on
        /// later calls, and the shown code never removes entries.
        /// </summary>
        static Dictionary<string, byte[]> _imgs = new Dictionary<string, byte[]>();
    }
}
