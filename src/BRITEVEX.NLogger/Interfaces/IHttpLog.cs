using UMKBCoreAPI.Models.Api.Responses;

namespace BRITEVEX.NLogger.Interfaces
{
    /// <summary>
    /// Logs an HTTP outcome at one of six NLog levels, from fatal down to trace. In the shown
    /// implementation the alert's code, title, message and action code fill the HttpStatus field,
    /// so alert must not be null. A null or empty request is written as empty text, and className
    /// and methodName go under separate Class and Method labels.
    /// </summary>
    public interface IHttpLog
    {
        /// <summary>
        /// Registers a new fatal http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpFatal(string className, string methodName, Alert alert, string request);

        /// <summary>
        /// Registers a new error http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpError(string className, string methodName, Alert alert, string request);

        /// <summary>
        /// Registers a new warn http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpWarn(string className, string methodName, Alert alert, string request);

        /// <summary>
        /// Registers a new info http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpInfo(string className, string methodName, Alert alert, string request);

        /// <summary>
        /// Registers a new debug http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpDebug(string className, string methodName, Alert alert, string request);

        /// <summary>
        /// Registers a new trace http status with status message and namespace details
        /// </summary>
        /// <param name="className">Namespace or Class name or etc</param>
        /// <param name="request">Request</param>
        void HttpTrace(string className, string methodName, Alert alert, string request);
    }
}
