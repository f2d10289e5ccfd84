/*
 * Card-cancel success screen using the CmdThemeNoActionBar theme; all behaviour comes from its
 * generic success base, typed to the success view model.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest.Base;

namespace MelraTia.Droid.Activities.Cards
{
    [Activity(Label = "CardCancelSuccessActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CardCancelSuccessActivity : CmdPCRBaseSuccessActivity<CardCancelSuccessViewModel>
    {
    }
}
