namespace MelraTia.App
{
	/// <summary>
	/// Has no state or logic of its own; everything comes from FennoVikBaseViewModel.
	/// </summary>
	public class MainMenuViewModel : FennoVikBaseViewModel
	{
		public MainMenuViewModel()
		{
		}
	}
}
