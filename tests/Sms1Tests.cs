/*
 * Tests the SMS1 driver wrapper by sending each kind of PDU on a call and checking what comes back
 * through the registered callback. SmsLine registers a callback, starts the driver and announces a
 * call; its Dispose stops the driver again. The callback dispatches each received message into a
 * Recorder and stores the result of releasing it. Tests read the Recorder right after each send,
 * so they expect the callback to have run by the time the send returns. Other tests cover the
 * driver's state checks, dispatch of malformed messages, the other callback kinds and the SMS time
 * conversions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using DivaServer;
using Xunit;
using static DivaServer.DSAPI;

namespace DivaServer.Tests
{
    /// <summary>Keeps every message a handler method receives.</summary>
    sealed class Recorder : SMS1.MessageHandler
    {
        /// <summary>
        /// Success carries the report flag; non-report methods record true, and a caught exception
        /// is recorded under its type name with false.
        /// </summary>
        public readonly List<(string Method, object Value, bool Success)> Received = new();

        /// <summary>
        /// Fails unless exactly one message arrived; clearing before the comparison leaves the list
        /// empty for the next send.
        /// </summary>
        public object Single(string method, bool success = true)
        {
            var entry = Assert.Single(Received);
            Received.Clear();
            Assert.Equal((method, success), (entry.Method, entry.Success));
            return entry.Value;
        }

        public void OnCommand(SMS1.RXCommandPDU pdu) => Received.Add((nameof(OnCommand), pdu, true));
        public void OnSubmit(SMS1.RXSubmitPDU pdu) => Received.Add((nameof(OnSubmit), pdu, true));
        public void OnDeliver(SMS1.RXDeliverPDU pdu) => Received.Add((nameof(OnDeliver), pdu, true));
        public void OnSubmitReport(SMS1.RXReportPDU pdu, bool success) => Received.Add((nameof(OnSubmitReport), pdu, success));
        public void OnDeliverReport(SMS1.RXReportPDU pdu, bool success) => Received.Add((nameof(OnDeliverReport), pdu, success));
        public void OnStatusReport(SMS1.RXStatRepPDU pdu) => Received.Add((nameof(OnStatusReport), pdu, true));
        /// <summary>
        /// A release indication carries no payload, so Value is null.
        /// </summary>
        public void OnReleaseInd() => Received.Add((nameof(OnReleaseInd), null, true));
        public void OnRejected(SMS1.TLDataRejCause cause) => Received.Add((nameof(OnRejected), cause, true));
        public void OnDataLinkError(SMS1.TLDataRejCause cause) => Received.Add((nameof(OnDataLinkError), cause, true));
    }

    /// <summary>An application with a registered callback, the SMS driver started for it and one call announced.</summary>
    sealed class SmsLine : IDisposable
    {
        public readonly Recorder Handler = new Recorder();
        public readonly IntPtr Call = Native.NewCall();
        /// <summary>
        /// Starts as UT_INIT_FAIL, so an unchanged value shows that no message was released; each
        /// received message overwrites it.
        /// </summary>
        public SMS1.Error Released = SMS1.Error.UT_INIT_FAIL;
        /// <summary>
        /// The field ties the delegate's lifetime to the SmsLine, so it stays reachable while the
        /// driver runs.
        /// </summary>
        readonly EventCallback callback;

        public SmsLine(bool establish = true)
        {
            callback = (app, type, call, message) => {
                if (type != Event.Sms1MsgReceived) return;
                // A failed dispatch becomes a recorded entry instead of propagating out of the
                // callback, so Single reports the exception type by name.
                try { SMS1.TranslateAndDispatchMessage(message, Handler); }
                catch (Exception e) { Handler.Received.Add((e.GetType().Name, e, false)); }
                // Release runs after dispatch, whether it succeeded or not.
                Released = SMS1.ReleaseMsgReceived(call, message);
            };
            Assert.Equal(ReturnCode.Success, RegisterCallback(out IntPtr app, callback, 10, 0, 0));
            Assert.Equal(SMS1.Error.SUCCESS, SmsTests.Start(app));
            Assert.Equal(SMS1.Error.SUCCESS, SMS1.NewCall(Call, false));
            // Passing false leaves the link down for tests that need to send before it exists.
            if (establish) Assert.Equal(SMS1.Error.SUCCESS, SMS1.LinkEstablish(Call));
        }

        /// <summary>
        /// Only the driver is stopped; the callback registration stays in place.
        /// </summary>
        public void Dispose() => SMS1.Stop();
    }

    public class SmsTests
    {
        internal static SMS1.Error Start(IntPtr app)
        {
            // Same client settings as the example program, with larger limits.
            var parameters = new SMS1.Parameters { sms1_app_type = SMS1.AppType.CLIENT, app_h = app,
                max_number_calls = 4, max_number_l2_events = 20, max_number_l3_events = 20 };
            return SMS1.Start(ref parameters);
        }

        static SMS1.UserData Text(string text)
        {
            // data_length is always the full ASCII length, even where the copy stops at the buffer
            // size; the 185-character test depends on that length.
            byte[] bytes = Encoding.ASCII.GetBytes(text), data = new byte[SMS1.MAX_DATA_LENGTH];
            Array.Copy(bytes, data, Math.Min(bytes.Length, data.Length));
            return new SMS1.UserData { data_length = (uint)bytes.Length, data = data };
        }

        /// <summary>
        /// Only data_length bytes are decoded, so the zero padding is left out.
        /// </summary>
        static string Text(SMS1.UserData userData) => Encoding.ASCII.GetString(userData.data, 0, (int)userData.data_length);

        static SMS1.Address Number(string digits) => new SMS1.Address { type_number = NumberType.International, value = digits };

        [Fact]
        public void DriverStartsOnceAndKnowsItsCalls()
        {
            IntPtr call = Native.NewCall();
            // Before any Start, the driver refuses new calls with L3_NOT_RUNNING.
            Assert.Equal(SMS1.Error.L3_NOT_RUNNING, SMS1.NewCall(call, true));
            using (var line = new SmsLine(establish: false)) {
                // A Start with a zero application handle while the driver is running gives
                // UT_INIT_FAIL.
                Assert.Equal(SMS1.Error.UT_INIT_FAIL, Start(IntPtr.Zero));
                // Announcing the same handle twice and using a handle never announced both give
                // GEN_INV_CALL_HANDLE.
                Assert.Equal(SMS1.Error.GEN_INV_CALL_HANDLE, SMS1.NewCall(line.Call, true));
                Assert.Equal(SMS1.Error.GEN_INV_CALL_HANDLE, SMS1.LinkEstablish(call));
                Assert.Equal(SMS1.Error.GEN_INV_CALL_HANDLE, SMS1.DeleteCall(call));
                Assert.Equal(SMS1.Error.SUCCESS, SMS1.DeleteCall(line.Call));
                // Once deleted, the call is unknown again, so sending on it fails the same way.
                Assert.Equal(SMS1.Error.GEN_INV_CALL_HANDLE, SMS1.SendSubmitPDU(line.Call, new SMS1.TXSubmitPDU { user_data = Text("") }));
            }
            // The using block has stopped the driver, so it reports L3_NOT_RUNNING again.
            Assert.Equal(SMS1.Error.L3_NOT_RUNNING, SMS1.LinkRelease(call));
        }

        [Fact]
        public void SubmitComesBackWithItsFields()
        {
            using var line = new SmsLine();
            var pdu = new SMS1.TXSubmitPDU { reply_path = true, message_reference = 42, destination_address = Number("491701234567"),
                protocol_identifier = SMS1.PID.INTERNET_EMAIL,
                tx_dcs = new SMS1.TX_DCS { raw_dcs = 4, decoded_dcs = new SMS1.DecodedDCS { alphabet = SMS1.DCSAlphabet.EIGHT_BIT_USER_DATA } },
                validity_period = new SMS1.ValidityPeriod { format = SMS1.ValidityPeriodFormat.RELATIVE, relative = 167 },
                user_data = Text("hello") };
            Assert.Equal(SMS1.Error.SUCCESS, SMS1.SendSubmitPDU(line.Call, pdu));
            var rx = (SMS1.RXSubmitPDU)line.Handler.Single("OnSubmit");
            // The callback stored the release result while the send was still running.
            Assert.Equal(SMS1.Error.SUCCESS, line.Released);
            // reject_duplicates was never set and comes back false; the number type survives the
            // round trip.
            Assert.Equal((SMS1.Error.SUCCESS, true, false, (byte)42, "491701234567", NumberType.International, SMS1.PID.INTERNET_EMAIL),
                (rx.error, rx.reply_path, rx.reject_duplicates, rx.message_reference, rx.destination_address.value, rx.destination_address.type_number, rx.protocol_identifier));
            Assert.Equal(((byte)4, SMS1.DCSAlphabet.EIGHT_BIT_USER_DATA, 167u), (rx.raw_dcs, rx.decoded_dcs.alphabet, rx.validity_period.relative));
            Assert.Equal("hello", Text(rx.user_data));
            // The driver stamps the submit with the current time, so the test allows one minute
            // either way.
            Assert.InRange(rx.service_centre_time_stamp.ToLocalTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void DeliverCommandAndStatusReportReachTheirMethods()
        {
            using var line = new SmsLine();
            var stamp = new SMS1.Time { year = 26, month = 12, day = 14, hour = 10, gmt_offset = 60 };
            SMS1.SendDeliverPDU(line.Call, new SMS1.TXDeliverPDU { more_messages_to_send = true, originating_address = Number("4930"),
                service_centre_time_stamp = stamp, user_data = Text("delivered") });
            var deliver = (SMS1.RXDeliverPDU)line.Handler.Single("OnDeliver");
            Assert.Equal((true, "4930", stamp, "delivered"), (deliver.more_messages_to_send, deliver.originating_address.value, deliver.service_centre_time_stamp, Text(deliver.user_data)));

            // Empty user data is still passed as a full fixed-size buffer, with data_length 0.
            SMS1.SendCommandPDU(line.Call, new SMS1.TXCommandPDU { message_reference = 9, command_type = SMS1.CommandType.DELETE_SUBMITTED_SM,
                message_number = 3, destination_address = Number("4989"), user_data = Text("") });
            var command = (SMS1.RXCommandPDU)line.Handler.Single("OnCommand");
            Assert.Equal(((byte)9, SMS1.CommandType.DELETE_SUBMITTED_SM, (byte)3, "4989"),
                (command.message_reference, command.command_type, command.message_number, command.destination_address.value));

            SMS1.SendStatRepPDU(line.Call, new SMS1.TXStatRepPDU { message_reference = 7, status = SMS1.Status.SM_REPLACED, recipient_address = Number("4940"),
                use_protocol_identifier = true, protocol_identifier = SMS1.PID.TELEX, discharge_time = stamp, user_data = Text("report") });
            var status = (SMS1.RXStatRepPDU)line.Handler.Single("OnStatusReport");
            // pid_received follows use_protocol_identifier, and dcs_received stays false because
            // no coding scheme was requested.
            Assert.Equal(((byte)7, SMS1.Status.SM_REPLACED, "4940", true, false, SMS1.PID.TELEX, stamp, "report"),
                (status.message_reference, status.status, status.recipient_address.value, status.pid_received, status.dcs_received, status.protocol_identifier, status.discharge_time, Text(status.user_data)));
        }

        [Fact]
        public void ReportsCarryTheirSuccessFlag()
        {
            using var line = new SmsLine();
            // Each pass sends both report kinds; Single checks that the success flag reaches the
            // handler unchanged.
            foreach (bool success in new[] { true, false }) {
                var pdu = new SMS1.TXReportPDU { failure_cause = success ? SMS1.FailureCause.SUCESS : SMS1.FailureCause.SC_BUSY,
                    use_data_coding_scheme = true, user_data = Text("r") };
                Assert.Equal(SMS1.Error.SUCCESS, SMS1.SendSubmitReportPDU(line.Call, pdu, success));
                var submit = (SMS1.RXReportPDU)line.Handler.Single("OnSubmitReport", success);
                Assert.Equal(SMS1.Error.SUCCESS, SMS1.SendDeliverReportPDU(line.Call, pdu, success));
                var deliver = (SMS1.RXReportPDU)line.Handler.Single("OnDeliverReport", success);
                foreach (var rx in new[] { submit, deliver })
                    Assert.Equal((pdu.failure_cause, true, "r"), (rx.failure_cause, rx.dcs_received, Text(rx.user_data)));
            }
        }

        [Fact]
        public void LinkEventsAndTooMuchDataComeBackAsTheirMethods()
        {
            using var line = new SmsLine(establish: false);
            // The send result is ignored; without a link, the failure arrives as an
            // OnDataLinkError with TIMEOUT_NO_ACK.
            SMS1.SendSubmitPDU(line.Call, new SMS1.TXSubmitPDU { user_data = Text("early") });
            Assert.Equal(SMS1.TLDataRejCause.TIMEOUT_NO_ACK, line.Handler.Single("OnDataLinkError"));
            SMS1.LinkEstablish(line.Call);
            // 185 characters make the driver reject the PDU through OnRejected with LENGTH.
            SMS1.SendSubmitPDU(line.Call, new SMS1.TXSubmitPDU { user_data = Text(new string('x', 185)) });
            Assert.Equal(SMS1.TLDataRejCause.LENGTH, line.Handler.Single("OnRejected"));
            SMS1.LinkRelease(line.Call);
            // Releasing the link produces an OnReleaseInd with no payload.
            line.Handler.Single("OnReleaseInd");
        }

        [Fact]
        public void DispatchRefusesWhatItCannotRead()
        {
            var handler = new Recorder();
            IntPtr message = Marshal.AllocHGlobal(324);
            try {
                Assert.Throws<ArgumentNullException>(() => SMS1.TranslateAndDispatchMessage(IntPtr.Zero, handler));
                Assert.Throws<ArgumentNullException>(() => SMS1.TranslateAndDispatchMessage(message, null));
                // Each tuple sets one field to 99: the message type, the PDU type under type 1, or
                // the cause under types 3 and 4. The test expects dispatch to throw
                // ArgumentException for every one.
                foreach (var (type, pdu, cause) in new[] { (99, 0, 0), (1, 99, 0), (3, 0, 99), (4, 0, 99) }) {
                    // The loop writes three ints: the type at offset 0, the PDU type at 4 and the
                    // cause at 320.
                    Marshal.WriteInt32(message, type);
                    Marshal.WriteInt32(message, 4, pdu);
                    Marshal.WriteInt32(message, 320, cause);
                    Assert.Throws<ArgumentException>(() => SMS1.TranslateAndDispatchMessage(message, handler));
                }
                // An outgoing message type and an unused PDU type reach no handler method.
                foreach (var (type, pdu) in new[] { (5, 5), (1, 0) }) {
                    Marshal.WriteInt32(message, type);
                    Marshal.WriteInt32(message, 4, pdu);
                    SMS1.TranslateAndDispatchMessage(message, handler);
                }
                // None of the four inputs reached the recorder.
                Assert.Empty(handler.Received);
            } finally {
                Marshal.FreeHGlobal(message);
            }
        }

        [Fact]
        public void ExtendedAndSignalCallbacksGetTheirContext()
        {
            var contexts = new List<(IntPtr, Event)>();
            // The extended callback releases the message itself, since no SmsLine does it here.
            EventCallbackEx extended = (context, type, call, message) => { contexts.Add((context, type)); SMS1.ReleaseMsgReceived(call, message); };
            // A signal callback gets only its context, so the test records the event type itself
            // and has no message to release.
            EventCallbackSignal signal = context => contexts.Add((context, Event.Sms1MsgReceived));
            Assert.Equal(ReturnCode.Success, RegisterCallbackEx(out IntPtr app1, extended, new IntPtr(71), 10, 0, 0));
            Assert.Equal(ReturnCode.Success, RegisterCallbackSignal(out IntPtr app2, signal, new IntPtr(72), 10, 0, 0));
            // Each pass runs start, call, release and stop, and the final assert expects exactly
            // one notification per pass.
            foreach (IntPtr app in new[] { app1, app2 }) {
                IntPtr call = Native.NewCall();
                Assert.Equal(SMS1.Error.SUCCESS, Start(app));
                SMS1.NewCall(call, true);
                SMS1.LinkRelease(call);
                // Stopping before the next pass lets Start succeed again for the second
                // application.
                SMS1.Stop();
            }
            // Each callback gets back the context pointer given at its registration, in
            // registration order.
            Assert.Equal(new[] { (new IntPtr(71), Event.Sms1MsgReceived), (new IntPtr(72), Event.Sms1MsgReceived) }, contexts);
            // The locals must stay reachable until the native side has finished calling them.
            GC.KeepAlive(extended);
            GC.KeepAlive(signal);
        }

        [Fact]
        public void TimeStampAppliesItsOffsetInThisCentury()
        {
            int year = DateTime.Now.Year;
            // The year field holds two digits, and the test expects it to be read as a year in the
            // current century.
            var stamp = new SMS1.Time { year = (byte)(year % 100), month = 6, day = 1, hour = 12, gmt_offset = 90 };
            // An offset of 90 minutes is subtracted: 12:00 local gives 10:30 UTC.
            Assert.Equal(new DateTime(year, 6, 1, 10, 30, 0), stamp.ToUniversalTime());
        }

        [Fact]
        public void LocalTimeIsNow()
        {
            SMS1.GetLocalTime(out SMS1.Time now);
            // The year is compared in its two-digit form, since that is all the field holds.
            Assert.Equal((DateTime.Now.Year % 100, DateTime.Now.Month, DateTime.Now.Day), ((int)now.year, (int)now.month, (int)now.day));
            Assert.InRange(now.ToLocalTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }
    }
}
