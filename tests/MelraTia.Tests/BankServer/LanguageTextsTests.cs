/*
 * Checks the language files the server serves: English texts in the drawer menu and in a form's
 * validation alert, every MessageKeys and ControlsKeys entry and three keys read by name having
 * file text in both languages, and the integrated position naming its groups from the Portuguese
 * file's tables.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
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
            // The first entry is skipped and the rest must come in this order, the empty title
            // included.
            Assert.Equal(new[] { "Online purchases", "Enquiries", "Move money", "Cards", "For me", "Privacy options", "", "Contacts", "Branch map" }, menu.Items.Skip(1).Select(i => i.Title));

            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            var form = new StatePaymentViewModel();
            form.ViewDidLoad();
            await form.ConfirmButton.OnClick(); // as the button binder does: a mistake ends the action, with nothing further to run
            // By the values checked, ShowAlert's first three arguments are the title, the message
            // and the button text.
            var alert = FrameworkTests.Recorder<IAlertsService>.Calls.Last(c => c.Name == nameof(IAlertsService.ShowAlert));
            Assert.Equal(new object[] { "Attention", "Enter the DUC reference.\n", "OK" }, alert.Args.Take(3));
        }

        [Fact]
        public async Task TextKeys_TheDpNetScreensAndTheBeFreeTopUpRead_HaveTheirTextInBothLanguages()
        {
            await LanguageManager.Current.UpdateLanguages();
            // Every public static property of the two key classes is taken as a TextKey, so a key
            // added there is checked without changing the test.
            var keys = new[] { typeof(MessageKeys), typeof(ControlsKeys) }.SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Select(p => (TextKey)p.GetValue(null)).ToList();
            // Read by name: the total liquidation's first words and the BeFree top-up's minimum.
            var named = new[] { "Message_dp_net_total_liquidation_complete_topinfo1", "Message_dp_net_super_total_liquidation_complete_topinfo1", "Ecra_Message_CarregamentoBefreeMinAmount" };
            foreach (var id in new[] { LanguageManager.ptPTID, LanguageManager.enGBID })
            {
                var texts = await LanguageService.GetLanguage(id);
                // A text equal to the key's default means the file lacked it; failures are listed
                // as language and key so the assertion names them.
                Assert.Empty(keys.Where(k => texts[k] == k.DefaultValue).Select(k => id + " " + k.Key));
                // Read with a null fallback, so a key missing from the file gives null.
                Assert.Empty(named.Where(k => texts[k, null] == null).Select(k => id + " " + k));
            }
        }

        [Fact]
        public async Task IntegratedPosition_NamesEachGroupFromTheLanguageFilesTables()
        {
            await Login();
            await LanguageManager.Current.UpdateLanguages();
            // Set after the files are fetched, since the group names are looked up in the
            // Portuguese file.
            EvreTor.Instance.LanguageService = await LanguageService.SetLanguage(LanguageManager.ptPTID);

            // Expected names in the order the server lists the groups.
            var position = Assert.IsType<PosicaoIntegradaData>(await Invoke<ConsultaPosicaoIntegrada>());
            Assert.Equal(new[] { "FUNDOS E SEGUROS DE CAPITALIZAÇÃO", "DEPÓSITOS À ORDEM", "POUPANÇA", "DEPÓSITOS A PRAZO", "CARTÕES DE CRÉDITO" },
                position.Contas.Select(c => c.DescricaoGrupo));
        }
    }
}
