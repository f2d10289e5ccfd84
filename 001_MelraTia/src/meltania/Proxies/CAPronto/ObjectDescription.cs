namespace meltania.Proxies.CAPronto
{
    public class ObjectDescription
    {
    }
}
