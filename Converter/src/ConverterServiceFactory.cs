/*
 * Holds one shared converter service, created as a ConverterServiceImpl when the class is first
 * used; the setter replaces it for every caller.
 */
using System;

namespace Converter
{
    public class ConverterServiceFactory
    {
        private static IConverterService service;

        static ConverterServiceFactory()
        {
            service = new ConverterServiceImpl();
        }

        public static IConverterService ConverterServiceInstance
        {
            get { return service; }
            set { service = value; }
        }
    }
}
