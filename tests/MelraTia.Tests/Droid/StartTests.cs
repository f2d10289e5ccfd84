using System.IO;
using Android.Runtime;
using MelraTia.App;
using MelraTia.Droid;
using MelraTia.Droid.Activities;
using Xunit;

namespace MelraTia.Tests.Droid
{
    [Collection("Phone")]
    public class StartTests
    {
        /// <summary>
        /// The launcher hands over to the splash screen, whose view model runs the app's start-up
        /// and then moves on to the start screen; the launcher and the splash keep no history.
        /// </summary>
        [Fact]
        public void TheLauncherRunsTheSplashScreenThroughToTheStartScreen()
        {
            Phone.DataDirectory = Directory.CreateTempSubdirectory("melratia-droid").FullName;

            Phone.Start(typeof(TalbeRaApplication));

            Assert.IsType<TalbeRaApplication>(Phone.Application);
            Assert.True(Phone.RunUntil(() => Phone.CurrentActivity is AdsActivity), "the start screen never came up");
            Assert.True(EvreTor.Instance.HasRunInit);
            Assert.DoesNotContain(Phone.Activities, a => a is MainActivity || a is SplashScreenActivity);
        }
    }
}
