/*
 * Event data that hands the list being sent to each send handler.
 */
using System;
using System.Collections.Generic;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
   public class SendEventArgsTelegramm :  EventArgs
   {
		private readonly List<Telegramm> requests = new List<Telegramm>();
      
      #region Konstruktor 
		public SendEventArgsTelegramm(List<Telegramm> requests)
      {
			// Stores the caller's list reference in place of the initializer's empty list, so
			// handlers flag the very telegrams the service checks afterwards.
			this.requests = requests;
      }
      #endregion Konstruktor

		#region Properties

		public List<Telegramm> Requests
		{
			get { return requests; }
		}
		#endregion Properties
   }
}
