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
		// Werte der Module (Standardtelegramme)
		AUSSENTEMP = 12,
		VORLAUFISTTEMP = 13,
		SPEICHERISTTEMP = 14,
		RAUMISTTEMP = 17,
		RAUMSOLLTEMP = 20,
		KESSELSOLLTEMP = 21,
		PUMPENSTATUS = 30,
		WAERMEMENGE_KWH = 40,
		WAERMEMENGE_MWH = 41,
		cTgrTelegrammerweiterungen = 250,
		// Werte der Module (nur über erweiterte Telegramme erreichbar)
		BETRIEBSSTUNDEN = 512
	}
}
