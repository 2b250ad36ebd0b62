/*
 * Builds variable-length telegrams. A 10-byte header comes first: the same first six fields as the
 * short layout, then a big-endian data length and start address. After the header come len data
 * bytes and 4 trailing bytes. The constructor sizes the buffer once, and SetData and GetData copy
 * exactly the data region between header and trailer, so a GetData result can be passed straight
 * back to SetData.
 */
using System;
using CommunicationElsterDeclarations;

namespace CommunicationService
{
	public class LargeTelegramm : Telegramm
	{
		#region Protokoll
		private enum eLargeTelegr
		{
			eAbsenderModultyp =0,
			eAbsenderBuskennung=1,
			eEmpfModultyp=2,
			eTelegrammtyp=3,
			eEmpfBuskennung=4,
			eTelegrammNummer=5,
			eDatenLengthHighByte=6,
			eDatenLengthLowByte=7,
			eStartAdrHighByte=8,
			eStartAdrLowByte=9,
			eStartData=10,
			// The header ends where the data starts (it read 11: one byte more than the layout, so
			// GetData gave len+1 bytes and SetData(GetData()) threw).
			eHeaderLength=10
		}
		#endregion Protokoll

		#region Member
		/// <summary>
		/// Trailing bytes after the data; this class reserves them but never writes them.
		/// </summary>
		private const int LENGTH_CHECKSUM = 4;
		#endregion Member

		/// <summary>
		/// Example: len 6 gives a 20-byte buffer, with the header at 0–9, data at 10–15 and trailer
		/// at 16–19.
		/// </summary>
		public LargeTelegramm(ModuleType receiverModulType, int buskennung, TelegrType tgrtype, TelegrammNumber tgrnummer, UInt16 startAddress, UInt16 len)
			: base(len + (int)eLargeTelegr.eHeaderLength + LENGTH_CHECKSUM)
		{
			buffer[(int)eLargeTelegr.eAbsenderModultyp] = (byte)ModuleType.cModPC;
			buffer[(int)eLargeTelegr.eAbsenderBuskennung] = 0;
			buffer[(int)eLargeTelegr.eEmpfModultyp] = (byte)receiverModulType;
			buffer[(int)eLargeTelegr.eTelegrammtyp] = (byte)tgrtype;
			buffer[(int)eLargeTelegr.eEmpfBuskennung] = (byte)buskennung;
			buffer[(int)eLargeTelegr.eTelegrammNummer] = (byte)tgrnummer;
			//len
			buffer[(int)eLargeTelegr.eDatenLengthHighByte] = (byte)(len >> 8);
			buffer[(int)eLargeTelegr.eDatenLengthLowByte] = (byte)(len & 0xFF);
			//start addr
			buffer[(int)eLargeTelegr.eStartAdrHighByte] = (byte)(startAddress >> 8);
			buffer[(int)eLargeTelegr.eStartAdrLowByte] = (byte)(startAddress & 0xFF);
		}
		
		#region Utility
		public override void SetData(byte[] bytes)
		{
			// The accepted length comes from the current buffer size, so a buffer replaced through
			// Buffer changes what is accepted.
			if (bytes.Length != (Buffer.Length - (int)eLargeTelegr.eHeaderLength - LENGTH_CHECKSUM))
			{
				throw new InvalidOperationException();
			}
			Array.Copy(bytes, 0, Buffer, (int)eLargeTelegr.eStartData, bytes.Length);
		}

		public override byte[] GetData()
		{
			// Data length is Length - 10 - 4: exactly the len bytes SetData accepts.
			if (Buffer.Length <= (int)eLargeTelegr.eStartData)
			{
				throw new InvalidOperationException();
			}
			byte[] ret = new byte[Buffer.Length - (int)eLargeTelegr.eStartData - LENGTH_CHECKSUM];
			Array.Copy(Buffer, (int)eLargeTelegr.eStartData, ret, 0, ret.Length);
			return ret;
		}
		#endregion Utility

	}
}
