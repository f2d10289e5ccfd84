/*
 * Logs in with Portuguese chosen, downloads six documents through the view models and DocHelper,
 * and checks each PDF's title. The onboarding and pre-hire view models leave the bytes in
 * EvreTor.Instance.PDFByteData, which is read after each call; the other two are fetched from the
 * addresses DPNetKnowMoreViewModel exposes. Each PDF is decoded as Windows-1252 text and its title
 * taken from the string drawn right after the font-size and position operators the regex names.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Tests.Framework;
using Xunit;

namespace MelraTia.Tests.Bank
{
    public partial class MethodLayerTests
    {
        /// <summary>
        /// The documents the app downloads from the addresses the server gives: My Project's onboarding ones by their fixed ids,
        /// DP Net's FINs and CAP's consumer-assistance document by the language file's keys.
        /// </summary>
        [Fact]
        public async Task ProductDocuments_DownloadedFromTheAddressesTheServerGives_AreItsPdfsWithTheirText()
        {
            await Login(LanguageManager.ptPTID);
            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            EvreTor.Instance.NavigationService = DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            EvreTor.Instance.MyProjectInfo = null;
            var texts = new System.Collections.Generic.List<string>();
            var onboarding = new MpOnBoardingViewModel();
            foreach (var type in new[] { MpObDocType.FIN, MpObDocType.CG, MpObDocType.FID })
            {
                // Each call overwrites PDFByteData, so the text is taken before the next document
                // is requested.
                await onboarding.GoToDocument(type);
                texts.Add(Text(EvreTor.Instance.PDFByteData));
            }
            var knowMore = new DPNetKnowMoreViewModel();
            foreach (var uri in new[] { knowMore.DPNetFinUri, knowMore.DPNetPlusFinUri })
                texts.Add(Text(await DocHelper.GetPDFDataFrom(uri)));
            await new CapPreHireViewModel().GoToDocument(CapDocType.PreHireConsumerAssist);
            texts.Add(Text(EvreTor.Instance.PDFByteData));

            // A document without that title line gives an empty match value, so a failure shows
            // which one it was.
            Assert.Equal(new[] { "(Ficha de Informação Normalizada - Conta Poupança MyProject)", "(Condições Gerais - Conta Poupança MyProject)", "(Ficha de Informação ao Depositante)",
                "(Ficha de Informação Normalizada - DP Net)", "(Ficha de Informação Normalizada - DP Net Super)", "(Dever de assistência ao consumidor)" },
                texts.Select(t => System.Text.RegularExpressions.Regex.Match(t, @"16 Tf 50 790 Td (\([^)]*\))").Groups[1].Value));
            // texts[3] is the first document from DPNetKnowMoreViewModel, the fourth fetched.
            Assert.Contains("(Prazo 180 dias: TANB 1", texts[3]);
        }

        /// <summary>
        /// Code page 1252 comes from CodePagesEncodingProvider because .NET Core does not include
        /// it by default; the single-byte decoding keeps the accented titles comparable with the
        /// literals above.
        /// </summary>
        static string Text(byte[] pdf) => System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1252).GetString(pdf);
    }
}
