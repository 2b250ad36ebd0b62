/*
 * Holds one shared parameter service for the process. The static constructor loads an
 * implementation assembly by name and creates its class through reflection, and the settable
 * property lets callers replace that instance.
 */
using System.Reflection;

namespace ParameterServiceInterface
{
    public class ParameterServiceFactory
    {
        private static IParameterService service;

        static ParameterServiceFactory()
        {
            service = CreateParameterService();
        }

        public static IParameterService ParameterServiceInstance { get { return service; } set { service = value; } }

        private static IParameterService CreateParameterService()
        {
            Assembly assembly = System.AppDomain.CurrentDomain.Load("ParameterServiceImpl");
            object serviceInstance = assembly.CreateInstance("ParameterServiceImpl.ParameterServiceImpl");
            // CreateInstance yields null when the type name is absent from the loaded assembly.
            // Because this runs in the static constructor, the failure surfaces as a
            // TypeInitializationException.
            if (serviceInstance == null)
            {
                throw new System.NullReferenceException("Error creating ParameterService");
            }
            else
            {
                return (IParameterService)serviceInstance;
            }
        }
    }
}
