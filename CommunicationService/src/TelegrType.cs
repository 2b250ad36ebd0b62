/*
 * Telegram type codes written into header byte 3; Read and Write share the values of cREAD and
 * cWRITE.
 */
namespace CommunicationService
{
	public enum TelegrType
	{
		cWRITE = 0,
		cREAD = 1,
		cRESPOND = 2,
		cACKNOWLEDGE = 3,
		cWRITE_ACKNOWLEDGE = 4,
		cWRITE_RESPOND = 5,
		cSYSTEM = 6,
		cRESPONDSYSTEM = 7,
		cWRITE_LARGE = 32,
		cREAD_LARGE = 33,
		Read = cREAD,
		Write = cWRITE
	}
}
