/*
 * Fetches the customer's integrated position and shows it as a chart followed by two sections,
 * deposits and liabilities. ViewWillAppear calls the ConsultaPosicaoIntegrada service only while
 * IntegratedPosition is still null, so later appearances keep the existing list. On success the
 * list is rebuilt with a chart entry, a deposits title showing its share of the combined total,
 * then the deposit accounts (class "D") in a fixed order. The same pattern follows for liabilities
 * (class "L"). IntegratedPositionCompare supplies the order from a rank table for each section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public class IntegratedPositionViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.IntegratedPositionNav;

        public PosicaoIntegradaData IntegratedPosition { get; private set; }

        public IntegratedPositionViewModel()
        {

            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PosicaoIntegrada", String.Empty, TextResource.MENUS];

        }

        /// <summary>
        /// Declared async void to keep the base method's void signature, so callers do not wait for
        /// the service call to finish.
        /// </summary>
        public async override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("integratedposition");

            base.ViewWillAppear();

            // Once a result is stored, this return skips both the rebuild and another service
            // call.
            if (IntegratedPosition != null)
            {
                return;
            }

            // Shows a fresh list while the call runs; CallWebServiceSucceed rebuilds it again.
            CreateDataList();

            this.ServiceCalled = "ConsultaPosicaoIntegrada";
            await this.CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.ConsultaPosicaoIntegrada>(),true);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // The list is rebuilt before the null check, so a non-matching output still leaves an
            // empty, updated list.
            this.CreateDataList();

            this.IntegratedPosition = output as PosicaoIntegradaData;
            // Any other output type leaves IntegratedPosition null, so the next ViewWillAppear
            // calls the service again.
            if (this.IntegratedPosition == null)
            {
                UpdateView();
                return;
            }

            CAListEntryIntegratedPositionChart ch = new CAListEntryIntegratedPositionChart(IntegratedPosition.Depositos, IntegratedPosition.Responsabilidades, IntegratedPosition.TotalDepositos, IntegratedPosition.TotalResponsabilidades, DorroVan.VMColor.CAChartGreen, DorroVan.VMColor.CAChartOrange);
            DataList.List.Add(ch);

            decimal total = IntegratedPosition.TotalDepositos + IntegratedPosition.TotalResponsabilidades;

            // Whole-number shares with Math.Round's default to-even rounding, e.g. deposits 750
            // and liabilities 250 give a total of 1000, so 75 and 25; a zero total gives 0 for
            // both and avoids dividing by zero.
            decimal pDeps = (total == 0.0m) ? 0.0m : Math.Round(IntegratedPosition.TotalDepositos / total * 100);
            decimal pResps = (total == 0.0m) ? 0.0m : Math.Round(IntegratedPosition.TotalResponsabilidades / total * 100);

            var el1 = new CAListEntryIntegratedPositionTitle(IntegratedPosition.Depositos, VMFormatter.ToAmountFormat(IntegratedPosition.TotalDepositos), pDeps.ToString() + "%", pDeps, VMColor.CAChartGreen);
            this.DataList.List.Add(el1);

            // Accounts with a class code other than "D" or "L" appear in neither section.
            var dep_contas = IntegratedPosition.Contas.Where(a => a.CodigoClasse == "D").ToList();

            // Rank for each deposit group; keys are upper-case because the comparer upper-cases
            // DescricaoGrupo before the lookup.
            System.Collections.Generic.Dictionary<string, int> enumContas = new Dictionary<string, int>() {
                { "DEPÓSITOS À ORDEM", 1 },
                { "DEPÓSITOS A PRAZO", 2 },
                { "POUPANÇAS", 3 },
                { "CONTAS POUPANÇA", 4 },
                { "SEGUROS DE CAPITALIZAÇÃO", 5 },
                { "!SEGC!", 6 },
                { "CARTEIRAS DE INVESTIMENTO", 7 },
                { "FUNDOS DE INVESTIMENTO", 8 },
                { "TÍTULOS DE INVESTIMENTO", 9 },
                { "TÍTULOS DE CAPITAL", 10 },
                { "BOLSA", 11 },
                { "BOLSA (TÍTULOS)", 12 }
            };

            // List.Sort is not stable, so accounts with equal rank may come out in any relative
            // order.
            dep_contas.Sort((x, y) => { return IntegratedPositionCompare(x, y, enumContas); });

            foreach (var account in dep_contas)
            {
                // Rounded to two decimals with midpoints away from zero, e.g. 12.345 becomes
                // 12.35; the same rounded value is passed both formatted and as a number.
                var el = new CAListEntryIntegratedPosition(account.DescricaoGrupo, VMFormatter.ToAmountFormat(account.SaldoTotal),
                    VMFormatter.Percentage(Math.Round(account.Percentagem, 2, MidpointRounding.AwayFromZero)), Math.Round(account.Percentagem, 2, MidpointRounding.AwayFromZero), DorroVan.VMColor.CAChartGreen);
                this.DataList.List.Add(el);
            }
            var el2 = new CAListEntryIntegratedPositionTitle(IntegratedPosition.Responsabilidades, VMFormatter.ToAmountFormat(IntegratedPosition.TotalResponsabilidades), pResps.ToString() + "%", pResps, VMColor.CAChartOrange);
            this.DataList.List.Add(el2);


            var resp_contas = IntegratedPosition.Contas.Where(a => a.CodigoClasse == "L").ToList();

            // Rank for each liability group, used with the same comparer as the deposit table.
            System.Collections.Generic.Dictionary<string, int> enumContas2 = new Dictionary<string, int>() {
                { "CRÉDITO HABITAÇÃO", 1 },
                { "CRÉDITO MULTIUSOS", 2 },
                { "CRÉDITO AO CONSUMO", 3 },
                { "OUTROS CRÉDITOS", 4 },
                { "CARTÕES", 5 }
            };

            resp_contas.Sort((x, y) => { return IntegratedPositionCompare(x, y, enumContas2); });


            foreach (var account in resp_contas)
            {
                var el = new CAListEntryIntegratedPosition(account.DescricaoGrupo, VMFormatter.ToAmountFormat(account.SaldoTotal), 
                    VMFormatter.Percentage(Math.Round(account.Percentagem, 2, MidpointRounding.AwayFromZero)), Math.Round(account.Percentagem, 2, MidpointRounding.AwayFromZero), DorroVan.VMColor.CAChartOrange);
                this.DataList.List.Add(el);
            }
          
            UpdateView();
        }

        private int IntegratedPositionCompare(PosicaoIntegradaContasData x, PosicaoIntegradaContasData y, Dictionary<string, int> dic)
        {
            // Unknown groups get the key count as rank: 12 for deposits, tying with "BOLSA
            // (TÍTULOS)", and 5 for liabilities, tying with "CARTÕES".
            int valx = dic.Keys.Count;
            // ToUpper uses the current culture, so the accented keys match only when that
            // culture's case mapping yields the same letters.
            if (dic.ContainsKey(x.DescricaoGrupo.ToUpper()))
            {
                valx = dic[x.DescricaoGrupo.ToUpper()];
            }

            int valy = dic.Keys.Count;
            if (dic.ContainsKey(y.DescricaoGrupo.ToUpper()))
            {
                valy = dic[y.DescricaoGrupo.ToUpper()];
            }

            // Ranks are small, so subtraction cannot overflow; e.g. "Poupanças" (3) against
            // "Depósitos à ordem" (1) gives 2, placing the latter first.
            return valx - valy;
        }
    }
}
