/*
 * A large write telegram whose telegram number is fixed to the telegram-extension number; the
 * caller gives module, bus id, start address and length.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class WriteLargeExtTelegramm : WriteLargeTelegramm
	{
		public WriteLargeExtTelegramm(ModuleType receiverModulType, int buskennung,
			UInt16 startAddress, UInt16 len)
			: base(receiverModulType, buskennung, TelegrammNumber.cTgrTelegrammerweiterungen, startAddress, len)
		{
		}
	}
}
