/*
 * Picks the telegram class from whichever optional arguments are set: an extension number selects
 * ExtTelegramm, otherwise a plain Telegramm is built. In both cases a telegram number wins over a
 * storage address, and having neither throws ArgumentException.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class TelegramFactory
	{
		public static Telegramm Create(TelegrammNumber? extendedTgrNumber, ModuleType receiverModulType, int buskennung, TelegrType tgrtype,
			TelegrammNumber? tgrnummer, int? storageAddress)
		{
			// Extended telegrams accept numbers and addresses up to 65535, plain ones only up to
			// 255, and the constructors throw outside those ranges. Example: no extension, no
			// number and address 300 fail in the Telegramm constructor.
			if (extendedTgrNumber.HasValue)
			{
				//extendet Telegram
				if (tgrnummer.HasValue)
				{					
					return new ExtTelegramm(receiverModulType, buskennung, tgrtype, tgrnummer.Value, extendedTgrNumber.Value);
				}
				else if (storageAddress.HasValue)
				{                   
					return new ExtTelegramm(receiverModulType, buskennung, tgrtype, storageAddress.Value, extendedTgrNumber.Value);
				}
				else
					throw new ArgumentException("Infonummer oder Adresse nicht gesetzt");
			}
			else
			{
				//Standard
				if (tgrnummer.HasValue)
				{
					return new Telegramm(receiverModulType, buskennung, tgrtype, tgrnummer.Value);
				}
				else if (storageAddress.HasValue)
				{
					return new Telegramm(receiverModulType, buskennung, tgrtype, storageAddress.Value);
				}
				else
					throw new ArgumentException("Infonummer oder Adresse nicht gesetzt");
			}
		}
	}
}
