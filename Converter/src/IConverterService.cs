/*
 * Operations a converter service offers: finding converters by id, reading one or many values and
 * writing one value, with results carried in ParameterValueDTO objects that are passed by
 * reference or returned.
 */
using System;
using System.Collections.Generic;
using CommunicationService;
using CommonDTO;
using CommunicationElsterDeclarations;

namespace Converter
{
    /// <summary>
    /// Interface für Konverter-Service
    /// </summary>
    public interface IConverterService
    {
        List<Converter.AbstractElsterValueConverter> ConverterList { get; set; }

        void WriteValue(ref ParameterValueDTO value);

        void ReadValue(ref ParameterValueDTO value);

        bool IsConnected { get; }
        
        ParameterValueDTO ReadValue(AbstractElsterValueConverter converter);

        List<ParameterValueDTO> ReadValues(List<AbstractElsterValueConverter> converterList);

        AbstractElsterValueConverter FindConverter(String converterId);
   
    }
}
