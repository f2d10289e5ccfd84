/*
 * Its only member is the Dummy string, which is null unless the caller sets it.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ValmeLix
{
    /// <summary>
    /// UpdateBelraTor.
    /// </summary>
    public class UpdateBelraTorInputData : InputData
    {
        public String Dummy { get; set; }
    }
}
