/*
 * Decodes the 256-byte data-logger header held in the inherited Buffer, with fixed byte offsets
 * taken from eDataStruct. Bytes 0 to 31 hold control flags, start time, page pointers and
 * counters. Single-byte fields map to int or bool, and 4-byte fields are stored most significant
 * byte first. From byte 46 the buffer holds 14 DataPointDesc records of 15 bytes each, one per
 * logged channel. SetDataPointDesc and GetDataPointDesc copy these records into and out of the
 * header, and the nested DataPointDesc type decodes module, bus, telegram number, colour, gain and
 * offset.
 */
using System;
using CoCoDTOServiceImpl;
using System.Drawing;
using CommunicationElsterDeclarations;

namespace CoCoDTOServiceImpl  
{
    class DataLoggerHeaderDataStruct : DataStructBase
    {
        /// <summary>
        /// 14 descriptors of 15 bytes take 210 bytes, which starting at 46 end exactly at byte 255,
        /// the last byte of the header.
        /// </summary>
        public const int MAX_COUNT_DATA_POINTS=14;
        
        /// <summary>
        /// Wraps existing header bytes. GetDataPointDesc reads up to byte 255, so the buffer must
        /// hold the full 256 bytes for every index to work.
        /// </summary>
        public DataLoggerHeaderDataStruct(byte[] buffer)
            : base(buffer)
        {
        }

        public DataLoggerHeaderDataStruct()
            : base((int)eDataStruct.Length)
        {
        }


        /// <summary>
        /// Multi-byte fields are numbered 1 to 4 with 1 as the most significant byte, at the lower
        /// offset.
        /// </summary>
        enum eDataStruct
        {
            DLActive = 0,
            SampleRate1 = 1,
            SampleRate2 = 2,
            SampleRate3 = 3,
            SampleRate4 = 4,
            Ringbuffer = 5,
            MeasurementId = 6,

            StartYear = 7,      
            StartMonth = 8, 
            StartDay = 9, 
            
            StartHour = 10, 
            StartMin = 11, 
            StartSec = 12, 
            
            CountValues = 13,
            LoggerState = 14,
            LastPage1 = 15,
            LastPage2 = 16,
            LastPage3 = 17,
            LastPage4 = 18,
            HeaderID = 19,

           
            StartPagePointer1 = 20,
            StartPagePointer2 = 21,
            StartPagePointer3 = 22,
            StartPagePointer4 = 23,

            MaxPages1 = 24,
            MaxPages2 = 25,
            MaxPages3 = 26,
            MaxPages4 = 27,

            SyncTime = 28,

            Wait4StartHours = 29,
            Wait4StartMinutes = 30,

            BufferOverflow = 31,

            /// <summary>
            /// Bytes 32 to 45 have no accessor here, so they pass through SetDataPointDesc and
            /// GetDataPointDesc copies untouched.
            /// </summary>
            Reserve1 = 32,


            // DataPointValueDescription[MAX_COUNT_DATA_POINTS]=46...255
            StartTelegrammDesc=46,
            
            Length = 256
        }


        public bool DlActive
        {
            // Any nonzero byte reads as true. The setter normalises to 1 or 0.
            get { return (this.Buffer[(int)eDataStruct.DLActive] == 0) ? false : true; }
            set { this.Buffer[(int)eDataStruct.DLActive] = (byte)(value ? 1 : 0); }
        }

        public int SampleRate
        {
            get 
            {
                // Big-endian 32-bit read. Bytes 00 00 01 2C give 0x12C = 300. A first byte of 0x80
                // or more yields a negative int, so FF FF FF FF reads as -1.
                int ret = (this.Buffer[(int)eDataStruct.SampleRate1] << 24);
                ret |= (this.Buffer[(int)eDataStruct.SampleRate2] << 16);
                ret |= (this.Buffer[(int)eDataStruct.SampleRate3] << 8);
                ret |= (this.Buffer[(int)eDataStruct.SampleRate4]);
                return ret;
            }
            set 
            {
                // Writes the low byte to SampleRate4 and each higher byte one slot earlier, so any
                // int, negative ones included, round-trips through the getter.
                this.Buffer[(int)eDataStruct.SampleRate4] = (byte)(value);
                this.Buffer[(int)eDataStruct.SampleRate3] = (byte)(value >> 8);
                this.Buffer[(int)eDataStruct.SampleRate2] = (byte)(value >> 16);
                this.Buffer[(int)eDataStruct.SampleRate1] = (byte)(value >> 24);
            }
        }

