/*
 * Formats a one-line log message from the caller, the alert, and either exception or request
 * details. It then writes that message to the wrapped NLog logger at a chosen severity. Callers
 * build the text with a ContentBuilder overload and pass it to LogBuilder; the class holds no
 * state besides the logger.
 */
using NLog;
using System;
using UMKBCoreAPI.Models.Api.Responses;
using LogLevel = BRITEVEX.NLogger.Enums.LogLevel;

namespace BRITEVEX.NLogger.Implementation
{
    internal class Builder
    {
        private readonly ILogger logger;

        internal Builder(ILogger logger)
        {
            this.logger = logger;
        }

        internal string ContentBuilder(string className, string methodName, Alert alert, string exMessage, string exStackTrace)
        {
            exMessage = string.IsNullOrEmpty(exMessage) ? string.Empty : exMessage;
            exStackTrace = string.IsNullOrEmpty(exStackTrace) ? string.Empty : exStackTrace;

            // The alert must not be null. For example, Code 404, Title "NotFound", Message
            // "Missing" and ActionCode "RETRY" give "404 NotFound-Missing:RETRY".
            var alertText = $"{alert.Code} {alert.Title}-{alert.Message}:{alert.ActionCode}";
            // The timestamp uses local time, formatted by the current culture.
            var messageData = $"{DateTime.Now.ToString()} - namespace:{className}.{methodName} Alert:{alertText} Message:{exMessage} StackTrace:{exStackTrace}";

            return messageData;
        }

        internal string ContentBuilder(string className, string methodName, Alert alert, string request)
        {
            request = string.IsNullOrEmpty(request) ? string.Empty : request;            
            var alertText = $"{alert.Code} {alert.Title}-{alert.Message}:{alert.ActionCode}";
            // Uses the same alert text, but labels it HttpStatus and shows class and method as
            // separate fields.
            var messageData = $"{DateTime.Now.ToString()} - Class:{className} Method:{methodName} HttpStatus:{alertText} Request:{request}";

            return messageData;
        }

        internal void LogBuilder(string message, LogLevel logLevel)
        {
            // A value that matches none of the six enum members falls through every case and logs
            // nothing.
            switch (logLevel)
            {
                case LogLevel.fatal:
                    logger.Fatal(message);
                    break;
                case LogLevel.error:
                    logger.Error(message);
                    break;
                case LogLevel.warn:
                    logger.Warn(message);
                    break;
                case LogLevel.info:
                    logger.Info(message);
                    break;
                case LogLevel.debug:
                    logger.Debug(message);
                    break;
                case LogLevel.trace:
                    logger.Trace(message);
                    break;
            }
        }
    }
}
