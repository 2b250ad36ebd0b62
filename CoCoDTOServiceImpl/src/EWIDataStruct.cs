/*
 * Decodes a 61-byte block from the inherited Buffer: one flag byte followed by three tables of ten
 * 16-bit numbers each, for errors, warnings and infos. Each table is read and written by index
 * with the same little-endian two-byte encoding; only the starting offset differs. Out-of-range
 * indices make the getters return -1 and make the setters do nothing.
 */
using System;


namespace CoCoDTOServiceImpl
{
    class EWIDataStruct : DataStructBase
    {
        public EWIDataStruct(byte[] buffer)
            : base(buffer)
        {
        }

        public EWIDataStruct()
            : base((int)eDataStruct.eeLength)
        {
        }


        /// <summary>
        /// Byte 0 is the flag. Errors occupy bytes 1 to 20, warnings 21 to 40 and infos 41 to 60,
        /// with the low byte first in each pair.
        /// </summary>
        enum eDataStruct
        {
            eeSMSOnError=0,

            eeERROR_LOW_BYTE1=1,
            eeERROR_HIGH_BYTE1=2,

            eeERROR_LOW_BYTE2=3,
            eeERROR_HIGH_BYTE2=4,

            eeERROR_LOW_BYTE3=5,
            eeERROR_HIGH_BYTE3=6,

            eeERROR_LOW_BYTE4=7,
            eeERROR_HIGH_BYTE4=8,

            eeERROR_LOW_BYTE5=9,
            eeERROR_HIGH_BYTE5=10,

            eeERROR_LOW_BYTE6=11,
            eeERROR_HIGH_BYTE6=12,

            eeERROR_LOW_BYTE7=13,
            eeERROR_HIGH_BYTE7=14,

            eeERROR_LOW_BYTE8=15,
            eeERROR_HIGH_BYTE8=16,

            eeERROR_LOW_BYTE9=17,
            eeERROR_HIGH_BYTE9=18,

            eeERROR_LOW_BYTE10=19,
            eeERROR_HIGH_BYTE10=20,

            eeWARN_LOW_BYTE1 = 21,
            eeWARN_HIGH_BYTE1 = 22,

            eeWARN_LOW_BYTE2 = 23,
            eeWARN_HIGH_BYTE2 = 24,

            eeWARN_LOW_BYTE3 = 25,
            eeWARN_HIGH_BYTE3 = 26,

            eeWARN_LOW_BYTE4 = 27,
            eeWARN_HIGH_BYTE4 = 28,

            eeWARN_LOW_BYTE5 = 29,
            eeWARN_HIGH_BYTE5 = 30,

            eeWARN_LOW_BYTE6 = 31,
            eeWARN_HIGH_BYTE6 = 32,

            eeWARN_LOW_BYTE7 = 33,
            eeWARN_HIGH_BYTE7 = 34,

            eeWARN_LOW_BYTE8 = 35,
            eeWARN_HIGH_BYTE8 = 36,

            eeWARN_LOW_BYTE9 = 37,
            eeWARN_HIGH_BYTE9 = 38,

            eeWARN_LOW_BYTE10 = 39,
            eeWARN_HIGH_BYTE10 = 40,

            eeINFO_LOW_BYTE1 = 41,
            eeINFO_HIGH_BYTE1 = 42,

            eeINFO_LOW_BYTE2 = 43,
            eeINFO_HIGH_BYTE2 = 44,

            eeINFO_LOW_BYTE3 = 45,
            eeINFO_HIGH_BYTE3 = 46,

            eeINFO_LOW_BYTE4 = 47,
            eeINFO_HIGH_BYTE4 = 48,

            eeINFO_LOW_BYTE5 = 49,
            eeINFO_HIGH_BYTE5 = 50,

            eeINFO_LOW_BYTE6 = 51,
            eeINFO_HIGH_BYTE6 = 52,

            eeINFO_LOW_BYTE7 = 53,
            eeINFO_HIGH_BYTE7 = 54,

