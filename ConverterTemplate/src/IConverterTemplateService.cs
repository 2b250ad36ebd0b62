/*
 * Contract for loading a converter template configuration from a path, optionally encrypted, and
 * for looking templates up by Id or by module type, telegram number and bus id.
 */
using System;
using CommunicationElsterDeclarations;
using System.Collections.Generic;

namespace ConverterTemplate
{
	public interface IConverterTemplateService
	{
		void ReadConverterTemplateConfig( String path, bool useEncryption );

		ConverterBaseTemplate FindConverterTemplate( String converterTemplateId );

		List<ConverterBaseTemplate> FindConverterTemplates( ModuleType moduleType, TelegrammNumber telegramNumber, int moduleBusId );

		ConverterTemplateConfig ConverterTemplateConfig
		{
			get;
		}
	}
}
