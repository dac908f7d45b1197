/*
 * Exercises the DSAPI wrapper against the native library: init parameters, callback and event
 * registration, call properties, voice and tone calls, monitor, SIP and speech queries, and the
 * time helpers. Each test takes fresh call handles from Native.NewCall, so state the library keeps
 * for one handle cannot affect another test. Some native calls read their input from files named
 * by environment variables, which Native.UseFile writes and exports through libc. The tests expect
 * null or malformed managed arguments to throw, and expect every other failure to come back as a
 * ReturnCode.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using DivaServer;
using Xunit;
using static DivaServer.DSAPI;

// The native library keeps process-wide state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DivaServer.Tests
{
    static class Native
    {
        /// <summary>
        /// Starts at a fixed base and only grows, so the first handle is 0x1001, then 0x1002;
        /// Interlocked keeps values distinct even across threads.
        /// </summary>
        static long lastCall = 0x1000;

        /// <summary>A call handle no other test uses.</summary>
        public static IntPtr NewCall() => new IntPtr(Interlocked.Increment(ref lastCall));

        // Environment.SetEnvironmentVariable does not reach the native getenv on Linux.
        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);

        /// <summary>Writes text to a file and points the native library's variable at it.</summary>
        public static void UseFile(string variable, string text)
        {
            // The file name comes from the variable name, so DSSDK_SIP_MESSAGE becomes
            // DSSDK_SIP_MESSAGE.txt in the temp folder, and a second call for the same variable
            // overwrites the file.
            string path = Path.Combine(Path.GetTempPath(), variable + ".txt");
            File.WriteAllText(path, text);
            // The last argument 1 replaces any earlier value, so the latest UseFile wins; the
            // return value is ignored.
            setenv(variable, path, 1);
        }
    }

    public class LibraryInitTests
    {
        [Fact]
        public void GlobalAndDeviceParametersAreSet()
        {
            Assert.Equal(ReturnCode.Success, SetInitParameter(InitParameterType.NumIPDevices, 2));
            Assert.Equal(ReturnCode.Success, SetDeviceInitParameter(1, DeviceInitParameterType.MaxChannels, 30));
            Assert.Equal(ReturnCode.Success, SetDeviceInitParameter(1, DeviceInitParameterType.Proxy, "proxy.local"));
        }

        [Fact]
        public void UnknownTypesAndNullStringsAreRefused()
        {
            // The casts give type values that the tests expect the library to refuse with a return
            // code rather than an exception.
            Assert.Equal(ReturnCode.ErrorInvalidParameter, SetInitParameter((InitParameterType)1, 2));
            Assert.Equal(ReturnCode.ErrorInvalidParameter, SetDeviceInitParameter(1, (DeviceInitParameterType)99, 1));
            // The string cast picks the string overload, so the null reaches that overload's
            // argument check and throws.
            Assert.Throws<ArgumentNullException>(() => SetDeviceInitParameter(1, DeviceInitParameterType.ProxyUser, (string)null));
        }
    }

    public class EventHandlerTests
    {
        /// <summary>
        /// Static fields keep these delegates reachable for as long as the native side may hold
        /// them.
        /// </summary>
        static readonly EventCallback callback = (app, type, p1, p2) => { };
        static readonly EventCallbackSignal signal = context => { };

        [Fact]
        public void EveryKindOfHandlerIsRegistered()
        {
            using var autoReset = new AutoResetEvent(false);
            Assert.Equal(ReturnCode.Success, RegisterCallback(out IntPtr h1, callback, 10, 0, 0));
            Assert.Equal(ReturnCode.Success, RegisterCallbackEx(out IntPtr h2, (c, t, p1, p2) => { }, new IntPtr(7), 10, 0, 0));
            Assert.Equal(ReturnCode.Success, RegisterCallbackSignal(out IntPtr h3, signal, new IntPtr(7), 10, 0, 0));
            Assert.Equal(ReturnCode.Success, RegisterEvent(out IntPtr h4, new IntPtr(42), 10, 0, 0));
            // Both RegisterEvent overloads are covered: one takes a raw handle, the other an
            // AutoResetEvent.
            Assert.Equal(ReturnCode.Success, RegisterEvent(out IntPtr h5, autoReset, 10, 0, 0));
            // Distinct together with the nonzero filter requires all five handles to be different
            // and none of them zero.
            Assert.Equal(5, new[] { h1, h2, h3, h4, h5 }.Distinct().Count(h => h != IntPtr.Zero));
        }

        [Fact]
        public void NullAutoResetEventThrows()
        {
            Assert.Throws<ArgumentNullException>(() => RegisterEvent(out _, (AutoResetEvent)null, 10, 0, 0));
        }
    }

    public class CallPropertyTests
    {
        [Fact]
        public void NumberIsSetAndReadBack()
        {
            IntPtr call = Native.NewCall();
            // The u suffix selects the uint overload, and the same overload type is read back.
            Assert.Equal(ReturnCode.Success, SetCallProperties(call, CallPropertyType.TxSpeed, 64000u));
            Assert.Equal(ReturnCode.Success, GetCallProperties(call, CallPropertyType.TxSpeed, out uint value));
            Assert.Equal(64000u, value);
        }

        [Fact]
        public void StringAndBinaryDataAreSet()
        {
            IntPtr call = Native.NewCall();
            // The buffer holds 255 bytes, but nDataLength marks only the first 3 as used.
            var data = new BinaryData { nDataLength = 3, Data = new byte[255] };
            Assert.Equal(ReturnCode.Success, SetCallProperties(call, CallPropertyType.CalledNumber, "4930123"));
            Assert.Equal(ReturnCode.Success, SetCallProperties(call, CallPropertyType.UserUserInfo, ref data));
        }

        [Fact]
        public void BadBinaryDataThrowsBeforeTheCall()
        {
            var noData = new BinaryData { nDataLength = 1 };
            var tooLong = new BinaryData { nDataLength = 5, Data = new byte[4] };
            // A missing Data array throws ArgumentNullException, and an nDataLength of 5 over a
            // 4-byte array throws ArgumentException; both throw before any native result comes
            // back.
            Assert.Throws<ArgumentNullException>(() => SetCallProperties(Native.NewCall(), CallPropertyType.LLC, ref noData));
            Assert.Throws<ArgumentException>(() => SetCallProperties(Native.NewCall(), CallPropertyType.LLC, ref tooLong));
        }

        [Fact]
        public void V18FramingKeepsStopBitsApartFromParity()
        {
            IntPtr call = Native.NewCall();
            var framing = V18Framing.V18DataBits8 | V18Framing.V18ParityNo | V18Framing.V18StopBits2;
            SetCallProperties(call, CallPropertyType.V18AsyncFormatV21, (uint)framing);
            GetCallProperties(call, CallPropertyType.V18AsyncFormatV21, out uint value);
            // The read-back value must differ from the even-parity value without the stop-bit
            // flag, so the stop-bit flag is not read back as a parity setting.
            Assert.NotEqual((uint)(V18Framing.V18DataBits8 | V18Framing.V18ParityEven), value);
        }

        [Fact]
        public void ReadingAPropertyNeverSetGivesNoData()
        {
            IntPtr call = Native.NewCall();
            // Setting any property makes the handle known. On that handle an unset property gives
            // ErrorNoDataAvailable, while a never-used handle gives ErrorInvalidHandle.
            SetCallProperties(call, CallPropertyType.TxSpeed, 1u);
            Assert.Equal(ReturnCode.ErrorNoDataAvailable, GetCallProperties(call, CallPropertyType.RxSpeed, out _));
            Assert.Equal(ReturnCode.ErrorInvalidHandle, GetCallProperties(Native.NewCall(), CallPropertyType.RxSpeed, out _));
        }
    }

    public class VoiceAndToneTests
    {
        /// <summary>
        /// Size is filled from the marshalled struct size rather than a constant.
        /// </summary>
        static VoiceDescriptorFile FileDescriptor(string path) => new VoiceDescriptorFile {
            Size = (uint)Marshal.SizeOf(typeof(VoiceDescriptorFile)), DataSource = VoiceDataSource.File,
            DataFormat = AudioFormat.ALaw8K8BitMono, pFilename = path };

        [Fact]
        public void FileAndMemoryDescriptorsAreSent()
        {
            string path = Path.GetTempFileName();
            // The file holds only zero bytes; the test only needs it to exist and open.
            File.WriteAllBytes(path, new byte[800]);
            // The unmanaged buffer must outlive the send, so it is freed in the finally block
            // after the call returns.
            IntPtr memory = Marshal.AllocHGlobal(160);
            try {
                // One ArrayList mixes both descriptor struct types, so the wrapper has to handle
                // each element by its type.
                var list = new ArrayList { FileDescriptor(path), new VoiceDescriptorMemory {
                    Size = (uint)Marshal.SizeOf(typeof(VoiceDescriptorMemory)), DataSource = VoiceDataSource.Memory,
                    DataLength = 160, pBuffer = memory } };
                Assert.Equal(ReturnCode.Success, SendVoiceEx(Native.NewCall(), list, false, 0));
            } finally {
                Marshal.FreeHGlobal(memory);
                File.Delete(path);
            }
        }

        [Fact]
        public void BadDescriptorListsFail()
        {
            var missing = new ArrayList { FileDescriptor(Path.Combine(Path.GetTempPath(), "no-such-voice.wav")) };
            // A missing file comes back as ErrorOpenFile; a non-descriptor element and a null list
            // throw instead.
            Assert.Equal(ReturnCode.ErrorOpenFile, SendVoiceEx(Native.NewCall(), missing, false, 0));
            Assert.Throws<ArgumentException>(() => SendVoiceEx(Native.NewCall(), new ArrayList { "voice" }, false, 0));
            Assert.Throws<ArgumentNullException>(() => SendVoiceEx(Native.NewCall(), null, false, 0));
        }

        [Fact]
        public void AnsweringMachineDetectorIsEnabled()
        {
            Assert.Equal(ReturnCode.Success, EnableAnsweringMachineDetector(Native.NewCall(), 3000, 500));
        }

        [Fact]
        public void CustomTonesAreCheckedAndSpecified()
        {
            var tone = new ToneDefinition { Frequency1 = 425, Duration = 500, Pause = 500 };
            Assert.Equal(ReturnCode.Success, SpecifyCustomTone(Native.NewCall(), 1, 3, new ArrayList { tone, tone }));
            // Only Duration changes between the two calls, so the ErrorInvalidParameter is
            // attributed to a zero duration.
            tone.Duration = 0;
            Assert.Equal(ReturnCode.ErrorInvalidParameter, SpecifyCustomTone(Native.NewCall(), 1, 3, new ArrayList { tone }));
        }
    }

    public class MonitorSipAndSpeechTests
    {
        [Fact]
        public void CallTimeStatisticsGiveTheSetupTime()
        {
            IntPtr call = Native.NewCall();
            var stats = new CallTimeStatistics();
            // The property set makes the handle known, which the statistics call needs; a fresh
            // handle gives ErrorInvalidHandle.
            SetCallProperties(call, CallPropertyType.TxSpeed, 1u);
            Assert.Equal(ReturnCode.Success, MonitorGetCallTimeStatistics(new IntPtr(1), call, ref stats));
            // Only the date is compared, since the exact setup time depends on when the test ran.
            Assert.Equal(DateTime.Today, ToDateTime(stats.SetupTime).Date);
            Assert.Equal(ReturnCode.ErrorInvalidHandle, MonitorGetCallTimeStatistics(new IntPtr(1), Native.NewCall(), ref stats));
        }

        [Fact]
        public void SipHeaderIsReadWithItsSize()
        {
            Native.UseFile("DSSDK_SIP_MESSAGE", "INVITE sip:100@pbx.local SIP/2.0\r\nServer: PBX/1.0\r\nContent-Length: 0\r\n\r\n");
            var buffer = new StringBuilder(64);
            // The lower-case name still finds the Server header, so the test expects the lookup to
            // ignore case.
            Assert.Equal(ReturnCode.Success, GetSIPHeader(Native.NewCall(), IntPtr.Zero, "server", buffer, out uint needed));
            Assert.Equal("PBX/1.0", buffer.ToString());
            // needed counts the terminator: "PBX/1.0" is 7 characters plus 1, which gives 8.
            Assert.Equal(8u, needed);
            // A 4-character buffer is too small, yet needed still reports the full 8, so a caller
            // can retry with the right size.
            Assert.Equal(ReturnCode.ErrorInsufficientBuffer, GetSIPHeader(Native.NewCall(), IntPtr.Zero, "Server", new StringBuilder(4), out needed));
            Assert.Equal(8u, needed);
            Assert.Throws<ArgumentNullException>(() => GetSIPHeader(Native.NewCall(), IntPtr.Zero, null, buffer, out _));
            Assert.Throws<ArgumentNullException>(() => GetSIPHeader(Native.NewCall(), IntPtr.Zero, "Server", null, out _));
        }

        [Fact]
        public void SpeechResultAndDetailsAreRead()
        {
            Native.UseFile("DSSDK_SPEECH_RESULT", "Interpretation: yes please\nGrammar: yesno\nContent: yes\nConfidence: 2\n");
            IntPtr call = Native.NewCall();
            var buffer = new StringBuilder(64);
            Assert.Equal(ReturnCode.Success, GetSpeechRecognizerResult(call, buffer, out uint size, out uint confidence));
            // The size follows the same rule: "yes please" is 10 characters plus the terminator,
            // which gives 11.
            Assert.Equal(("yes please", 11u, 2u), (buffer.ToString(), size, confidence));
            foreach (var (type, expected) in new[] { (SpeechRecognizerResultType.DivaSpeechRecognizerResultInterpretation, "yes please"),
                (SpeechRecognizerResultType.DivaSpeechRecognizerResultGrammar, "yesno"), (SpeechRecognizerResultType.DivaSpeechRecognizerResultContent, "yes") }) {
                Assert.Equal(ReturnCode.Success, GetSpeechRecognizerResultDetails(call, type, buffer, out size));
                // Each detail reports its text length plus one, so "yesno" gives 6.
                Assert.Equal((expected, (uint)expected.Length + 1), (buffer.ToString(), size));
            }
            // A 5-character buffer cannot hold the 11 needed, and the size is still reported.
            Assert.Equal(ReturnCode.ErrorInsufficientBuffer, GetSpeechRecognizerResult(call, new StringBuilder(5), out size, out _));
            Assert.Equal(11u, size);
        }
    }

    public class TimeHelperTests
    {
        [Fact]
        public void DateTimeSurvivesARoundTrip()
        {
            var moment = new DateTime(2026, 12, 14, 9, 30, 15, 250);
            Time t = ToDSAPITime(moment);
            // ToDSAPITime must fill in the day of week from the date, not just copy the date
            // fields.
            Assert.Equal((ushort)DayOfWeek.Monday, t.wDayOfWeek);
            // The round trip keeps everything down to milliseconds.
            Assert.Equal(moment, ToDateTime(t));
        }

        [Fact]
        public void InvalidTimeThrows()
        {
            Time t = ToDSAPITime(DateTime.Now);
            // Month 13 cannot form a date, and the test expects ToDateTime to throw
            // ArgumentOutOfRangeException rather than adjust the value.
            t.wMonth = 13;
            Assert.Throws<ArgumentOutOfRangeException>(() => ToDateTime(t));
        }
    }
}
