/*
 * Loads the term-deposit products on offer and turns them into one or two offer cards. ViewDidLoad
 * calls the ConsultaProdutosConstituir service inside a processing indicator. On success,
 * CallWebServiceSucceed keeps the "3353" products, sorted by NrUnidades, and the first "3354"
 * product. PopulateCards then builds Cards and InfoList with matching indexes. When the user taps
 * a card, its index is written to DpNetCache.SelectedDP before navigating, so the next screen
 * reads the chosen card from the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using meltania.Proxies.MyProject;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetOnboardViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Null when the response has no product list; empty when the list has no matching code.
        /// </summary>
        private IList<ConsultaProdutosConstituirProdutoDto> _dpNets;
        /// <summary>
        /// Null when no "3354" product is returned, in which case only one card is built.
        /// </summary>
        private ConsultaProdutosConstituirProdutoDto _dpNetSuper;

        /// <summary>
        /// One inner list per card, at the same index as Cards; each tuple is a formatted value
        /// followed by its translated label.
        /// </summary>
        public List<List<(string value, string label)>> InfoList;

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.DPNetOnboardNav;
            }
        }

        public string DPNetTitleText => LanguageService["Message_dp_net_onboard_dp_net_title", "!DP Net!", TextResource.MESSAGE];
        public string DPNetInformationText => LanguageService["Message_dp_net_onboard_dp_net_info", "!Um depósito virtual com vantagem real!", TextResource.MESSAGE];
        public string DPNetPlusTitleText => LanguageService["Message_dp_net_onboard_dp_net_plus_title", "DP Net Super!", TextResource.MESSAGE];
        public string DPNetPlusInformationText => LanguageService["Message_dp_net_onboard_dp_net_plus_info", "Um depósito virtual de curto prazo!", TextResource.MESSAGE];
        public string KnowMoreButtonText => LanguageService["Controls_dp_net_onboard_knowmore", "!Saber mais!", TextResource.CONTROLS];
        public string SelectDPButtonText => LanguageService["Controls_dp_net_onboard_selectdp", "!contratar!", TextResource.CONTROLS].ToUpper();

        public IList<DPNetHelperModel> Cards = new List<DPNetHelperModel>();

        public DPNetOnboardViewModel()
        {
            Title = LanguageService["Message_dp_net_onboard_title", "!Depósitos a prazo!", TextResource.MESSAGE];
        }

        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            await CallProdutosAConstituirAsync();
        }

        public void ShowKnowMore(int index)
        {
            // Index must be 0 or 1, and below Cards.Count; any other value makes Cards[index]
            // throw ArgumentOutOfRangeException.
            SetCurrentDP(index);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetOnboardNav, AnalyticsEvents.DPNetKnowMoreNav);
            NavigationService.GoToDPNetKnowMore();
        }

        public void NavigateNext(int index)
        {
            SetCurrentDP(index);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetOnboardNav, AnalyticsEvents.DPNetHowItWorksNav);
            NavigationService.GoToDPNetHowItWorks();
        }

        public void SetCurrentDP(int index)
        {
            EvreTor.Instance.DpNetCache.SelectedDP = Cards[index];
        }

        private async Task CallProdutosAConstituirAsync()
        {
            // The indicator is hidden only after CallWebService has returned, which includes the
            // success handling below.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            ServiceCalled = "ConsultaProdutosConstituir";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Services.MyProject.ConsultaProdutosConstituir>(new ConsultaProdutosConstituirInputData()));

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            if (_dpNets == null || _dpNets.Count() == 0)
            {
                return;
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is ConsultaProdutosConstituirOutputData castOutput)
            {
                // Example: products with NrUnidades 366, 90 and 180 come out ordered 90, 180, 366.
                // This order drives the deadline text, the rate range and the minimum amount shown
                // on the card.
                _dpNets = castOutput.ListaProdutos?.FindAll(p => p.Produto == "3353").OrderBy(p => p.NrUnidades).ToList();
                // Only a missing product list leads to this alert; an empty match goes on and
                // builds a DP Net card with empty lists.
                if (_dpNets == null)
                {
                    // Show Error and Leave
                    var text = LanguageService["Ecra_Message_GENERAL_EXCEPTION", string.Empty, TextResource.MESSAGE];
                    var textneutralButton = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                    AlertsService.ShowAlert(
                        string.Empty,
                        text,
                        textneutralButton);
                    return;
                }

                _dpNetSuper = castOutput.ListaProdutos?.FirstOrDefault(p => p.Produto == "3354");
                PopulateCards(_dpNets, _dpNetSuper);
                RaiseAllPropertiesChanged();
            }
        }

        private void PopulateCards(IList<ConsultaProdutosConstituirProdutoDto> dpNets, ConsultaProdutosConstituirProdutoDto dpNetSuper)
        {
            InfoList = new List<List<(string value, string label)>>();

            var dpNetInfo = GetDPNetInfo(dpNets);
            Cards.Add(dpNetInfo.card);
            InfoList.Add(dpNetInfo.info);

            // The Super card is added only when that product exists, so Cards holds one or two
            // entries.
            if (dpNetSuper != null)
            {
                var dpNetSuperInfo = GetDPNetSuperInfo(dpNetSuper);
                Cards.Add(dpNetSuperInfo.card);
                InfoList.Add(dpNetSuperInfo.info);
            }
        }

        /// <summary>
        /// Merges every DP Net product into a single card, with one entry per term in parallel
        /// lists that share an index. ProductDescription and ProductId are overwritten on each
        /// pass, so the card keeps the values of the last, longest-term product.
        /// </summary>
        private (DPNetHelperModel card, List<(string, string)> info) GetDPNetInfo(IList<ConsultaProdutosConstituirProdutoDto> dpNets)
        {
            var card = new DPNetHelperModel
            {
                Type = DPNetEnum.DPNet,
                DeadLinesText = new List<string>(),
                DeadLinesNumber = new List<int>(),
                MaximumAmounts = new List<decimal>(),
                MinimumAmounts = new List<decimal>(),
                TANBs = new List<string>(),
            };

            for (int i = 0; i < dpNets.Count(); i++)
            {
                card.DeadLinesText.Add(dpNets[i].DescricaoPrazo);
                card.DeadLinesNumber.Add(dpNets[i].NrUnidades);
                card.MaximumAmounts.Add(dpNets[i].MaximoAbertura);
                card.MinimumAmounts.Add(dpNets[i].MinimoAbertura);
                card.TANBs.Add(dpNets[i].Taxa.ToString());
                card.ProductDescription = dpNets[i].DescricaoProduto;
                card.ProductId = dpNets[i].Produto;

                // The entry with 366 units is copied into the cache as YearLongDPInfo, which
                // DPNetSetAmountViewModel shows for the Super product. If no such entry exists,
                // the cache keeps whatever value it already had.
                if (dpNets[i].NrUnidades == 366)
                {
                    DPNetCache YearLongDP = EvreTor.Instance.DpNetCache;

                    YearLongDP.YearLongDPInfo = new DPInfo()
                    {
                        MaximumAmount = dpNets[i].MaximoAbertura,
                        MinimumAmount = dpNets[i].MinimoAbertura,
                        TANB = dpNets[i].Taxa.ToString(),
                        Deadline = dpNets[i].DescricaoPrazo
                    };
                }
            }

            int deadLinesCount = card.DeadLinesNumber.Count;

            var deadLinesString = string.Empty;
            // Example with units 30, 90 and 180: the result is "30, 90 or 180 days", using the
            // translated words for "or" and "days". A single term gives just "30", with no "days"
            // word, because the first branch wins when i is 0.
            for (int i = 0; i < card.DeadLinesNumber.Count; i++)
            {
                if (i == 0)
                {
                    deadLinesString += String.Format($"{card.DeadLinesNumber[i]}");
                }
                else if (i == deadLinesCount - 1)
                {
                    deadLinesString += String.Format($" {LanguageService["Message_dp_net_or_string", "!ou!", TextResource.MESSAGE]} {card.DeadLinesNumber[i]} {LanguageService["Message_dp_net_days_string", "!dias!", TextResource.MESSAGE]}");
                }
                else
                {
                    deadLinesString += String.Format($", {card.DeadLinesNumber[i]}");
                }
            }

            // DeadLinesNumber and TANBs are filled together, so their counts are equal.
            int tanbCount = card.DeadLinesNumber.Count;
            // Rate range runs from the shortest to the longest term, e.g. "1.5% - 2%"; it is not a
            // min/max and is left empty when the list is empty.
            var tanbString = tanbCount > 0 ? $"{card.TANBs[0]}% - {card.TANBs[tanbCount - 1]}%" : string.Empty;

            // The minimum shown is the one for the first, shortest-term product, and it is empty
            // when there are no products.
            var info = new List<(string, string)>() {
                ((tanbCount > 0 ? VMFormatter.ToAmountFormat(card.MinimumAmounts[0]) : string.Empty, LanguageService["Message_dp_net_onboard_dp_net_minimum_amount_info", "!Mínimo para abertura!", TextResource.MESSAGE])),
                ((deadLinesString, LanguageService["Message_dp_net_onboard_dp_net_deadline_info", "!Prazo!", TextResource.MESSAGE])),
                ((tanbString, LanguageService["Message_dp_net_onboard_dp_net_tanb", "!tanb!", TextResource.MESSAGE].ToUpper()))
            };

            return (card, info);
        }

        /// <summary>
        /// Builds the Super card from its single product, so each list holds exactly one entry. On
        /// this card the deadline description is lower-cased and the rate gets a "%" suffix.
        /// </summary>
        private (DPNetHelperModel card, List<(string, string)> info) GetDPNetSuperInfo(ConsultaProdutosConstituirProdutoDto dpNetSuper)
        {
            var card = new DPNetHelperModel
            {
                Type = DPNetEnum.DPNetSuper,
                DeadLinesText = new List<string>(),
                DeadLinesNumber = new List<int>(),
                MaximumAmounts = new List<decimal>(),
                MinimumAmounts = new List<decimal>(),
                TANBs = new List<string>(),
            };

            card.DeadLinesText.Add(dpNetSuper.DescricaoPrazo);
            card.DeadLinesNumber.Add(dpNetSuper.NrUnidades);
            card.MaximumAmounts.Add(dpNetSuper.MaximoAbertura);
            card.MinimumAmounts.Add(dpNetSuper.MinimoAbertura);
            card.TANBs.Add(dpNetSuper.Taxa.ToString());
            card.ProductDescription = dpNetSuper.DescricaoProduto;
            card.ProductId = dpNetSuper.Produto;

            var info = new List<(string, string)>() {
                ((VMFormatter.ToAmountFormat(card.MinimumAmounts[0]), LanguageService["Message_dp_net_onboard_dp_net_minimum_amount_info", "!Mínimo para abertura!", TextResource.MESSAGE])),
                ((card.DeadLinesText[0].ToLower(), LanguageService["Message_dp_net_onboard_dp_net_deadline_info", "!Prazo!", TextResource.MESSAGE])),
                ((card.TANBs[0] + "%", LanguageService["Message_dp_net_onboard_dp_net_tanb", "!tanb!", TextResource.MESSAGE].ToUpper()))
            };

            return (card, info);
        }
    }
}
