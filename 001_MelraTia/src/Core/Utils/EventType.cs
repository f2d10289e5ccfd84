/*
 * Holds fixed event-type labels as const strings, so their values are compiled into every caller.
 */
namespace MelraTia.Core.Utils
{
    public static class EventType
    {
        public const string Navigation = "Navegacao";
        public const string Interaction = "Interacao";
        public const string ServiceCall = "Chamada Servico";
        public const string OperationFinished = "Operacao Executada";
        public const string Error = "Erro";
    }
}
