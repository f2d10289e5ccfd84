/*
 * Rebuilds a bank branch point of interest from the extras of the starting Intent and gives it to
 * the view model. The list layout and adapter wiring come from BaseListActivity.
 */
using Android.App;
using AlriTo.Core.Data;
using MelraTia.App;
using DorroVan;
using ViewModelData = AlriTo.Core.Data;
using ViewModelData2 = DorroVan.PointOfInterestData<AlriTo.Core.Data.BalcaoEmpresaData>;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BankBranchDetailActivity")]
    public class BankBranchDetailActivity : BaseListActivity<BankBranchesDetailViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            // The layout is set before base.OnCreate so that the base list code can find
            // ListViewId in it.
            SetContentView(Resource.Layout.base_list_layout);

            base.OnCreate(bundle);

            // Runs after base.OnCreate, so the view model's ViewDidLoad has already run when POI
            // is assigned.
            GetPOIFromExtra();
        }

        /// <summary>
        /// Every value is read as a string but the coordinates, which come as doubles.
        /// </summary>
        void GetPOIFromExtra()
        {
            var extras = Intent.Extras;
            var pointOfInterestData = new ViewModelData2();
            pointOfInterestData.Title = (string)extras.Get("Title");
            pointOfInterestData.Detail = (string)extras.Get("Detail");
            pointOfInterestData.Latitude = (double)extras.Get("Latitude");
            pointOfInterestData.Longitude = (double)extras.Get("Longitude");

            // The branch fields are read from extras whose keys are spelled exactly like the
            // property names.
            pointOfInterestData.OtherInfo = new ViewModelData.BalcaoEmpresaData();
            pointOfInterestData.OtherInfo.Nome_CCAM = (string)extras.Get("Nome_CCAM");
            pointOfInterestData.OtherInfo.Nome_Balcao = (string)extras.Get("Nome_Balcao");
            pointOfInterestData.OtherInfo.Morada_1 = (string)extras.Get("Morada_1");
            pointOfInterestData.OtherInfo.Morada_2 = (string)extras.Get("Morada_2");
            pointOfInterestData.OtherInfo.Morada_3 = (string)extras.Get("Morada_3");
            pointOfInterestData.OtherInfo.Telefone = (string)extras.Get("Telefone");
            pointOfInterestData.OtherInfo.Fax = (string)extras.Get("Fax");
            pointOfInterestData.OtherInfo.Email = (string)extras.Get("Email");
            pointOfInterestData.OtherInfo.Horario = (string)extras.Get("Horario");
            pointOfInterestData.OtherInfo.HorarioAlmoco = (string)extras.Get("HorarioAlmoco");
            pointOfInterestData.OtherInfo.B24 = (string)extras.Get("B24");
            pointOfInterestData.OtherInfo.WesterUnion = (string)extras.Get("WesterUnion");
            pointOfInterestData.OtherInfo.LinhaDirecta = (string)extras.Get("LinhaDirecta");
            pointOfInterestData.OtherInfo.Mb = (string)extras.Get("Mb");

            ViewModel.POI = pointOfInterestData;
        }
    }
}
