/*
 * Lists the options from VMMultipleSelectionManager.Items as selectable rows and writes the tapped
 * option back to VMMultipleSelectionManager.SelectedItem before navigating back. Stored transfer
 * operations are filtered by the static Immediate flag, which callers set before navigating here
 * and CreateDataList clears; IsFrequentsAndIsNotPreAuthenticated picks the empty-list message.
 * When the screen disappears, a pending VMMultipleSelectionManager.Update callback runs and is
 * then cleared.
 */
using AlriTo.Core.Data;
using MelraTia.Core;
using MelraTia.Core.Language;
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.App
{
    public class MultiSelectionViewModel : BrilaTia
    {
        public List<IVMSelectableItem> Options { get; set; }

        public IVMSelectableItem SelectedItem
        {
            get => _selectedItem;
            set => _selectedItem = value;
        }

        private IVMSelectableItem _selectedItem;

        /// <summary>
        /// Static, so the calling screen sets it and the next list built reads it; cleared after
        /// each build.
        /// </summary>
        public static bool Immediate = false;

        /// <summary>
        /// Set after the first GoBack, so further taps during navigation don't trigger another one.
        /// </summary>
        private bool _isNavigatingBack;

        /// <summary>
        /// Kept parallel to DataList.List: row i was built from entry i here, which maps a tapped
        /// index back to its option when filters skip some options.
        /// </summary>
        private readonly List<IVMSelectableItem> _listedOptions = new List<IVMSelectableItem>();

        public static bool IsFrequentsAndIsNotPreAuthenticated { get; set; }

        public MultiSelectionViewModel()
        {
            Options = new List<IVMSelectableItem>();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            BackNavigationEnable = true;
            LoadOptions();
        }

        public virtual void LoadOptions()
        {
            Options = VMMultipleSelectionManager.Items;
            CreateDataList();
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
            // Cleared after running so a later disappearance does not call it again.
            if (VMMultipleSelectionManager.Update != null)
            {
                VMMultipleSelectionManager.Update();
                VMMultipleSelectionManager.Update = null;
            }
        }

        public override void CreateDataList()
        {
            base.CreateDataList();
            _listedOptions.Clear();

            foreach (var option in Options)
            {
                var dataItem = new VMListEntryMultiSelectionOption(option.Description);
                dataItem.Selected += OnCellSelectedAction;

                // Pre-selection compares descriptions, so every option sharing the selected
                // description is marked.
                if (VMMultipleSelectionManager.SelectedItem != null)
                {
                    dataItem.IsSelected = VMMultipleSelectionManager.SelectedItem.Description == option.Description;
                }

                // Verificar se o dado é dum pagamento com Frequentes ou Lista Pessoal de Transações Financeiras para aplicar filtros
                if (option is PreProcessedOperationsDataItem data)
                {
                    // Items whose Data is not a TransferenciaNacionalInput fall through to the
                    // last branch and are listed in either mode.
                    var input = data.Data as TransferenciaNacionalInput;

                    // Se for 'teor' imediato, apenas listar frequentes com esse tipo de teor
                    if (Immediate && input != null)
                    {
                        if (input?.dadosOperacao.Urgente == "3" //SEPA: Teor imediato
                            || input?.dadosOrdenante.CodigoTransaccao == "10") //SWIFT: Teor imediato
                        {
                            DataList.List.Add(dataItem);
                            _listedOptions.Add(option);
                        }
                    }
                    else if (input != null)
                    {
                        // Se nao for 'teor' imediato, apenas listar frequentes com teor 'normal'
                        if (input.dadosOperacao.Urgente != "3" // SEPA: Nao 'Teor imediato'
                            && (input.dadosOrdenante.CodigoTransaccao == "1")) //SWIFT: Teor 'normal'
                        {
                            DataList.List.Add(dataItem);
                            _listedOptions.Add(option);
                        }
                    }
                    else
                    {
                        DataList.List.Add(dataItem); // Este caso é de um pagamento que é possivel ser feito em todos os tipos de transferencia
                        _listedOptions.Add(option);
                    }

                    continue;
                }
                DataList.List.Add(dataItem);
                _listedOptions.Add(option);
            }

            // Cleared here so a later visit that doesn't come from an immediate-transfer screen
            // shows normal transfers.
            Immediate = false;

            // An empty result replaces DataList with a single message row chosen by the frequents
            // flag.
            if (DataList.List.Count == 0)
            {
                ShowDataUnavailable(
                    IsFrequentsAndIsNotPreAuthenticated
                        ? LanguageService["Ecra_Message_SemOperacoesFrequentes", "!Sem Operações Frequentes!",
                            TextResource.MESSAGE]
                        : LanguageService["Ecra_Message_SemListaPessoalTransaccoesFinanceiras",
                            "!Sem Lista Pessoal de Transacções Financeiras!", TextResource.MESSAGE]);
            }
            UpdateView();
        }

        protected virtual void OnCellSelectedAction(int index)
        {
            // The index is used against the options actually listed, in the order they were shown.
            var selectedItem = _listedOptions[index];
            // The next CreateDataList reads this manager value to mark the matching row as
            // selected.
            VMMultipleSelectionManager.SelectedItem = selectedItem;
            SelectedItem = selectedItem;

            if (!_isNavigatingBack)
            {
                NavigationService.GoBack();
                _isNavigatingBack = true;
            }
        }
    }
}
