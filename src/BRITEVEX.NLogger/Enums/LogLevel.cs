/*
 * Severities, from most to least severe, that LogBuilder maps onto NLog calls.
 */
namespace BRITEVEX.NLogger.Enums
{ 
    internal enum LogLevel
    {
        fatal,
        error,
        warn,
        info,
        debug,
        trace
    }
}
