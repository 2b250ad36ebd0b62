/*
 * Lays out a fixed 256-byte data-logger page as a run of 9-byte measurement records and gives
 * indexed access to them over the inherited Buffer. SetDataPoint copies a DataPoint's bytes into
 * the page at index times 9. GetDataPoint copies them back out into a new DataPoint. The nested
 * DataPoint type decodes one record: a 16-bit value, six single-byte time fields and an id byte.
 * The caller moves records between page and record objects explicitly, because GetDataPoint
 * returns a detached copy.
 */
using System;

namespace CoCoDTOServiceImpl
{
    class DataLoggerDataPageStruct : DataStructBase
    {
        /// <summary>
        /// 28 records of 9 bytes fill 252 bytes, so the last 4 bytes of the 256-byte page are never
        /// read or written by these accessors.
        /// </summary>
        public const int MAX_COUNT_DATA_POINTS = 28;
        /// <summary>
        /// Wraps existing page bytes. GetDataPoint and SetDataPoint reach up to byte 251 (index
        /// 27), so a shorter buffer makes Array.Copy throw for the higher indices.
        /// </summary>
        public DataLoggerDataPageStruct(byte[] buffer)
            : base(buffer)
        {
        }

        public DataLoggerDataPageStruct()
            : base((int)eDataStruct.Length)
        {
        }

        private enum eDataStruct
        {
            /// <summary>
            /// Records start at byte 0, which is why the offsets in SetDataPoint and GetDataPoint
            /// are just index times the record length.
            /// </summary>
            StartDataPoints = 0,
            
            // ValueRow 1-4 (28*9) + header(4)= 256Bytes
            Length = 256
        }

        public void SetDataPoint(int index,DataPoint dataPoint)
        {
            // An out-of-range index is ignored without an exception, and the page stays unchanged.
            if (index < 0 || index >= MAX_COUNT_DATA_POINTS) return;

            int offset;
            // Example: index 3 gives offset 3 * 9 = 27, so the record occupies bytes 27 to 35.
            offset=index * (int)DataPoint.eDataStruct.Length;

            // Exactly 9 bytes are copied. Extra bytes in dataPoint.Buffer are ignored, and a
            // shorter buffer makes Array.Copy throw.
            Array.Copy(dataPoint.Buffer, 0, this.Buffer, offset, (int)DataPoint.eDataStruct.Length);


        }

        public DataPoint GetDataPoint(int index)
        {
            // Returns null rather than throwing for a bad index, so callers must check the result.
            if (index < 0 || index >= MAX_COUNT_DATA_POINTS) return null;
            int offset = index * (int)DataPoint.eDataStruct.Length;
            // The record is read into a fresh array, so edits to the returned DataPoint reach the
            // page only through SetDataPoint.
            byte[] buffer = new byte[(int)DataPoint.eDataStruct.Length];

            Array.Copy(this.Buffer, offset, buffer, 0, (int)DataPoint.eDataStruct.Length);
            return new DataPoint(buffer);
            
        }

        /// <summary>
        /// Static, so callers can size a page buffer without creating an instance.
        /// </summary>
        public static int Length
        {
            get 
            {
                return (int)eDataStruct.Length;
            }
        }


        public class DataPoint:DataStructBase
        {
            public DataPoint(byte[] buffer):base(buffer)
            {
            }

            public DataPoint()
                : base((int)eDataStruct.Length)
            { 
            }

            /// <summary>
            /// Only the Year byte is checked: a record with Year 0 counts as empty even if its
            /// other bytes are set.
            /// </summary>
            public bool IsNull()
            {
                return Year==0;
            }

            public enum eDataStruct
            {
                ValueLowByte = 0,
                ValueHighByte = 1,
                Year = 2,
                Month = 3,
                Day = 4,
                Hour = 5,
                Min = 6,
                Sec = 7,
                Id = 8,
                Length = 9
            }

            /// <summary>
            /// Each time field is one raw byte with no range check. The setters keep only the low 8
            /// bits, so 300 is stored as 44.
            /// </summary>
            public int Year
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Year];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Year]=(byte)value;
                }
            }

            public int Month
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Month];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Month]=(byte)value;
                }
            }

            public int Day
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Day];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Day]=(byte)value;
                }
            }

            public int Hour
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Hour];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Hour]=(byte)value;
                }
            }

            public int Minute
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Min];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Min]=(byte)value;
                }
            }
            public int Second
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Sec];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Sec]=(byte)value;
                }
            }

            public int Value
            {
                get
                {
                    // Little-endian 16-bit value: the low byte sits at offset 0 and the high byte
                    // at 1. Bytes 0x34, 0x12 read as 0x1234 = 4660. The result is always 0 to
                    // 65535.
                    int ret = this.Buffer[(int)eDataStruct.ValueHighByte] << 8;
                    ret |= this.Buffer[(int)eDataStruct.ValueLowByte];
                    return ret;
                }
                set
                {
                    // Bits above 16 are dropped, so -1 is stored as FF FF and reads back as 65535.
                    this.Buffer[(int)eDataStruct.ValueLowByte] = (byte)value;
                    this.Buffer[(int)eDataStruct.ValueHighByte] = (byte)(value>> 8);
                }
            }

            public int Id
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.Id];
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Id]=(byte)value;
                }
            }
        }
    }


}
