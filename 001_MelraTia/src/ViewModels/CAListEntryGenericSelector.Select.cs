using MelraTia.App;
using DorroVan;

namespace MelraTia.ViewModels
{
    public partial class CAListEntryGenericSelector
    {
        /// <summary>
        /// A tap hands this entry's options to the selection manager (an owner may hand others on
        /// SelectedComponentEvent), then opens the selection screen under this entry's title; the
        /// entry takes the choice as it is made there.
        /// </summary>
        public override void Select(int row)
        {
            VMMultipleSelectionManager.Items = Items;
            VMMultipleSelectionManager.Update = UpdateComponent;
            base.Select(row);
            EvreTor.Instance.NavigationService.GoToGenericItemSelection(TitleLabel.Text);
        }
    }
}
