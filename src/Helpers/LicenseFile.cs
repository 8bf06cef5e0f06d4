namespace LansaTra.Helpers
{
    /// <summary>
    /// The licence as it is saved to, and read from, the licence file in XML.
    /// </summary>
    public class LicenseFile
    {
        public string Licensee { get; set; }
        public string ClientID { get; set; }
        public string LicenseKey { get; set; }
    }
}
