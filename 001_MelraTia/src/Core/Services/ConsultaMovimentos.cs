/*
 * Fetches account movements, choosing between a date-ranged request and an undated one based on
 * the two inputs. It then flattens the MovimentosOutput into a MovimentosData with one entry per
 * operation. Input1 is either MovimentoCartaoData or AccountNumberData, and Input2 is an optional
 * MovementsFilterData.
 */
using AlriTo.Core.Data;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaMovimentos : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            MovementsFilterData movementFilter = (MovementsFilterData)Input2;
            AlriToMethod method;
            // Card input takes priority: its own start and end dates are used, and any filter in
            // Input2 is ignored.
            if (Input1 is MovimentoCartaoData)
            {
                method = new CAConsultaMovimentosMethod();
                var input = (ConsultaMovimentosMobileInput)method.Input;
                input.Input.accountNumber = ((MovimentoCartaoData)Input1).NrConta;
                input.Input.endDate = ((MovimentoCartaoData)Input1).DataFim;
                input.Input.startDate = ((MovimentoCartaoData)Input1).DataInicio;
            }
            else if (movementFilter != null && movementFilter.StartDate != null && movementFilter.EndDate != null)
            {
                method = new CAConsultaMovimentosMethod();
                var input = (ConsultaMovimentosMobileInput)method.Input;
                input.Input.accountNumber = ((AccountNumberData)Input1).AccountNumber;
                input.Input.startDate = movementFilter.StartDate.Value;
                input.Input.endDate = movementFilter.EndDate.Value;
            }
            else
            {
                // Without a complete range, CAConsultaNMovimentosMethod is called with the account
                // number alone.
                method = new CAConsultaNMovimentosMethod();
                var input = (ConsultaNMovimentosMobileInput)method.Input;
                input.Input.accountNumber = Input1 is MovimentoCartaoData
                    ? ((MovimentoCartaoData)Input1).NrConta
                    : ((AccountNumberData)Input1).AccountNumber;
            }
            await CallMethod(method);
            // Both methods must produce a MovimentosOutput, because this direct cast throws
            // otherwise.
            var movimentos = (MovimentosOutput)method.Output;
            var data = new MovimentosData()
            {
                AccountNumber = movimentos.Header.accountNumber,
                FirstAccountOwnerName = movimentos.Header.firstAccountOwnerName,
                Movimentos = new List<MovimentosOperationDetailData>()
            };

            // The header is read before this check. When there are no operations, the caller gets
            // null rather than an empty MovimentosData.
            if (movimentos.OperationDetails == null || movimentos.OperationDetails.Length == 0)
            {
                return null;
            }

            foreach (MovimentosOutputOperationDetails movimento in movimentos.OperationDetails)
            {
                decimal amountWithSign = movimento.amount;
                // DC "0" makes the amount negative: an amount of 25.00 with DC "0" becomes -25.00,
                // while any other DC value keeps 25.00. DC itself is still copied as received.
                if (movimento.DC.Equals("0")) { amountWithSign *= -1; }
                var detail = new MovimentosOperationDetailData
                {
                    Amount = amountWithSign,
                    BalanceAfterOperation = movimento.balanceAfterOperation,
                    BeneficiaryName = movimento.beneficiaryName,
                    DC = movimento.DC,
                    Description = movimento.description,
                    Description1 = movimento.description1,
                    Description2 = movimento.description2,
                    DetailedDescription = movimento.detailedDescription,
                    OperationDate = movimento.operationDate,
                    PayerName = movimento.payerName,
                    PayerNib = movimento.payerNib,
                    Reference = movimento.reference,
                    ValueDate = movimento.valueDate,
                    AccountNumber = movimentos.Header.accountNumber,
                    AccountOwner = movimentos.Header.firstAccountOwnerName
                };
                // Each detail also carries the header's account number and owner name, so it can
                // be shown without the header.
                data.Movimentos.Add(detail);
            }

            return data;
        }
    }
}
