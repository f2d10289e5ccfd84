/*
 * Holds conta and SubscriptionId as System.String, which is the same type as string; both start as
 * null.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Consulta morada.
    /// </summary>
    public class ConsultaMoradaInputData : InputData
    {
        public String conta { get; set; }
        public String SubscriptionId { get; set; }
    }
}
