/*
 * Shows the details of one account movement as a list of label and value rows. The constructor
 * takes the movement already placed in the shared DpNetCache and sets the title. ViewDidLoad then
 * builds InfoList from that movement and raises change notifications so the view can draw the
 * rows.
 */
using AlriTo.Core.Framework.Proxies.DPNet;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetMovementDetailViewModel : DPNetBaseViewModel
    {
        public MovimentoDetalhe SelectedMovement { get; set; }

        public List<(string description, string amount)> InfoList;

        public string DPNetMovementDetailTitle => LanguageService["Message_dp_net_movement_detail_title", "!Movimento!", TextResource.MESSAGE];

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.DPNetMovementDetailNav;
            }
        }

        public DPNetMovementDetailViewModel()
        {
            // The movement is read only once, at construction, so it must be in the cache before
            // this view model is created; later changes to the cache are not picked up.
            SelectedMovement = EvreTor.Instance.DpNetCache.SelectDpNetMovement;
            Title = DPNetMovementDetailTitle;
        }

        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            // Despite the tuple names, each entry holds the translated label in description and
            // the formatted value in amount. Dates use a two-digit day, a two-digit month and a
            // four-digit year.
            InfoList = new List<(string description, string amount)>
            {
                ((LanguageService["Message_dp_net_movement_detail_movement_date", "!Data Movimento!", TextResource.MESSAGE], SelectedMovement.DataMovimento.ToString("dd/MM/yyyy"))),
                ((LanguageService["Message_dp_net_movement_detail_amount_date", "!Data Valor!", TextResource.MESSAGE], SelectedMovement.DataValor.ToString("dd/MM/yyyy"))),
                ((LanguageService["Message_dp_net_movement_detail_description", "!Descrição!", TextResource.MESSAGE], SelectedMovement.Descricao)),
                ((LanguageService["Message_dp_net_movement_detail_amount", "!Montante!", TextResource.MESSAGE], VMFormatter.ToAmountFormat(SelectedMovement.Importancia))),
                ((LanguageService["Message_dp_net_movement_detail_balance", "!Saldo!", TextResource.MESSAGE], VMFormatter.ToAmountFormat(SelectedMovement.SaldoAposMovimento))),
            };

            // InfoList is a plain field without its own change notification, so every property is
            // raised once it has been filled.
            RaiseAllPropertiesChanged();
            return;
        }

    }
}
