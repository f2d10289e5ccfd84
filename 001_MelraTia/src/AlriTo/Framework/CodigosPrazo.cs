using System.Resources;

namespace AlriTo.Core.Resources
{
    /// <summary>
    /// Labels of the term units in deposit term codes ("90D" is 90 dias), from CodigosPrazo.resx.
    /// </summary>
    public static class CodigosPrazo
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager("AlriTo.Core.Resources.CodigosPrazo", typeof(CodigosPrazo).Assembly);
    }
}
