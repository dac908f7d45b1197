/*
 * Declares the value types shared with a native call-handling interface: uint-based enums whose
 * numbers travel as 32-bit codes, [Flags] enums whose members are OR'ed into option words, and
 * sequential structs with Pack=4 that marshal field by field into fixed-size native blocks.
 * Structs embed these enums as fields, so an enum's underlying width sets part of a struct's
 * layout. Fixed strings use ByValTStr and fixed arrays use ByValArray, so each struct has a
 * constant marshaled size except where IntPtr fields follow the process pointer width. Event
 * values reach managed code as the EventType argument of the callback delegates, whose IntPtr
 * parameters carry event-specific data.
 */
using System;
using System.Runtime.InteropServices;

namespace DivaServer
{
    public sealed partial class DSAPI
    {
        /// <summary>
        /// Numbers 0 to 9 form a dense run of concrete call kinds, while AutoDetect (100) and
        /// SignalingOnly (200) sit well apart, so code treating values below 10 as a range has to
        /// handle those two separately.
        /// </summary>
        public enum CallType : uint
        {
            Voice = 0,
            Fax = 1,
            Modem = 2,
            DigitalData = 3,
            X75 = 4,
            V120 = 5,
            GSM = 6,
            VoIP = 7,
            X25 = 8,
            SMS = 9,
            AutoDetect = 100,
            SignalingOnly = 200
        }
        /// <summary>
        /// Only Unblocked is 0, so a zero-initialised field of this type reads as Unblocked.
        /// </summary>
        public enum ChannelStatus : uint
        {
            Unblocked = 0,
            ActiveBlocked = 1,
            PassiveBlocked = 2,
            InUse = 3
        }
        /// <summary>
        /// Numbering starts at 1, so a default or zeroed Codec value matches no member and prints
        /// as the digit 0.
        /// </summary>
        public enum Codec : uint
        {
            G711_ALaw = 1,
            G711_ULaw = 2,
            T38 = 3,
            G723 = 4,
            G723_5_3 = 5,
            G723_6_3 = 6,
            G726 = 7,
            G726_16 = 8,
            G726_24 = 9,
            G726_32 = 10,
            G726_40 = 11,
            G729 = 12,
            G729A = 13,
            G729B = 14,
            G729AB = 15,
            GSM_FULL = 16,
            GSM_HALF = 17,
            GSM_EFR = 18,
            GSM_AMR = 19
        }
        /// <summary>
        /// Marshals as four 32-bit fields followed by two inline arrays of 30 pointers, so its size
        /// depends on the process: 16 + 30*4*2 = 256 bytes in a 32-bit process and 16 + 30*8*2 =
        /// 496 bytes in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct ConferenceInfo
        {
            public uint Size;
            public ConferenceState State;
            public uint MaxMembers;
            public uint CurrentMembers;
            /// <summary>
            /// ByValArray embeds exactly 30 slots; when marshaling to native memory the interop
            /// marshaler raises an ArgumentException for an array whose length differs from
            /// SizeConst, so allocate new IntPtr[30] before passing the struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
            public IntPtr[] hdConfMembers;
            /// <summary>
            /// A second, separate block of 30 pointers laid out directly after hdConfMembers, with
            /// the same fixed length rule.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
            public IntPtr[] haConfMembers;
        }
        /// <summary>
        /// Boolean marshals by default as a 4-byte Win32 BOOL, so this is 8+8+4+4 = 24 bytes in a
        /// 64-bit process and 16 bytes in a 32-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct ConferenceMemberInfo
        {
            public IntPtr hdCall;
            public IntPtr haCall;
            /// <summary>
            /// A ConferenceRight bit set; see that enum for how Supervisor overlaps Speak and
            /// Listen.
            /// </summary>
            public ConferenceRight Rights;
            public Boolean bTalking;
        }
        /// <summary>
        /// One pointer followed by the 4-byte rights word; Pack=4 caps alignment at 4, so the size
        /// is 12 bytes in a 64-bit process rather than 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct ConferenceMemberRights
        {
            public IntPtr hdCall;
            public ConferenceRight Rights;
        }
        /// <summary>
        /// Local = 1 is the only member, so 0 matches no name.
        /// </summary>
        public enum ConferenceOption : uint
        {
            Local = 1,
        }
        public enum ConferencePropertyType : uint
        {
            MaxMembers = 1,
            Options = 2,
            DefRights = 3,
            MemberRights = 4,
            Supervisor = 5,
            NumMembers = 6,
            Members = 7,
            NumTalkers = 8,
            Talkers = 9
        }
        /// <summary>
        /// Speak (1) and Listen (2) are single bits, but Supervisor is 7, i.e. 1|2|4. A supervisor
        /// value passes HasFlag(Speak) and HasFlag(Listen), while HasFlag(Supervisor) also needs
        /// bit 4, so Speak|Listen (3) is not reported as Supervisor.
        /// </summary>
        [Flags]
        public enum ConferenceRight : uint
        {
            Speak = 1,
            Listen = 2,
            Supervisor = 7
        }
        /// <summary>
        /// Idle is 0, the value ConferenceInfo.State holds in a freshly zeroed struct.
        /// </summary>
        public enum ConferenceState : uint
        {
            Idle = 0,
            OnHold = 1,
            Adding = 2,
            Removing = 3,
            Connected = 4
        }
        /// <summary>
        /// Layout is pointer, 4-byte BOOL, pointer; with Pack=4 the second pointer starts at offset
        /// 12 in a 64-bit process, for a total of 20 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct ConferenceSupervisor
        {
            public IntPtr hdSupervisor;
            public Boolean bEnable;
            public IntPtr hdTalkTo;
        }
        /// <summary>
        /// Values have gaps: 7, 13 to 17, 35 to 38 and 41 to 71 have no member, so casting an
        /// arbitrary number can yield an unnamed value; Enum.IsDefined tells these apart.
        /// </summary>
        public enum ConnectedNorm : uint
        {
            ConnNormUnspecified = 0,
            ConnNormV21 = 1,
            ConnNormV23 = 2,
            ConnNormV22 = 3,
            ConnNormV22bis = 4,
            ConnNormV32bis = 5,
            ConnNormV34 = 6,
            ConnNormBell212A = 8,
            ConnNormBell103 = 9,
            ConnNormV29LeasedLine = 10,
            ConnNormV33LeasedLine = 11,
            ConnNormV90 = 12,
            ConnNormV32 = 18,
            ConnNormK56Flex = 19,
            ConnNormX2 = 20,
            ConnNormTxtPhoneUnspecified = 21,
            ConnNormTxtPhoneV18Org = 22,
            ConnNormTxtPhoneV18Ans = 23,
            ConnNormTxtPhoneV21Org = 24,
            ConnNormTxtPhoneV21Ans = 25,
            ConnNormTxtPhoneBell103Org = 26,
            ConnNormTxtPhoneBell103Ans = 27,
            ConnNormTxtPhoneV23Org = 28,
            ConnNormTxtPhoneV23Ans = 29,
            ConnNormTxtPhoneEDT = 30,
            ConnNormTxtPhoneBAUDOT45 = 31,
            ConnNormTxtPhoneBAUDOT47 = 32,
            ConnNormTxtPhoneBAUDOT50 = 33,
            ConnNormTxtPhoneDTMF = 34,
            ConnNormV23ETS300659_2 = 39,
            ConnNormV23ETS300659_1 = 40,
            ConnNormV22FastSetup = 72,
            ConnNormV22bisFastSetup = 73,
            ConnNormV29FastSetup = 74
        }
        /// <summary>
        /// Literals mix hex and decimal but form runs: EndOfTone 128 (0x80), UnknownTone 0x81, then
        /// 0x82 onward, with HoldTone 140 = 0x8c and PayphoneRecognitionTone 150 = 0x96 filling
        /// their places in the hex sequence.
        /// </summary>
        public enum ContinuousTone : uint
        {
            DialTone = 0x82,
            PBXInternalDialTone = 0x83,
            SpecialDialTone = 0x84,
            SecondDialTone = 0x85,
            RingingTone = 0x86,
            SpecialRingingTone = 0x87,
            BusyTone = 0x88,
            CongestionTone = 0x89,
            SpecialInformationTone = 0x8a,
            ComfortNoise = 0x8b,
            HoldTone = 140,
            RecordTone = 0x8d,
            CallerWaitingTone = 0x8e,
            CallWaitingTone = 0x8f,
            PayTone = 0x90,
            PositiveIndicationTone = 0x91,
            NegaitveIndicationTone = 0x92,
            WarningTone = 0x93,
            IntrusionTone = 0x94,
            CallingCardServiceTone = 0x95,
            PayphoneRecognitionTone = 150,
            CPEAlertingSignal = 0x97,
            OffHookWarningTone = 0x98,
            InterceptTone = 0xaf,
            ModemCallingTone = 0xc0,
            FaxCallingTone = 0xc1,
            /// <summary>
            /// Declared out of order, yet at 0x80 this is the lowest value of the 0x80 to 0x98 run.
            /// </summary>
            EndOfTone = 128,
            UnknownTone = 0x81,
            AnswerTone = 0xc2,
            AnswerTonePhaseReversal = 0xc3,
            ANSam = 0xc4,
            ANSamPhaseReversal = 0xc5,
            Bell103AnswerTone = 0xc6,
            FaxFlags = 0xc7,
            FaxG2GroupId = 200,
            HumanSpeech = 0xc9,
            AnsweringMachineTone = 0xca,
            ToneAlertingSignal = 0xcb,
            ExtendedFSKTone = 0xce,
            /// <summary>
            /// SITTone0 is 160 = 0xa0; 0xa1 to 0xa3 have no member and the other SIT entries follow
            /// at 0xa4 to 0xa7.
            /// </summary>
            SITTone0 = 160,
            SITOperatorIntercept = 0xa4,
            SITVacantCircuit = 0xa5,
            SITRecoder = 0xa6,
            SITNoCircuitFound = 0xa7,
            /// <summary>
            /// HookDigit1 to HookDigit0 run 0x10 to 0x19 in order (HookDigit5 written as 20 =
            /// 0x14), and the hook tones follow at 0x1c to 0x1f with HookToneOffHook written as 30
            /// = 0x1e.
            /// </summary>
            HookDigit1 = 0x10,
            HookDigit2 = 0x11,
            HookDigit3 = 0x12,
            HookDigit4 = 0x13,
            HookDigit5 = 20,
            HookDigit6 = 0x15,
            HookDigit7 = 0x16,
            HookDigit8 = 0x17,
            HookDigit9 = 0x18,
            HookDigit0 = 0x19,
            HookToneFlash = 0x1c,
            HookToneRing = 0x1d,
            HookToneOffHook = 30,
            HookToneOnHook = 0x1f,
            /// <summary>
            /// 0x8000 lies far above every other member, whose highest value is ExtendedFSKTone at
            /// 0xce.
            /// </summary>
            CustomBase = 0x8000
        }
        /// <summary>
        /// A uint from DSPStateArray.State can be cast to this enum; a zeroed entry reads as Idle.
        /// </summary>
        public enum DSPState : uint
        {
            Idle = 0,
            Used = 1,
            OutofService = 2,
            Unavailable = 3
        }
        /// <summary>
        /// Marshals as 33 consecutive uints, 4 + 32*4 = 132 bytes; State always has 32 (0x20) slots
        /// whatever Entries holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct DSPStateArray
        {
            public uint Entries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x20)]
            public uint[] State;
        }
        /// <summary>
        /// RFC2833SIPInfo is 3 = RFC2833 (1) | SIPInfo (2); since 3 is itself a member, ToString
        /// prints the single name.
        /// </summary>
        public enum DTMFMode : uint
        {
            Auto = 0,
            RFC2833 = 1,
            SIPInfo = 2,
            RFC2833SIPInfo = 3
        }
        /// <summary>
        /// Only one named value, 0x7e (126); any other number cast to this type prints as digits.
        /// </summary>
        public enum DTMFTone : uint
        {
            Ended = 0x7e
        }
        /// <summary>
        /// Default int base with implicit values Down = 0 and Up = 1.
        /// </summary>
        public enum DataChannelStatus
        {
            Down,
            Up
        }
        /// <summary>
        /// Implicit numbering gives None = 0 through G722 = 6 in declaration order; inserting a
        /// member mid-list would shift every later number sent to native code.
        /// </summary>
        public enum DataCodec : uint
        {
            None,
            G729,
            G726,
            GSM,
            ILBC,
            PCM16,
            G722
        }
        /// <summary>
        /// Four single-bit options; All = 15 is exactly 1|2|4|8, so a new bit would not be included
        /// in All unless it is widened.
        /// </summary>
        [Flags]
        public enum DataCodecOptions
        {
            None = 0,
            EnableVAD = 1,
            EnableComfortNoise = 2,
            EnableDTMFDetection = 4,
            EnableDTMFGeneration = 8,
            All = 15
        }
        [Flags]
        public enum DataOption : uint
        {
            Qualifier = 1,
            ModeData = 2,
            Delivery = 4
        }
        /// <summary>
        /// Three codes at 100 to 102 (written 100, 0x65, 0x66) and ExtEquipment apart at 200.
        /// </summary>
        public enum DeviceCapability : uint
        {
            PSTNBased = 100,
            IPBased = 0x65,
            AnalogBased = 0x66,
            ExtEquipment = 200
        }
        /// <summary>
        /// Two bands of codes: 1 to 7, and 100 to 104 where 0x65 to 0x68 are 101 to 104.
        /// </summary>
        public enum DeviceConfigType : uint
        {
            DCT_SwitchType = 1,
            DCT_PBXName = 2,
            DCT_DDIEnabled = 3,
            DCT_Layer2Mode = 4,
            DCT_NTMode = 5,
            DCT_NumberCollectLength = 6,
            DCT_R2Variant = 7,
            DCT_AutoSpid = 100,
            DCT_SPID1 = 0x65,
            DCT_SPID2 = 0x66,
            DCT_DirectoryNumber1 = 0x67,
            DCT_DirectoryNumber2 = 0x68
        }
        public enum DeviceInitParameterType : uint
        {
            NetworkInterface = 1,
            MaxChannels = 2,
            SignalingProtocol = 3,
            SignalingPort = 4,
            SignalingTransport = 5,
            MaxRegistrations = 6,
            Proxy = 7,
            ProxyUser = 8,
            ProxyPassword = 9,
            ProxyRealm = 10,
            EnableTranspAddr = 11,
            DefaultFromAddress = 12
        }
        /// <summary>
        /// Bits 1, 2 and 4 may be OR'ed; 7 selects all three.
        /// </summary>
        [Flags]
        public enum DeviceStatusEvents : uint
        {
            Layer1 = 1,
            Layer2 = 2,
            Alarms = 4
        }
        /// <summary>
        /// Grouped by range: line status at 1 to 3, alarms at 10 to 12, connection counts at 100
        /// and 101, DSP figures at 200 to 203 (0xc9 to 0xcb are 201 to 203).
        /// </summary>
        public enum DeviceStatusType : uint
        {
            Layer1Status = 1,
            PotsLineStatus = 2,
            Layer2Status = 3,
            RedAlarm = 10,
            BlueAlarm = 11,
            YellowAlarm = 12,
            ActiveInConnections = 100,
            ActiveOutConnections = 0x65,
            TotalDSPs = 200,
            UsedDSPs = 0xc9,
            OutOfServiceDSPs = 0xca,
            DSPStates = 0xcb
        }
        /// <summary>
        /// Both = 3 equals Inbound | Outbound numerically, even though the enum has no [Flags]
        /// attribute.
        /// </summary>
        public enum Direction : uint
        {
            Inbound = 1,
            Outbound = 2,
            Both = 3
        }
        /// <summary>
        /// Runs 0 to 29 without gaps; the hex literals from 0x10 on are 16 to 29, with
        /// ModemNegotiationFailed written in decimal as 20 (0x14).
        /// </summary>
        public enum DisconnectReason : uint
        {
            NormalCallClearing = 0,
            ActiveDisconnect = 1,
            Busy = 2,
            Reject = 3,
            NoAnswer = 4,
            AlertingNoAnswer = 5,
            NumberUnknown = 6,
            InvalidNumber = 7,
            NumberChanged = 8,
            NoChannelAvailable = 9,
            CableError = 10,
            GeneralNetworkError = 11,
            UnspecifiedError = 12,
            UnallocatedNumber = 13,
            AnotherAppGotThatCall = 14,
            DataChannelFailed = 15,
            NoFaxDevice = 0x10,
            FaxTrainingFailed = 0x11,
            FaxRemoteAbort = 0x12,
            FaxLocalAbort = 0x13,
            ModemNegotiationFailed = 20,
            ModemNoAnswer = 0x15,
            ModemCarrierLost = 0x16,
            IncompatibleDestination = 0x17,
            FileAccess = 0x18,
            LowMemory = 0x19,
            IllegalData = 0x1a,
            ConnectTimeout = 0x1b,
            FaxSecureNotSupported = 0x1c,
            FaxPartialErrors = 0x1d
        }
        /// <summary>
        /// Five 16-bit fields; no field is wider than 2 bytes, so Pack=4 adds no padding and the
        /// struct marshals as 10 bytes. Energies are signed, frequencies unsigned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct DualTone
        {
            public short SignalNoiseRatio;
            public short EnergyToneLow;
            public short EnergyToneHigh;
            public ushort FrequencyToneLow;
            public ushort FrequencyToneHigh;
        }
        /// <summary>
        /// Bit 1 is unused; All = 0x3e = 62 = 2+4+8+16+32, the OR of the five report bits.
        /// </summary>
        [Flags]
        public enum DualToneReport : uint
        {
            SignalNoiseRatio = 2,
            EnergyLowTone = 4,
            EnergyHighTone = 8,
            FrequencyLowTone = 0x10,
            FrequencyHighTone = 0x20,
            All = 0x3e
        }
        /// <summary>
        /// Values form bands: 0 to 41 (0x29, with 0x15 named Reserved1), then 100 to 107, 150 to
        /// 152, 200 to 204, 250 to 251, 300, 400 to 401 (0x191 = 401), 500 to 501, 1000 (0x3e8) and
        /// 1100 to 1101 (0x44c, 0x44d). A switch on EventType needs a default branch for numbers
        /// outside these bands.
        /// </summary>
        public enum Event : uint
        {
            IncomingCall = 0,
            CallProgress = 1,
            CallInfo = 2,
            EarlyDataChannelConnected = 3,
            CallConnected = 4,
            CallDisconnected = 5,
            SendVoiceDone = 6,
            FaxPageSent = 7,
            FaxSent = 8,
            FaxPageReceived = 9,
            FaxReceived = 10,
            DataAvailable = 11,
            DataSent = 12,
            DTMFReceived = 13,
            SendDTMFToneEnded = 14,
            ToneDetected = 15,
            SendToneEnded = 0x10,
            HoldCompleted = 0x11,
            RetrieveCompleted = 0x12,
            SetupTransferCompleted = 0x13,
            TransferCompleted = 20,
            Reserved1 = 0x15,
            RecordVoiceEnded = 0x16,
            SendVoiceEnded = 0x17,
            SendVoiceRestarted = 0x18,
            LIConnectCompleted = 0x19,
            LIDisconnected = 0x1a,
            ConferenceInfo = 0x1b,
            Conferenced = 0x1c,
            SendVoiceCanceled = 0x1d,
            CallDisconnectNotify = 30,
            CallHoldNotify = 0x1f,
            CallRetrievedNotify = 0x20,
            CallTransferredNotify = 0x21,
            FaxDocumentSent = 0x22,
            DTMFMaxDigits = 0x23,
            DTMFTerminationDigit = 0x24,
            DTMFInterDigitTimeout = 0x25,
            DTMFInitialDigitTimeout = 0x26,
            DTMFMaxTimeout = 0x27,
            TransferRequested = 40,
            DataChannelStatus = 0x29,
            MonitorCallInitiated = 100,
            MonitorCallConnected = 0x65,
            MonitorCallDisconnected = 0x66,
            MonitorCallInfo = 0x67,
            MonitorFrameReceived = 0x68,
            MonitorRecordEnded = 0x69,
            MonitorStatus = 0x6a,
            MonitorAudioData = 0x6b,
            MWICompleted = 150,
            MWIIndicated = 0x97,
            FlashCompleted = 0x98,
            GenericToneEnded = 200,
            GenericToneDetected = 0xc9,
            GenericToneInfo = 0xca,
            FSKDataDetected = 0xcb,
            CustomToneDetected = 0xcc,
            CallTimer = 250,
            ApplicationTimer = 0xfb,
            AnsweringMachineDetector = 300,
            Sms1MsgReceived = 400,
            SmsError = 0x191,
            DeviceStatusChanged = 500,
            RegistrationStatus = 0x1f5,
            SIPMessageReceived = 0x3e8,
            SpeechRecognizerStatus = 0x44c,
            SpeechRecognizerProgress = 0x44d
        }
        /// <summary>
        /// EventParam1 and EventParam2 are untyped pointers read according to EventType. A delegate
        /// instance handed to native code must stay referenced on the managed side for as long as
        /// native code may call it, because the garbage collector does not track the native
        /// function pointer.
        /// </summary>
        public delegate void EventCallback(IntPtr AppHandle, Event EventType, IntPtr EventParam1, IntPtr EventParam2);
        /// <summary>
        /// Same signature as EventCallback; only the first parameter is named Context instead of
        /// AppHandle.
        /// </summary>
        public delegate void EventCallbackEx(IntPtr Context, Event EventType, IntPtr EventParam1, IntPtr EventParam2);
        /// <summary>
        /// Receives only the context pointer, with no event type or parameters.
        /// </summary>
        public delegate void EventCallbackSignal(IntPtr Context);
        /// <summary>
        /// The three callback modes share the high bit 0x80000000 (0x80000004, 0x80000020,
        /// 0x80000040), while OSEvent = 8 does not set it; those literals exceed int.MaxValue, so
        /// the uint base is required for this to compile.
        /// </summary>
        public enum EventMode : uint
        {
            OSEvent = 8,
            StdCallback = 0x80000004,
            StdCallbackEx = 0x80000020,
            StdCallbackSignal = 0x80000040
        }
        public enum Extension : uint
        {
            FaxFormats = 1
        }
        [Flags]
        public enum FSKDetectorOption : uint
        {
            Default = 0,
            Transparent = 1
        }
        public enum FSKEventType
        {
            Data = 0,
            CarrierOn = 14,
            CarrierOff = 15,
            Preamble = 200
        }
        public enum FSKModulation : uint
        {
            V23 = 1
        }
        /// <summary>
        /// Autodetect and FaxFormatDefault both equal 0, so they compare equal and Enum.ToString of
        /// 0 may return either name; the two cannot be told apart at run time.
        /// </summary>
        public enum FaxFormat : uint
        {
            Autodetect = 0,
            FaxFormatDefault = 0,
            TIFF_ClassF = 1,
            TIFF_ClassFSymmetric = 2,
            SFF = 3,
            TIFF_G3 = 4,
            TIFF_G3Symmetric = 5,
            ColorJPEG = 100,
            ASCII = 200
        }
        /// <summary>
        /// Hex literals are plain numbers, e.g. 0x960 = 2400, 0x2580 = 9600, 0x3840 = 14400;
        /// Automatic is 0.
        /// </summary>
        public enum FaxMaxSpeed : uint
        {
            Automatic = 0,
            Max2400 = 0x960,
            Max4800 = 0x12c0,
            Max7200 = 0x1c20,
            Max9600 = 0x2580,
            Max14400 = 0x3840,
            Max33460 = 0x8340
        }
        /// <summary>
        /// Bits fall in three groups: 1 to 8 in the low nibble, 0x100 to 0x1000, and 0x10000 to
        /// 0x40000; Default = 0 sets none.
        /// </summary>
        [Flags]
        public enum FaxOptions : uint
        {
            Default = 0,
            DisableHighResolution = 1,
            DisableMR = 2,
            DisableMMR = 4,
            DisableECM = 8,
            EnablePolling = 0x100,
            RequestPolling = 0x200,
            ReverseSession = 0x400,
            MultipleDocument = 0x800,
            EnableColor = 0x1000,
            EnableInterrupt = 0x10000,
            RequestInterrupt = 0x20000,
            EnableClearChannel = 0x40000
        }
        public enum FaxPageEnd : uint
        {
            Undefined = 0,
            MPS = 1,
            EOM = 2,
            EOP = 3
        }
        public enum FaxPageQuality : uint
        {
            Perfect = 0,
            Good = 1,
            Acceptable = 2,
            Reject = 3
        }
        public enum FaxResolution : uint
        {
            Standard = 1,
            Fine = 2,
            SuperFine = 3,
            UltraFine = 4
        }
        public enum FaxScanLineMax : uint
        {
            Unknown = 0,
            Max215 = 1,
            Max255 = 2,
            Max303 = 3
        }
        public enum FaxStoreModes : uint
        {
            PerSession = 0,
            PerDocument = 1,
            PerPage = 2
        }
        public enum GenericToneFunction : uint
        {
            GetSupportedServies = 0,
            EnableOperation = 1,
            DisableOperation = 2
        }
        /// <summary>
        /// Four 4-byte fields (bool marshals as a 4-byte BOOL) followed by 1024 (0x400) inline
        /// bytes, 1040 bytes in all; Data must be a 1024-element array when marshaled to native
        /// code, whatever DataLength holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct GenericToneInfo
        {
            public bool Confirmation;
            public uint Info;
            public GenericToneFunction Function;
            public uint DataLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x400)]
            public byte[] Data;
        }
        /// <summary>
        /// Success and the two warnings sit at 0 to 2 while the error codes start at 0x80, with
        /// ErrorMissingParams written as 130 = 0x82, so a test for value &gt;= 0x80 separates
        /// errors from the rest.
        /// </summary>
        public enum GenericToneResult : uint
        {
            Success = 0,
            ParamsShrinked = 1,
            ParamsIgnored = 2,
            ErrorInvalidParams = 0x80,
            ErrorOutOfResource = 0x81,
            ErrorMissingParams = 130
        }
        public enum GenericToneResultType : uint
        {
            SingleToneStart = 1,
            DualToneStart = 2,
            SingleToneStop = 3,
            DualToneStop = 4
        }
        public enum H323Endpoint : uint
        {
            Terminal = 1,
            Gateway = 2
        }
        /// <summary>
        /// Each ByValTStr field is an inline 128-character (0x80) buffer; with the default ANSI
        /// charset that is 128 bytes, giving 4 + 128 + 4 + 4*128 + 4 = 652 bytes. Longer strings
        /// are cut to 127 characters because the last slot holds the terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct H323GatekeeperParams
        {
            public uint Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string GatekeeperAddress;
            public H323Endpoint Type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string Number;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string Aliases;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string Prefixes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string Name;
            public uint RefreshInterval;
        }
        /// <summary>
        /// IdFormat here is a plain uint; cast it to the IdFormat enum (DWORD 0, String 1, Binary
        /// 2) to read it. Data is always 100 inline bytes, making the struct 104 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct IdDescriptor
        {
            public uint IdFormat;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
            public byte[] Data;
        }
        public enum IdFormat : uint
        {
            DWORD,
            String,
            Binary
        }
        /// <summary>
        /// Codes 100 to 104, with 0x65 to 0x68 being 101 to 104.
        /// </summary>
        public enum InitParameterType : uint
        {
            NumIPDevices = 100,
            DisableTDMDevices = 0x65,
            DisableConfActiveTalker = 0x66,
            ConfActiveTalkerNotifyInterval = 0x67,
            ConfDTMFClamping = 0x68
        }
        public enum Layer1Status : uint
        {
            Down = 0,
            Up = 1,
            SyncLost = 2,
            Synchronized = 3
        }
        public enum Layer2Mode : uint
        {
            Permanent = 0,
            OnDemand = 1,
            NoDisconnect = 2
        }
        public enum Layer2Status : uint
        {
            Down = 0,
            Up = 1,
            Closing = 2,
            Activating = 3,
            Initializing = 4
        }
        /// <summary>
        /// Grouped by tens: ALaw and ULaw at 0 and 1, G722 variants at 10 and 11, PCM16 sample
        /// rates at 20 to 24.
        /// </summary>
        public enum LineCodec : uint
        {
            ALaw = 0,
            ULaw = 1,
            G722 = 10,
            G722_G711 = 11,
            PCM16_8KHz = 20,
            PCM16_16KHz = 21,
            PCM16_24KHz = 22,
            PCM16_32KHz = 23,
            PCM16_48KHz = 24
        }
        /// <summary>
        /// All sixteen fields marshal as 4 bytes (each bool as a Win32 BOOL, LineCodec through its
        /// uint base), so the block is 64 bytes and each field sits at its index times 4, e.g.
        /// CapiControllerId at offset 20.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct LineDeviceInfo
        {
            public uint Size;
            public uint Channels;
            public bool bModemSupported;
            public bool bFaxSupported;
            public bool bVoIPSupport;
            public uint CapiControllerId;
            public LineCodec LineCodec;
            public bool bLISupported;
            public uint SerialNumber;
            public uint HardwareLineIndex;
            public bool bExtVoiceSupported;
            public bool bHoldRetrieveSupported;
            public bool bTransferSupported;
            public bool bForwardSupported;
            public bool bCallDeflectionSupported;
            public bool bManagementSupported;
        }
        /// <summary>
        /// 4 + 4*128 + 4 + 4 = 524 bytes in ANSI; DefaultMaxSpeed takes a FaxMaxSpeed code and
        /// FaxOptions an OR of FaxOptions bits.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct LineDeviceParamsFax
        {
            public uint Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string LocalNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string LocalSubAddress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string LocalFaxId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string FaxHeadLine;
            public FaxMaxSpeed DefaultMaxSpeed;
            public FaxOptions FaxOptions;
        }
        /// <summary>
        /// 4 + 2*128 + 4 = 264 bytes in ANSI; VoiceOptions is an untyped uint.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct LineDeviceParamsVoice
        {
            public uint Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string LocalNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string LocalSubAddress;
            public uint VoiceOptions;
        }
        /// <summary>
        /// AllVoice 0x10032 = Telephony 0x10000 | Audio7KHz 0x20 | Audio3_1KHz 0x10 | Speech 2, and
        /// AllSMS 0x10012 is the same without Audio7KHz. All sets every bit, so any HasFlag test
        /// against it succeeds.
        /// </summary>
        [Flags]
        public enum ListenType : uint
        {
            None = 0,
            All = uint.MaxValue,
            AllSMS = 0x10012,
            AllVoice = 0x10032,
            Speech = 2,
            Audio3_1KHz = 0x10,
            Audio7KHz = 0x20,
            Telephony = 0x10000,
            FaxG3 = 0x20000
        }
        /// <summary>
        /// The three number strings are 128-character inline buffers truncated to 127 characters
        /// plus terminator; Time is an embedded struct whose marshaled size adds to this one's.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct MWIActivateParams
        {
            public uint Size;
            public uint Handle;
            public uint Service;
            public uint NumMessages;
            public MessageStatus Status;
            public uint Reference;
            public MessageInvokeMode InvokeMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string ReceivingUserNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string ControllingUserNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string ControllingUserProvidedNumber;
            public Time Time;
        }
        /// <summary>
        /// Four uints followed by two 128-character buffers, 16 + 256 = 272 bytes in ANSI; it keeps
        /// the same leading Size, Handle, Service order as MWIActivateParams.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct MWIDeactivateParams
        {
            public uint Size;
            public uint Handle;
            public uint Service;
            public MessageInvokeMode InvokeMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string ReceivingUserNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x80)]
            public string ControllingUserNumber;
        }
        /// <summary>
        /// Implicit values 0 to 3 in declaration order.
        /// </summary>
        public enum MessageInvokeMode : uint
        {
            MessageInvokeDeferred,
            MessageInvokeImmediate,
            MessageInvokeCombined,
            MessageInvokeSupress
        }
        /// <summary>
        /// Both values sit at the top of the uint range: uint.MaxValue (0xffffffff) and one below
        /// it, 0xfffffffe.
        /// </summary>
        public enum MessageNumberInfo : uint
        {
            MessageNumberUnknown = 0xfffffffe,
            MessageNumberNotAvailable = uint.MaxValue
        }
        /// <summary>
        /// MessageAdded 0 and MessageRemoved 1 are implicit; MessageUnknown jumps to 0xffff
        /// (65535).
        /// </summary>
        public enum MessageStatus : uint
        {
            MessageAdded,
            MessageRemoved,
            MessageUnknown = 0xffff
        }
        public enum ModemDisconnectReasons : uint
        {
            Normal = 0,
            DialError = 1,
            Incompatibility = 2,
            TrainingTimeout = 3,
            NoCarrier = 4,
            CarrierLoss = 5,
            FrameReject = 6,
            V42bisInconsistency = 7,
            ApplicationAbort = 8,
            FatalDSPError = 9,
            TimeoutEstablishment = 10,
            TimeoutPolling = 11,
            RetriesTxExceeded = 12,
            RetriesRxExceeded = 13,
            RetransmissionsTxExceeded = 14,
            RetransmissionsRxExceeded = 15
        }
        /// <summary>
        /// Every Sync* member includes the Synchronous bit 0x80000000, e.g. SyncV22Normal
        /// 0x80100000 = Synchronous | 0x100000, so HasFlag(Synchronous) is true for each of them.
        /// ParityOdd (4) and ParityEven (8) are separate bits.
        /// </summary>
        [Flags]
        public enum ModemOption : uint
        {
            Default = 0,
            BitsPerChar7 = 1,
            StopBits2 = 2,
            ParityOdd = 4,
            ParityEven = 8,
            DisableRetrain = 0x10,
            DisableCompression = 0x20,
            DisableV42 = 0x40,
            DisableMNP = 0x80,
            ForceReliable = 0x100,
            DisableAnswerTone = 0x1000,
            EnableAutoMode = 0x2000,
            SDLCEnable = 0x10000,
            Synchronous = 0x80000000,
            SyncV22Normal = 0x80100000,
            SyncEnableV22bis = 0x80200000,
            SyncEnableV22FastSetup = 0x80400000,
            SyncEnableV22BisFastSetup = 0x82000000,
            SyncEnableV29FastSetup = 0x80800000,
            SyncSDLCExtModuloMode = 0x81000000
        }
        public enum ModemTransportProtocol : uint
        {
            None = 0,
            PACK8 = 1,
            HDLCOverAsync = 2
        }
        public enum ModulationClass : uint
        {
            None = 0,
            InClass = 1,
            V100 = 2,
            V8 = 3
        }
        /// <summary>
        /// RecordingGain and ConnectEnergy are signed, so negative values marshal unchanged;
        /// DefaultAudioFormat is an embedded AudioFormat whose width adds to the 16 bytes before
        /// it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct MonitorAnalogParams
        {
            public uint Size;
            public int RecordingGain;
            public int ConnectEnergy;
            public uint ConnectSilenceTimeout;
            public AudioFormat DefaultAudioFormat;
        }
        /// <summary>
        /// Implicit int values None 0, Message 1, Layer3 2, Layer2 3, so Layer3 comes before Layer2
        /// numerically.
        /// </summary>
        public enum MonitorFrameReportMode
        {
            None,
            Message,
            Layer3,
            Layer2
        }
        /// <summary>
        /// Power-of-two values from 1 to 0x80 with 0x40 unused; without a [Flags] attribute,
        /// ToString of a combination prints a number rather than names.
        /// </summary>
        public enum MonitorOption
        {
            Polarity = 1,
            ConnectOnEnergy = 2,
            DisableCPAOnConnect = 4,
            DisableCPAOnDisconnect = 8,
            DisableStandardTones = 0x10,
            DisableFSK = 0x20,
            DisableCPA = 0x80
        }
        public enum MonitorR2Variant : uint
        {
            None = 0,
            Basic = 1,
            India = 2,
            Brazil = 3,
            Mexico = 4
        }
        public enum MonitorSource : uint
        {
            Originator = 1,
            Answerer = 2,
            MonitorDeviceAToDeviceB = 3,
            MonitorDeviceBToDeviceA = 4,
            Both = 5,
            Mixed = 6
        }
        public enum MonitorStatus : uint
        {
            MonitorStarted = 1,
            MonitorStopped = 2,
            MonitorErrorStarting = 3,
            MonitorLayer1Up = 4,
            MonitorLayer1Down = 5
        }
        /// <summary>
        /// Four 4-byte fields, 16 bytes; RecordingGain is the only signed one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct MonitorT1CASParams
        {
            public uint Size;
            public int RecordingGain;
            public uint ConnectSilenceTimeout;
            public uint DigitCountToSignalCall;
        }
        public enum MonitorT1CASVariant : uint
        {
            None = 0,
            LoopStart = 1,
            GroundStart = 2,
            WinkStart = 3
        }
        public enum MrcpVersion
        {
            V1 = 1,
            V2 = 2
        }
        /// <summary>
        /// MF1 to MF9 are 0xf1 to 0xf9 and MF0 is 250 = 0xfa; MFStart is 0xfd and MFStop 0xff,
        /// leaving 0xfb, 0xfc and 0xfe unnamed.
        /// </summary>
        public enum MultiFrequencyTone : uint
        {
            MF1 = 0xf1,
            MF2 = 0xf2,
            MF3 = 0xf3,
            MF4 = 0xf4,
            MF5 = 0xf5,
            MF6 = 0xf6,
            MF7 = 0xf7,
            MF8 = 0xf8,
            MF9 = 0xf9,
            MF0 = 250,
            MFStart = 0xfd,
            MFStop = 0xff
        }
        /// <summary>
        /// Values 0, 1, 3, 8 and 9; 2 and 4 to 7 have no member.
        /// </summary>
        public enum NumberId : uint
        {
            Unknown = 0,
            ISDNTelephony = 1,
            Data = 3,
            National = 8,
            Private = 9
        }
        /// <summary>
        /// Four uint-based enum fields, 16 bytes; a zeroed instance reads as Unkown, Unknown,
        /// Allowed, User.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct NumberInformation
        {
            public NumberType TypeOfNumber;
            public NumberId NumberIdentification;
            public NumberPresentation Presentation;
            public NumberScreening Screening;
        }
        public enum NumberPresentation : uint
        {
            Allowed = 0,
            Restricted = 1,
            NotAvailable = 2
        }
        public enum NumberScreening : uint
        {
            User = 0,
            UserPassed = 1,
            UserFailed = 2,
            Network = 3
        }
        /// <summary>
        /// 5 has no member; Abbreviated follows Subscriber at 6.
        /// </summary>
        public enum NumberType : uint
        {
            Unkown = 0,
            International = 1,
            National = 2,
            Network = 3,
            Subscriber = 4,
            Abbreviated = 6
        }

        /// <summary>
        /// Explicitly int-based, unlike ParityDetectMode below; Unknown 0 and None 1 differ, so a
        /// zeroed value reads as Unknown rather than None.
        /// </summary>
        public enum Parity : int
        {
            Unknown = 0,
            None = 1,
            Odd = 2,
            Even = 3
        }
        /// <summary>
        /// TranspEvenOdd 3 equals TranspEven | TranspOdd.
        /// </summary>
        public enum ParityDetectMode : uint
        {
            Disabled = 0,
            TranspEven = 1,
            TranspOdd = 2,
            TranspEvenOdd = 3
        }
        [Flags]
        public enum PayloadOption : uint
        {
            DisableVoiceActivityDetection = 0,
            DisableComfortNoise = 1,
            DisableDTMFDetection = 2,
            DisableDTMFGeneration = 3,
            /// <summary>
            /// At 4 this member uses its own bit, so OR-ing it with any other member leaves that
            /// member's value intact in the low two bits.
            /// </summary>
            G723LowCodingRate = 4
        }
    }
}
