/*
 * Makes sure one shared IService logger is both registered as a singleton in the service
 * collection and stored on the given configuration. Whichever side already has one is reused, and
 * an existing registration takes priority over the configured instance.
 */
using Microsoft.Extensions.DependencyInjection;
using NLog;
using BRITEVEX.NLogger.Interfaces;
using System.Linq;

namespace BRITEVEX.NLogger.Commons.DI
{
    public static class NLoggerDI
    {
        public static bool TryCreateOrGetSelf(ref IServiceCollection services, IConfigNLogger configNLogger)
        {
            if (services.Any(s => s.ServiceType == typeof(IService)))
            {
                if (configNLogger.NLogger == null)
                {
                    // Copies the first matching registration's instance onto the configuration. A
                    // logger that is already configured is left unchanged.
                    configNLogger.NLogger = (IService)services.First(s => s.ServiceType == typeof(IService)).ImplementationInstance;
                }

                return true;
            }
            else if (!services.Any(s => s.ServiceType == typeof(IService)))
            {
                if (configNLogger.NLogger == null)
                {
                    // When neither side has a logger, this builds a Service over the NLog logger
                    // named for the current class. It then registers that same object, so the
                    // configuration and the container share it.
                    configNLogger.NLogger = new Service(LogManager.GetCurrentClassLogger());
                    services.AddSingleton<IService>(configNLogger.NLogger);

                    return true;
                }
                else if (configNLogger.NLogger != null)
                {
                    services.AddSingleton<IService>(configNLogger.NLogger);

                    return true;
                }
            }

            return false;
        }
    }
}
