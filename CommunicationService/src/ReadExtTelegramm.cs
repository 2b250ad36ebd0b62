/*
 * A short extended telegram preset to the read type, addressed by a 16-bit telegram number plus an
 * extension number.
 */
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class ReadExtTelegramm : ExtTelegramm
	{
		public ReadExtTelegramm(ModuleType receiverModulType, int buskennung, TelegrammNumber tgrnummer, TelegrammNumber extendedTgrnummer)
			: base(receiverModulType, buskennung, TelegrType.cREAD, tgrnummer, extendedTgrnummer)
		{
		}
	}
}
