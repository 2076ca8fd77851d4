/*
 * Sets up NLog with a console target, registers the logger service through NLoggerDI and resolves
 * it from the built provider, then writes one HTTP warning and one exception error. NLog's
 * configuration is assigned before the service is created and used, and NLog is shut down last.
 */
using System;
using BRITEVEX.NLogger.Commons.DI;
using BRITEVEX.NLogger.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Config;
using NLog.Targets;
using UMKBCoreAPI.Models.Api.Responses;

namespace BRITEVEX.NLogger.Example
{
    /// <summary>
    /// The caller's part: it hands its configuration to the library
    /// </summary>
    internal class ConfigNLogger : IConfigNLogger
    {
        public IService NLogger { get; set; }

        public bool DebugMode => true;
    }

    internal static class Program
    {
        private static void Main()
        {
            var configuration = new LoggingConfiguration();
            // The level is printed in upper case ahead of the message, so the warning below starts
            // with "WARN".
            configuration.AddRuleForAllLevels(new ConsoleTarget { Layout = "${level:uppercase=true} ${message}" });
            LogManager.Configuration = configuration;

            IServiceCollection services = new ServiceCollection();
            // The collection is passed by ref and read again afterwards, so the resolve on the
            // next line uses whatever collection the call leaves behind.
            NLoggerDI.TryCreateOrGetSelf(ref services, new ConfigNLogger());
            var logger = services.BuildServiceProvider().GetRequiredService<IService>();

            var notFound = new Alert { Code = 404, Title = "Not Found", Message = "Order 7 does not exist", ActionCode = "CHECK_ID" };
            // The line ends with "Class:OrdersController Method:Get HttpStatus:404 Not Found-Order
            // 7 does not exist:CHECK_ID Request:GET /orders/7".
            logger.HttpWarn("OrdersController", "Get", notFound, "GET /orders/7");

            try
            {
                // Thrown rather than constructed, so ex.StackTrace is filled when it is passed on.
                throw new InvalidOperationException("Order 7 is locked");
            }
            catch (InvalidOperationException ex)
            {
                var failed = new Alert { Code = 500, Title = "Internal Server Error", Message = "Order not saved", ActionCode = "RETRY" };
                logger.ExceptionError("OrdersService", "Save", failed, ex.Message, ex.StackTrace);
            }

            // Flushes and closes the targets before the process exits.
            LogManager.Shutdown();
        }
    }
}
