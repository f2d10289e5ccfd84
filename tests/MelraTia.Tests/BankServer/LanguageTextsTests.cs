using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Tests.Framework;
using Xunit;

namespace MelraTia.Tests.Bank
{
    public partial class MethodLayerTests
    {
        [Fact]
        public async Task English_FromTheServersFiles_TurnsTheDrawerEnglishAndAFormsMistakeShowsItsMessage()
        {
            await Login(LanguageManager.enGBID);

            var menu = new MenuViewModel();
            menu.GenerateMenuEntries(false);
            Assert.Equal(new[] { "Online purchases", "Enquiries", "Move money", "Cards", "For me", "Privacy options", "", "Contacts", "Branch map" }, menu.Items.Skip(1).Select(i => i.Title));

            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            var form = new StatePaymentViewModel();
            form.ViewDidLoad();
            Assert.Null(form.ConfirmButton.OnClick());
            var alert = FrameworkTests.Recorder<IAlertsService>.Calls.Last(c => c.Name == nameof(IAlertsService.ShowAlert));
            Assert.Equal(new object[] { "Attention", "Enter the DUC reference.\n", "OK" }, alert.Args.Take(3));
        }
    }
}
