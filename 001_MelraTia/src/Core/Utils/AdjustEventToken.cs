/*
 * Holds an event name with its separate QA and production tracking tokens.
 */
namespace MelraTia.Core.Utils
{
    public class AdjustEventToken
    {
        public string Name;
        public string QAToken;
        public string ProdToken;
        public AdjustEventToken()
        {
        }
    }
}
