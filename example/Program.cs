/*
 * Sends one SMS submit message taken from the command line through the SMS1 driver, and prints any
 * messages the driver hands back. Main registers OnEvent as the application callback and starts
 * the driver as a client for the handle that registration returns. It then announces and
 * establishes a call, sends the PDU, and tears these down in reverse order. Received messages
 * reach OnEvent, which dispatches them to this class's handler methods and then releases them.
 * Check prints every failed step, but only a failed registration or start ends the run early.
 */
using System;
using System.Text;
using DivaServer;
using static DivaServer.DSAPI;

/// <summary>Sends one short message over the SMS driver and prints what comes back.</summary>
class Program : SMS1.MessageHandler
{
    /// <summary>
    /// One shared instance is passed to every dispatch; its methods only print, so it keeps no
    /// state between messages.
    /// </summary>
    static readonly Program handler = new Program();
    // Kept in a static field so the delegate lives as long as the native side may call it.
    static readonly EventCallback callback = OnEvent;

    static void OnEvent(IntPtr app, Event type, IntPtr call, IntPtr message)
    {
        // Other event types are neither dispatched nor released.
        if (type != Event.Sms1MsgReceived) return;
        SMS1.TranslateAndDispatchMessage(message, handler);
        // The message is released only after dispatch has finished reading it.
        SMS1.ReleaseMsgReceived(call, message);
    }

    static void Check(string what, SMS1.Error result)
    {
        // Success prints nothing, and the caller still decides whether a failure should stop the
        // run.
        if (result != SMS1.Error.SUCCESS) Console.WriteLine($"{what}: {result}");
    }

    static int Main(string[] args)
    {
        if (args.Length < 2) {
            Console.Error.WriteLine("usage: dotnet run --project example -- <destination number> <text>");
            return 1;
        }
        ReturnCode registered = RegisterCallback(out IntPtr app, callback, 10, 0, 0);
        if (registered != ReturnCode.Success) {
            Console.WriteLine($"RegisterCallback: {registered}");
            return 1;
        }
        var parameters = new SMS1.Parameters { sms1_app_type = SMS1.AppType.CLIENT, app_h = app,
            max_number_calls = 1, max_number_l2_events = 10, max_number_l3_events = 10 };
        SMS1.Error started = SMS1.Start(ref parameters);
        Check("Start", started);
        // Check has already printed a failed start, so this line only ends the run.
        if (started != SMS1.Error.SUCCESS) return 1;

        // The application picks the call handle itself; NewCall announces it to the driver, and
        // every later step uses the same value.
        IntPtr call = new IntPtr(1);
        Check("NewCall", SMS1.NewCall(call, false));
        Check("LinkEstablish", SMS1.LinkEstablish(call));

        // The PDU carries the text in a fixed buffer of MAX_DATA_LENGTH bytes, and data_length
        // gives the UTF-8 byte count of the whole text: "hi" gives 2, with the rest of the buffer
        // left zero.
        byte[] text = Encoding.UTF8.GetBytes(args[1]), data = new byte[SMS1.MAX_DATA_LENGTH];
        Array.Copy(text, data, Math.Min(text.Length, data.Length));
        var pdu = new SMS1.TXSubmitPDU {
            message_reference = 1,
            destination_address = new SMS1.Address { type_number = NumberType.Unkown, value = args[0] },
            tx_dcs = new SMS1.TX_DCS { decoded_dcs = new SMS1.DecodedDCS { alphabet = SMS1.DCSAlphabet.EIGHT_BIT_USER_DATA } },
            user_data = new SMS1.UserData { data_length = (uint)text.Length, data = data } };
        Check("SendSubmitPDU", SMS1.SendSubmitPDU(call, pdu));

        // Teardown runs in the reverse order of setup: link, then call, then the driver.
        Check("LinkRelease", SMS1.LinkRelease(call));
        Check("DeleteCall", SMS1.DeleteCall(call));
        SMS1.Stop();
        return 0;
    }

    /// <summary>
    /// Only the first data_length bytes of the fixed buffer are decoded, so the zero padding is not
    /// printed.
    /// </summary>
    public void OnSubmit(SMS1.RXSubmitPDU pdu) =>
        Console.WriteLine($"SUBMIT to {pdu.destination_address.value}, reference {pdu.message_reference}: " +
                          Encoding.UTF8.GetString(pdu.user_data.data, 0, (int)pdu.user_data.data_length));
    public void OnRejected(SMS1.TLDataRejCause cause) => Console.WriteLine($"rejected: {cause}");
    public void OnDataLinkError(SMS1.TLDataRejCause cause) => Console.WriteLine($"data link error: {cause}");
    public void OnReleaseInd() => Console.WriteLine("released");
    public void OnCommand(SMS1.RXCommandPDU pdu) => Console.WriteLine($"COMMAND {pdu.command_type}");
    public void OnDeliver(SMS1.RXDeliverPDU pdu) => Console.WriteLine($"DELIVER from {pdu.originating_address.value}");
    public void OnSubmitReport(SMS1.RXReportPDU pdu, bool success) => Console.WriteLine($"SUBMIT REPORT, success {success}");
    public void OnDeliverReport(SMS1.RXReportPDU pdu, bool success) => Console.WriteLine($"DELIVER REPORT, success {success}");
    public void OnStatusReport(SMS1.RXStatRepPDU pdu) => Console.WriteLine($"STATUS REPORT {pdu.status}");
}
