/*
 * Builds branch map points from a localized resource table instead of a remote call. Each table
 * value is a '|'-separated record. Field 0 holds "latitude,longitude", fields 2 to 11, 13 and 14
 * fill BalcaoEmpresaData, and fields 15 and 16 are optional. Records that cannot be parsed are
 * left out of the returned list.
 */
using System.Collections.Generic;
using meltania.Methods;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods;
using AlriTo.Core.Framework.Proxies;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using DorroVan;
using System;
using meltania.Security;

namespace MelraTia.Core.Services
{
    public class GetParticularesMapPoints : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var data = new ParticularesMapPointsData();

            var Points = new List<PointOfInterestData<BalcaoEmpresaData>>();


            // The language service is loaded on demand so the resource lookup below has a source.
            if (EvreTor.Instance.LanguageService == null)
            {
                EvreTor.Instance.LanguageService = await LanguageService.GetLanguageServiceAsync();

            }

            var mapValues = EvreTor.Instance.LanguageService[TextResource.VALORES_BALCOES_SICAM];

            string val = "";

            // The prefix is the localized label followed by one space, and it goes before each
            // branch name.
            var banchPrefix = $"{EvreTor.Instance.LanguageService["Controls_Label_lblBalcao_Colon", string.Empty, TextResource.CONTROLS]} ";

            foreach (var key in mapValues.Keys)
            {
               

                // An entry with fewer than 15 fields or an unparsable coordinate throws inside
                // this block and is skipped, while the remaining entries are still processed.
                try
                {
                    val = mapValues[key];
                    var valArray = val.Split('|');

                    var p = new PointOfInterestData<BalcaoEmpresaData>();

                    p.Title = banchPrefix + valArray[3];
                    p.Detail = valArray[4];
                    // Coordinates parse with the invariant culture, so '.' is the decimal mark
                    // whatever the device locale. Example: "38.7, -9.1" splits on ',' into "38.7"
                    // and " -9.1"; removing spaces gives 38.7 and -9.1.
                    p.Latitude = Double.Parse(valArray[0].Split(',')[0].Replace(" ", ""), System.Globalization.CultureInfo.InvariantCulture);
                    p.Longitude = Double.Parse(valArray[0].Split(',')[1].Replace(" ", ""), System.Globalization.CultureInfo.InvariantCulture);

                    p.OtherInfo = new BalcaoEmpresaData() {Nome_CCAM = valArray[2],Nome_Balcao = valArray[3], Morada_1 = valArray[4],Morada_2 = valArray[5],
                        Morada_3 =valArray[6],Telefone = valArray[7],Fax = valArray[8],Email = valArray[9],Horario = valArray[10],HorarioAlmoco = valArray[11],
                        B24 = valArray[13],WesterUnion = valArray[14],};

                    // Records with only 15 fields still become points. Whichever of LinhaDirecta
                    // and Mb has no field at index 15 or 16 simply stays unset.
                    try
                    {
                        p.OtherInfo.LinhaDirecta = valArray[15];
                        p.OtherInfo.Mb = valArray[16];
                    }
                    catch (Exception e)
                    {
                    }

                    Points.Add(p);

                }
                catch (Exception e)
                {
                }
            }
            


            data.Points = Points;
         
            return data;
        }
    }
}
