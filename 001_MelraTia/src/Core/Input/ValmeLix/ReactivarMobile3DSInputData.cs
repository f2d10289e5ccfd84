/*
 * Declares no members of its own; any data it carries comes from InputData.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ValmeLix
{
    public class ReactivarMobile3DSInputData : InputData
    {
    }
}
