/*
 * Builds 12-byte extended telegrams. Header byte 5 holds the extension number, and data bytes 3–4
 * hold a 16-bit telegram number or storage address, high byte first. Both constructors check the
 * 0–65535 range and then share Init, which fills the buffer that the base length constructor
 * allocated. The 16-bit payload sits in data bytes 5–6 and is read or written as a signed value or
 * as two raw bytes.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class ExtTelegramm : Telegramm
	{		
		public ExtTelegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, TelegrammNumber tgrnummer,TelegrammNumber extendedTgrnummer)
			: base((int)eTelegr.eLength)
		{
			if ((int)tgrnummer < 0 || (int)tgrnummer > 65535)
			{
				throw new ArgumentException(String.Format("Telegrammnummer {0} ist nicht erlaubt", tgrnummer));
			}
			Init(receiverModulType, buskennung, tgrtype, (int)tgrnummer, extendedTgrnummer);
		}

		public ExtTelegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, int storageAddress, TelegrammNumber extendedTgrnummer)
			: base((int)eTelegr.eLength)
		{
			if (storageAddress < 0 || storageAddress > 65535)
			{
				throw new ArgumentException(String.Format("Speicheradresse {0} ist nicht erlaubt", storageAddress));
			}
			Init(receiverModulType, buskennung, tgrtype, storageAddress, extendedTgrnummer);
		}

		private void Init(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, int tgrnummer, TelegrammNumber extendedTgrNumber)
		{
			buffer[(int)eTelegr.eAbsenderModultyp] = (byte)ModuleType.cModPC;
			buffer[(int)eTelegr.eAbsenderBuskennung] = 0;
			buffer[(int)eTelegr.eEmpfModultyp] = (byte)receiverModulType;
			buffer[(int)eTelegr.eTelegrammtyp] = (byte)tgrtype;
			buffer[(int)eTelegr.eEmpfBuskennung] = (byte)buskennung;
			buffer[(int)eTelegr.eTelegrammNummer] = (byte)extendedTgrNumber;
			// Example: 0x1234 puts 0x12 in data byte 3 and 0x34 in data byte 4.
			byte highByte = (byte) (tgrnummer >> 8);
			byte lowByte = (byte) (tgrnummer & 0xFF);
			buffer[(int)eTelegr.eDatenbyte3] = highByte;
			buffer[(int)eTelegr.eDatenbyte4] = lowByte;
		}
		#region Utilities
		public void SetValue(Int16 value)
		{
			// The cast keeps the two's-complement bits, so -2 is stored as 0xFF, 0xFE, and
			// GetValue casts it back to -2.
			UInt16 val = (UInt16)value;
			byte highByte = (byte) (val >> 8);
			byte lowByte = (byte) (val & 0xFF);
			buffer[(int)eTelegr.eDatenbyte5] = highByte;
			buffer[(int)eTelegr.eDatenbyte6] = lowByte;
		}

		public Int16 GetValue()
		{
			UInt16 temp;
			temp = buffer[(int)eTelegr.eDatenbyte5];
			temp <<= 8;
			temp |= buffer[(int)eTelegr.eDatenbyte6];
			return (Int16)temp;
		}

		public override void SetData(byte[] bytes)
		{
			// Only the two value bytes are exchanged, not the base class's four; any other length
			// throws before anything is written.
			if (bytes.Length != 2)
			{
				throw new InvalidOperationException();
			}
			buffer[(int)eTelegr.eDatenbyte5] = bytes[0];
			buffer[(int)eTelegr.eDatenbyte6] = bytes[1];
		}

		public override byte[] GetData()
		{
			byte[] ret = new byte[2];
			ret[0] = buffer[(int)eTelegr.eDatenbyte5];
			ret[1] = buffer[(int)eTelegr.eDatenbyte6];
			return ret;
		}
		#endregion Utilities
		#region Properties		
		//here we cast to talk with the .net dll
		public override TelegrammNumber TelegrammNumber
		{
			get 
			{
				// Recombines data bytes 3 and 4, so it returns the number or address given to the
				// constructor, not the extension number in byte 5.
				return (TelegrammNumber)(buffer[(int)eTelegr.eDatenbyte3] << 8 | buffer[(int)eTelegr.eDatenbyte4]);
			}
		}
		#endregion Properties
	}
}
