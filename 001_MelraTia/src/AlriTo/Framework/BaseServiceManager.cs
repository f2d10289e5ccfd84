using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Services;
using DorroVan;

namespace AlriTo.Core.Utils
{
    /// <summary>
    /// Runs the app's services: BeforeInvoke (e.g. the connection check), then the service's input
    /// checks and its call, then HandleError on the result. Inputs that fail the checks come back as
    /// an ErrorData (SIMPLE) with the check's message; errors of the call itself are thrown.
    /// </summary>
    public abstract class BaseServiceManager
    {
        public virtual void BeforeInvoke()
        {
        }

        public virtual void HandleError(OutputData output)
        {
        }

        public async Task<OutputData> Invoke<T>(object input1 = null, object input2 = null) where T : BaseService, new()
        {
            // The service runs after what the caller is doing on the UI thread (a screen's creation
            // binds its buttons first), as it does when a lookup before it has to wait.
            await Task.Yield();
            BeforeInvoke();
            OutputData output;
            try
            {
                output = await new T().Invoke(input1, input2);
            }
            catch (ValidationException e)
            {
                output = new ErrorData { MethodName = typeof(T).Name, ErrorMessage = e.Message, Type = ErrorType.SIMPLE };
            }
            HandleError(output);
            return output;
        }
    }
}
