using BRITEVEX.NLogger.Interfaces;
using BRITEVEX.NLogger.Implementation;
using UMKBCoreAPI.Models.Api.Responses;
using NLog;
using LogLevel = BRITEVEX.NLogger.Enums.LogLevel;

namespace BRITEVEX.NLogger
{
    /// <summary>
    /// Implements both IExceptionLog and IHttpLog by formatting with Builder and writing at a fixed
    /// level per method. All twelve methods share one builder and so one logger. The level comes
    /// only from the method called, never from alert or its content.
    /// </summary>
    public class Service : IService
    {
        private readonly Builder builder;

        /// <summary>
        /// The logger is stored inside Builder without a check. With a null logger, every log call
        /// throws a NullReferenceException when it writes.
        /// </summary>
        public Service(ILogger logger)
        {
            builder = new Builder(logger);
        }

        /// <summary>
        /// Fatal - event with a fatal or similar character that is urgently needed
        /// </summary>
        public void HttpFatal(string className, string methodName, Alert alert, string request)
        {
            // The four-argument overload chosen here produces the request layout, with its Class,
            // Method, HttpStatus and Request labels.
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.fatal);
        }

        /// <summary>
        /// Error - mistaken event
        /// </summary>
        public void HttpError(string className, string methodName, Alert alert, string request)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.error);
        }

        /// <summary>
        /// Warn - event with potential errors
        /// </summary>
        public void HttpWarn(string className, string methodName, Alert alert, string request)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.warn);
        }

        /// <summary>
        /// Info - information event
        /// </summary>
        public void HttpInfo(string className, string methodName, Alert alert, string request)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.info);
        }

        /// <summary>
        /// Debug - event to track the phase in which the application is
        /// </summary>
        public void HttpDebug(string className, string methodName, Alert alert, string request)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.debug);
        }

        /// <summary>
        /// Trace - event to track internal operations
        /// </summary>
        public void HttpTrace(string className, string methodName, Alert alert, string request)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, request), LogLevel.trace);
        }

        /// <summary>
        /// Fatal - event with a fatal or similar character that is urgently needed
        /// </summary>
        public void ExceptionFatal(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            // The five-argument overload chosen here produces the exception layout, with its
            // namespace, Alert, Message and StackTrace labels.
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.fatal);
        }

        /// <summary>
        /// Error - mistaken event
        /// </summary>
        public void ExceptionError(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.error);
        }

        /// <summary>
        /// Warn - event with potential errors
        /// </summary>
        public void ExceptionWarn(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.warn);
        }

        /// <summary>
        /// Info - information event
        /// </summary>
        public void ExceptionInfo(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.info);
        }

        /// <summary>
        /// Debug - event to track the phase in which the application is
        /// </summary>
        public void ExceptionDebug(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.debug);
        }

        /// <summary>
        /// Trace - event to track internal operations
        /// </summary>
        public void ExceptionTrace(string className, string methodName, Alert alert, string exMessage = null, string exStackTrace = null)
        {
            builder.LogBuilder(builder.ContentBuilder(className, methodName, alert, exMessage, exStackTrace), LogLevel.trace);
        }
    }
}
