/*
 * Ends the current online session on the server, clears the locally selected account and returns a
 * plain success result.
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
    public class EndSession : BaseService
    {

        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var method = new CAEndSessionMobileMethod();
            var input = (EndSessionMobileMobileInput)method.Input;
            // The session to close comes from the shared CAOnlineSession, not from service input.
            input.Input.sessionId = CAOnlineSession.Current.SessionID;

            await CallMethod(method);

            // Runs only after the awaited call returns, so if the call throws, the selected
            // account stays set.
            AccountsManager.SelectedAccount = null;

            return new SucessData();
        }
    }
}