        public bool Ringbuffer
        {
            // Same bool rule as DlActive: nonzero reads true, and the setter writes 1 or 0.
            get { return (this.Buffer[(int)eDataStruct.Ringbuffer] == 0) ? false : true; }
            set { this.Buffer[(int)eDataStruct.Ringbuffer] = (byte)(value ? 1 : 0); }
        }

       

        /// <summary>
        /// Id fr die Zuordnung der Messwerte zu Headerdaten
        /// </summary>
        public int MeasurementId
        {
            get 
            {
                // Single byte, so the getter returns 0 to 255 and the setter keeps only the low 8
                // bits.
                return this.Buffer[(int)eDataStruct.MeasurementId];
            }
            set
            {
                this.Buffer[(int)eDataStruct.MeasurementId]=(byte)value;
            }
        }

        /// <summary>
        /// Startzeit: Jahr 
        /// </summary>
        public int StartYear
        {
            get
            {
                // Start time is six separate raw bytes with no validation, so out-of-range values
                // such as month 0 pass through unchanged.
                return this.Buffer[(int)eDataStruct.StartYear];
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartYear] = (byte)value;
            }
        }
        /// <summary>
        /// Startzeit: Monat
        /// </summary>
        public int StartMonth
        {
            get
            {
                return this.Buffer[(int)eDataStruct.StartMonth];
                
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartMonth] = (byte)value;
            }
        }
        /// <summary>
        /// Startzeit: Tag
        /// </summary>
        public int StartDay
        {
            get
            {
                return this.Buffer[(int)eDataStruct.StartDay];
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartDay] = (byte)value;
            }
        }
        /// <summary>
        /// Startzeit: Stunde
        /// </summary>
        public int StartHour
        {
            get
            {
                return this.Buffer[(int)eDataStruct.StartHour];
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartHour] = (byte)value;
            }
        }
        /// <summary>
        /// Startzeit: Minute
        /// </summary>
        public int StartMin
        {
            get
            {
                return this.Buffer[(int)eDataStruct.StartMin];
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartMin] = (byte)value;
            }
        }
        /// <summary>
        /// Startzeit: Sekunde
        /// </summary>
        public int StartSec
        {
            get
            {
                return this.Buffer[(int)eDataStruct.StartSec];
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartSec] = (byte)value;
            }
        }
        
        /// <summary>
        /// Anzahl der Daten pro Messsatz
        /// </summary>
        public int CountValues
        {
            get 
            {
                // One byte at offset 13. Values above 255 are truncated by the setter.
                return this.Buffer[(int)eDataStruct.CountValues];
            }
            set
            {
                this.Buffer[(int)eDataStruct.CountValues]=(byte)value;
            }
        }

        /// <summary>
        /// Status welcher kennzeichnet, ob der Datenlogger in 
        /// Betrieb ist.
        /// 
        /// 0x00:Datenlogger ist nicht aktiv
        /// 0x01:Datenlogger ist aktiv
        /// 0x02:Datenlogger wurde gestppt und die 
        /// Daten werden nach SP_ROOM ausgelesen
        /// 0x03:Datalogger ist im Wait4StartState
        /// 0x05:Datalogger wurde manuell gestoppt
        /// von SPOS
        /// 
        /// </summary>
        public int LoggerState
        {
            get
            {
                // Returns the raw byte, so values outside the documented codes are passed to the
                // caller as they are.
                return this.Buffer[(int)eDataStruct.LoggerState];
            }
            set
            {
                this.Buffer[(int)eDataStruct.LoggerState]=(byte)value;
            }
        }

        /// <summary>
        /// Der letzen gltigen Datenseite (der letze Datensatzt in der 
        /// Ringliste)
        /// </summary>
        public int LastPage
        {
            get
            {
                // Same big-endian 4-byte encoding as SampleRate, at bytes 15 to 18.
                int ret = (this.Buffer[(int)eDataStruct.LastPage1] << 24);
                ret |= (this.Buffer[(int)eDataStruct.LastPage2] << 16);
                ret |= (this.Buffer[(int)eDataStruct.LastPage3] << 8);
                ret |= (this.Buffer[(int)eDataStruct.LastPage4]);
                return ret;
            }
            set
            {
                this.Buffer[(int)eDataStruct.LastPage4] = (byte)(value);
                this.Buffer[(int)eDataStruct.LastPage3] = (byte)(value >> 8);
                this.Buffer[(int)eDataStruct.LastPage2] = (byte)(value >> 16);
                this.Buffer[(int)eDataStruct.LastPage1] = (byte)(value >> 24);
            }
        }

        /// <summary>
        /// Dient der Idendifikation des Headers (nur für 
        /// spinterne Verwendung)
        /// </summary>
        public int HeaderID
        {
            get
            {
                // Single byte at offset 19. It is not touched by the descriptor copy methods.
                return this.Buffer[(int)eDataStruct.HeaderID];
            }
            set
            {
                this.Buffer[(int)eDataStruct.HeaderID]=(byte)value;
            }
        }

        /// <summary>
        /// Der Erste Datensatz in der Datenseite
        /// </summary>
        public int StartPagePointer
        {
            get
            {
                // Big-endian 4-byte value at bytes 20 to 23, encoded like SampleRate.
                int ret = (this.Buffer[(int)eDataStruct.StartPagePointer1] << 24);
                ret |= (this.Buffer[(int)eDataStruct.StartPagePointer2] << 16);
                ret |= (this.Buffer[(int)eDataStruct.StartPagePointer3] << 8);
                ret |= (this.Buffer[(int)eDataStruct.StartPagePointer4]);
                return ret;
            }
            set
            {
                this.Buffer[(int)eDataStruct.StartPagePointer4] = (byte)(value);
                this.Buffer[(int)eDataStruct.StartPagePointer3] = (byte)(value >> 8);
                this.Buffer[(int)eDataStruct.StartPagePointer2] = (byte)(value >> 16);
                this.Buffer[(int)eDataStruct.StartPagePointer1] = (byte)(value >> 24);
            }
        }

        /// <summary>
        /// Anzahl der Datenseiten
        /// </summary>
        public int MaxPages
        {
            get
            {
                // Big-endian 4-byte value at bytes 24 to 27, encoded like SampleRate.
                int ret = (this.Buffer[(int)eDataStruct.MaxPages1] << 24);
                ret |= (this.Buffer[(int)eDataStruct.MaxPages2] << 16);
                ret |= (this.Buffer[(int)eDataStruct.MaxPages3] << 8);
                ret |= (this.Buffer[(int)eDataStruct.MaxPages4]);
                return ret;
            }
            set
            {
                this.Buffer[(int)eDataStruct.MaxPages4] = (byte)(value);
                this.Buffer[(int)eDataStruct.MaxPages3] = (byte)(value >> 8);
                this.Buffer[(int)eDataStruct.MaxPages2] = (byte)(value >> 16);
                this.Buffer[(int)eDataStruct.MaxPages1] = (byte)(value >> 24);
            }
        }

        public bool SyncTime
        {
            // Nonzero reads true, and the setter writes 1 or 0.
            get { return (this.Buffer[(int)eDataStruct.SyncTime] == 0) ? false : true; }
            set { this.Buffer[(int)eDataStruct.SyncTime] = (byte)(value ? 1 : 0); }
        }

        public int Wait4StartHours
        {
            // Raw bytes at offsets 29 and 30, with no range check on hours or minutes.
            get { return this.Buffer[(int)eDataStruct.Wait4StartHours]; }
            set { this.Buffer[(int)eDataStruct.Wait4StartHours] = (byte)value; }
        }
        public int Wait4StartMinutes
        {
            get { return this.Buffer[(int)eDataStruct.Wait4StartMinutes]; }
            set { this.Buffer[(int)eDataStruct.Wait4StartMinutes] = (byte)value; }
        }

        public int BufferOverflow
        {
            // Exposed as an int rather than a bool, so the full byte value 0 to 255 is returned.
            get { return this.Buffer[(int)eDataStruct.BufferOverflow]; }
            set { this.Buffer[(int)eDataStruct.BufferOverflow] = (byte)value;}
        }

        /// <summary>
        /// A 15-byte channel descriptor stored at 46 + index * 15 inside the header.
        /// </summary>
        public class DataPointDesc : DataStructBase
        {
            public DataPointDesc(byte[] buffer)
                : base(buffer)
            {
            }

            public DataPointDesc()
                : base((int)eDataStruct.Length)
            {
            }

            public bool IsNull()
            {
                // A descriptor counts as empty when its module byte is 0xff or its telegram number
                // equals either sentinel.
                return ((int)ModuleType == 0xff) || ((int)InfoNumber == -1) || (InfoNumber == TelegrammNumber.INVALID_TELEGRAMMNUMMER);
            }

            public enum eDataStruct
            {
                /// <summary>
                /// The telegram number is stored high byte first, the opposite order to
                /// DataPoint.Value in the data page.
                /// </summary>
                ModuleType = 0,
                BusId = 1,
                InfoNumberHighByte = 2,
                InfoNumberLowByte = 3,

                ColorRGB1 = 4,
                ColorRGB2 = 5,
                ColorRGB3 = 6,

                Gain1 = 7,
                Gain2 = 8,
                Gain3 = 9,
                Gain4 = 10,

                Offset1 = 11,
                Offset2 = 12,
                Offset3 = 13,
                Offset4 = 14,

                Length = 15
            }

            public ModuleType ModuleType
            {
                get 
                {
                    try
                    {
                        // The raw byte is cast to ModuleType. The fallback 0xff is the same value
                        // IsNull tests for.
                        return (ModuleType)this.Buffer[(int)eDataStruct.ModuleType];
                    }
                    catch (Exception)
                    {
                        return (ModuleType)0xff;
                    }
                }
                set
                {
                    this.Buffer[(int)eDataStruct.ModuleType]=(byte)value;
                }
            }

            public int BusId
            {
                get
                {
                    return this.Buffer[(int)eDataStruct.BusId];

                }
                set
                {
                    this.Buffer[(int)eDataStruct.BusId] = (byte)value;
                }
            }

            public TelegrammNumber InfoNumber
            {
                get
                {
                    // Big-endian 16-bit read: bytes 0x01, 0x02 give 258. The assembled number is
                    // always 0 to 65535 before the cast.
                    int ret = this.Buffer[(int)eDataStruct.InfoNumberHighByte] << 8;
                    ret |= this.Buffer[(int)eDataStruct.InfoNumberLowByte];
                    try
                    {
                        return (TelegrammNumber)ret;
                    }
                    catch (Exception)
                    {
                        return (TelegrammNumber)(-1);
                    }
                }
                set
                {
                    // The high byte goes to offset 2 and the low byte to offset 3. Bits above 16
                    // of the enum value are dropped.
                    int tmpVal=(int)value;
                    this.Buffer[(int)eDataStruct.InfoNumberLowByte]=(byte)(tmpVal);
                    this.Buffer[(int)eDataStruct.InfoNumberHighByte]=(byte)(tmpVal>>8);
                }
            }

            public Color Color
            {
                get 
                {
                    int R = this.Buffer[(int)eDataStruct.ColorRGB1];
                    int G = this.Buffer[(int)eDataStruct.ColorRGB2];
                    int B = this.Buffer[(int)eDataStruct.ColorRGB3];
                    // Color.FromArgb(r, g, b) yields an opaque colour (alpha 255), since no alpha
                    // is stored.
                    return Color.FromArgb(R, G, B);

                }
                set
                {
                    // ToArgb packs alpha, red, green and blue from high to low. Only the lower
                    // three bytes are kept, so 0x80FF8000 stores FF 80 00 and reads back as
                    // opaque.
                    int tmpArgb = value.ToArgb();
                    int R = (tmpArgb >> 16) & 0xff;
                    this.Buffer[(int)eDataStruct.ColorRGB1] = (byte)(R);
                    int G = (tmpArgb >> 8) & 0xff;
                    this.Buffer[(int)eDataStruct.ColorRGB2] = (byte)(G);                    
                    int B = (tmpArgb) & 0xff;
                    this.Buffer[(int)eDataStruct.ColorRGB3] = (byte)(B); 
                }
            }

            public int Gain
            {
                get
                {
                    // Signed big-endian 32-bit value at bytes 7 to 10, returned raw with no
                    // scaling applied here.
                    int ret = this.Buffer[(int)eDataStruct.Gain1] << 24;
                    ret |= this.Buffer[(int)eDataStruct.Gain2] << 16;
                    ret |= this.Buffer[(int)eDataStruct.Gain3] << 8;
                    ret |= this.Buffer[(int)eDataStruct.Gain4];
                    return ret;
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Gain4]=(byte)value;
                    this.Buffer[(int)eDataStruct.Gain3] = (byte)(value>>8);
                    this.Buffer[(int)eDataStruct.Gain2] = (byte)(value>>16);
                    this.Buffer[(int)eDataStruct.Gain1] = (byte)(value>>24);
                }
            }
            public int Offset
            {
                get
                {
                    // Signed big-endian 32-bit value at bytes 11 to 14, encoded like Gain.
                    int ret = this.Buffer[(int)eDataStruct.Offset1] << 24;
                    ret |= this.Buffer[(int)eDataStruct.Offset2] << 16;
                    ret |= this.Buffer[(int)eDataStruct.Offset3] << 8;
                    ret |= this.Buffer[(int)eDataStruct.Offset4];
                    return ret;
                }
                set
                {
                    this.Buffer[(int)eDataStruct.Offset4] = (byte)value;
                    this.Buffer[(int)eDataStruct.Offset3] = (byte)(value >> 8);
                    this.Buffer[(int)eDataStruct.Offset2] = (byte)(value >> 16);
                    this.Buffer[(int)eDataStruct.Offset1] = (byte)(value >> 24);
                }
            }

        }


        public void SetDataPointDesc(int index,DataPointDesc desc)
        {
            // An out-of-range index is silently ignored, and no bytes change.
            if (index<0 || index>=MAX_COUNT_DATA_POINTS)return;
            // Example: index 2 gives 46 + 2 * 15 = 76, bytes 76 to 90. Index 13 gives 241 to 255.
            int offset=(int)eDataStruct.StartTelegrammDesc+index*(int)DataPointDesc.eDataStruct.Length;
            Array.Copy(desc.Buffer, 0, this.Buffer, offset, (int)DataPointDesc.eDataStruct.Length);

        }
        public DataPointDesc GetDataPointDesc(int index)
        {
            if (index<0 || index>=MAX_COUNT_DATA_POINTS)return null;
            int offset = (int)eDataStruct.StartTelegrammDesc + index * (int)DataPointDesc.eDataStruct.Length;
            // Copies into a fresh array, so changes to the returned descriptor need
            // SetDataPointDesc to reach the header.
            byte[] buffer = new byte[(int)DataPointDesc.eDataStruct.Length];
            Array.Copy(this.Buffer,offset,buffer,0, (int)DataPointDesc.eDataStruct.Length);
            return new DataPointDesc(buffer);
        }

        /// <summary>
        /// Static, so callers can size a header buffer (256 bytes) without an instance.
        /// </summary>
        public static int Length
        {
            get 
            {
                return (int)eDataStruct.Length;
            }
        }
    }
}
