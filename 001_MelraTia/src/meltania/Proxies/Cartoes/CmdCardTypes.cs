/*
 * Two-value enum; Physical is 0 and therefore the default, and Virtual is 1.
 */
namespace meltania.Proxies
{
    public enum CmdCardTypes
    {
        Physical,
        Virtual
    }
}
