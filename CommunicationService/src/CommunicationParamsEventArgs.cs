/*
 * Carries the connection state that handlers of the connection query fill in; it starts false
 * until a handler sets it.
 */
using CommunicationElsterDeclarations;
using System.Runtime.CompilerServices;

namespace CommunicationService
{
	#region eigene Arg-Klasse
	public class CommunicationParamsEventArgs
	{
		bool isConnected;

		public bool IsConnected
		{
			get {return  isConnected;}
			set {isConnected = value;}
		}					
	}
	#endregion eigene Arg-Klasse

}
