namespace CommunicationElsterDeclarations
{
	/// <summary>
	/// Module types on the heating controller bus. A module type travels as one byte in a
	/// telegram (0..255); 0xFF marks an empty data logger slot.
	/// </summary>
	public enum ModuleType
	{
		UNSET = 0,
		eNoModule = 1,
		cModPC = 2,
		Testmodul = 3,
		TYPE_BEDIENMODUL = 4,
		TYPE_REMOTE_CONTROL = 5,
		TYPE_SWITCH_MODULE = 6,
		TYPE_MISCHER_MODULE = 7,
		eSbmPUMP = 8,
		eMonoBaLaPumpe = 9,
		TYPE_RXX = 10
	}
}
