namespace BRITEVEX.NLogger.Interfaces
{
    /// <summary>
    /// Logger service registered in the DI container: HTTP status and exception events
    /// </summary>
    public interface IService : IHttpLog, IExceptionLog
    {
    }
}
