namespace DorroVan
{
    /// <summary>
    /// A point on a map (e.g. a bank branch), with the caller's own data in OtherInfo.
    /// </summary>
    public class PointOfInterestData<T>
    {
        public string Title { get; set; }
        public string Detail { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public T OtherInfo { get; set; }
    }
}
