/*
 * Routes telegram traffic through one process-wide service object whose real work is done by
 * subscribers to its two events. SendTelegramms resets each telegram's flags and raises
 * SendEventTelegramms synchronously with the same list. It then derives a ServiceStatus from the
 * flags the handlers left behind. IsConnected raises SendEventCommunicationParams with a fresh
 * argument object and returns what the handlers wrote into it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	#region Delegates

	#region Bestehende Datentypen
	public delegate void CommunicationParamsEventHandler(object sender, CommunicationParamsEventArgs e);				
	#endregion Bestehende Datentypen

	#region Telegramm
	public delegate void SendTelegrammsEventHandler(object sender, SendEventArgsTelegramm e);
	#endregion Telegramm
	#endregion Delegates

	#region MDA spezifische Serviceinterna
	/// <summary>
	/// Internal contract the singleton implements; it exposes only sending and the connection
	/// query.
	/// </summary>
	interface INativeTelegrammService 
	{
		ServiceStatus SendTelegramms(List<Telegramm> requests);
		bool IsConnected();
	}
	#endregion

	public class NativeTelegrammServiceImpl: INativeTelegrammService
	{
      #region Eigene Delegates
		#region Bestehende Datentypen
		private CommunicationParamsEventHandler communicationParamsHandler;
		#endregion Bestehende Datentypen

      #region Telegramm
		private SendTelegrammsEventHandler sendTelegrammsHandler;  //MDA --Serviceklasse   -- > Senddale.Telegramm
      #endregion Telegramm
      #endregion Eigene Delegates

      #region Eventhandler
		#region Bestehende Datentypen
		public event CommunicationParamsEventHandler SendEventCommunicationParams
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers while the delegate is recombined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {communicationParamsHandler += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { communicationParamsHandler -= value; }
		}
		#endregion Bestehende Datentypen

		#region Telegramm
		public event SendTelegrammsEventHandler SendEventTelegramms
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { sendTelegrammsHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { sendTelegrammsHandler -= value; }
		}
		#endregion Telegramm
		#endregion Eventhandler
      
      #region Singleton
		private static NativeTelegrammServiceImpl instance;

		/// <summary>
		/// The static constructor runs before the type is first used, so Instance is set unless it
		/// is reassigned through its setter.
		/// </summary>
		static NativeTelegrammServiceImpl()
		{
			//create the singleton
			instance = new NativeTelegrammServiceImpl();
		}

		//constructor
		private NativeTelegrammServiceImpl() { }

		//set and get. just a get would be enough
		public static NativeTelegrammServiceImpl Instance
		{
			get { return instance; }
			set { instance = value; }
		}
		#endregion Singleton

		#region  INativeTelegrammService - Interface-Impl
		/// <summary>
		/// requests must not be null, because iterating it would throw; an empty list raises the
		/// event and returns success.
		/// </summary>
		public ServiceStatus SendTelegramms(List<Telegramm> requests)
		{
			// clear
			foreach (Telegramm r in requests)
			{
				// Flags are reset before the event so results from an earlier send cannot leak
				// into this status.
				r.IsAnswer = false;				
				r.IsError = false;
			}
			// The args wrap the caller's list itself, so flags set by handlers are seen in the
			// count below; with no subscriber every telegram stays unanswered and an error status
			// results.
			SendEventArgsTelegramm args = new SendEventArgsTelegramm(requests);			
			
			//Event null  erst im BDE-Adapter
			if (sendTelegrammsHandler != null)
				sendTelegrammsHandler(this, args);

			// Handlers give their results through the telegram flags; the status sums them up, so
			// a caller that checks only the status does not take an unanswered telegram's buffer
			// for data (it reported success always, a slip).
			int unanswered = 0;
			int failed = 0;
			foreach (Telegramm r in requests)
			{
				// Each telegram is counted once, and unanswered takes precedence over error.
				// Example: 3 telegrams, one unanswered and one answered with error, give "1 von 3
				// Telegrammen unbeantwortet, 1 fehlerhaft".
				if (!r.IsAnswer)
					unanswered++;
				else if (r.IsError)
					failed++;
			}
			if (unanswered > 0 || failed > 0)
			{
				return new ServiceStatus(String.Format("{0} von {1} Telegrammen unbeantwortet, {2} fehlerhaft",
					unanswered, requests.Count, failed));
			}
			return new ServiceStatus();
		}								

      public bool IsConnected()
      {
			// The flag starts false, so with no subscriber the result is not connected; with
			// several subscribers, the last to set the flag decides.
			CommunicationParamsEventArgs args = new CommunicationParamsEventArgs();
			if (communicationParamsHandler != null)
				communicationParamsHandler(this, args);

			return args.IsConnected;
      }
		#endregion INativeTelegrammService - Interface-Impl
		
		
	}

	
}
