/*
 * Holds five services that each wrap one remote method in the same way. Each copies the request
 * fields from Input1 into the method's mobile input, awaits CallMethod once with no challenge
 * round, then copies the method's output into a new output data object. When the method leaves no
 * output, each service returns that object empty instead of an error. The services share no state;
 * each creates its own method object per invocation.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.ValmeLix;
using AlriTo.Core.Framework.Proxies.ValmeLix;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Output.ValmeLix;
using meltania.Proxies;

namespace MelraTia.Core.Services.ValmeLix
{
    /// <summary>
    /// Wraps ConsultarMobile3DSMethod; Input1 must hold ConsultarMobile3DSInputData, or the cast
    /// throws before any call is made.
    /// </summary>
    public class ConsultarMobile3DS : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new ConsultarMobile3DSMethod();

            var mobileInput = (ConsultarMobile3DSMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (ConsultarMobile3DSInputData) Input1;
            // The request fields must be copied before CallMethod, which receives the method
            // object whose input they fill.
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new ConsultarMobile3DSOutputData();

            var output = (ConsultarMobile3DSOutput) method.Output;
            // A null output gives back the empty output data object rather than an error result.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }
    }

    /// <summary>
    /// Wraps GetValmeLixSecureMethod; Input1 must be GetValmeLixSecureInputData for the cast to
    /// succeed.
    /// </summary>
    public class GetValmeLixSecure : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new GetValmeLixSecureMethod();

            var mobileInput = (GetValmeLixSecureMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (GetValmeLixSecureInputData) Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new GetValmeLixSecureOutputData();

            var output = (GetValmeLixSecureOutput) method.Output;
            // Without output, the caller receives empty output data, not an error.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }
    }

    /// <summary>
    /// Wraps ReactivarMobile3DSMethod; Input1 must be ReactivarMobile3DSInputData or the cast
    /// throws.
    /// </summary>
    public class ReactivarMobile3DS : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new ReactivarMobile3DSMethod();

            var mobileInput = (ReactivarMobile3DSMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (ReactivarMobile3DSInputData) Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new ReactivarMobile3DSOutputData();

            var output = (ReactivarMobile3DSOutput) method.Output;
            // With no output, the empty output data object is returned.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }
    }

    /// <summary>
    /// Wraps UpdateBelraTorMethod; Input1 must be UpdateBelraTorInputData for the cast to succeed.
    /// </summary>
    public class UpdateBelraTor : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new UpdateBelraTorMethod();

            var mobileInput = (UpdateBelraTorMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (UpdateBelraTorInputData) Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new UpdateBelraTorOutputData();

            var output = (UpdateBelraTorOutput) method.Output;
            // A null output returns the empty output data object.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }
    }

    /// <summary>
    /// Wraps UpdateLorderioOperationStatusMethod; Input1 must be
    /// UpdateLorderioOperationStatusInputData or the cast throws.
    /// </summary>
    public class UpdateLorderioOperationStatus : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new UpdateLorderioOperationStatusMethod();

            var mobileInput = (UpdateLorderioOperationStatusMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (UpdateLorderioOperationStatusInputData) Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new UpdateLorderioOperationStatusOutputData();

            var output = (UpdateLorderioOperationStatusOutput) method.Output;
            // With no output, the empty output data object is returned instead of an error.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
