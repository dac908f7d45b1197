namespace DivaServer
{
  using System;
  using System.Runtime.InteropServices;

	public sealed partial class DSAPI
	{
    #region enum PayloadProtocol

    /// <summary>
    /// These are fixed codes expected by the native library. G726 is 2 and G723 is 4, so the order
    /// of declaration doesn't give the values.
    /// </summary>
    public enum PayloadProtocol : uint
    {
      PCMU = 0,
      G723 = 4,
      G726 = 2,
      GSM  = 3,
      PCMA = 8
    }

    #endregion"enum PayloadProtocol"

    #region struct PlainNumber

    /// <summary>
    /// Pack=4 and the fixed string sizes must match the native layout exactly. A mismatch shifts
    /// every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PlainNumber
    {
      /// <summary>
      /// ByValTStr copies the string into a fixed 128-character buffer inside the struct. A longer
      /// string is cut short and the last place holds the terminator, so at most 127 characters
      /// reach native code.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string Number;
    }

    #endregion"struct PlainNumber"

    #region struct PotsLineState

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PotsLineState
    {
      public uint Channel;
      public PotsLineStatus Status;
    }

    #endregion"struct PotsLineState"

    #region enum PotsLineStatus

    public enum PotsLineStatus : uint
    {
      Down = 0,
      HookOff,
      Idle,
      Ring,
      PolarityReverse,
      ToneAlertingSignal,
      EndofCall,
      FlashDetected,
      InUse
    }

    #endregion enum PotsLineStatus

    #region enum ProcessingGroup

    public enum ProcessingGroup : uint
    {
      Event = 1,
      Sending,
      Recording
    }

    #endregion"enum ProcessingGroup"

    #region enum R2Tones

    // Forward Tones A1-A15
    // Backward Tones B1-B15
    public enum R2Tones : uint
    {
      ForwardToneOff    = 0xD0,
      ForwardTone1      = 0xD1,
      ForwardTone2      = 0xD2,
      ForwardTone3      = 0xD3,
      ForwardTone4      = 0xD4,
      ForwardTone5      = 0xD5,
      ForwardTone6      = 0xD6,
      ForwardTone7      = 0xD7,
      ForwardTone8      = 0xD8,
      ForwardTone9      = 0xD9,
      ForwardTone10     = 0xDA,
      ForwardTone11     = 0xDB,
      ForwardTone12     = 0xDC,
      ForwardTone13     = 0xDD,
      ForwardTone14     = 0xDE,
      ForwardTone15     = 0xDF,

      BackwardToneOff   = 0xB0,
      BackwardTone1     = 0xB1,
      BackwardTone2     = 0xB2,
      BackwardTone3     = 0xB3,
      BackwardTone4     = 0xB4,
      BackwardTone5     = 0xB5,
      BackwardTone6     = 0xB6,
      BackwardTone7     = 0xB7,
      BackwardTone8     = 0xB8,
      BackwardTone9     = 0xB9,
      BackwardTone10    = 0xBA,
      BackwardTone11    = 0xBB,
      BackwardTone12    = 0xBC,
      BackwardTone13    = 0xBD,
      BackwardTone14    = 0xBE,
      BackwardTone15    = 0xBF
    }

    #endregion"enum R2Tones"

    #region enum R2Variant

    // This enumeration describes all different R2 variants currently
    // supported by Diva. It is used as parameter to the R2-Call-object.
    // Choosing an INDIAN variant selects the INDIAN R2 Subset
    // to be Compliant to ITU-T Q. 441 and the INDIAN Variant Defaults
    // for a number of other R2 parameters.
    // The value VariantITU_T selects just the ITU-T Standard and the ITU-T
    // defaults of all R2 specific internal parameters.
    public enum R2Variant : int
    {
      /// <summary>
      /// The explicit values are the codes the native library expects. VariantITU_T is 100, set
      /// apart from the country list.
      /// </summary>
      China			= 0,
      India = 1,
      Indonesia = 2,
      Thailand = 3,
      Philipines = 4,
      Brazil = 5,
      Mexico = 6,
      Korea = 7,
      Argentina = 8,
      Venezuela = 9,
      VariantITU_T		= 100
    }

    #endregion"enum R2Variant"

    #region enum RecordEndReason

    public enum RecordEndReason : uint
    {
      Undefined = 0,
      Disconnected = 1,
      Timeout = 2,
      Silence = 3,
      MaxDTMF = 4,
      TerminationDigit = 5,
      InterDigitTimeout = 6
    }

    #endregion"enum RecordEndReason"

    #region enum RedirectReason

    public enum RedirectReason : uint
    {
      Unknown = 0,
      Busy = 1,
      NoReply = 2,
      CallDeflection = 4,
      DTEOutOfOrder = 9,
      ByCalledDTE = 10,
      Unconditional = 15,
      /// <summary>
      /// Values from 256 up follow the standard causes 0 to 15, so the two groups never overlap.
      /// </summary>
      Unavailable = 256,
      TimeOfDay = 257,
      DoNotDisturb = 258,
      FollowMe = 259,
      Away = 260
    }

    #endregion"enum RedirectReason"
 
		#region enum RegistrationResult

		/// <summary>
		/// Rejected (7) is the last defined code. Any other value from native code falls outside
		/// the enum.
		/// </summary>
		public enum RegistrationResult : uint
		{
			Success = 0,
			NetworkError = 1,
			Timeout = 2,
			Unavailable = 3,
			UnknownUser = 4,
			PermissionDenied = 5,
			InvalidParameter = 6,
			Rejected = 7
		}

		#endregion"enum RegistrationResult"

		#region enum RegistrationStatus

		public enum RegistrationStatus : int
		{
			Idle = 0,
			Initiated,
			Registered,
			Failed,
			Releasing,
			Released
		}

		#endregion"enum RegistrationStatus"

    #region enum RejectReason

    public enum RejectReason : uint
    {
      NormalCallClearing = 0,
      UserBusy = 3,
      ChannelNotAvailable = 4,
      FacilityRejected = 5,
      ChannelNotAccepted = 6,
      IncompatibleDestination = 7,
      DestinationOutOfOrder = 8,
      /// <summary>
      /// The value 0x3400 lies far outside the small standard codes 0 to 8, so a user-defined
      /// reason can't collide with them.
      /// </summary>
      UserDefined = 0x3400
    }

    #endregion"enum RejectReason"

    #region enum ResultAnsweringMachineDetector
		
		public enum ResultAnsweringMachineDetector : uint
    {
      ResultUserTerminated = 0,
      ResultHumanTalker = 1,
      ResultAnsweringMachine = 2,
      ResultAnsweringMachineTone = 3,
      ResultSilence = 4,
      ResultFaxOrModem = 5
    }
    #endregion"enum ResultAnsweringMachineDetector"

    #region enum ReturnCode

    /// <summary>
    /// Only Success is pinned. Every other code takes its value from its position, so inserting or
    /// reordering a member breaks the match with the native return codes.
    /// </summary>
    public enum ReturnCode : uint
		{
			Success = 0,
			ErrorLineDevice,
			ErrorInvalidFunction,
			ErrorInvalidHandle,
			ErrorInvalidParameter,
			ErrorInvalidState,
			ErrorOutOfMemory,
			ErrorNoCapi,
			ErrorCapiError,
			ErrorDestBusy,
			ErrorNoAnswer,
			ErrorNoChannel,
			ErrorOpenFile,
			ErrorUnsupportedFormat,
			ErrorReadFile,
			ErrorAnotherAppGotThatCall,
			ErrorTimeout,
			ErrorUnallocatedNumber,
			ErrorNotSupported,
			ErrorUnspecific,
			ErrorReadOnlyParameter,
			ErrorDataSize,
			ErrorWriteOnlyParameter,
			ErrorAlreadyAssigned,
			ErrorNoDataAvailable,
			ErrorEndOfData,
			ErrorFormatNotEnabled,
			ErrorNoDevice,
			ErrorInsufficientBuffer,
			ErrorRejected,
			ErrorNoResources
		}

		#endregion"enum ReturnCode"

		#region enum SampleRates

		/// <summary>
		/// These numbers are codes that the native library reads, not rates in hertz. Code 1 isn't
		/// defined, so Rate16000 is 2.
		/// </summary>
		public enum SampleRates : uint
		{
			Rate8000 = 0,
			Rate16000 = 2,
			Rate24000 = 3,
			Rate32000 = 4,
			Rate48000 = 5
		}

		#endregion"enum SampleRates"

		#region enum SamplingRate

		/// <summary>
		/// These members are true rates in hertz, unlike SampleRates. Min and Max bound the range,
		/// and Normal is 8000.
		/// </summary>
		public enum SamplingRate : int
		{
			Min = 1250,
			Normal = 8000,
			Max = 51200
		}
		#endregion "enum SamplingRate"

		#region enum SignalingProtocol

		public enum SignalingProtocols : uint
		{
			H323 = 0x00000001,
			SIP = 0x00000002
		}

    #endregion"enum SignalingProtocol"

    #region Sip...

    #region enum SIPMessageHandle

    public enum SIPMessageHandle : uint
    {
      Invite = 0x00000001
    }

    #endregion"enum SIPMessageHandle"

    #region SIPRegistrarParams

    /// <summary>
    /// Size must be set to the marshalled size of this struct, for example through Marshal.SizeOf,
    /// before the struct is passed. Each ByValTStr field is a fixed 128-character buffer, so longer
    /// text is truncated.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SIPRegistrarParams
    {
      public uint   Size;                                 // size of this structure in bytes
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string RegistrarAddress;                     // address of the registrar,
                                                          // should be accessible with the SIPSignalingAddress
                                                          // parameter assigned at call server opening
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string DisplayName;                          // display name
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string Domain;                               // domain name
                                                          // to be used in the FROM header
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string User;                                 // user
                                                          // to be used in the FROM header
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string AuthorizationRealm;                   // authorization realm
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string AuthorizationUser;                    // authorization user name
                                                          // this parameter is used in the authorization credentials
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
      public string Password;                             // authorization password
      /// <summary>
      /// This value is in seconds.
      /// </summary>
      public uint   RefreshInterval;                      // refresh interval in seconds
    }

    #endregion"SIPRegistrarParams"

    #endregion"Sip..."

    #region SMS...

    #region enum SMSProtocol

    public enum SMSProtocol : uint
    {
      One = 1,
      Two = 2
    }

    #endregion"enum SMSProtocol"

    #region SMSParams

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SMSParams
    {
      public SMSProtocol		Protocol;
    }

    #endregion"SMSParams"

    #endregion"SMS..."

    #region enum SendVoiceEndReason

    public enum SendVoiceEndReason : uint
    {
      Unspecified = 0,
      Disconnected = 1,
      MaxDTMF = 2,
      TerminationDigit = 3,
      InterDigitTimeout = 4
    }

    #endregion"enum SendVoiceEndReason"

    #region struct SetupMessage

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SetupMessage
    {
      /// <summary>
      /// nDataLength gives how many bytes of Data are valid. Data is always marshalled as exactly
      /// 2048 bytes, so the length can't usefully go beyond 2048.
      /// </summary>
      public uint nDataLength;
      /// <summary>
      /// With ByValArray the managed array must have exactly 2048 elements when the struct is
      /// passed to native code.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray,SizeConst=2048)]
      public byte[] Data;
    }

    #endregion// struct SetupMessage

    #region enum SignalServce

    /// <summary>
    /// Unknown, Speech and Digital take the implicit values 0, 1 and 2. The remaining members are
    /// explicit and not in order, so a new member added without a value would be numbered 3, not
    /// 0x13.
    /// </summary>
    public enum SignalService : uint
    {
      Unknown,
      Speech,
      Digital,
      V110            = 0x08,
      Audio3_1KHz     = 0x04,
      Audio7KHz       = 0x05,
      Telefony        = 0x10,
      FaxG3           = 0x11,
      FaxG4           = 0x12,
      Video           = 0x06
    }

    #endregion"enum SignalService"

    #region enum SignalledCallType

    public enum SignalledCallType : uint
    {
      Unknown         = 0,
      Analog          = 1,
      /// <summary>
      /// Digital, GSM and Fax continue from Analog as 2, 3 and 4.
      /// </summary>
      Digital,
      GSM,
      Fax
    }

    #endregion"enum SignalledCallType"

    #region struct SingleTone

    /// <summary>
    /// The fields are two signed 16-bit values followed by three unsigned ones. The order and the
    /// signedness must match the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SingleTone
    {
      public short		SignalNoiseRatio;
      public short		Energy;
      public ushort		Frequency;
      public ushort		AmplitudeVariation;
      public ushort		FrequencyVariation;
    }

    #endregion"struct SingleTone"

    #region enum SingleToneReport

    /// <summary>
    /// No member uses bit 1, so the reported items start at 2. All is the OR of the five items,
    /// 2+4+8+16+32 = 62.
    /// </summary>
    [Flags]
    public enum SingleToneReport : uint
    {
      SignalNoiseRatio    = 2,
      Energy              = 4,
      Frequency           = 8,
      EnergyVariation     = 16,
      FrequencyVariation  = 32,
      /// <summary>
      /// Adding a new item means adding it to All as well, or All won't request it.
      /// </summary>
      All                 = SignalNoiseRatio | Energy         | Frequency
                            | EnergyVariation | FrequencyVariation
    }

    #endregion"enum SingleToneReport"

    #region enum SpeechRecognitionProgress

    public enum SpeechRecognitionProgress : int
    {
      InProgress = 1,
      StartOfSpeech,
      Completed,
      UserTerminated,
      NoMatch,
      NoInputTimeout,
      Timeout,
      GrammarError,
      GeneralError,
      SpeechTooEarly,
      SpeechTooLong,
      UnsupportedLanguage
    }

    #endregion"enum SpeechRecognitionProgress"

    #region enum SpeechRecognizerResultType

		public enum SpeechRecognizerResultType : int
		{
			DivaSpeechRecognizerResultInterpretation = 1,
			DivaSpeechRecognizerResultGrammar = 2,
			DivaSpeechRecognizerResultContent = 3
		}

    #endregion"enum SpeechRecognizerResultType"

    #region enum SpeechRecognizerStatus

    public enum SpeechRecognizerStatus : int
		{
			Closed = 0,
			Opening,
			Opened,
			Closing,
			OpenFailed
		}

		#endregion"enum SpeechRecognizerStatus"

    #region enum SwitchType

    /// <summary>
    /// The values are native codes with gaps (8, 9, 20 and others are unused), so every member
    /// needs its explicit value.
    /// </summary>
    public enum SwitchType : uint
    {
      German1TR6 = 0,
      ETSI = 1,
      FranceVN4 = 2,
      Belgium = 3,
      Sweden = 4,
      NI_DMS = 5,
      US_5ESSCustom = 6,
      Japan = 7,
      Italy = 10,
      Taiwan = 11,
      Australia = 12,
      US_4ESS_SDN = 13,
      US_4ESS_SDS = 14,
      US_4ESS_LDS = 15,
      US_4ESS_MGC = 16,
      US_4ESS_MGI = 17,
      Hongkong = 18,
      RBSCAS = 19,
      QSIG = 21,
      NI_EWSD = 22,
      NI_5ESS = 23,
      QSIG_T1 = 27,   
      TrunkE1 = 30,
      TrunkT1 = 31,
      R2CAS = 32,
      FranceVN6 = 33,
      POTS = 34,
      NewZealand = 36,
      Serbia = 37,
      LineSideE1 = 38
    }

    #endregion"enum SwitchType"

    #region enum SysConfCallDirection

    /// <summary>
    /// Both is 3, the value of Outbound | 1. Value 2 has no member.
    /// </summary>
    public enum SysConfCallDirection : uint
    {
      None = 0,
      Outbound,
      Both = 3
    }
    
    #endregion "enum SysConfCallDirection"

    #region enum SysConfType

    /// <summary>
    /// The members come in groups of three in a fixed order: Installed, TotalChannels,
    /// CallDirection. Inserting a member renumbers everything after it and breaks the match with
    /// the native codes.
    /// </summary>
    public enum SysConfType : uint
    {
      // RAS Configuration
      RASInstalled = 0,
      RASTotalChannels,
      RASCallDirection,
      
      // TAPI Configuration
      TAPIInstalled,
      TAPITotalChannels,
      TAPICallDirection,

      // CAPI Configuration
      CAPIInstalled,
      CAPITotalChannels,
      CAPICallDirection,

      // DataModem Configuration
      DataModemInstalled,
      DataModemTotalChannels,
      DataModemCallDirection,

      // FaxModem Configuration
      FaxModemInstalled,
      FaxModemTotalChannels,
      FaxModemCallDirection
    }
    
    #endregion "enum SysConfType"
    
    #region enum SysConfValue

    /// <summary>
    /// Every member sits at offset 0, so this is a union: writing one field overwrites all the
    /// others. Read only the field that matches the SysConfType that was asked for. A bool overlaps
    /// just the low part of the uint, so reading a uint after writing a bool can show stale upper
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct SysConfValue
    {
      // RAS Configuration
      [FieldOffset(0)]
      public bool               RASInstalled;
      [FieldOffset(0)]
      public uint               RASTotalChannels;
      [FieldOffset(0)]
      public SysConfCallDirection RASCallDirection;
      
      // TAPI Configuration
      [FieldOffset(0)]
      public bool               TAPIInstalled;
      [FieldOffset(0)]
      public uint               TAPITotalChannels;
      [FieldOffset(0)]
      public SysConfCallDirection TAPICallDirection;

      // CAPI Configuration
      [FieldOffset(0)]
      public bool               CAPIInstalled;
      [FieldOffset(0)]
      public uint               CAPITotalChannels;
      [FieldOffset(0)]
      public SysConfCallDirection CAPICallDirection;

      // DataModem Configuration
      [FieldOffset(0)]
      public bool               DataModemInstalled;
      [FieldOffset(0)]
      public uint               DataModemTotalChannels;
      [FieldOffset(0)]
      public SysConfCallDirection DataModemCallDirection;

      // FaxModem Configuration
      [FieldOffset(0)]
      public bool               FaxModemInstalled;
      [FieldOffset(0)]
      public uint               FaxModemTotalChannels;
      [FieldOffset(0)]
      public SysConfCallDirection FaxModemCallDirection;
    }

    #endregion"enum SysConfValue"

    #region enum TerminationDigit

    /// <summary>
    /// Each keypad digit takes one bit, N0 through Hash covering 0x0001 to 0x8000. The fax tones
    /// use the bits just above that.
    /// </summary>
    [Flags]
    public enum TerminationDigit : uint 
    {
      None                = 0x0000,
      N0                  = 0x0001,
      N1                  = 0x0002,
      N2                  = 0x0004,
      N3                  = 0x0008,
      N4                  = 0x0010,
      N5                  = 0x0020,
      N6                  = 0x0040,
      N7                  = 0x0080,
      N8                  = 0x0100,
      N9                  = 0x0200,
      A                   = 0x0400,
      B                   = 0x0800,
      C                   = 0x1000,
      D                   = 0x2000,
      Star                = 0x4000,
      Hash                = 0x8000,
      FAXCNG              = 0x10000,
      FAXCED              = 0x20000,
      /// <summary>
      /// The value 0x2FFFF covers all sixteen keypad digits plus FAXCED but leaves out FAXCNG
      /// (0x10000). Combining ALL with FAXCNG adds that bit.
      /// </summary>
      ALL                 = 0x2FFFF
    }
    #endregion enum TerminationDigit

    #region enum Threshold

    /// <summary>
    /// Min and Max mark the allowed range of a threshold and aren't levels of their own.
    /// </summary>
    public enum Threshold : int
    {
      Min = -127,
      Max = 128
    }

    #endregion"enum Threshold"

    #region struct Time

    /// <summary>
    /// The field layout is the same as the Win32 SYSTEMTIME structure, eight 16-bit fields. Month
    /// counts from 1, and DayOfWeek counts from 0 on Sunday.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct Time
    {
      public ushort wYear;
      public ushort wMonth;
      public ushort wDayOfWeek;
      public ushort wDay;
      public ushort wHour;
      public ushort wMinute;
      public ushort wSecond;
      public ushort wMilliseconds;
    }

    #endregion"struct Time"

    #region struct ToneDefinition

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ToneDefinition
    {
      public uint Frequency1;
      public uint Frequency1Variation;
      public uint Frequency2;
      public uint Frequency2Variation;
      public uint Duration;
      public uint DurationVariation;
      public uint Pause;
      public uint PauseVariation;
    }

    #endregion"struct ToneDefinition"

    #region struct ToneDetectorResults

    /// <summary>
    /// Type says which member of Tone holds valid data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ToneDetectorResults
    {
      public GenericToneResultType Type;
      public uint TimeStamp; 
      public GenericToneResult Result;
      public ToneUnion Tone;
    }

    #endregion"struct ToneDetectorResults"

    #region struct ToneUnion

    /// <summary>
    /// Single and Dual share offset 0. ToneDetectorResults.Type says which view is valid, and the
    /// other view then holds reinterpreted bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct ToneUnion 
    {
      [FieldOffset(0)]
      public SingleTone Single;
      [FieldOffset(0)]
      public DualTone Dual;
    }

    #endregion"struct ToneUnion"

    #region enum TraceLevel

    /// <summary>
    /// The levels rise in verbosity from Nothing (0) to DataMsg (7), so comparing against a level
    /// works.
    /// </summary>
    public enum TraceLevel : uint
    {
      Nothing = 0,
      Error,
      Warning,
      Information,
      ApiEntry,
      Debug,
      DebugHigh,
      DataMsg
    }

    #endregion"enum TraceLevel"
    
    #region enum TransferOption

    /// <summary>
    /// These are bit flags that can be combined. Default is 0, meaning no option is set.
    /// </summary>
    [Flags]
    public enum TransferOption : uint
    {
      Default = 0,
      NoHoldRequired = 1,
      OnAlerting = 2,
      OnProceeding = 4,
      CallDeflection = 8,
      UseCallingNumber = 16,
      UseCallingName = 32
    }

    #endregion"enum TransferOption"

    #region enum TransferRejectReason

    public enum TransferRejectReason : uint
    {
      Unknown = 0,
      BadRequest = 1,
      Unauthorized = 2,
      NotAcceptable = 3,
      /// <summary>
      /// Default and NotAcceptable share the value 3. Converting 3 to a string can therefore return
      /// either name, and a switch can't have a case for both.
      /// </summary>
      Default = 3,
      /// <summary>
      /// 0x80000000 only fits because the underlying type is uint. Any reason in the user-defined
      /// range has the high bit set.
      /// </summary>
      UserDefined = 0x80000000
    }

    #endregion"enum TransferRejectReason"

    #region enum TransportProtocol

    public enum TransportProtocols : uint
    {
      UDP = 0x00000000,
      TCP = 0x00000001
    }

    #endregion"enum TransportProtocol"

    #region enum V18DefProbing

    public enum V18DefProbing : uint
    {
      V18DefProbingNone			= 0x00000000,	/* no probing for answer tone */

      V18DefProbingAustria	= 0x00000001,	/* probe for 2005/2027Hz */
      V18DefProbingIreland	= 0x00000002,	/* probe for 2010Hz */
      V18DefProbingGermany	= 0x00000003,	/* probe for 2130/1950Hz */
      V18DefProbingSwiss		= 0x00000004,	/* probe for 2378/2599Hz */
      V18DefProbingItaly		= 0x00000005,	/* probe for 2010Hz */
      V18DefProbingNetherlands = 0x00000006,	/* probe for 2010Hz */
      V18DefProbingScandinavian = 0x00000007, /* probe for 2225/2100Hz */
      V18DefProbingUK				= 0x00000008,	/* probe for 1800Hz */
      V18DefProbingUS				= 0x00000009,	/* probe for 2100Hz */
      V18DefProbingFrance		= 0x0000000A,	/* probe for 2110/2130Hz */
      V18DefProbingBelgium	= 0x0000000B	/* probe for 2010Hz */
    }

    #endregion"enum V18DefProbing"

    #region enum V18Framing

    // V18Framing parameter bit masks
    public enum V18Framing : uint
    {
        /// <summary>
        /// The data-bit counts are plain values in the low nibble, not single bits. A framing word
        /// combines one of them with one parity value and one stop-bit value, for example 8 data
        /// bits, even parity: 0x08 | 0x20 = 0x28.
        /// </summary>
        V18DataBits4			= 0x00000004,// 4 data bits
        V18DataBits5			= 0x00000005,// 5 data bits
        V18DataBits6			= 0x00000006,// 6 data bits
        V18DataBits7			= 0x00000007,// 7 data bits
        V18DataBits8			= 0x00000008,// 8 data bits
  

        V18ParityNo				= 0x00000000,// No parity
        V18ParityOdd			= 0x00000010,// odd parity
        V18ParityEven			= 0x00000020,// even parity
        V18ParityMark			= 0x00000030,// mark parity
        V18ParitySpace			= 0x00000040, // space parity
        V18EnableRxParityCheck	= 0x00000080, // parity check


        /// <summary>
        /// The stop-bit values sit above the parity bits, so a word that combines both keeps each
        /// setting apart.
        /// </summary>
        V18StopBits1			= 0x00000000,// 1 stop bit
        V18StopBits1_5			= 0x00000100,// 1.5 stop bits
        V18StopBits2			= 0x00000200	// 2 stop bits   
    }

    #endregion enum V18Framing

    #region struct VoIPParams

    /// <summary>
    /// Size must be set to the marshalled size of the struct before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct VoIPParams
    {
      public uint Size;                                  // size of this structure in bytes
      public PayloadProtocol PayloadProtocol;            // audio format P/L 
      public uint PayloadOptions;                        // future use - vendor specific
      /// <summary>
      /// The rate is in percent times 100, so 150 means 1.5 %.
      /// </summary>
      public uint MaxPacketLateRate;                     // specified dejitter packet loss rate [in % X 100]
                                                         // if the rate is more the call will be dropped
                                                         // zero value always be passed to PSL
      public uint MaxDejitterDelay;                      // Delay of incoming packet supported in milliseconds
      public uint SSRC;                                  // SSRC (future use)
      public uint VoiceOptions;                          // see VoiceOption enum
    }

    #endregion"struct VoIPParams"

    #region enum VoiceDataSource

    public enum VoiceDataSource : uint
    {
      File = 1,
      Memory
    }

    #endregion"enum VoiceDataSource"

    #region struct VoiceDescriptorFile

    /// <summary>
    /// Size must be set to the marshalled size of this struct, and DataSource must be File.
    /// pFilename is marshalled as a pointer to an ANSI string, so the pointer's width changes the
    /// layout between 32-bit and 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct VoiceDescriptorFile
    {
      public uint Size;                                    // size of this structure in bytes
      public VoiceDataSource DataSource;                   // Data Source type - see VoiceDataSource enum
                                                           // Must be "File" for this structure 
      public AudioFormat DataFormat;                       // Format of the data - see AudioFormat enum
      public VoicePositionFormat PositionFormat;           // Format of the following positions - see VoicePositionFormat enum
      public uint StartOffset;                             // start offset from which to send \ record data to
      public uint Duration;                                // duration of the voice to send / record
      [MarshalAs(UnmanagedType.LPStr)]
      public string pFilename;                             // File name of the voice file
      /// <summary>
      /// This field fills out the native layout and has no meaning of its own.
      /// </summary>
      public uint padding;
    }

    #endregion"struct VoiceDescriptorFile"

    #region struct VoiceDescriptorMemory

    /// <summary>
    /// DataSource must be Memory. pBuffer is handed over as a raw address, so the memory must stay
    /// allocated and must not move while the native side uses it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct VoiceDescriptorMemory
    {
      public uint Size;                                    // size of this structure in bytes
      public VoiceDataSource DataSource;                   // Data Source type - see VoiceDataSource enum
                                                           // Must be "Memory" for this structure 
      public AudioFormat DataFormat;                       // Format of the data - see AudioFormat enum
      public VoicePositionFormat PositionFormat;           // Format of the following positions - see VoicePositionFormat enum
      public uint StartOffset;                             // start offset from which to send \ record data to
      public uint Duration;                                // duration of the voice to send / record
      public uint DataLength;                              // Length of the memory buffer - must be aligned to buffer size
      public IntPtr pBuffer;                               // pointer to a ring buffer allocated in memory to send / record data
    }

    #endregion"struct VoiceDescriptorMemory"

    #region enum VoiceOption

    [Flags]
    public enum VoiceOption : uint
    {
      Default = 0x00000000,
      EarlyDataChannel = 0x00000001,
      EchoCanceller = 0x00000002,
      EarlyDataDiscOnInfo = 0x00000004
    }

    #endregion"enum VoiceOption"

    #region struct VoicePosition

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct VoicePosition
    {
      public uint Size;                                    // size of this structure in bytes
      public VoicePositionFormat Format;                   // Format of the position required - see VoicePositionFormat enum
      /// <summary>
      /// The offset is signed, and its unit follows Format: bytes or milliseconds.
      /// </summary>
      public int Offset;                                   // This value is current position while sending or recording  
    }

    #endregion"struct VoicePosition"

    #region enum VoicePositionFormat

    public enum VoicePositionFormat : uint
    {
      Bytes = 1,
      MSec
    }

    #endregion"enum VoicePositionFormat"

    #region enum Volume

    /// <summary>
    /// Min and Max bound the usable range at -18 to 18, and 0 leaves the level unchanged.
    /// </summary>
    public enum Volume : int
    {
      Min = -18,
      Normal = 0,
      Max = 18
    }

    #endregion"enum Volume"
  }
}
