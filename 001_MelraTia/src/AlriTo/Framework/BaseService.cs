using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Methods;

namespace AlriTo.Core.Services
{
    /// <summary>
    /// One operation of the app. The service manager sets Input1 (the operation's data) and, on the
    /// second pass of a challenged operation, Input2 (the ChallengeData), then runs _ValidateInputs
    /// and _Invoke. _Invoke sends the bank client's methods through CallMethod.
    /// </summary>
    public abstract class BaseService
    {
        public object Input1 { get; set; }

        public object Input2 { get; set; }

        /// <summary>
        /// Throws a ValidationException when the inputs cannot be sent; by default all pass.
        /// </summary>
        public virtual void _ValidateInputs()
        {
        }

        public abstract Task<OutputData> _Invoke();

        /// <summary>
        /// Runs the service on its own (without the service manager): sets the inputs, checks
        /// them and calls it.
        /// </summary>
        public Task<OutputData> Invoke(object input1 = null, object input2 = null)
        {
            Input1 = input1;
            Input2 = input2;
            _ValidateInputs();
            return _Invoke();
        }

        /// <summary>
        /// Sends the method; returns it with its Output, or an AlriToChallengeMethod when the server
        /// first wants the matrix-card challenge answered.
        /// </summary>
        protected Task<AlriToMethod> CallMethod(AlriToMethod method) => MethodManager.Current.CallMethodAsync(method);

        /// <summary>
        /// Sends a method that carries the challenge's answer; a new challenge demand then means the
        /// answer was not taken, and is an error.
        /// </summary>
        protected async Task<AlriToMethod> CallMethodWithChallenge(AlriToMethod method)
        {
            var result = await CallMethod(method);
            if (result is AlriToChallengeMethod)
                throw new ServiceException("The operation needs the challenge to be answered.", "CHALLENGE_REQUIRED");
            return result;
        }
    }

    /// <summary>
    /// A service whose operation the user confirms with a matrix-card challenge: called once without
    /// Input2 to learn the positions, then again with the ChallengeData in Input2.
    /// </summary>
    public abstract class BaseServiceWithChallenge : BaseService
    {
        /// <summary>
        /// Input1 must be given; an Input2 must be a ChallengeData with its three values, unless the
        /// server waived the challenge.
        /// </summary>
        public override void _ValidateInputs()
        {
            if (Input1 == null)
                throw new ValidationException("Faltam os dados da operação");
            if (Input2 == null)
                return;
            if (!(Input2 is ChallengeData challenge))
                throw new ValidationException("Resposta ao desafio inválida");
            if (!challenge.NotRequired && (string.IsNullOrEmpty(challenge.Value1) || string.IsNullOrEmpty(challenge.Value2) || string.IsNullOrEmpty(challenge.Value3)))
                throw new ValidationException("Preencha as três posições do desafio");
        }
    }
}
