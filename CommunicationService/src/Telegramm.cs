/*
 * Models the fixed 12-byte telegram. Bytes 0–5 are the header (sender module and bus id, receiver
 * module, type, receiver bus id, telegram number), bytes 6–9 carry four data bytes, and bytes
 * 10–11 are named for a checksum. The typed constructors check the number or address range and let
 * Init allocate and fill the header. The length constructor only allocates a zeroed buffer for
 * subclasses with other layouts. SetData and GetData are virtual so subclasses can expose a
 * different data region.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class Telegramm
	{
		#region Porotokollfestlegung
		public enum eTelegr
		{
			eAbsenderModultyp = 0,
			eAbsenderBuskennung = 1,
			eEmpfModultyp = 2,
			eTelegrammtyp = 3,
			eEmpfBuskennung = 4,
			eTelegrammNummer = 5,
			eDatenbyte3 = 6,
			eDatenbyte4 = 7,
			eDatenbyte5 = 8,
			eDatenbyte6 = 9,
			eChecksummeHighbyte =10,
			eChecksummeLowbyte = 11,
			eLength = 12
		}
		#endregion
		#region Member
		/// <summary>
		/// Raw bytes as exchanged on the bus; the properties index it at fixed offsets, so a buffer
		/// set through Buffer must be long enough for them.
		/// </summary>
		protected byte[] buffer;

		/// <summary>
		/// Result flags that send handlers set; the service clears them before each send.
		/// </summary>
		protected bool isAnswer = false;
		protected bool isError = false;
		#endregion Member
			
		/// <summary>
		/// Leaves every byte zero, so the caller must write the header.
		/// </summary>
		public Telegramm(int len)
		{
			buffer = new byte[len];
		}

		public Telegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, TelegrammNumber tgrnummer)
		{
			// The number must fit header byte 5, so 0–255; larger numbers need an extended
			// telegram.
			if ((int) tgrnummer < 0 || (int)tgrnummer > 255)
			{
				throw new ArgumentException(String.Format("Telegrammnummer {0} ist nicht erlaubt", tgrnummer));
			}
			Init(receiverModulType, buskennung, tgrtype, (byte)tgrnummer);
		}

		public Telegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, int storageAddress)
		{
			if (storageAddress < 0 || storageAddress > 255)
			{
				throw new ArgumentException(String.Format("Speicheradresse {0} ist nicht erlaubt", storageAddress));
			}
			Init(receiverModulType, buskennung, tgrtype, (byte)storageAddress);
		}

		private void Init(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, byte tgrnummer)
		{
			// Allocates the buffer here, so nothing in these constructors may touch it before
			// Init.
			buffer = new byte[(int)eTelegr.eLength];
			// The sender is always the PC module with bus id 0.
			buffer[(int)eTelegr.eAbsenderModultyp] = (byte)ModuleType.cModPC;
			buffer[(int)eTelegr.eAbsenderBuskennung] = 0;
			buffer[(int)eTelegr.eEmpfModultyp] = (byte)receiverModulType;
			buffer[(int)eTelegr.eTelegrammtyp] = (byte)tgrtype;
			buffer[(int)eTelegr.eEmpfBuskennung] = (byte)buskennung;
			buffer[(int)eTelegr.eTelegrammNummer] = tgrnummer;
		}

		public virtual void SetData(byte[] bytes)
		{
			// Exactly four bytes map in order to data bytes 3–6; other lengths throw and leave the
			// buffer unchanged.
			if (bytes.Length != 4)
			{
				throw new InvalidOperationException();
			}
			buffer[(int)eTelegr.eDatenbyte3] = bytes[0];
			buffer[(int)eTelegr.eDatenbyte4] = bytes[1];
			buffer[(int)eTelegr.eDatenbyte5] = bytes[2];
			buffer[(int)eTelegr.eDatenbyte6] = bytes[3];
		}

		public virtual byte[] GetData()
		{
			byte[] bytes = new byte[4];
			bytes[0] = buffer[(int)eTelegr.eDatenbyte3];
			bytes[1] = buffer[(int)eTelegr.eDatenbyte4];
			bytes[2] = buffer[(int)eTelegr.eDatenbyte5];
			bytes[3] = buffer[(int)eTelegr.eDatenbyte6]; 
			return bytes;
		}

		#region Properties
		public byte[] Buffer
		{
			get { return buffer; }
			set { buffer = value; }
		}

		public bool IsAnswer { get => isAnswer; set => isAnswer = value; }
		public bool IsError { get => isError; set => isError = value; }

		public TelegrType TelegrType
		{
			get { return (TelegrType)buffer[(int)eTelegr.eTelegrammtyp]; }
			set { buffer[(int)eTelegr.eTelegrammtyp] = (byte)value; }
		}

		public ModuleType EmpfModuleType
		{
			get 
			{
				return (ModuleType) buffer[(int) eTelegr.eEmpfModultyp]; 
			}
		}
		
		//here we cast to talk with the .net dll
		public virtual TelegrammNumber TelegrammNumber
		{
			// Returns header byte 5 unchanged; ExtTelegramm overrides this with its 16-bit number.
			get 
			{
				return (TelegrammNumber)buffer[(int)eTelegr.eTelegrammNummer];
			}
		}

		public int EmpfBuskennung
		{
			get 
			{
				return buffer[(int)eTelegr.eEmpfBuskennung];
			}
		}

		#endregion Properties
	}
}
