/*
 * Requests the PDF document for the subscription held in the current online session.
 */
using System;
using System.Xml.Serialization;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelraTia.Core.Utils;
using MelraTia.App;
using Newtonsoft.Json.Converters;
using AlriTo.Core.Data;
using MelraTia.Core.Output;
using meltania.Proxies;
using AlriTo.Core.Services;
using MelraTia.Core.Input;
using MelraTia.Core.Language;

namespace MelraTia.Core.Services
{
    public class GetDocumentPDF : BaseService
    {
        

        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            CAGetDocumentPDFMethod method = new CAGetDocumentPDFMethod();
            var input = (GetDocumentPDFMobileInput)method.Input;
            // The subscription comes from shared session state, so the session must already carry
            // a SubscriptionId before this service runs.
            input.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            await CallMethod(method);
            
            // Nothing from the method's Output is copied here; the caller receives an empty
            // OutputData once the call completes.
            return new OutputData();
        }
    }
}
