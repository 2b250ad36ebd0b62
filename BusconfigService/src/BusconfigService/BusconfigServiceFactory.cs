/*
 * Holds one shared IBusconfigService. The static constructor creates a BusconfigServiceImpl before
 * first use, and the setter replaces that instance for every later caller.
 */
using ParameterDescriptors;
using Utilities;
using ConverterTemplate;
using CommunicationElsterDeclarations;
using Declarations;
using DeviceTemplate;
using log4net;

namespace BusconfigService
{
    public class BusconfigServiceFactory
    {
        private static IBusconfigService impl;
        static BusconfigServiceFactory()
        {
            impl = new BusconfigServiceImpl();
        }
        public static IBusconfigService BusconfigServiceInstance
        {
            get { return impl; }
            set { impl = value; }
        }
    }
}
