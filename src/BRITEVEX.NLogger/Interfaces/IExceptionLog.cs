using UMKBCoreAPI.Models.Api.Responses;

namespace BRITEVEX.NLogger.Interfaces
{
    /// <summary>
    /// Logs exception details at one of six NLog levels, from fatal down to trace. exMessage and
    /// exStackTrace are optional; when null or empty they are written as empty text after the
    /// Message and StackTrace labels. In the shown implementation every line starts with the local
    /// time and "namespace:" followed by className.methodName, and alert must not be null because
    /// its code, title, message and action code are read to build the line.
    /// </summary>
    public interface IExceptionLog
    {
        /// <summary>
        /// Registers a new fatal exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionFatal(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);

        /// <summary>
        /// Registers a new error exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionError(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);

        /// <summary>
        /// Registers a new warn exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionWarn(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);

        /// <summary>
        /// Registers a new info exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionInfo(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);

        /// <summary>
        /// Registers a new debug exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionDebug(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);

        /// <summary>
        /// Registers a new trace exception with message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="exMessage">Original exception message</param>
        void ExceptionTrace(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null);
    }
}
