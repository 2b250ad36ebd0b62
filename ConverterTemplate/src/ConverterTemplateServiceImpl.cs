/*
 * Implements the service by delegating to a ConverterTemplateConfig. ReadConverterTemplateConfig
 * must run first, because the lookups dereference that config and it is null until loaded.
 */
using System.Collections.Generic;
using CommunicationElsterDeclarations;

namespace ConverterTemplate
{
	public class ConverterTemplateServiceImpl : IConverterTemplateService
	{
		#region IConverterTemplateService Members

		public void ReadConverterTemplateConfig( string path, bool useEncryption )
		{
			// Each call replaces the previously loaded configuration as a whole.
			this.converterTemplateConfig = ConverterTemplateConfig.ReadFromFile( path, useEncryption );
		}

		public ConverterBaseTemplate FindConverterTemplate( string converterTemplateId )
		{
			return this.converterTemplateConfig.FindConverterTemplate( converterTemplateId );
		}

		private ConverterTemplateConfig converterTemplateConfig;

		public ConverterTemplateConfig ConverterTemplateConfig
		{
			get { return converterTemplateConfig; }
		}
		#endregion
		#region IConverterTemplateService Members


		public List<ConverterBaseTemplate> FindConverterTemplates( ModuleType moduleType, TelegrammNumber telegramNumber, int moduleBusId )
		{
			return converterTemplateConfig.FindConverterTemplates( moduleType, telegramNumber, moduleBusId );
			#endregion
		}
	}
}
