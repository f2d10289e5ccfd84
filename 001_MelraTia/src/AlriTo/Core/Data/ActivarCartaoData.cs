/*
 * Input data for a card operation: the intended action, the card number and the name on the card,
 * all as strings.
 */
namespace AlriTo.Core.Data
{
    public class ActivarCartaoData : InputData
    {
        public string AccaoPretendida;

        public string NrCartao;

        public string NomeCartao;
    }
}
