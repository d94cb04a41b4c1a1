/*
 * A device's on/off mode; Disabled is 0 and so is the default value.
 */
namespace NorvoVan
{
    public enum enDeviceMode
    {
     
        Enable = 1,
        Disabled = 0

    }
}
