/*
 * A large telegram whose header telegram number is fixed to the telegram-extension number; the
 * caller supplies module, bus id, type, start address and length.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class ExtLargeTelegramm : LargeTelegramm
	{
		public ExtLargeTelegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, 
			UInt16 startAddress, UInt16 len)
			: base(receiverModulType, buskennung, tgrtype, TelegrammNumber.cTgrTelegrammerweiterungen, startAddress, len)
		{
		}
	}
}
