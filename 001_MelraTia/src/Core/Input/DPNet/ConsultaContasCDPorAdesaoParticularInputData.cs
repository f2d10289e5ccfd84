/*
 * Declares no members of its own; any data it carries is inherited from InputData.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class ConsultaContasCDPorAdesaoParticularInputData : InputData
    {
    }
}
