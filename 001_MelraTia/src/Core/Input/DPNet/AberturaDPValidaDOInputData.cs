/*
 * Holds Produto and NrConta as System.String; both are null until the caller sets them.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class AberturaDPValidaDOInputData : InputData
    {
        public String Produto { get; set; }
        public String NrConta { get; set; }
    }
}
