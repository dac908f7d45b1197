/*
 * Declares the data shapes exchanged with a native telephony and SMS layer. The structs use
 * sequential layout with 4-byte packing, so their fields sit in native memory in declaration
 * order. Every enum is stored as a 4-byte integer. The nested SMS1 group holds the short-message
 * types (addresses, data coding settings, user data, validity periods) and the MessageHandler
 * callback interface, whose methods receive PDU objects, reports, releases and rejections. The
 * outer group holds call-level types: call information and timing, binary payloads, audio formats,
 * call states and the CallPropertyType numbering. There are no methods or shared state here, so
 * field order and member values are the whole contract.
 */
using System;
using System.Runtime.InteropServices;

namespace DivaServer
{
   public sealed partial class DSAPI
   {
      public sealed partial class SMS1
      {
         /// <summary>
         /// Inline address record. With no CharSet on StructLayout, the default ANSI marshalling
         /// applies. That makes value a buffer of MAX_ADDRESS_FIELD + 1 single-byte characters
         /// stored inside the struct itself. The extra slot holds the terminating null, leaving
         /// room for MAX_ADDRESS_FIELD characters; longer strings are cut short when marshalled.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct Address {
           public NumberType type_number;
           public NumberId no_plan_id;
           [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADDRESS_FIELD + 1)]
            public string value;
         }

         /// <summary>
         /// Declared without an access modifier, so it is private to SMS1 and usable only by SMS1's
         /// own members. UNUSED is 0, which is also default(AppMsgType), so an unset field reads as
         /// UNUSED. The other members run consecutively from 1 to 7.
         /// </summary>
         enum AppMsgType : uint {
            UNUSED = 0x00000000,
            SMS_IND = 0x00000001,
            CM_REL_IND = 0x00000002,
            SMS_REJ = 0x00000003,
            DL_ERROR = 0x00000004,
            TL_SMS_IND = 0x00000005,
            TL_EST_IND = 0x00000006,
            TL_SMS_REL = 0x00000007
         }

         
         /// <summary>
         /// RESERVED is 0, so it is the value of an AppType field that was never set, such as
         /// sms1_app_type in a fresh Parameters. CLIENT (1) and SC (2) are the only other members.
         /// </summary>
         public enum AppType : uint {
            RESERVED = 0x00000000,
            CLIENT = 0x00000001,
            SC = 0x00000002
         }

         /// <summary>
         /// Four consecutive codes, 0 to 3. Because ENQUIRY_SUBMITTED_SM is 0, a default
         /// CommandType already means an enquiry rather than an absent command.
         /// </summary>
         public enum CommandType : uint {
            ENQUIRY_SUBMITTED_SM = 0x00000000,
            CANCEL_STAT_REP_REQUEST = 0x00000001,
            DELETE_SUBMITTED_SM = 0x00000002,
            ENABLE_STAT_REP_REQUEST = 0x00000003
         }

