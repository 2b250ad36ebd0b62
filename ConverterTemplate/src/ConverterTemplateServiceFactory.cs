/*
 * Holds one process-wide IConverterTemplateService, created as ConverterTemplateServiceImpl in the
 * static constructor; the setter replaces it for all later callers.
 */
using CommunicationElsterDeclarations;

namespace ConverterTemplate
{
	public class ConverterTemplateServiceFactory
	{
		static IConverterTemplateService service;

		static ConverterTemplateServiceFactory()
		{
			service = new ConverterTemplateServiceImpl();
		}

		public static IConverterTemplateService ConverterTemplateServiceInstance
		{
			get { return ConverterTemplateServiceFactory.service; }
			set { ConverterTemplateServiceFactory.service = value; }
		}
	}
}
