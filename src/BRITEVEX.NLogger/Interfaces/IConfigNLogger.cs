/*
 * Configuration that carries the shared logger instance, which NLoggerDI reads and fills in.
 */
namespace BRITEVEX.NLogger.Interfaces
{
    public interface IConfigNLogger
    {
        IService NLogger { get; set; }

        bool DebugMode { get; }
    }
}
