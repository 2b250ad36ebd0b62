namespace CommunicationElsterDeclarations
{
	/// <summary>
	/// Telegram numbers on the heating controller bus: 0..255 in a standard telegram, 0..65535 as
	/// the 16-bit number of an extended telegram.
	/// </summary>
	public enum TelegrammNumber
	{
		INVALID_TELEGRAMMNUMMER = 0,
		TELEGR_ID = 10,
		cTgrTelegrammerweiterungen = 250
	}
}
