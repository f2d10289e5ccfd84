/*
 * Holds Estado and SecureHash as System.String values, both null until the caller sets them.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ValmeLix
{
    public class ConsultarMobile3DSInputData : InputData
    {
        public String Estado { get; set; }
        public String SecureHash { get; set; }
    }
}
