/*
 * Input data holding the tax number whose policies are listed.
 */
namespace AlriTo.Core.Data
{
    public class ListaApolicesData : InputData
    {
        public string NIF;
    }
}
