/*
 * Names three view holder kinds, InfoSection, Section and Movement, so code can tell holders apart
 * by value.
 */
using Android.Support.V7.Widget;
using MelraTia.Core.ViewModels;
using Android.Views;
using Android.Widget;
using Android.Content;
using FFImageLoading;
using Android.Graphics;

namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    public enum ViewHolderType
    {
        InfoSection, Section, Movement
    }
}
