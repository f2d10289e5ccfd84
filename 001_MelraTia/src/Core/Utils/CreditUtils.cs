/*
 * Maps one fixed credit product id to its display name. Any other id, null included, gives an
 * empty string.
 */
namespace MelraTia.Core.Utils
{
    public static class CreditUtils
    {
        public static string GetCreditProductName(string productId) {
            switch (productId) {
                case "5506":
                    return "CA Crédito Pronto";
                default:
                    return string.Empty;
            }
        }
    }
}
