/*
 * Builds the detail screen for one bank branch from the POI that a caller must assign before the
 * view appears. When the screen appears, it rebuilds the list of rows from the branch record and
 * refreshes the view. Each optional field becomes its own row only when it has visible text. Phone
 * and email rows open a contact action. Any service flags that are set are joined into one final
 * multi-line row.
 */
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
	/// <summary>
	/// Bank branches detail view model.
	/// </summary>
	public class BankBranchesDetailViewModel : BrilaTia
	{
		/// <summary>
		/// Gets the analytics name of the screen.
		/// </summary>
		/// <value>The name of the analytics screen.</value>
		public override string AnalyticsScreenName
		{
			get
			{
				return AnalyticsEvents.BankBranchesDetailNav;
			}
		}

		/// <summary>
		/// Gets or sets the POI with detail.
		/// </summary>
		/// <value>The POI with detail.</value>
		public PointOfInterestData<BalcaoEmpresaData> POI;

		/// <summary>
		/// Initializes a new instance of the <see cref="BankBranchesDetailViewModel"/> class.
		/// </summary>
		public BankBranchesDetailViewModel()
		{
			BackNavigationEnable = true;
			// Each lookup passes a text key, inline default text and a resource group; this
			// instance reads the service through the shared instance rather than its own property.
			Title = EvreTor.Instance.LanguageService["Controls_Label_lblDetalheBalcao", "!Detalhe de Balcão!", TextResource.CONTROLS];
		}

		/// <summary>
		/// Views the will appear.
		/// </summary>
		public override void ViewWillAppear()
		{
			// The location ID is assigned before the base appearance logic runs. The list is
			// rebuilt before UpdateView, so the view draws the current rows.
			EvreTor.Instance.LocationID = GetLocationIDString("bankbranchesdetail");
			base.ViewWillAppear();
			CreateDataList();
			UpdateView();
		}

		/// <summary>
		/// Creates the data list.
		/// </summary>
		public override void CreateDataList()
		{
			base.CreateDataList();

			// A null, empty or whitespace-only field adds no row. The shared temp local is reused
			// for each field in turn.
			var temp = POI.OtherInfo.Nome_Balcao;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				DataList.List.Add(new VMListEntrySubtitle(string.Empty, temp, PresentationType.Full));
			}

			temp = POI.OtherInfo.Nome_CCAM;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				DataList.List.Add(new VMListEntrySubtitle(temp, string.Empty, PresentationType.Left));
			}

			// The second and third address parts are appended with single spaces only when
			// present, so the parts "X", "" and "Z" give the text "X Z". No address row is added
			// when the first part is blank, even if the others are set.
			temp = POI.OtherInfo.Morada_1;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				var temp2 = POI.OtherInfo.Morada_2;
				if (!string.IsNullOrWhiteSpace(temp2))
				{
					temp += " " + temp2;
				}

				var temp3 = POI.OtherInfo.Morada_3;
				if (!string.IsNullOrWhiteSpace(temp3))
				{
					temp += " " + temp3;
				}
				DataList.List.Add(new VMListEntrySubtitle(
					LanguageService["Controls_Label_lblMorada", "!Morada!", TextResource.CONTROLS],
					temp,
					PresentationType.Left));
			}

			temp = POI.OtherInfo.Telefone;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				// The callback reads the branch fields when it runs instead of capturing temp.
				// temp is reassigned further down, so a captured temp would hold its last value at
				// tap time.
				DataList.List.Add(new VMListEntryContact(
					temp,
					"contact_phone",
					() => Helpers.Contact(POI.OtherInfo.Nome_Balcao, POI.OtherInfo.Telefone)));
			}

			temp = POI.OtherInfo.Email;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				DataList.List.Add(new VMListEntryContact(
					temp,
					"email",
					() => Helpers.Contact(POI.OtherInfo.Nome_Balcao, POI.OtherInfo.Email)));
			}

			temp = POI.OtherInfo.Horario;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				DataList.List.Add(new VMListEntrySubtitle(
					LanguageService["Controls_Label_lblHorario", "!Horário!", TextResource.CONTROLS],
					temp,
					PresentationType.Left));
			}

			temp = POI.OtherInfo.HorarioAlmoco;
			if (!string.IsNullOrWhiteSpace(temp))
			{
				DataList.List.Add(new VMListEntrySubtitle(
					LanguageService["Controls_Label_lblAlmoco", "!Horário de Almoço!", TextResource.CONTROLS],
					temp,
					PresentationType.Left));
			}

			// A flag counts as set only when it is exactly "S". Null, "N" or lowercase "s" all
			// count as not set.
			var b24 = POI.OtherInfo.B24 != null && POI.OtherInfo.B24 == "S";
			var wstUn = POI.OtherInfo.WesterUnion != null && POI.OtherInfo.WesterUnion == "S";
			var direct = POI.OtherInfo.LinhaDirecta != null && POI.OtherInfo.LinhaDirecta == "S";
			var mb = POI.OtherInfo.Mb != null && POI.OtherInfo.Mb == "S";

			// With no flag set, the method ends here and no services row is added.
			if (!(b24 || wstUn || direct || mb))
				return;
			
			temp = string.Empty;
			int lines = 0;

			if (b24)
			{
				temp = "B24";
				lines++;
			}

			if (wstUn)
			{
				// A newline goes in only when text is already present, so there is never a leading
				// break. With just the first and last flags set, the text holds two names
				// separated by one newline and lines is 2.
				temp += (temp.Length > 0 ? "\n" : string.Empty) + "Western Union";
				lines++;
			}

			if (direct)
			{
				temp += (temp.Length > 0 ? "\n" : string.Empty) + "Linha Directa";
				lines++;
			}

			if (mb)
			{
				temp += (temp.Length > 0 ? "\n" : string.Empty) + "MultiBanco";
				lines++;
			}

			var vmListEntrySubtitle = new VMListEntrySubtitle(
				LanguageService["Controls_Label_lblServicos", "!Serviços!", TextResource.CONTROLS],
				temp,
				PresentationType.Left);
			// The label gets one line per included service, so a multi-line list is not cut to a
			// single line.
			vmListEntrySubtitle.SubtitleLabel.NumberOfLines = lines;
			DataList.List.Add(vmListEntrySubtitle);
		}
	}
}
