/*
 * Declares an empty class with only a parameterless constructor.
 */
using ParameterDescriptors;
using ConverterTemplate;

namespace Startup
{
	public class RewriteConverterTemplateId
	{
		public RewriteConverterTemplateId()
		{
		}
	}
}
