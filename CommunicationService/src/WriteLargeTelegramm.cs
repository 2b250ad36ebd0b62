/*
 * A large telegram preset to the large-write type code; number, start address and length come from
 * the caller.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class WriteLargeTelegramm : LargeTelegramm
	{
		public WriteLargeTelegramm(ModuleType receiverModulType, int buskennung, TelegrammNumber tgrnummer, UInt16 startAddress, UInt16 len)
			: base(receiverModulType, buskennung, TelegrType.cWRITE_LARGE, tgrnummer, startAddress, len)
		{
		}
	}
}
