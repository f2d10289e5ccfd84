/*
 * Loads one transaction's details by its log entry id and converts the returned Transaction into
 * TransactionData through TransactionHelper.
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
using TransactionDetailsData = AlriTo.Core.Data.TransactionDetailsData;

namespace MelraTia.Core.Services
{
    public class GetTransactionDetails : BaseService
    {

        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            CAGetTransactionDetailsMethod method = new CAGetTransactionDetailsMethod();
            var input = (GetTransactionDetailsMobileInput)method.Input;
            // Input1 is read as the AlriTo.Core.Data type named by the alias above, and only its
            // LogEntryId is sent.
            input.Input.LogEntryId = ((TransactionDetailsData) Input1).LogEntryId;
            await CallMethod(method);

            // The hard cast means any Output that is not a Transaction throws here.
            var output = (Transaction)method.Output;

            var data = new TransactionData();

            // The helper fills the data object in place, and awaiting it ensures the data is
            // complete before it is returned.
            await TransactionHelper.GetTransactionData(output, data);

            return data;
        }
    }
}
