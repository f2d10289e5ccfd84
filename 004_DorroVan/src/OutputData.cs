namespace DorroVan
{
    /// <summary>
    /// Base of every result a service hands back to a view model; HasError marks a failed call and
    /// ErrorMessage holds the text to show.
    /// </summary>
    public class OutputData
    {
        public bool HasError { get; set; }

        public string ErrorMessage { get; set; }
    }
}
