/*
 * Holds one process-wide IErrorTextMappingService, created in the static constructor as
 * ErrorTextMappingServiceImpl and replaceable by any caller through the setter.
 */
namespace TextMapping
{
	public class TextMappingFactory
	{
		private static IErrorTextMappingService errorTextMappingService;

        static TextMappingFactory()
        {
            errorTextMappingService = new ErrorTextMappingServiceImpl();
        }

        #region Accessors

        public static IErrorTextMappingService ErrorTextMappingServiceInstance
		{
            get { return TextMappingFactory.errorTextMappingService; }
            set { TextMappingFactory.errorTextMappingService = value; }
        }

        #endregion		
	}
}
