/*
 * Connects parameter values to converters and the telegram service. Each call either finds a
 * converter by id or takes one directly, marks its telegrams as read or write, and sends them
 * through the shared NativeTelegrammServiceImpl instance. The converter then decodes its
 * telegrams, and the result is copied into a ParameterValueDTO. The telegrams must be sent before
 * ConvertToDisplayValue, because that method reads their data.
 */
using System;
using System.Collections.Generic;
using CommunicationService;
using CommonDTO;
using CommunicationElsterDeclarations;

namespace Converter
{
    public class ConverterServiceImpl : IConverterService
    {
        /// <summary>
        /// FindConverter searches this list; the setter replaces the whole list.
        /// </summary>
        private List<AbstractElsterValueConverter> converterList = new List<AbstractElsterValueConverter>();

        public List<Converter.AbstractElsterValueConverter> ConverterList
        {
            get { return converterList;  }
            set { converterList = value; }
        }

        public bool IsConnected
        {
            get { return NativeTelegrammServiceImpl.Instance.IsConnected();  }
        }

        public void WriteValue(ref ParameterValueDTO value)
        {
            String id = value.ConverterId;
            AbstractElsterValueConverter converter = FindConverter(id);
            if (converter == null)
            {
                // An unknown id only marks the DTO as NotFound; its value and timestamp are left
                // as they were.
                value.ValueState = ValueState.NotFound;
                return;
            }

            // The new value is stored first so that ConvertToBusValue can encode it into the
            // telegram data; read-only converters throw at that call, before anything is sent.
            converter.Value = value.Value;
            converter.ConvertToBusValue();
            List<Telegramm> writeTgrList = converter.GetWriteTelegramms();
            NativeTelegrammServiceImpl service = NativeTelegrammServiceImpl.Instance;
            service.SendTelegramms(writeTgrList);
            // After sending, the converter decodes its telegrams again, so the DTO is filled from
            // what the telegrams hold at that point and from the state of the answers.
            converter.ConvertToDisplayValue();
            converter.UpdateParameterValueDTO(ref value);
        }


        public void ReadValue(ref ParameterValueDTO value)
        {
            String id = value.ConverterId;
            AbstractElsterValueConverter converter = FindConverter(id);
            if (converter == null)
            {
                value.ValueState = ValueState.NotFound;
                return;
            }

            List<Telegramm> readTgrList = converter.GetReadTelegramms();
            NativeTelegrammServiceImpl service = NativeTelegrammServiceImpl.Instance;
            service.SendTelegramms(readTgrList);
            converter.ConvertToDisplayValue();
            converter.UpdateParameterValueDTO(ref value);
        }

        public List<ParameterValueDTO> ReadValues(List<AbstractElsterValueConverter> converterList)
        {
            // The converter count is only a starting capacity; converters with several telegrams
            // make the list grow.
            List<Telegramm> readTgrList = new List<Telegramm>(converterList.Count);
            foreach (AbstractElsterValueConverter converter in converterList)
            {
                readTgrList.AddRange(converter.GetReadTelegramms());
            }
            NativeTelegrammServiceImpl service = NativeTelegrammServiceImpl.Instance;
            // The telegrams of all converters go out in one call; then each converter decodes its
            // own, giving one DTO per converter in the input order.
            service.SendTelegramms(readTgrList);
            List<ParameterValueDTO> result = new List<ParameterValueDTO>();
            foreach( AbstractElsterValueConverter converter in converterList)
            {
                converter.ConvertToDisplayValue();
                result.Add(converter.CreateParameterValueDTO() );
            }
            return result;
        }

        public ParameterValueDTO ReadValue(AbstractElsterValueConverter converter)
        {
            List<Telegramm> readTgrList = converter.GetReadTelegramms();
            NativeTelegrammServiceImpl service = NativeTelegrammServiceImpl.Instance;
            service.SendTelegramms(readTgrList);
            converter.ConvertToDisplayValue();
            return converter.CreateParameterValueDTO();  
        }

        public AbstractElsterValueConverter FindConverter(String converterId)
        {
            foreach (AbstractElsterValueConverter conv in converterList)
            {
                // Strings are compared by value and the first match wins, so a later converter
                // with the same id is never returned; null means no match.
                if (conv.Id == converterId)
                {
                    return conv;
                }
            }
            return null;
        }
    }
}