            eeINFO_LOW_BYTE8 = 55,
            eeINFO_HIGH_BYTE8 = 56,

            eeINFO_LOW_BYTE9 = 57,
            eeINFO_HIGH_BYTE9 = 58,

            eeINFO_LOW_BYTE10 = 59,
            eeINFO_HIGH_BYTE10 = 60,

            eeLength = 61
        }

        public int getErrorNumber(int index)
        {
            // The -1 for a bad index cannot be confused with a stored number, because valid
            // results are 0 to 65535.
            if (index < 0 || index >= 10)
            {
                return -1;
            }
            // Example: index 2 gives offset 1 + 2 * 2 = 5, so the low byte is at 5 and the high
            // byte at 6.
            int offset = (int)eDataStruct.eeERROR_LOW_BYTE1 + index * 2;
            ushort number;
            // The high byte is shifted into place first, then the low byte is OR-ed in to form the
            // 16-bit number.
            number=(ushort)(this.Buffer[offset + 1] << 8);
            number|=this.Buffer[offset];

            return number;
        }

        public int getWarningNumber(int index)
        {
            if (index < 0 || index >= 10)
            {
                return -1;
            }
            // Warnings start at byte 21, so index 9 uses bytes 39 and 40.
            int offset = (int)eDataStruct.eeWARN_LOW_BYTE1 + index * 2;
            ushort number;
            number=(ushort)(this.Buffer[offset + 1] << 8);
            number|=this.Buffer[offset];


            return number;
        }

        public int getInfoNumber(int index)
        {
            if (index < 0 || index >= 10)
            {
                return -1;
            }
            // Infos start at byte 41, so index 9 uses bytes 59 and 60, the last two bytes of the
            // block.
            int offset = (int)eDataStruct.eeINFO_LOW_BYTE1 + index * 2;
            ushort number;
            number=(ushort)(this.Buffer[offset + 1] << 8);
            number|=this.Buffer[offset];

            return number;
        }

        public void setErrorNumber(int index,int nr)
        {
            // An invalid index leaves the buffer unchanged and gives the caller no signal.
            if (index < 0 || index >= 10)
            {
                return;
            }
            // The cast to ushort keeps only the low 16 bits: 70000 is stored as 4464, and -1 as
            // 65535.
            ushort tmpVal=(ushort)nr;
            int offset = (int)eDataStruct.eeERROR_LOW_BYTE1 + index * 2;
            
            this.Buffer[offset]=(byte)tmpVal;
            this.Buffer[offset+1]=(byte)(tmpVal>>8);
        }

        public void setWarningNumber(int index, int nr)
        {
            if (index < 0 || index >= 10)
            {
                return;
            }
            ushort tmpVal = (ushort)nr;
            int offset = (int)eDataStruct.eeWARN_LOW_BYTE1 + index * 2;

            this.Buffer[offset] = (byte)tmpVal;
            this.Buffer[offset + 1] = (byte)(tmpVal >> 8);
        }



        public void setInfoNumber(int index, int nr)
        {
            if (index < 0 || index >= 10)
            {
                return;
            }
            ushort tmpVal = (ushort)nr;
            int offset = (int)eDataStruct.eeINFO_LOW_BYTE1 + index * 2;

            this.Buffer[offset] = (byte)tmpVal;
            this.Buffer[offset + 1] = (byte)(tmpVal >> 8);
        }

        public bool AllErrorWithSMS
        {
            get 
            {
                // Any nonzero flag byte reads as true.
                return !(this.Buffer[(int)eDataStruct.eeSMSOnError] == 0);
            }
            set 
            {
                // Convert.ToByte on a bool yields 1 for true and 0 for false.
                this.Buffer[(int)eDataStruct.eeSMSOnError] = Convert.ToByte(value);
            }
        }

       


        /// <summary>
        /// Static, so callers can size the 61-byte buffer without an instance.
        /// </summary>
        public static int Length
        {
            get 
            {
                return (int)eDataStruct.eeLength;
            }
        }
        
       
    }


}
