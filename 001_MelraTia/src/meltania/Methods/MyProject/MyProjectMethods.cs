/*
 * Each class binds one operation's input wrapper to its output type by deriving from AlriToMethod
 * with those two types as generic arguments. No class adds a member, so all behaviour comes from
 * the base class, and each class only gives that type pair a name. The input types come from
 * meltania.Proxies.MyProject, and the base class comes from meltania.Methods through the imports
 * above. Each pairing is fixed at compile time, so changing a generic argument changes the request
 * or response shape for that one operation only.
 */
using meltania.Methods;
using meltania.Proxies.MyProject;

namespace AlriTo.Core.Framework.Methods.MyProject
{
    /// <summary>
    /// The empty body means the pairing of CloseGoalMobileInput with CloseGoalOutput is the whole
    /// definition.
    /// </summary>
    public class CloseGoalMethod : AlriToMethod<CloseGoalMobileInput, CloseGoalOutput> { }

    public class CloseMyProjectMethod : AlriToMethod<CloseMyProjectMobileInput, CloseMyProjectOutput> { }

    public class ConsultaCompletaMethod : AlriToMethod<ConsultaCompletaMobileInput, ConsultaCompletaOutput> { }

    public class ConsultaContasSAVPorAdesaoParticularMethod : AlriToMethod<ConsultaContasSAVPorAdesaoParticularMobileInput, ConsultaContasSAVPorAdesaoParticularOutput> { }

    public class ConsultaFINMethod : AlriToMethod<ConsultaFINMobileInput, ConsultaFINOutput> { }

    public class ConsultaProdutosConstituirMethod : AlriToMethod<ConsultaProdutosConstituirMobileInput, ConsultaProdutosConstituirOutput> { }

    public class CreateGoalMethod : AlriToMethod<CreateGoalMobileInput, CreateGoalOutput> { }

    public class CreateMyProjectMethod : AlriToMethod<CreateMyProjectMobileInput, CreateMyProjectOutput> { }

    public class GetCategoriesMethod : AlriToMethod<GetCategoriesMobileInput, GetCategoriesOutput> { }

    public class GetGoalDetailMethod : AlriToMethod<GetGoalDetailMobileInput, GetGoalDetailOutput> { }

    /// <summary>
    /// The photo and thumbnail operations are separate classes with separate input and output
    /// types, so neither can stand in for the other.
    /// </summary>
    public class GetGoalPhotoMethod : AlriToMethod<GetGoalPhotoMobileInput, GetGoalPhotoOutput> { }

    public class GetGoalPhotoThumbnailMethod : AlriToMethod<GetGoalPhotoThumbnailMobileInput, GetGoalPhotoThumbnailOutput> { }

    public class GetGoalsMethod : AlriToMethod<GetGoalsMobileInput, GetGoalsOutput> { }

    public class GetGoalsVisionMethod : AlriToMethod<GetGoalsVisionMobileInput, GetGoalsVisionOutput> { }

    public class GetMyProjectInfoMethod : AlriToMethod<GetMyProjectInfoMobileInput, GetMyProjectInfoOutput> { }

    public class GetTransferGoalTargetsMethod : AlriToMethod<GetTransferGoalTargetsMobileInput, GetTransferGoalTargetsOutput> { }

    public class ReinforceGoalsMethod : AlriToMethod<ReinforceGoalsMobileInput, ReinforceGoalsOutput> { }

    public class SyncAccountMethod : AlriToMethod<SyncAccountMobileInput, SyncAccountOutput> { }

    public class TransferGoalBalanceMethod : AlriToMethod<TransferGoalBalanceMobileInput, TransferGoalBalanceOutput> { }

    public class UpdateGoalMethod : AlriToMethod<UpdateGoalMobileInput, UpdateGoalOutput> { }

    /// <summary>
    /// This class and WithdrawFromGoalsMethod below differ only by the plural, yet they bind
    /// different input and output types, so choosing the wrong one still compiles against the other
    /// shape.
    /// </summary>
    public class WithdrawFromGoalMethod : AlriToMethod<WithdrawFromGoalMobileInput, WithdrawFromGoalOutput> { }

    public class WithdrawFromGoalsMethod : AlriToMethod<WithdrawFromGoalsMobileInput, WithdrawFromGoalsOutput> { }

    /// <summary>
    /// The input type names here and at the ConsultaFin and LiquidacaoTotal entries end in
    /// alriToInput rather than MobileInput, so use them exactly as declared.
    /// </summary>
    public class AberturaPoupancaMethod : AlriToMethod<AberturaPoupanalriToInput, AberturaPoupancaOutput> { }

    public class ConsultaFinPoupancaMethod : AlriToMethod<ConsultaFinPoupanalriToInput, ConsultaFinPoupancaOutput> { }

    /// <summary>
    /// The class name uses PP, while its input and output types use Pp.
    /// </summary>
    public class LevantamentoPPMethod : AlriToMethod<LevantamentoPpMobileInput, LevantamentoPpOutput> { }

    public class LiquidacaoTotalPoupancaMethod : AlriToMethod<LiquidacaoTotalPoupanalriToInput, LiquidacaoTotalPoupancaOutput> { }

    public class TransferenciaPPMethod : AlriToMethod<TransferenciaPpMobileInput, TransferenciaPpOutput> { }
}
