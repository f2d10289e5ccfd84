/*
 * Input data holding a single integer card type; it is 0 until assigned.
 */
namespace AlriTo.Core.Data
{
    public class CartaoData : InputData
    {
        public int Type;
    }
}
