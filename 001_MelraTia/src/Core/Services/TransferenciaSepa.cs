/*
 * Builds the JalriRoenciaSepaMethod request from TransferenciaSepaData and runs it on one of two
 * branches. Without Input2, the call is expected to return an AlriToChallengeMethod, and its
 * challenge positions are returned. With Input2, the three challenge values become credentials,
 * the challenged call runs and success is returned. Unlike TransferenciaNacional, there is no
 * pre-authenticated branch and no PDF.
 */
using Data = AlriTo.Core.Data;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class TransferenciaSepa : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new JalriRoenciaSepaMethod();

            var input = method.Input as TransferenciaSepaMobileInput;

            // Input1 is hard-cast on every line, so an input of another type throws
            // InvalidCastException at the first assignment.
            input.Input.BICBancoBeneficiario = ((TransferenciaSepaData)Input1).BICBancoBeneficiario;
            input.Input.ChaveRefSepa = ((TransferenciaSepaData)Input1).ChaveRefSepa;
            input.Input.CodigoCOE = ((TransferenciaSepaData)Input1).CodigoCOE;
            input.Input.CodigoComissao = ((TransferenciaSepaData)Input1).CodigoComissao;
            input.Input.CodigoDespesas = ((TransferenciaSepaData)Input1).CodigoDespesas;
            input.Input.CodigoMoeda = ((TransferenciaSepaData)Input1).CodigoMoeda;
            input.Input.CodigoOperacao = ((TransferenciaSepaData)Input1).CodigoOperacao;
            input.Input.ContaDO = ((TransferenciaSepaData)Input1).ContaDO;
            input.Input.HasStrongAuthentication = ((TransferenciaSepaData)Input1).HasStrongAuthentication;
            input.Input.IBANContaBeneficiario = ((TransferenciaSepaData)Input1).IBANContaBeneficiario;
            input.Input.InformacaoComplementar = ((TransferenciaSepaData)Input1).InformacaoComplementar;
            input.Input.Montante = ((TransferenciaSepaData)Input1).Montante;
            input.Input.MontanteComissao = ((TransferenciaSepaData)Input1).MontanteComissao;
            input.Input.NomeBenificiario = ((TransferenciaSepaData)Input1).NomeBenificiario;
            // Notificacao is not created here, so the method's input must already hold that object
            // before Contacto and Tipo are set.
            input.Input.Notificacao.Contacto = ((TransferenciaSepaData)Input1).NotificacaoContacto;
            input.Input.Notificacao.Tipo = ((TransferenciaSepaData)Input1).NotificacaoTipo;

            if (Input2 != null)
            {
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = ((ChallengeData)Input2).Value1,
                    Value2 = ((ChallengeData)Input2).Value2,
                    Value3 = ((ChallengeData)Input2).Value3
                };
                // Success is returned without reading the method's output.
                await CallMethodWithChallenge(method);

                return new SucessData();
            }
            else
            {
                var result = await CallMethod(method);
                // A null result, a result of another type, or a challenge without MobileChallenge
                // all fall through to the single error below.
                if (result != null)
                {
                    if (result is AlriToChallengeMethod)
                    {
                        var cm = result as AlriToChallengeMethod;

                        var challengePositions = new ChallengePositionsData();

                        var output = cm.Output as GetMobileChallengeOutput;
                        if (output.MobileChallenge != null)
                        {
                            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                            challengePositions.Position1 = output.MobileChallenge.Position1;
                            challengePositions.Position2 = output.MobileChallenge.Position2;
                            challengePositions.Position3 = output.MobileChallenge.Position3;

                            return challengePositions;
                        }
                    }
                }
                return new ErrorData() { HasError = true, ErrorMessage = "Error on TransferSepa Method" };
            }
        }
    }
}
