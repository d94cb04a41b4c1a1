namespace NorvoVan
{
    /// <summary>
    /// One port row of a device: its name, local IP address and local port, all kept as text.
    /// </summary>
    public class clDevicePort
    {
        public string Name { get; set; }
        public string LocalIPAddress { get; set; }
        public string LocalPort { get; set; }
    }
}
