/*
 * A three-valued flag whose NotSet state keeps "not yet known" apart from False.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.App;
using Java.Lang;
using AlriTo.Core.Data;

namespace MelraTia.Droid.Activities
{
    internal enum CanReadFingerprintState
    {
        NotSet,
        True, 
        False
    }
}
