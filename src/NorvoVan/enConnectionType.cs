/*
 * Two connection kinds numbered from 1, so the default value 0 matches neither member.
 */
namespace NorvoVan
{
    public enum enConnectionType
    {
        IT7000 = 1,
        IT7000_VNC = 2

    }
}
