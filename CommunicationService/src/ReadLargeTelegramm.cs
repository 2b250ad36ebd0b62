/*
 * A large telegram preset to the large-read type code; number, start address and length come from
 * the caller.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class ReadLargeTelegramm : LargeTelegramm
	{
		public ReadLargeTelegramm(ModuleType receiverModulType, int buskennung, TelegrammNumber tgrnummer, UInt16 startAddress, UInt16 len)
			: base(receiverModulType, buskennung, TelegrType.cREAD_LARGE, tgrnummer, startAddress, len)
		{
		}
	}
}
