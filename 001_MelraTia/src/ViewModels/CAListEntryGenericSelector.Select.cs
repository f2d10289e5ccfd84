using MelraTia.App;

namespace MelraTia.ViewModels
{
    public partial class CAListEntryGenericSelector
    {
        /// <summary>
        /// A tap lets the owner hand its options to the selection manager (SelectedComponentEvent),
        /// then opens the selection screen under this entry's title.
        /// </summary>
        public override void Select(int row)
        {
            base.Select(row);
            EvreTor.Instance.NavigationService.GoToGenericItemSelection(TitleLabel.Text);
        }
    }
}
