namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    using log4net;
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The service loader of the core services assembly
    /// </summary>
    internal sealed class CoreServiceLoader
    {
        /// <summary>
        /// Name of core services assembly
        /// </summary>
        public const string CoreCoreServicesDllName = "Core.CoreServices";

        /// <summary>
        /// SOAP controller's namespace.
        /// </summary>
        public const string SoapControllerNameSpace = "Fenvevo.Device.Controllers.SOAP";

        private static readonly Assembly CurrentAssembly;
        private static readonly Assembly CoreServiceAssembly;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Any failure here is only logged, so the loader still constructs and the assemblies may
        /// be null afterwards.
        /// </summary>
        static CoreServiceLoader()
        {
            try
            {
                CurrentAssembly = Assembly.GetExecutingAssembly();
                // Matches by substring of the full assembly name; if the assembly is not yet
                // loaded this stays null and every lookup below that uses it will throw.
                CoreServiceAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName.Contains(CoreCoreServicesDllName));
            }
            catch (Exception e)
            {
                Log.ErrorFormat("CoreServiceLoader(): exception is caught {0}", e.Message);
            }
        }

        /// <summary>
        /// Trying to find a type name.
        /// </summary>
        /// <param name="getPath">path to get the type</param>
        /// <param name="method">method of the service</param>
        /// <param name="namespace">namespace of the service</param>
        /// <returns>Full type name</returns>
        public string GetPropertyTypeName(string getPath, string method, string @namespace)
        {
            string propertyType = null;
            string serviceNamespace = @namespace;
            bool isDeviceControllerNamespace = false;

            // SOAP controller includes "SoapAdapters" as part of the namespace.
            if (string.CompareOrdinal(SoapControllerNameSpace, serviceNamespace) == 0)
            {
                isDeviceControllerNamespace = true;
                serviceNamespace = string.Format("{0}.{1}", serviceNamespace, "SoapAdapters");
            }

            // Response types are looked up as "<namespace>.get_<method>Response", e.g. method
            // "Copy" gives "...SoapAdapters.get_CopyResponse".
            string fullTypeName = string.Format("{0}.get_{1}Response", serviceNamespace, method);
            Type subType;
            if (isDeviceControllerNamespace)
            {
                // Type.GetType with a bare full name searches only the calling assembly and
                // mscorlib, which holds for types in this controller's own namespace.
                subType = Type.GetType(fullTypeName);
            }
            else
            {
                subType = CoreServiceAssembly.GetType(fullTypeName);
            }

            // Each dot-separated part is a property name walked from the response type; "a.b"
            // resolves property a, then property b on a's type.
            string[] pathParts = getPath.Split('.');
            foreach (var part in pathParts)
            {
                if (subType == null)
                {
                    break;
                }

                PropertyInfo subProperty = subType.GetProperty(part);

                if (subProperty == null)
                {
                    // A missing property ends the walk with no result, so the method returns null
                    // rather than a partial type.
                    subType = null;

                    break;
                }

                // Every nested property type is resolved again from the assembly its namespace
                // points to, so the walk can cross between the two assemblies.
                if (IsDeviceControllerNamespace(subProperty.PropertyType.FullName))
                {
                    subType = Type.GetType(subProperty.PropertyType.FullName);
                }
                else
                {
                    subType = CoreServiceAssembly.GetType(subProperty.PropertyType.FullName) ?? Type.GetType(subProperty.PropertyType.FullName);
                }
            }

            if (subType != null)
            {
                propertyType = subType.FullName;
            }

            // Null when the response type or any part of the path cannot be resolved.
            return propertyType;
        }

        /// <summary>
        /// Trying to find a service type name.
        /// </summary>
        /// <param name="serviceName">Service type name</param>
        /// <param name="namespace">namespace</param>
        /// <returns>Service type</returns>
        public Type GetServiceType(string serviceName, string @namespace)
        {
            string fullName = string.Format("{0}.{1}", @namespace, serviceName);
            // Namespaces starting with the controller prefix resolve in this assembly, all others
            // in the core services assembly.
            return (IsDeviceControllerNamespace(@namespace) ? CurrentAssembly : CoreServiceAssembly).GetType(fullName);
        }

        /// <summary>
        /// Fills namespace if not provided.
        /// </summary>
        /// <param name="serviceNameSpace">Namespace to correct.</param>
        /// <returns>Namespace value.</returns>
        public string GetServiceNameSpace(string serviceNameSpace)
        {
            return string.IsNullOrEmpty(serviceNameSpace) ? SoapControllerNameSpace : serviceNameSpace;
        }

        /// <summary>
        /// Checks is namespace belongs to Device Controller.
        /// </summary>
        /// <param name="namespace">Namespace to check.</param>
        /// <returns>Boolean value.</returns>
        public static bool IsDeviceControllerNamespace(string @namespace)
        {
            // Ordinal-free StartsWith uses the current culture; a null namespace throws here.
            return @namespace.StartsWith("Fenvevo.Device.Controllers");
        }
    }
}
