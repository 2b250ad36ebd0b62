/*
 * Maps the fields of a communication reset record onto a 37-byte array, with each property reading
 * or writing fixed offsets named by the private enum. Mode and bus id are single bytes, time to
 * live and port are two-byte little-endian words, IP, subnet and MAC have fixed slots, and the
 * name is 17 zero-padded bytes. Getters for byte arrays return fresh copies, while setters write
 * straight into the buffer.
 */
#region

using System.Text;

#endregion

namespace CoCoDTOServiceImpl {
  internal class CommunicationResetDataStruct : DataStructBase
  {
    /// <summary>
    /// Values are byte offsets into the buffer; eeLength is one past the last offset and sets the
    /// buffer size.
    /// </summary>
    private enum eDataStruct: int {
			eeIP_MODE=0,
			eeIP_ADDRESS1=1,
			eeIP_ADDRESS2=2,
			eeIP_ADDRESS3=3,
			eeIP_ADDRESS4=4,

			eeIP_SUBNET1=5,
			eeIP_SUBNET2=6,
			eeIP_SUBNET3=7,
			eeIP_SUBNET4=8,

			eeDEVICE_NAME=9,
			//16 chars for device name
			eeDEVICE_NAME16=25,

			eeTIME_TO_LIVE_LOWBYTE=26,
			eeTIME_TO_LIVE_HIGHBYTE=27,

			eePORT_NR_LOWBYTE=28,
			eePORT_NR_HIGHBYTE=29,

			eeMAC_ADDRESS1=30,
			eeMAC_ADDRESS2=31,
			eeMAC_ADDRESS3=32,
			eeMAC_ADDRESS4=33,
			eeMAC_ADDRESS5=34,
			eeMAC_ADDRESS6=35,

			eeBUSKENNUNG=36,

			eeLength=37
    };

		#region ctor

    public CommunicationResetDataStruct(byte[] buffer) : base(buffer) { }
		/// <summary>
		/// Allocates a zero-filled buffer of eeLength, 37 bytes; the other constructor adopts a
		/// buffer of any size as it is.
		/// </summary>
		public CommunicationResetDataStruct() : base((int) eDataStruct.eeLength) { }
		#endregion

	  public int Buskennung {
      get { return Buffer[(int) eDataStruct.eeBUSKENNUNG]; }
      // The cast keeps only the low 8 bits, so 300 is stored as 44.
      set { Buffer[(int) eDataStruct.eeBUSKENNUNG] = (byte) value; }
    }

	  public int IpMode {
      get { return Buffer[(int) eDataStruct.eeIP_MODE]; }
      set { Buffer[(int) eDataStruct.eeIP_MODE] = (byte) value; }
    }

	  public byte[] IpAddress {
      get {
				var result = new byte[4];
				System.Array.Copy(Buffer, (int) eDataStruct.eeIP_ADDRESS1, result, 0, result.Length);
				return result;
      }
      // Copies value.Length bytes starting at offset 1, so a 4-byte array fills exactly the
      // address slots 1 to 4.
      set { System.Array.Copy(value, 0, Buffer, (int) eDataStruct.eeIP_ADDRESS1, value.Length); }
    }

		public byte[] Subnet {
      get {
				var result = new byte[4];
				System.Array.Copy(Buffer, (int) eDataStruct.eeIP_SUBNET1, result, 0, result.Length);
				return result;
      }
      set {System.Array.Copy(value, 0, Buffer, (int) eDataStruct.eeIP_SUBNET1, value.Length);}
    }

		/**
		 * Gerätenamen im Interface
		 */
	  public string DeviceName {
      get {
        // The buffer is 18 bytes but only 17 are copied; the zero characters that pad the name
        // are cut off.
        byte[] tmp = new byte[(int) eDataStruct.eeDEVICE_NAME16 - (int) eDataStruct.eeDEVICE_NAME + 2];
        System.Array.Copy(Buffer, (int) eDataStruct.eeDEVICE_NAME, tmp, 0, tmp.Length-1);
        string deviceName = Encoding.GetEncoding("ISO-8859-1").GetString(tmp);
        return deviceName.TrimEnd('\0');
      }
      // The name spans offsets 9 to 25, which is 17 bytes. The region is cleared first, so a
      // shorter name is padded with zeros and a longer one is cut to 17 bytes.
      set {
        // sonst werden auch 0x0 übertragen
        int maxLen = (int) eDataStruct.eeDEVICE_NAME16-(int) eDataStruct.eeDEVICE_NAME + 1;
        byte[] arr = Encoding.GetEncoding("ISO-8859-1").GetBytes(value);
        System.Array.Clear(Buffer, (int) eDataStruct.eeDEVICE_NAME, maxLen);
        System.Array.Copy(arr, 0, Buffer, (int) eDataStruct.eeDEVICE_NAME,
              arr.Length < maxLen ? arr.Length : maxLen);
      }
    }
	  
		/**
		 * Time to Live über IP (Zeit bis Verbindungsabbruch)
		 */
		public int Ttl {
      get {
        // Little-Endian-Byteorder auf Microcontroller
        int res = Buffer[(int) eDataStruct.eeTIME_TO_LIVE_HIGHBYTE] << 8;
        res |= Buffer[(int) eDataStruct.eeTIME_TO_LIVE_LOWBYTE];
        return res;
      }
      // 4711 (0x1267) becomes 0x67 at offset 26 and 0x12 at offset 27; bits above 16 are dropped
      // by the byte cast.
      set {
        Buffer[(int) eDataStruct.eeTIME_TO_LIVE_HIGHBYTE] = (byte) (value >> 8);
        Buffer[(int) eDataStruct.eeTIME_TO_LIVE_LOWBYTE] = (byte) (value & 0xFF);
      }
    }

		/**
		 * Portnummer des Controllers
		 */
		public int Portnumber {
      get {
        // Little-Endian-Byteorder auf Microcontroller
        int res = Buffer[(int) eDataStruct.eePORT_NR_HIGHBYTE] << 8;
        res |= Buffer[(int) eDataStruct.eePORT_NR_LOWBYTE];
        return res;
      }
      // Same split as Ttl: 3333 gives 5 at offset 28 and 13 at offset 29.
      set {
        Buffer[(int) eDataStruct.eePORT_NR_HIGHBYTE] = (byte) (value >> 8);
        Buffer[(int) eDataStruct.eePORT_NR_LOWBYTE] = (byte) (value & 0xFF);
      }
    }

	  public byte[] MacAddress {
			get {
				var result = new byte[6];
				System.Array.Copy(Buffer, (int) eDataStruct.eeMAC_ADDRESS1, result, 0, result.Length);
				return result;
			}
			set { System.Array.Copy(value, 0, Buffer, (int) eDataStruct.eeMAC_ADDRESS1, value.Length); }
		}

    #region statics

    /**
     * Gibt die Länge des Pufferarrays zurück
     */
    new public static int Length {
      // Static, hiding the inherited instance Length, so the record size is known without an
      // instance; an instance built on a passed-in buffer can report a different size.
      get {return (int) eDataStruct.eeLength;}
    }
    #endregion
  }
}
