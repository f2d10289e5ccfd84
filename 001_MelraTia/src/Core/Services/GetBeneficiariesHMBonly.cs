/*
 * Builds the home-banking beneficiaries request for the subscription of the current session and
 * turns the answer into the app's beneficiary list. The abstract base keeps two values, the
 * beneficiary kind and a RequestFrom tag, and each concrete subclass fixes both in its
 * parameterless constructor. _Invoke reads those values and the session's subscription id, so a
 * session must exist before the service runs. The tag is copied unchanged onto the result, which
 * lets the receiver tell which of the two subclasses produced the list.
 */
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Reads the subscription's beneficiaries kept in home banking, of one kind of account.
    /// </summary>
    public abstract class GetBeneficiariesHMBonly : BaseService {
        readonly BeneficiaryType _type;
        readonly BeneficariesData.RequestFromEnum _requestFrom;

        protected GetBeneficiariesHMBonly(BeneficiaryType type, BeneficariesData.RequestFromEnum requestFrom) {
            _type = type;
            _requestFrom = requestFrom;
        }

        public override async Task<OutputData> _Invoke() {
            CAGetBeneficiariesHMBonlyMethod method = new CAGetBeneficiariesHMBonlyMethod();
            GetBeneficiariesHMBonlyMobileInput input = (GetBeneficiariesHMBonlyMobileInput)method.Input;
            input.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            // The kind chosen by the subclass goes to the server as is; it is the only thing that
            // differs between the two variants' requests.
            input.Input.BeneficiaryTypeId = _type;

            await CallMethod(method);

            // A missing output, an output of another type or a null array all become an empty
            // array, so List is never null, though it may be empty.
            Beneficiary[] beneficiaries = (method.Output as GetBeneficiariesHMBonlyOutput)?.Beneficiaries ?? new Beneficiary[0];
            return new BeneficariesData {
                RequestFrom = _requestFrom,
                List = beneficiaries.Select(b => new BeneficiaryData {
                    BeneficiaryId = b.BeneficiaryId,
                    SubscriptionId = b.SubscriptionId,
                    BeneficiaryTypeId = b.BeneficiaryTypeId,
                    Data = b.Data,
                    CreationDate = b.CreationDate,
                    LastUpdateDate = b.LastUpdateDate,
                    Address = b.Address,
                    Email = b.Email,
                    Phone = b.Phone,
                    BeneficiaryName = b.BeneficiaryName,
                    Description = b.BeneficiaryName
                }).ToList()
            };
        }
    }

    /// <summary>Beneficiaries of interbank transfers (accounts in other banks).</summary>
    public class GetBeneficiariesHMBonlyInterbank : GetBeneficiariesHMBonly {
        public GetBeneficiariesHMBonlyInterbank() : base(BeneficiaryType.Account, BeneficariesData.RequestFromEnum.BeneficiariesInterbank) { }
    }

    /// <summary>Beneficiaries of transfers within the bank.</summary>
    public class GetBeneficiariesHMBonlyCA : GetBeneficiariesHMBonly {
        public GetBeneficiariesHMBonlyCA() : base(BeneficiaryType.CAAccountNumber, BeneficariesData.RequestFromEnum.BeneficiariesPelneRex) { }
    }
}
