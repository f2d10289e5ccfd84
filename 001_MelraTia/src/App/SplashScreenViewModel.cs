/*
 * Sets a fixed title, then after loading initializes EvreTor on a background task and navigates to
 * ads.
 */
using MelraTia.Core.Language;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace MelraTia.App
{
    public class SplashScreenViewModel : FennoVikBaseViewModel
    {
        public SplashScreenViewModel()
        {
            Title = "CA Mobile";
        }

        public async override void ViewDidLoad ()
        {
            base.ViewDidLoad();

            await Task.Run(async () =>
            {
                await EvreTor.Instance.Init();
                // The flag is set only after Init completes; if Init throws, neither it nor
                // navigation happens.
                EvreTor.Instance.HasRunInit = true;

                NavigationService.GoToAds();
            });
        }
    }
}
