/*
 * Retrieves the customer's personal data from the AMA customer endpoint, or a single fixed
 * customer record in the Test environment. Invoke branches on Environment.Type: test builds wait
 * one second and return GetMockData, and all others await the inherited GET helper and unwrap its
 * Data.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CustomerDataAmaService : ApiClient
    {
        public static async Task<GetCustomerDataAmaResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            // The path carries no customer identifier, and nothing in this method adds one.
            var result =
                await BaseCmdACService.GetAsync<GetCustomerDataAmaResult>("service/ama/customer/", true).ConfigureAwait(false);

            // Returns default when the response is null or not IsOk.
            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// The mock leaves DocumentType, Niss, PersonalIdentification and Photo as empty strings
        /// and stores dates as day/month/year text, so screens fed by it must cope with empty
        /// fields and string dates.
        /// </summary>
        private static GetCustomerDataAmaResult GetMockData()
        {
            return new GetCustomerDataAmaResult
            {
                Customers = new Customer
                {
                    Name = "Alfredo",
                    Surname = "Gibraltar",
                    BirthDate = "06/06/1966",
                    BirthPlace = "Alto da Ribeira",
                    DocumentNumber = "123456789",
                    DocumentType = string.Empty,
                    Email = "emailMockado@bank.example",
                    ExpirationDate = "15/06/2040",
                    FatherFirstName = "Inácio",
                    FatherSurname = "Gibraltar",
                    Genre = "Masculino",
                    MobileNumber = "916969696",
                    MotherFirstName = "Gertrude",
                    MotherSurname = "Gibraltar",
                    Nationality = "Portugues",
                    Niss = string.Empty,
                    PersonalIdentification = string.Empty,
                    Photo = string.Empty,
                    Signature = "AG",
                    TaxNumber = "999999990"
                }
            };
        }
    }
}
