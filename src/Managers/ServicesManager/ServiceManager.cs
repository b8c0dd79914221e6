/*
 * Caches service instances resolved from the IoC container, keyed first by service type and then
 * by a context string. The parameterless overload uses an empty-string context. The system-context
 * overload uses the context's ID text and sets SystemContext on ISystemIndexedService instances.
 * Each type and context pair is resolved once and then served from the cache, until
 * DestroySystemServices removes the entries keyed by a system's ID across all types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CustomExceptions.Managers.ServiceManager;
using Interfaces.Managers;
using Interfaces.Services.Base;
using Interfaces.Services;

namespace Managers.ServicesManager
{
    public class ServiceManager : IServiceManager
    {
        /// <summary>
        /// The outer key is the requested service type; the inner key is the context string, so one
        /// type can hold a separate instance per system.
        /// </summary>
        private Dictionary<Type, Dictionary<string, object>> _Services;

        public ServiceManager()
        {
            this._Services = new Dictionary<Type, Dictionary<string,object>>();
        }

        public TService GetService<TService>()
        {
            return GetService<TService>("");
        }

        public TService GetService<TService>(ISystemContext systemContext)
        {
            TService service = GetService<TService>(systemContext.ID.ToString());

            if (service is ISystemIndexedService serviceIndexed)
            {
                // This also runs on cache hits, so the returned instance carries the context
                // passed to this call.
                serviceIndexed.SystemContext = systemContext;
            }

            return service;
        }

        public TService GetService<TService>(string serviceContext)
        {
            Dictionary<string, object> systemServices = null;

            this._Services.TryGetValue(typeof(TService), out systemServices);

            if (systemServices == null)
            {
                // The new inner map joins _Services only after Resolve succeeds, so a failed first
                // resolution leaves no empty entry behind.
                systemServices = new Dictionary<string, object>();

                try
                {
                    TService newService = IoCContainer.IoC.Resolve<TService>();
                    systemServices.Add(serviceContext, newService);

                    this._Services.Add(typeof(TService), systemServices);

                    return newService;
                }catch (Exception innerException)
                {
                    // Resolution failures are wrapped together with the type and context that were
                    // requested.
                    throw new ServiceManagerCouldNotCreateServiceInstance(typeof(TService), serviceContext, innerException);
                }
            } else
            {
                object systemService = null;

                if (systemServices.TryGetValue(serviceContext, out systemService))
                {
                    return (TService) systemService;
                } else
                {
                    try
                    {
                        TService newService = IoCContainer.IoC.Resolve<TService>();
                        systemServices.Add(serviceContext, newService);

                        return newService;
                    }catch (Exception innerException)
                    {
                        throw new ServiceManagerCouldNotCreateServiceInstance(typeof(TService), serviceContext, innerException);
                    }
                }

            }
        }

        public void DestroySystemServices(ISystemContext systemContext)
        {

            foreach (Dictionary<string, object> services in this._Services.Values)
            {
                List<string> keysToRemove = new List<string>();

                // A copy of the keys is enumerated because the loop writes to the dictionary,
                // which would otherwise break the enumeration.
                foreach (string serviceKey in services.Keys.ToList())
                {
                    if (serviceKey == systemContext.ID.ToString())
                    {
                        keysToRemove.Add(serviceKey);
                        services[serviceKey] = null;
                    }
                }

                // Keys are removed after the scan rather than during it.
                foreach (string key in keysToRemove)
                {
                    services.Remove(key);
                }
            }

        }
    }
}
