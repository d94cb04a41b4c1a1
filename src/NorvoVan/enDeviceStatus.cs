/*
 * Device states numbered 0 to 4; NotReady is 0 and so is the default value.
 */
namespace NorvoVan
{
    public enum enDeviceStatus
    {
        NotReady = 0,
        Ready = 1,
        Connecting = 2,
        Connected = 3,
        Error = 4
    }

}
