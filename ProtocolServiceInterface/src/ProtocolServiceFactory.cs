using System;

namespace ProtocolServiceInterface
{
    /// <summary>
    /// This is the factory for the Protocol Service. Use this class to instantiate
    /// a new Protocol. Use the interface type to refer to the returned reference.
    /// 
    /// The factory loads the implementation from the ProtocolServiceImpl assembly
    /// at runtime, so the code using the Protocol does not reference it directly.
    /// </summary>
    public class ProtocolServiceFactory
    {
        /// <summary>
        /// The field is public and can also be replaced through ProtocolServiceInstance, so callers
        /// may see a substituted implementation instead of the one the static constructor created.
        /// </summary>
        public static IProtocolService instance;

        /// <summary>
        /// Runs once, on first use of the class; an exception from CreateService surfaces as a
        /// TypeInitializationException and leaves the factory unusable in this AppDomain.
        /// </summary>
        static ProtocolServiceFactory()
        {
            instance = CreateService();
        }

        public static IProtocolService ProtocolServiceInstance
        {
            get { return ProtocolServiceFactory.instance; }
            set { ProtocolServiceFactory.instance = value; }
        }


        private static IProtocolService CreateService()
        {
            System.Reflection.Assembly assembly = System.AppDomain.CurrentDomain.Load("ProtocolServiceImpl");
            object serviceInstance = assembly.CreateInstance("ProtocolServiceImpl.ProtocolServiceImpl");

            // CreateInstance returns null when the type name is not found in the loaded assembly,
            // so this is turned into an explicit error here.
            if (serviceInstance == null)
            {
                throw new NullReferenceException("Error creating ProtocolService"); ;
            }
            return (IProtocolService)serviceInstance;
        }
    }
}
