/*
 * Checks how NLoggerDI registers the logger service and how each IService method renders its line
 * and chooses its level. Every line goes to an in-memory NLog target. Each test instance gets a
 * fresh target and a fresh service, because the constructor replaces NLog's global configuration
 * before resolving the service.
 */
using System;
using System.Linq;
using BRITEVEX.NLogger.Commons.DI;
using BRITEVEX.NLogger.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Config;
using NLog.Targets;
using UMKBCoreAPI.Models.Api.Responses;
using Xunit;

namespace BRITEVEX.NLogger.Tests
{
    /// <summary>
    /// NLog's configuration is global: every test stays in this one class, so xunit runs them one after another
    /// </summary>
    public class NLoggerTests
    {
        private class ConfigNLogger : IConfigNLogger
        {
            public IService NLogger { get; set; }

            public bool DebugMode => false;
        }

        /// <summary>
        /// Shared by all tests and only read. It renders as "404 Not Found-No such order:A7", that
        /// is Code, Title, "-", Message, ":", ActionCode.
        /// </summary>
        private static readonly Alert alert = new Alert { Code = 404, Title = "Not Found", Message = "No such order", ActionCode = "A7" };

        /// <summary>
        /// The layout "level|message" lets the asserts check the level as a prefix and the message
        /// as a suffix.
        /// </summary>
        private readonly MemoryTarget target = new MemoryTarget { Layout = "${level}|${message}" };

        private readonly IService service;

        /// <summary>
        /// xunit builds a new instance for each test, so each test starts with an empty target.
        /// </summary>
        public NLoggerTests()
        {
            var configuration = new LoggingConfiguration();
            configuration.AddRuleForAllLevels(target);
            LogManager.Configuration = configuration;

            IServiceCollection services = new ServiceCollection();
            NLoggerDI.TryCreateOrGetSelf(ref services, new ConfigNLogger());
            service = services.BuildServiceProvider().GetRequiredService<IService>();
        }

        /// <summary>
        /// Three cases: a fresh collection gets a new Service, a second config reuses the instance
        /// already registered, and a config that already holds a logger gets that same instance
        /// registered.
        /// </summary>
        [Fact]
        public void TryCreateOrGetSelf_CreatesReusesOrRegistersTheService()
        {
            IServiceCollection services = new ServiceCollection();
            var first = new ConfigNLogger();
            Assert.True(NLoggerDI.TryCreateOrGetSelf(ref services, first));
            Assert.IsType<Service>(first.NLogger);
            Assert.Same(first.NLogger, services.Single(s => s.ServiceType == typeof(IService)).ImplementationInstance);

            var second = new ConfigNLogger();
            Assert.True(NLoggerDI.TryCreateOrGetSelf(ref services, second));
            Assert.Same(first.NLogger, second.NLogger);
            // The reuse added no second registration.
            Assert.Single(services);

            IServiceCollection others = new ServiceCollection();
            var own = new ConfigNLogger { NLogger = new Service(LogManager.GetLogger("own")) };
            Assert.True(NLoggerDI.TryCreateOrGetSelf(ref others, own));
            Assert.Same(own.NLogger, others.BuildServiceProvider().GetRequiredService<IService>());
        }

        [Fact]
        public void HttpEvents_LogTheStatusLineAtTheirOwnLevel()
        {
            service.HttpWarn("Orders", "Get", alert, "GET /orders/7");
            var line = Assert.Single(target.Logs);
            Assert.StartsWith("Warn|", line);
            // Only the end is checked, because the text before " - " is not pinned down here.
            Assert.EndsWith(" - Class:Orders Method:Get HttpStatus:404 Not Found-No such order:A7 Request:GET /orders/7", line);

            AssertLevels(
                ("Fatal", s => s.HttpFatal("C", "M", alert, "r")),
                ("Error", s => s.HttpError("C", "M", alert, "r")),
                ("Warn", s => s.HttpWarn("C", "M", alert, "r")),
                ("Info", s => s.HttpInfo("C", "M", alert, "r")),
                ("Debug", s => s.HttpDebug("C", "M", alert, "r")),
                ("Trace", s => s.HttpTrace("C", "M", alert, "r")));
        }

        [Fact]
        public void ExceptionEvents_LogMessageAndStackTraceAtTheirOwnLevel()
        {
            service.ExceptionError("Orders", "Save", alert, "Disk full", "at Orders.Save()");
            var line = Assert.Single(target.Logs);
            Assert.StartsWith("Error|", line);
            Assert.EndsWith(" - namespace:Orders.Save Alert:404 Not Found-No such order:A7 Message:Disk full StackTrace:at Orders.Save()", line);

            // When the message and stack trace are omitted, their labels are still written with
            // nothing after them.
            service.ExceptionError("Orders", "Save", alert);
            Assert.EndsWith("Alert:404 Not Found-No such order:A7 Message: StackTrace:", target.Logs.Last());

            AssertLevels(
                ("Fatal", s => s.ExceptionFatal("C", "M", alert)),
                ("Error", s => s.ExceptionError("C", "M", alert)),
                ("Warn", s => s.ExceptionWarn("C", "M", alert)),
                ("Info", s => s.ExceptionInfo("C", "M", alert)),
                ("Debug", s => s.ExceptionDebug("C", "M", alert)),
                ("Trace", s => s.ExceptionTrace("C", "M", alert)));
        }

        /// <summary>
        /// The target is cleared before each call, so Assert.Single proves that each method writes
        /// exactly one line, and the prefix proves its level.
        /// </summary>
        private void AssertLevels(params (string Level, Action<IService> Log)[] calls)
        {
            foreach (var call in calls)
            {
                target.Logs.Clear();
                call.Log(service);
                Assert.StartsWith(call.Level + "|", Assert.Single(target.Logs));
            }
        }
    }
}
