using System;

namespace Converter
{
    /// <summary>
    /// Execption class for Converter 
    /// </summary>
    public class ConverterException: Exception
    {
        /// <summary>
        /// Raised by converters when a value cannot be converted for the bus.
        /// </summary>
        public ConverterException(String message)
            : base(message)
        { }
    }
}
