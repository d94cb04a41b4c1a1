/*
 * Lists three log destinations: a file, a database and the event log.
 */
namespace NorvoVan
{
    public enum LogTarget
    {
        File,
        Database,
        EventLog
    }
}