         /// <summary>
         /// Exactly 4 bytes with no padding: the ushort reference number at offset 0,
         /// max_no_sm_in_concat_sm at 2 and sequence_no_current_sm at 3. Both byte-sized fields cap
         /// at 255.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct ConcatSM {
           public ushort concatenated_sm_ref_number;
           public byte max_no_sm_in_concat_sm;
           public byte sequence_no_current_sm;
         }

         /// <summary>
         /// No underlying type is given, so this is an int enum, the same 4-byte width as the uint
         /// enums. Members count up implicitly, giving EIGHT_BIT_USER_DATA = 1 and SIXTEEN_BIT_UCS2
         /// = 2.
         /// </summary>
         public enum DCSAlphabet {
            SEVEN_BIT_DEFAULT = 0x00,
            EIGHT_BIT_USER_DATA,
            SIXTEEN_BIT_UCS2
         }

         /// <summary>
         /// CLASS_0 to CLASS_3 equal their digit, so (uint)DCSClass.CLASS_2 is 2. NO_CLASS takes
         /// the next value, 4, not 0. A zero-filled DecodedDCS therefore reads as CLASS_0, not as
         /// no class.
         /// </summary>
         public enum DCSClass : uint {
            CLASS_0 = 0x00000000,
            CLASS_1 = 0x00000001,
            CLASS_2 = 0x00000002,
            CLASS_3 = 0x00000003,
            NO_CLASS = 0x00000004
         }

         /// <summary>
         /// Implicit values: NOT_USED 0, DISCARD_MESSAGE 1, STORE_MESSAGE 2. With NOT_USED at zero,
         /// a zeroed DecodedDCS has mwi set to NOT_USED.
         /// </summary>
         public enum DCSMWI {
            NOT_USED = 0x00,
            DISCARD_MESSAGE,
            STORE_MESSAGE
         }

         /// <summary>
         /// VOICE is 0, then FAX 1, EMAIL 2 and OTHER 3. A default value reads as VOICE, so
         /// mwi_type on its own cannot show whether a type was ever chosen.
         /// </summary>
         public enum DCSMWIType {
            VOICE = 0x00,
            FAX,
            EMAIL,
            OTHER
         }

         /// <summary>
         /// Six 4-byte fields, 24 bytes in all. The two bools are marshalled as 4-byte Win32 BOOLs
         /// and each enum takes 4 bytes. Offsets: mwi 0, mwi_active 4, mwi_type 8, alphabet 12,
         /// compressed 16, dcs_class 20.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct DecodedDCS {
           public DCSMWI mwi;
           [MarshalAs (UnmanagedType.Bool)]
           public bool mwi_active;
           public DCSMWIType mwi_type;
           public DCSAlphabet alphabet;
           [MarshalAs (UnmanagedType.Bool)]
           public bool compressed;
           public DCSClass dcs_class;
         }

         /// <summary>
         /// Codes cluster by prefix in fixed hex ranges: UT_ at 0x01-0x03, GEN_ at 0x10, L2_ at
         /// 0x20-0x24, plain L3_ at 0x40-0x41, L3_RX_ at 0x50-0x58 and L3_TX_ at 0x70-0x74. SUCCESS
         /// is 0, so a zero result equals Error.SUCCESS. A number with no member still casts to
         /// Error, and its ToString is the bare number.
         /// </summary>
         public enum Error : uint {
            SUCCESS = 0x00000000,
            UT_THREAD_CREATE_FAIL = 0x00000001,
            UT_INV_NO_EVENTS = 0x00000002,
            UT_INIT_FAIL = 0x00000003,
            GEN_INV_CALL_HANDLE = 0x00000010,
            L2_NOT_RUNNING = 0x00000020,
            L2_OUTPUT_OVERFLOW = 0x00000021,
            L2_L3_INV_MSG_TYPE = 0x00000022,
            L2_CANT_CREATE_CALL = 0x00000023,
            L2_FRAME_RX_L1_TOO_BIG = 0x00000024,
            L3_NOT_RUNNING = 0x00000040,
            L3_CANT_CREATE_CALL = 0x00000041,
            L3_RX_MESSAGE_OVERRUN = 0x00000050,
            L3_RX_TP_VPF_NOT_SUPPORT = 0x00000051,
            L3_RX_UNSUP_TYPE_NUMBER = 0x00000052,
            L3_RX_INV_TYPE_ADD = 0x00000053,
            L3_RX_INV_ADD_LENGTH = 0x00000054,
            L3_RX_L2_MISS_OCTETS = 0x00000055,
            L3_RX_PDU_TOO_BIG = 0x00000056,
            L3_RX_INV_MTI = 0x00000057,
            L3_RX_INV_USER_DATA_HEADER = 0x00000058,
            L3_TX_INV_TYPE_NUMBER = 0x00000070,
            L3_TX_INV_DCS = 0x00000071,
            L3_TX_L3_INV_APP_MSG_TYPE = 0x00000072,
            L3_TX_L3_INV_PDU_TYPE = 0x00000073,
            L3_TX_PDU_TOO_BIG = 0x00000074
         }

         /// <summary>
         /// SUCESS is 0. Every other member lies between 0x80 and 0xFF, so each cause fits in one
         /// unsigned byte even though the enum is uint. In the blocks 0x80-0x8F, 0x90-0x9F and
         /// 0xA0-0xAF, the UNSPEC_ member takes the block's last value: 0x8F, 0x9F and 0xAF.
         /// </summary>
         public enum FailureCause : uint {
            SUCESS = 0x00000000,
            TELE_INTER_NOT_SUP = 0x00000080,
            SM_TYP_0_NOT_SUP = 0x00000081,
            CANT_REPLACE_SM = 0x00000082,
            UNSPEC_TP_PID_ER = 0x0000008F,
            DCS_NOT_SUP = 0x00000090,
            MSG_CLASS_NOT_SUP = 0x00000091,
            UNSPEC_TP_DCS_ER = 0x0000009F,
            CMD_CANT_BE_ACT = 0x000000A0,
            CMD_NOT_SUP = 0x000000A1,
            UNSPEC_TP_CMd_ER = 0x000000AF,
            TPDU_NOT_SUP = 0x000000B0,
            INV_DEST_NUMBER = 0x000000B3,
            INV_DN_NUMBER_FMT = 0x000000B4,
            SC_BUSY = 0x000000C0,
            NO_SC_SUBSCRIP = 0x000000C1,
            SC_SYS_FAILURE = 0x000000C2,
            INV_SME_ADD = 0x000000C3,
            DEST_SME_BARRED = 0x000000C4,
            SM_REJEC_DUP_SM = 0x000000C5,
            TP_VPF_NOT_SUP = 0x000000C6,
            TP_VP_NOT_SUP = 0x000000C7,
            SIM_SMS_STOR_FULL = 0x000000D0,
            NO_SMS_STOR_CAP_SIM = 0x000000D1,
            ERROR_IN_MS = 0x000000D2,
            MEM_CAP_EXCEED = 0x000000D3,
            SIM_APP_TLKIT_BUSY = 0x000000D4,
            SIM_DATA_DOWN_ER = 0x000000D5,
            UNKNOWN_SM_TE = 0x000000E0,
            UDHI_NOT_SUP = 0x000000E1,
            SM_SC_PROBLEMS = 0x000000F0,
            CANT_CONNECT_SC = 0x000000FD,
            CANT_SEND_SM = 0x000000FE,
            UNSPEC_ER_CAUSE = 0x000000FF
         }
         
         
         /// <summary>
         /// Callback contract an SMS1 user implements. It has one method per received PDU kind, two
         /// report methods that add a success flag, and three notifications that carry no PDU.
         /// OnRejected and OnDataLinkError both take a TLDataRejCause, so a handler reads the same
         /// cause values on either path.
         /// </summary>
         public interface MessageHandler {
            void OnCommand(RXCommandPDU pdu);
            void OnSubmit(RXSubmitPDU pdu);
            void OnDeliver(RXDeliverPDU pdu);
            void OnSubmitReport(RXReportPDU pdu, bool success);
            void OnDeliverReport(RXReportPDU pdu, bool success);
            void OnStatusReport(RXStatRepPDU pdu);
            void OnReleaseInd();
            void OnRejected(TLDataRejCause cause);
            void OnDataLinkError(TLDataRejCause cause);
         }
         /// <summary>
         /// Private to SMS1, like AppMsgType. Positive and negative reports are separate members: 3
         /// and 4 for submit reports, 7 and 8 for deliver reports. NOT_USED is 0 and therefore the
         /// default.
         /// </summary>
         enum PDUType : uint {
            NOT_USED = 0x00000000,
            DELIVER = 0x00000001,
            STATUS_REPORT = 0x00000002,
            POS_SUBMIT_REP = 0x00000003,
            NEG_SUBMIT_REP = 0x00000004,
            SUBMIT = 0x00000005,
            COMMAND = 0x00000006,
            POS_DELIVER_REP = 0x00000007,
            NEG_DELIVER_REP = 0x00000008
         }

         /// <summary>
         /// All members lie in 0x00-0x7F, with gaps. After DEFAULT at 0 the values jump to 0x20.
         /// REPLACE_SM_TYPE_1 to REPLACE_SM_TYPE_7 run consecutively from 0x41 to 0x47, so
         /// REPLACE_SM_TYPE_n equals 0x40 + n; for example, type 5 is 0x45.
         /// </summary>
         public enum PID : uint {            
            DEFAULT = 0x00000000,
            IMPLICIT = 0x00000020,
            TELEX = 0x00000021,
            G3_TELEFAX = 0x00000022,
            G4_TELEFAX = 0x00000023,
            VOICE_PHONE = 0x00000024,
            ERMES = 0x00000025,
            NAT_PAGE_SYS = 0x00000026,
            VIDEOTEX = 0x00000027,
            TTEX_CAR_UNSPEC = 0x00000028,
            TTEX_PSPDN = 0x00000029,
            TTEX_CSPDN = 0x0000002A,
            TTEX_ANA_PSTN = 0x0000002B,
            TTEX_DIG_ISDN = 0x0000002C,
            UCI = 0x0000002D,
            MSG_HAND_FACIL = 0x00000030,
            PUB_X400_MSG = 0x00000031,
            INTERNET_EMAIL = 0x00000032,
            GSM_MOB_STAT = 0x0000003F,
            SM_TYPE_0 = 0x00000040,
            REPLACE_SM_TYPE_1 = 0x00000041,
            REPLACE_SM_TYPE_2 = 0x00000042,
            REPLACE_SM_TYPE_3 = 0x00000043,
            REPLACE_SM_TYPE_4 = 0x00000044,
            REPLACE_SM_TYPE_5 = 0x00000045,
            REPLACE_SM_TYPE_6 = 0x00000046,
            REPLACE_SM_TYPE_7 = 0x00000047,
            RTN_CALL_MSG = 0x0000005F,
            ME_DATA_DOWN = 0x0000007D,
            ME_DEPERSONAL_SM = 0x0000007E,
            SIM_DATA_DOWNLOAD = 0x0000007F
         }

         /// <summary>
         /// Pack = 4 keeps app_h from being padded to an 8-byte boundary. In a 64-bit process,
         /// sms1_app_type sits at 0, app_h at 4 and the six uints at 12 through 32, for 36 bytes.
         /// In a 32-bit process app_h takes 4 bytes and the struct is 32 bytes. A default
         /// Parameters has every count and timer at 0 and sms1_app_type set to RESERVED.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct Parameters {
           public AppType sms1_app_type;
           public IntPtr app_h;
           public uint max_number_calls;
           public uint max_number_l2_events;
           public uint max_number_l3_events;
           public uint t10_ms;
           public uint t5333_ms;
           public uint t11_ms;
         }
         /// <summary>
         /// SUBMIT is 0, so a default SRQ means SUBMIT; COMMAND is 1.
         /// </summary>
         public enum SRQ : uint {
            SUBMIT = 0x00000000,
            COMMAND = 0x00000001
         }
         /// <summary>
         /// Grouped by prefix into four hex blocks: SM_ at 0x00-0x02, TT_ at 0x20-0x25, PE_ at
         /// 0x40-0x49 and TN_ at 0x60-0x65. TT_ and TN_ repeat matching names 0x40 apart; for
         /// example, TT_CONGESTION is 0x20 and TN_CONGESTION is 0x60.
         /// </summary>
         public enum Status:uint {
            SM_RECEIVED = 0x00000000,
            SM_FORWARDED = 0x00000001,
            SM_REPLACED = 0x00000002,
            TT_CONGESTION = 0x00000020,
            TT_SME_BUSY = 0x00000021,
            TT_NO_RESPONSE_FROM_SME = 0x00000022,
            TT_SERVICE_REJECTED = 0x00000023,
            TT_QUAL_OF_SERV_NOT_AVAIL = 0x00000024,
            TT_ERROR_IN_SME = 0x00000025,
            PE_REMOTE_PROC_ERROR = 0x00000040,
            PE_INCOMPAT_DESTINATION = 0x00000041,
            PE_CONNECT_REJECTED_BY_SME = 0x00000042,
            PE_NOT_OBTAINABLE = 0x00000043,
            PE_QUAL_OF_SERV_NOT_AVAIL = 0x00000044,
            PE_NO_INTERWORK_AVAIL = 0x00000045,
            PE_SM_VALID_PERIOD_EXPIRED = 0x00000046,
            PE_SM_DEL_BY_ORIG_SME = 0x00000047,
            PE_SM_DEL_BY_SC_ADMIN = 0x00000048,
            PE_SM_DOES_NOT_EXIST = 0x00000049,
            TN_CONGESTION = 0x00000060,
            TN_SME_BUSY = 0x00000061,
            TN_NO_RESP_FROM_SME = 0x00000062,
            TN_SERV_REJECTED = 0x00000063,
            TN_QUAL_OF_SERV_NOT_AVAIL = 0x00000064,
            TN_ERROR_IN_SME = 0x00000065
         }

         /// <summary>
         /// Plain decimal codes 0 to 7, with UNUSED at 0. These values reach MessageHandler through
         /// OnRejected and OnDataLinkError.
         /// </summary>
         public enum TLDataRejCause : uint {            
            UNUSED = 0,
            TIMEOUT_NO_SIGN_LIFE = 1,
            TIMEOUT_NO_ACK = 2,
            CHECKKSUM = 3,
            LENGTH = 4,
            TYPE = 5,
            EXT_NOT_SUP = 6,
            UNSPEC = 7
         }
         /// <summary>
         /// use_raw_dcs is a 4-byte BOOL at offset 0 and raw_dcs a single byte at offset 4. Because
         /// decoded_dcs holds 4-byte fields, it is aligned to offset 8 after three padding bytes,
         /// making the struct 32 bytes. The raw byte and the decoded form are both always present
         /// in memory, whatever the flag says.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct TX_DCS {
           [MarshalAs (UnmanagedType.Bool)]
           public bool use_raw_dcs;
           public byte raw_dcs;
           public DecodedDCS decoded_dcs;
         }

         /// <summary>
         /// [Flags] makes the members bitwise: NONE is 0, EIGHT_BIT_CONCAT_SM is 1 and
         /// SIXTEEN_BIT_CONCAT_SM is 2. ToString renders 3 as both names. HasFlag(UDHUsed.NONE) is
         /// true for every value, so test for "no header" by comparing equal to NONE.
         /// </summary>
         [Flags]
         public enum UDHUsed : uint {
            NONE = 0x00000000,
            EIGHT_BIT_CONCAT_SM = 0x00000001,
            SIXTEEN_BIT_CONCAT_SM = 0x00000002
         }
         /// <summary>
         /// udh_used sits at 0, concat_sm's 4 bytes at 4, data_length at 8, and data's
         /// MAX_DATA_LENGTH inline bytes from 12. data is marshalled as a fixed-size block. The
         /// managed array must therefore have exactly MAX_DATA_LENGTH elements, whatever
         /// data_length says, or marshalling throws an ArgumentException.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct UserData {
           public UDHUsed udh_used;
           public ConcatSM concat_sm;
           public uint data_length;
           [MarshalAs (UnmanagedType.ByValArray, SizeConst=MAX_DATA_LENGTH)]
           public byte[] data;
         }
         /// <summary>
         /// The relative value and the absolute Time lie side by side rather than overlapping, with
         /// format first. ValidityPeriodFormat is a 4-byte int enum, so relative sits at offset 4
         /// and absolute starts at offset 8.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, Pack = 4)]
         public struct ValidityPeriod {
           public ValidityPeriodFormat format;
           public uint relative;
           public Time absolute;
         }
         /// <summary>
         /// Explicit values 0 to 3. UNUSED at 0 is what a freshly created ValidityPeriod holds.
         /// </summary>
         public enum ValidityPeriodFormat {
            UNUSED = 0,
            ENHANCED = 1,
            RELATIVE = 2,
            ABSOLUTE = 3
         }
      }//end of class SMS1.
      /// <summary>
      /// AudioReceive is 0x0001 and AudioSend is 0x0010, two separate bits four places apart. Both
      /// directions together make 0x0011 (17), and each can be tested with a bitwise AND.
      /// </summary>
      [Flags]
      public enum APMode : uint
      {
         AudioReceive = 0x0001,
         AudioSend = 0x0010
      }
      /// <summary>
      /// Numbered 1 to 8 with no zero member. default(ActiveDiscReason) is therefore 0, which names
      /// none of them, and its ToString gives "0".
      /// </summary>
      public enum ActiveDiscReason : uint
      {
         Busy = 0x0001,
         Reject = 0x0002,
         NoAnswer = 0x0003,
         NumberUnknown = 0x0004,
         InvalidNumber = 0x0005,
         NumberChanged = 0x0006,
         UnallocatedNumber = 0x0007,
         OutOfOrder = 0x0008

      }

      /// <summary>
      /// nDataLength is one byte at offset 0, and Data is a 255-byte inline array from offset 1.
      /// With only byte-sized fields there is no padding, so the struct is 256 bytes. The length
      /// byte can reach at most 255, exactly the buffer size. Data must hold 255 elements when
      /// marshalled, whatever nDataLength says.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct BinaryData
      {
         public byte nDataLength;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
         public byte[] Data;
      }

      /// <summary>
      /// Snapshot of one call. Each of the six ByValTStr fields is a 128-byte ANSI buffer inside
      /// the struct, 768 bytes in total, holding up to 127 characters plus the terminating null.
      /// The six bools are 4-byte Win32 BOOLs, which keeps every field on a 4-byte boundary.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct CallInfo
      {
         public uint Size;
         public uint LineDevice;

         public CallState CallState;
         public ListenType Service;
         public CallType CallType;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bDataTransferPossible;

         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string CallingNumber;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string CalledNumber;

         public uint RxSpeed;
         public uint TxSpeed;
         public uint Compression;

         public DisconnectReason DisconnectReason;
         public uint dwISDNCause;

         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string RemoteFaxId;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string LocalFaxId;

         public uint dwFaxPages;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bPollingActive;
         public FaxResolution PageResolution;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bMRActive;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bMMRActive;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bECMActive;
         [MarshalAs (UnmanagedType.Bool)]
         public bool bEchoCancellerActive;

         public uint dwRedirectReason;

         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string RedirectedNumber;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string RedirectingNumber;
         public SignalledCallType SignalledCallType;
         /// <summary>
         /// A plain uint. BChannel.NotAssigned (0xffffffff) can be compared with it through a cast,
         /// as in info.AssignedBChannel == (uint)BChannel.NotAssigned.
         /// </summary>
         public uint AssignedBChannel;
      }
      /// <summary>
      /// Values fall in three blocks: 0 to 13 (4 to 9 and 11 unused), the Raw_ formats 100 to 105,
      /// and 200 to 218 (216 unused). The first four members have Raw_ counterparts exactly 100
      /// higher; for example, ALaw8K8BitMono is 0 and Raw_aLaw8K8BitMono is 100.
      /// </summary>
      public enum AudioFormat : uint
      {
         ALaw8K8BitMono = 0,
         ULaw8K8BitMono = 1,
         PCM_8K8BitMono = 2,
         PCM_8K16BitMono = 3,
         GSM_610 = 10,
         G723_6_4 = 12,
         G723_5_3 = 13,
         Raw_aLaw8K8BitMono = 100,
         Raw_uLaw8K8BitMono = 101,
         Raw_PCM_8K8BitMono = 102,
         Raw_PCM_8K16BitMono = 103,
         Raw_ADPCM_8K4BitMono = 104,
         Raw_ADPCM_6K4BitMono = 105,
         Raw_GSM_610 = 200,
         Raw_G726 = 201,
         Raw_G729 = 202,
         Raw_ILBC = 203,
         Raw_AMR_4_75 = 204,
         Raw_AMR_5_15 = 205,
         Raw_AMR_5_9 = 206,
         Raw_AMR_6_7 = 207,
         Raw_AMR_7_4 = 208,
         Raw_AMR_7_95 = 209,
         Raw_AMR_10_2 = 210,
         Raw_AMR_12_2 = 211,
         Raw_G723_6_4 = 212,
         Raw_G723_5_3 = 213,
         Raw_G722 = 214,
         Raw_PCM_16K16Bit = 215,
         Raw_PCM_32K16Bit = 217,
         Raw_PCM_48K16Bit = 218
      }
      /// <summary>
      /// Values 1 and 2 with no zero member, so a default value matches neither. It is not marked
      /// [Flags]. It is a separate symbol from the CallPropertyType member with the same name.
      /// </summary>
      public enum AutoDetectMode : uint
      {
         AutoDetectAuto = 0x0001,
         AutoDetectDigital = 0x0002
      }
      /// <summary>
      /// Holds one sentinel, 0xffffffff, which equals uint.MaxValue. Any other uint can be cast to
      /// BChannel but has no name.
      /// </summary>
      public enum BChannel : uint
      {
         NotAssigned = 0xffffffff,
      }

      /// <summary>
      /// Identifiers grouped in blocks that start at round decimal values: 1 to 0x20, then 0x64
      /// (100), 0x00c8 (200), 0x012c (300), 0x0190 (400), 0x0320 (800), 0x04B0 (1200), 0x07d0
      /// (2000), 0x0960 (2400), 0x0FA0 (4000), and single entries at 0x1388, 0x1450 and 0x1518. The
      /// members CallType, DisconnectReason and AutoDetectMode share names with DSAPI types, so
      /// they are reached as CallPropertyType.CallType and so on.
      /// </summary>
      public enum CallPropertyType : uint
      {
         CallType = 0x0001,
         LineDevice = 0x0002,
         SignaledService = 0x0003,
         BearerCapabilities = 0x0004,
         CalledNumber = 0x0005,
         CallingNumber = 0x0006,
         CalledNumberParams = 0x0007,
         CallingNumberParams = 0x0008,
         RedirectingNumber = 0x0009,
         RedirectedNumber = 0x000A,
         TxSpeed = 0x000B,
         RxSpeed = 0x000C,
         DiscReason = 0x000D,
         SignaledLineDiscReason = 0x000E,
         RejectReason = 0x000F,
         VoiceEchoCanceler = 0x0010,
         VoiceEarlyDataChannel = 0x0011,
         VoiceRecordSilenceTimeout = 0x0012,
         SecondCallingNumber = 0x0013,
         SecondCallingNumberParams = 0x0014,
         CallingName = 0x0015,
         ConnectedName = 0x0016,
         CallingSubAddress = 0x0017,
         CalledSubAddress = 0x0018,
         OriginalCalledNumber = 0x0019,
         ConnectedNumber = 0x001A,
         CalledName = 0x001B,
         DataChannel = 0x001C,
         DisconnectReason = 0x001D,
         DisconnectCause = 0x001E,
         RedirectionNumber = 0x001F,
         RedirectReason = 0x0020,
         VoiceRecordStartTones = 0x0064,
         VoiceDTMF_SendDuration = 0x0065,
         VoiceDTMF_SendPause = 0x0066,
         VoiceDTMF_DetectDuration = 0x0067,
         VoiceDTMF_DetectPause = 0x0068,
         VoiceRemoveDTMFFromStream = 0x0069,
         VoiceEarlyDataDiscOnInfo = 0x006A,
         EchoCancellerEnableNLP = 0x006B,
         EchoCancellerAutoDisable1 = 0x006C,
         EchoCancellerAutoDisable2 = 0x006D,
         EchoCancellerTailLength = 0x006E,
         EchoCancellerPreDelay = 0x006F,
         EnableDTMFTrailingEdge = 0x0070,
         DataCodec = 0x0071,
         DataCodecOptions = 0x0072,
         DataCodecSamplesPerPacket = 0x0073,
         DisableMFDetection = 0x0074,
         EnableHookSignaling = 0x0075,
         EnableR2ForwardDetection = 0x0076,
         EnableR2BackwardDetection = 0x0077,
         FSKData = 0x0078,
         DTMFMode = 0x0079,
         EnableTransparentLI = 0x007A,
         HumanTalkerThreshold = 0x007B,
         VoiceActivityThreshold = 0x007C,
         VoiceDTMF_TxLevelGroup = 0x007D,
         SingleToneOffDuration = 0x007E,
         DualToneOffDuration = 0x007F,
         HookSignalingOffhookTime = 0x0080,
         HookSignalingHookFlashTime = 0x0081,
         ToneDetectorFFTLength = 0x0082,
         SingleToneDetectorMinFreq = 0x0083,
         SingleToneDetectorMaxFreq = 0x0084,
         DataCodecSampleRate = 0x0085,
         //fax
         FaxLocalId = 0x00c8,
         FaxHeadline = 0x00c9,
         FaxRemoteId = 0x00ca,
         FaxPages = 0x00cb,
         FaxMaxSpeed = 0x00cc,
         FaxHighResolution = 0x00cd,
         FaxEnablePolling = 0x00ce,
         FaxReverseSession = 0x00cf,
         FaxMultiDocument = 0x00d0,
         FaxDisableECM = 0x00d1,
         FaxDisableMR = 0x00d2,
         FaxDisableMMR = 0x00d3,
         FaxPageQuality = 0x00d4,
         FaxPageEndInfo = 0x00d5,
         FaxRemoteFeatures = 0x00d6,
         FaxRemoteMaxHorzRes = 0x00d7,
         FaxRemoteMaxVertRes = 0x00d8,
         FaxRemoteMaxSpeed = 0x00d9,
         FaxRemoteNSF = 0x00da,
         FaxLocalNSF = 0x00db,
         FaxEnableColor = 0x00dc,
         FaxColorSelected = 0x00dd,
         EnableInterrupt = 0x00de,
         RequestInterrupt = 0x00df,
         FaxProcedureInterrupt = 0x00e0,
         FaxEnableSecurity = 0x00e1,
         FaxRemoteSupportsSubaddr = 0x00e2,
         FaxRemoteSupportsPassword = 0x00e3,
         FaxSignalSubAddress = 0x00e4,
         FaxSignalPassword = 0x00e5,
         FaxRemoteSubAddress = 0x00e6,
         FaxRemotePassword = 0x00e7,
         FaxDisableFileBuffering = 0x00e8,
         FaxUseTextForSending = 0x00e9,
         FaxAllowDocumentStretching = 0x00ea,
         FaxRemoteScanLineLength = 0x00eb,
         FaxStoreMode = 0x00ec,
         FaxPassDataOnNextPageStart = 0x00ed,
         FaxStartPage = 0x00ee,
         FaxEnableClearChannel = 0x00ef,
         EnableFaxStatusReporting = 0x00f0,
         FaxReportDCS = 0x00f1,
         FaxReportTrainingResult = 0x00f2,
         FaxReportTrainingStats = 0x00f3,
         FaxReportPageQuality = 0x00f4,
         FaxReportPartialPage = 0x00f5,
         FaxReportT30Timeout = 0x00f6,
         FaxT30Phase = 0x00f7,
         FaxResultReport = 0x00f8,
         FaxEnableBinaryFileTransfer = 0x00f9,
         FaxRequestBinaryFileTransfer = 0x00fa,
         FaxBinaryFileTransferActive = 0x00fb,

         /// <summary>
         /// These two continue the fax numbering at 0xfc and 0xfd, the highest values of the block
         /// that starts at 0xc8.
         /// </summary>
         FaxSelectManualResult = 0x00fc,
         FaxManualResultValue = 0x00fd,

         //RTP
         RTPPayloadProtocol = 0x012c,
         /// <summary>
         /// This block runs consecutively from 0x012c (300) to RTPPacketizationInterval at 0x0137.
         /// </summary>
         RTPPayloadOptions = 0x012d,
         RTPMaxPacketLateRate = 0x012e,
         RTPMaxDejitterDelay = 0x012f,
         RTPSSRC = 0x0130,
         RTPLocalIpAddress = 0x0131,
         RTPLocalPort = 0x0132,
         RTPRemoteIpAddress = 0x0133,
         RTPRemotePort = 0x0134,
         RTPCodecMask = 0x0135,
         RTPMinDejitterDelay = 0x0136,
         RTPPacketizationInterval = 0x0137,

         /// <summary>
         /// 0x0190 is 400. MaximumSpeed through Parity fill 400 to 403, and the next block resumes
         /// at 0x0320 (800) with DisableCompression.
         /// </summary>
         MaximumSpeed = 0x0190,
         DataBits = 0x0191,
         StopBits = 0x0192,
         Parity = 0x0193,
         DisableCompression = 0x0320,
         DisableV42 = 0x0321,
         DisableMNP = 0x0322,
         ForceReliable = 0x0323,
         DisableRetrain = 0x0324,
         ModulationClass = 0x0325,
         NegotiatedV42V42bis = 0x0326,
         NegotiatedMNP4MNP5 = 0x0327,
         NegotiatedTransparent = 0x0328,
         NegotiatedCompression = 0x0329,
         DCD = 0x032A,
         CTS = 0x032B,
         ConnectedNorm = 0x032C,
         RoundTripDelay = 0x032D,
         GuardTone = 0x032E,
         ModemLeasedLine = 0x032F,
         Modem4WireOption = 0x0330,
         DisableDiscOnBusyTone = 0x0331,
         DisableCallingTone = 0x0332,
         DisableAnswerTone = 0x0333,
         EnableDialToneDetect = 0x0334,
         DiableStepUp = 0x0335,
         DiableStepDown = 0x0336,
         DisableSpiltSpeed = 0x0337,
         EnableShortAnswerTone = 0x0338,
         DisableFlushTimer = 0x0339,
         EnableEmptyFrames = 0x033A,
         EnableMultimoding = 0x033B,
         BypassControl = 0x033C,
         DisableModulationV21 = 0x033D,
         DisableModulationV22 = 0x033E,
         DisableModulationV22bis = 0x033F,
         DisableModulationV23 = 0x0340,
         DisableModulationV32 = 0x0341,
         DisableModulationV32bis = 0x0342,
         DisableModulationV34 = 0x0343,
         DisableModulationV90DPCM = 0x0344,
         DisableModulationBell103 = 0x0345,
         DisableModulationBell212A = 0x0346,
         DisableModulationAllFS = 0x0347,
         DisableModulationK56Flex = 0x0348,
         DisableModulationX2 = 0x0349,
         DisableV42Detection = 0x034A,
         EnableModulationV29FDX = 0x034B,
         EnableModulationV33 = 0x034C,
         EnableModulationV90APCM = 0x034D,
         EnableModulationV22FS = 0x034E,
         EnableModulationV29FS = 0x034F,
         EnableModulationV23_1 = 0x0350,
         EnableModulationV23_2 = 0x0351,
         MinimumTxSpeed = 0x0352,
         MaximumTxSpeed = 0x0353,
         MinimumRxSpeed = 0x0354,
         MaximumRxSpeed = 0x0355,
         TxLevelAdjust = 0x0356,
         DisableV34TxLevelReduction = 0x0357,
         DisableV34PreCoding = 0x0358,
         DisableV34PreEmphasis = 0x0359,
         DisableV34Shaping = 0x035A,
         DisableV34NonLinearEncoding = 0x035B,
         DisableV34ManualReduction = 0x035C,
         DisableV34Training16Point = 0x035D,
         DisableV34SymbolRate2400 = 0x035E,
         DisableV34SymbolRate2743 = 0x035F,
         DisableV34SymbolRate2800 = 0x0360,
         DisableV34SymbolRate3000 = 0x0361,
         DisableV34SymbolRate3200 = 0x0362,
         DisableV34SymbolRate3429 = 0x0363,
         ForceReliableIfV34 = 0x0364,
         DisableSDLC = 0x0365,
         DisableReliableIf1200 = 0x0366,
         BufferDuringV42Detection = 0x0367,
         DisableV42SelectivReject = 0x0368,
         DisableMNP3 = 0x0369,
         DisableMNP4 = 0x036A,
         DisableMNP10 = 0x036B,
         TransparentModeIfV22bis = 0x036C,
         TransparentModeIfV32bis = 0x036D,
         BreakMode = 0x036E,
         ModemEarlyConnect = 0x036F,
         ModemPassIndication = 0x0370,
         SDLCLinkAddress = 0x0371,
         SDLCModuloMode = 0x0372,
         SDLCWindowSize = 0x0373,
         SDLCXID = 0x0374,
         SDLCReverseEstablishment = 0x0375,
         V18Selected = 0x0376,
         V18ProbingSequence = 0x0377,
         V18CountryProbingSequence = 0x0378,
         V18ProbingMessage = 0x0379,
         V18ReinitializeOnSilence = 0x037A,
         V18RevertToAnswerMode = 0x037B,
         V18DisconnectOnBusy = 0x037C,
         V18AutomodingMonitorMode = 0x037D,
         V18TextProbingForCarrierMode = 0x037E,
         V18TXPSpaceParityInOrigMode = 0x037F,
         V18EnableV18OriginationMode = 0x0380,
         V18EnableV18AnswerMode = 0x0381,
         V18EnableV21OriginationMode = 0x0382,
         V18EnableV21AnswerMode = 0x0383,
         V18EnableBell103OrigMode = 0x0384,
         V18EnableBell103AnswerMode = 0x0385,
         V18EnableV23OriginationMode = 0x0386,
         V18EnableV23AnswerMode = 0x0387,
         V18EnableEDTMode = 0x0388,
         V18EnableBAUDOT45Mode = 0x0389,
         V18EnableBAUDOT47Mode = 0x038A,
         V18EnableBAUDOT50Mode = 0x038B,
         V18EnableDTMFMode = 0x038C,
         V18TransmitLevel = 0x038D,
         V18AsyncFormatV21 = 0x038E,
         V18AsyncFormatV23 = 0x038F,
         V18AsyncFormatBell103 = 0x0390,
         V18AsyncFormatEDT = 0x0391,
         V18AsyncFormatBAUDOT = 0x0392,
         V18TimerTcTimeout = 0x0393,
         V18TimerTmTimeout = 0x0394,
         V18CleanCarrierTime = 0x0395,
         V18EchoSupressTime = 0x0396,
         EnableModulationV22bisFS = 0x0397,
         SDLCInitiateFastEstablishment = 0x0398,
         SDLCSingleDataPackets = 0x0399,
         SDLCExplicitDataAck = 0x039A,
         SDLCFastPollRecovery = 0x039B,
         ModemDisconnectTimeout = 0x039C,
         Modem7BitsPerChar = 0x039D,
         Modem2StopBits = 0x039E,
         ModemParityOdd = 0x039F,
         ModemParityEven = 0x03A0,
         ModemEnableAutoMode = 0x03A1,
         ModemSDLCEnable = 0x03A2,
         ModemSyncV22Normal = 0x03A3,
         ModemSyncEnableV22bis = 0x03A4,
         ModemSyncEnableV22Fast = 0x03A5,
         ModemSyncEnableV22bisFast = 0x03A6,
         ModemSyncEnableV29Fast = 0x03A7,
         ModemSyncSDLCExtModuloMode = 0x03A8,
         EnableModulationBell202CID = 0x03A9,
         EnableModulationBell202POS = 0x03AA,
         EnableModulationBell103SIA = 0x03AB,
         EnableModulationV21Bits10 = 0x03AC,
         EnableModulationV23Reverse = 0x03AD,
         EnableDataStatusReporting = 0x03AE,
         AnswerToneDuration = 0x03AF,
         NegotiatedSDLC = 0x03B0,
         EnableLargeFrames = 0x03B1,
         V29FCAnswerToneDuration = 0x03B2,
         ModemBitTransparentMode = 0x03B3,
         EnableModulationFSK = 0x03B4,
         EnableFSKExtendedMode = 0x03B5,
         EnableModulationECall = 0x03B6,
         ModemDisconnectReason = 0x03B7,
         ModemStatsTxPollSequences = 0x03B8,
         ModemStatsParityErrors = 0x03B9,
         ModemStatsFramingErrors = 0x03BA,
         ModemStatsCRCErrors = 0x03BB,
         ModemStatsAbortErrors = 0x03BC,
         ModemStatsBufferOverruns = 0x03BD,
         ModemStatsTransportProtocol = 0x03BE,
         ModemStatsSymbolRate = 0x03BF,
         ModemStatsSNR = 0x03C0,
         ModemStatsRxSignalLevel = 0x03C1,
         ModemStatsEchoSignalLevel = 0x03C2,
         ModemStatsSignalQuality = 0x03C3,
         /// <summary>
         /// 0x04B0 is 1200. The three protocol and three configuration entries fill 0x04B0 to
         /// 0x04B5, and the rest of the block continues consecutively up to ServiceIndicator at
         /// 0x04C8.
         /// </summary>
         B1Protocol = 0x04B0,
         B2Protocol = 0x04B1,
         B3Protocol = 0x04B2,
         B1Configuration = 0x04B3,
         B2Configuration = 0x04B4,
         B3Configuration = 0x04B5,
         LLC = 0x04B6,
         HLC = 0x04B7,
         B_ChannelInfo = 0x04B8,
         KeypadFacility = 0x04B9,
         UserUserInfo = 0x04BA,
         FacilityDataArray = 0x04BB,
         DisplayInfo = 0x04BC,
         TotalChargeUnits = 0x04BD,
         SpecialInfoElement = 0x04BE,
         ChannelInfoElement = 0x04BF,
         ProgressIndElement = 0x04C0,
         SetupMessage = 0x04C1,
         GlobalConfiguration = 0x04C2,
         ReverseDataChannelConnect = 0x04C3,
         CauseInfoElement = 0x04C4,
         SendingComplete = 0x04C5,
         LastMessage = 0x04C6,
         LineInfoElement = 0x04C7,
         ServiceIndicator = 0x04C8,
         //X.25
         X25_NCPI = 0x07d0,
         X25_CalledAddress = 0x07d1,
         X25_CallingAddress = 0x07d2,
         X25_ReverseRestart = 0x07d3,
         NCPI = 0x07d4,
         //End of X.25
         AutoDetectMode = 0x0960,
         /// <summary>
         /// The entries starting at 0x0960 (2400) run consecutively to DetectedParity at 0x0966,
         /// just after the X.25 entries, which ended with NCPI at 0x07d4.
         /// </summary>
         AutoDetectX75ForceX25 = 0x0961,
         AutoDetectMaxFrames = 0x0962,
         AutoDetectMaxSeconds = 0x0963,
         ParityAutoDetectMode = 0x0964,
         ParityAutoDetectMinData = 0x0965,
         DetectedParity = 0x0966,
         /// <summary>
         /// 0x0FA0 is 4000. This block runs to 0x0FA6 and is followed by UseExternalEquipment at
         /// 0x1388 (5000), CallTimeStats at 0x1450 (5200) and MonitorIncomingCall at 0x1518 (5400).
         /// </summary>
         UseSameChannelForTransfer = 0x0FA0,
         NoAnswerTimeout = 0x0FA1,
         ConnectTimeout = 0x0FA2,
         NoHoldBeforeTransfer = 0x0FA3,
         TransferRequestNotification = 0x0FA4,
         ManualDataChannel = 0x0FA5,
         AutoDiversion = 0x0FA6,
         UseExternalEquipment = 0x1388,
         CallTimeStats = 0x1450,
         MonitorIncomingCall = 0x1518
      }


      /// <summary>
      /// Ten consecutive values, from Idle (0) to Disconnected (9). CallInfo.CallState uses this
      /// enum, so a default CallInfo reports Idle.
      /// </summary>
      public enum CallState : uint
      {
        Idle        =  0x0000,
        Dialing     =  0x0001,
        Ringing     =  0x0002,
        Offering    =  0x0003,
        Answered    =  0x0004,
        Proceeding  =  0x0005,
        Connected   =  0x0006,
        OnHold      =  0x0007,
        Disconnecting= 0x0008,
        Disconnected =  0x0009,
      }
      /// <summary>
      /// Eight Time fields in declaration order, from SetupTime to ReleaseCompTime. Because the
      /// layout is sequential, inserting or reordering a field shifts every later one in native
      /// memory.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct CallTimeStatistics
      { 
	  public Time SetupTime;
	  public Time CallProcTime;
	  public Time AlertTime;
	  public Time ConnectTime;
	  public Time ConnectAckTime;
	  public Time DisconnectTime;
	  public Time ReleaseTime;
	  public Time ReleaseCompTime;   
      }
   }// end of class DSAPI.
}//end of namespace
