using System ;
using System.Collections ;
using System.Text ;
using System.Threading ;
using System.Runtime.InteropServices ;

namespace DivaServer {

	/// <summary>
	/// This class contains all the functions in the DSAPI library.
	/// </summary>
	public sealed partial class DSAPI {
		// Constructors
		private DSAPI ( ) {}
		
		// ---------------------- Library init functions --------------------

		/// <summary>
		/// Sets the global library parameters.
		/// You must call this function before you access any other functions. You can only call this function once.
		/// For the 'RestrictedCall5' and 'RestrictedCall7' parameters use the 'SetDeviceInitParameter' function.
		/// </summary>
		/// <param name="Type">Determines the global parameter you want to set.</param>
		/// <param name="Value">Value to be set. Supported values for 'Type' as well as the range for 'Value' are described in <see cref="InitParameterType"/>.</param>		
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetInitParameter( InitParameterType Type, uint Value ) {
			// The value is passed by reference, so the native side receives a pointer to a copy of
			// the parameter.
			return InternSetInitParameter( Type, ref Value ); }

		/// <summary>
		/// Sets a numeric device specific library parameters.
		/// You can only call this function once for every device id or CCRoute device id.
		/// </summary>
		/// <param name="LineDevice">ID of the device you want to access. Only logical channels are allowed (see 'DIVA Functional Help')</param>
		/// <param name="Type">Determines the device parameter you want to set. See <see cref="DeviceInitParameterType"/> for valid values and value ranges.</param>
		/// <param name="Value">Value to be set. See <see cref="DeviceInitParameterType"/> for valid values and value ranges.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetDeviceInitParameter( uint LineDevice, DeviceInitParameterType Type, uint Value ) {
			return InternSetDeviceInitParameter( LineDevice, Type, ref Value ); }

		/// <summary>
		/// Sets a string device specific library parameters.
		/// You can only call this function once for every device id or CCRoute device id.
		/// </summary>
		/// <param name="LineDevice">ID of the device you want to access. Only logical channels are allowed (see 'DIVA Functional Help')</param>
		/// <param name="Type">Determines the device parameter you want to set. See <see cref="DeviceInitParameterType"/> for valid values and value ranges.</param>
		/// <param name="Value">Value to be set. See <see cref="DeviceInitParameterType"/> for valid values and value ranges.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetDeviceInitParameter( uint LineDevice, DeviceInitParameterType Type, string Value ) {
			// The string overload rejects null here. The numeric overload has no such case.
			if( Value == null ) throw new ArgumentNullException( "Value" );
			return InternSetDeviceInitParameter( LineDevice, Type, Value );			
		}

		// --------------------- Event handling ----------------------------
		
		/// <summary>
		/// Registers a standard Callback as the event handler of DSAPI.
		/// </summary>
		/// <param name="pHandle">Out Runtime Handle</param>
		/// <param name="Callback">The callback function</param>
		/// <param name="MaxConn">Depth of the event queue. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>
		/// <param name="RxBuffers">Use buffered mode (<paramref name="RxBuffers"/> > 0)? If yes: Number of (Voice) buffers for every accepted call. Depth of acceptor buffer queue and connected call buffer queue.</param>		
		/// <param name="MaxBufferSize">Size (bytes) of (Voice) buffers for every accepted call. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>		
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode RegisterCallback(out IntPtr pHandle, EventCallback Callback, uint MaxConn, uint RxBuffers, uint MaxBufferSize) {
			return RegisterCB( out pHandle, EventMode.StdCallback, Callback, IntPtr.Zero, MaxConn, RxBuffers, MaxBufferSize ); }

		/// <summary>
		/// Registers an extended Callback as the event handler of DSAPI.
		/// </summary>
		/// <param name="pHandle">Out Runtime Handle</param>
		/// <param name="Callback">The callback function</param>
		/// <param name="Context">Context data for the event handler which is sent with every event.</param>
		/// <param name="MaxConn">Depth of the event queue. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>
		/// <param name="RxBuffers">Use buffered mode (<paramref name="RxBuffers"/> > 0)? If yes: Number of (Voice) buffers for every accepted call. Depth of acceptor buffer queue and connected call buffer queue.</param>		
		/// <param name="MaxBufferSize">Size (bytes) of (Voice) buffers for every accepted call. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>		
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode RegisterCallbackEx(out IntPtr pHandle, EventCallbackEx Callback, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) {
			return RegisterCBEx( out pHandle, EventMode.StdCallbackEx, Callback, Context, MaxConn, RxBuffers, MaxBufferSize ); }

		/// <summary>
		/// Registers a signal Callback as the event handler of DSAPI.
		/// </summary>
		/// <param name="pHandle">Out Runtime Handle</param>
		/// <param name="Callback">The callback function</param>
		/// <param name="Context">Context data for the event handler which is sent with every event.</param>
		/// <param name="MaxConn">Depth of the event queue. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>
		/// <param name="RxBuffers">Use buffered mode (<paramref name="RxBuffers"/> > 0)? If yes: Number of (Voice) buffers for every accepted call. Depth of acceptor buffer queue and connected call buffer queue.</param>		
		/// <param name="MaxBufferSize">Size (bytes) of (Voice) buffers for every accepted call. Use <see cref="SetInitParameter"/> to reserve enough resources for it.
		/// ATTENTION: The 'MaxBufferSize' is used internally to calculate the data duplication offsets - make it large enough!
		/// </param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode RegisterCallbackSignal(out IntPtr pHandle, EventCallbackSignal Callback, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) {
			return RegisterCBSignal( out pHandle, EventMode.StdCallbackSignal, Callback, Context, MaxConn, RxBuffers, MaxBufferSize ); }

		/// <summary>
		/// Registers an OS event object as the event handler of DSAPI.
		/// </summary>
		/// <param name="pHandle">Out Runtime Handle</param>
		/// <param name="EventObject">Handle of the event object</param>
		/// <param name="MaxConn">Depth of the event queue. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>
		/// <param name="RxBuffers">Use buffered mode (<paramref name="RxBuffers"/> > 0)? If yes: Number of (Voice) buffers for every accepted call. Depth of acceptor buffer queue and connected call buffer queue.</param>		
		/// <param name="MaxBufferSize">Size (bytes) of (Voice) buffers for every accepted call. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>		
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode RegisterEvent(out IntPtr pHandle, IntPtr EventObject, uint MaxConn, uint RxBuffers, uint MaxBufferSize) {
			return Register( out pHandle, EventMode.OSEvent, EventObject, IntPtr.Zero, MaxConn, RxBuffers, MaxBufferSize ); }

		/// <summary>
		/// Registers a .net AutoResetEvent object as the event handler of DSAPI.
		/// </summary>
		/// <param name="pHandle">Out Runtime Handle</param>
		/// <param name="EventObject">.net AutoResetEvent object</param>
		/// <param name="MaxConn">Depth of the event queue. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>
		/// <param name="RxBuffers">Use buffered mode (<paramref name="RxBuffers"/> > 0)? If yes: Number of (Voice) buffers for every accepted call. Depth of acceptor buffer queue and connected call buffer queue.</param>		
		/// <param name="MaxBufferSize">Size (bytes) of (Voice) buffers for every accepted call. Use <see cref="SetInitParameter"/> to reserve enough resources for it.</param>		
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode RegisterEvent(out IntPtr pHandle, AutoResetEvent EventObject, uint MaxConn, uint RxBuffers, uint MaxBufferSize) {
			if( EventObject == null ) throw new ArgumentNullException( "EventObject" );
			// Only the wait handle of the AutoResetEvent is passed on, so the caller must keep the
			// event alive and undisposed while it stays registered.
			return Register( out pHandle, EventMode.OSEvent, EventObject.Handle, IntPtr.Zero, MaxConn, RxBuffers, MaxBufferSize ); }

		// --------------------------- Call handling ------------------------------

		/// <summary>
		/// Sets a call property for signalling, LAPZ, MTPX, X.75, HDLC and analogue calls.
		/// </summary>
		/// <param name="hCall">Call handle</param>
		/// <param name="Type">Call property type</param>		
		/// <param name="Value">Value to set or null if it is a read-only property</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetCallProperties (IntPtr hCall, CallPropertyType Type, uint Value) {
			// The size passed is 4, the marshalled size of uint, which tells the native side how
			// many bytes to read.
			return InternSetCallProperties( hCall, Type, ref Value, (uint)Marshal.SizeOf( typeof( uint ) ) ); }

		/// <summary>
		/// Sets a call property for signalling, LAPZ, MTPX, X.75, HDLC and analogue calls.
		/// </summary>
		/// <param name="hCall">Call handle</param>
		/// <param name="Type">Call property type</param>		
		/// <param name="Value">Value to set or null if it is a read-only property</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetCallProperties (IntPtr hCall, CallPropertyType Type, string Value) {
			if( Value == null ) throw new ArgumentNullException( "Value" );
			// The length is the character count of the managed string and does not count a
			// terminating null.
			return InternSetCallProperties( hCall, Type, Value, (uint)Value.Length ); }
		
		/// <summary>
		/// Sets a call property for LAPZ and MTPX calls.
		/// </summary>
		/// <param name="hCall">Call handle</param>
		/// <param name="Type">Call property type</param>		
		/// <param name="Value"><see cref="BinaryData"/> storage to set or null if it is a read-only property</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SetCallProperties( IntPtr hCall, CallPropertyType Type, ref BinaryData Value ) {
			// Data must be set, and nDataLength must not exceed its length, so the native side
			// never reads past the array.
			if( Value.Data == null ) throw new ArgumentNullException( "Value.Data" );
			if( Value.nDataLength > Value.Data.Length ) throw new ArgumentException( "Value.nDataLength must not be greater that Value.Data.length", "Value.nDataLength" );
			// The size passed is that of the BinaryData struct itself, not the length of its data.
			return InternSetCallProperties( hCall, Type, ref Value, (uint)Marshal.SizeOf( typeof( BinaryData ) ) ); }

		/// <summary>
		/// Gets a numeric call property for signalling, LAPZ, MTPX, X.75, HDLC and analogue calls.
		/// </summary>
		/// <param name="hCall">Call handle</param>
		/// <param name="Type">Call property type</param>		
		/// <param name="Value">Out Call property value</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode GetCallProperties(IntPtr hCall, CallPropertyType Type, out uint Value) {
			// Value is preset to 0 before the call.
			Value = 0;
			return InternGetCallProperties( hCall, Type, out Value, (uint)Marshal.SizeOf( typeof( uint ) ) ); }

		/// <summary>
		/// Send multiple voice buffers from memory immediately or at end of actual voice transmission. The voice data is not copied. 
		/// The voice data memory is locked until voice transmission for the call is complete.
		/// </summary>
		/// <param name="hdCall">Valid call handle.</param>
		/// <param name="Descriptors"> List of <see cref="VoiceDescriptorMemory"/> or <see cref="VoiceDescriptorFile"/> structs.</param>		
		/// <param name="bContinuous">Is more voice data to come?</param>		
		/// <param name="MaxSeconds">0 or voice transmission time. If <paramref name="MaxSeconds"/> is reached, '<see cref="DataPartitionType.RcvTimeout"/> &amp; <see cref="DataPartitionType.Final"/>' is set for the final voice data.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SendVoiceEx(IntPtr hdCall, ArrayList Descriptors, [MarshalAs( UnmanagedType.Bool )] bool bContinuous, uint MaxSeconds) {
			if( Descriptors == null ) throw new ArgumentNullException( "Descriptors" );
			
			// Every slot is sized by VoiceDescriptorMemory, so a VoiceDescriptorFile must marshal
			// to no more bytes than that, or its slot runs into the next one.
			int nVoiceDescriptorSize = Marshal.SizeOf( typeof( VoiceDescriptorMemory ) );
			// An empty list gives a zero-length buffer, and the native call is made with a count
			// of 0.
			byte [] Buffer = new byte[ Descriptors.Count * nVoiceDescriptorSize ];
			
			// The buffer stays pinned until the native call returns, so the address handed over
			// cannot move while the descriptors are read.
			GCHandle hBuffer = GCHandle.Alloc( Buffer, GCHandleType.Pinned );
			// i is declared outside the loop so the finally block knows how many slots were
			// actually filled. If the type check throws at index k, only slots 0 to k-1 are
			// destroyed.
			int i = 0;
			IntPtr pOffset;
			try { 
				for( i=0; i<Descriptors.Count; i++ ) {
					// The check runs before the slot is written, so a bad element leaves no
					// half-marshalled slot to clean up.
					if( (Descriptors[ i ] is VoiceDescriptorFile) == false && (Descriptors[ i ] is VoiceDescriptorMemory) == false )
						throw new ArgumentException( "Descriptors must be of type VoiceDescriptorFile or VoiceDescriptorMemory", "Descriptors" );
					// Element i starts at byte nVoiceDescriptorSize * i. With a 32-byte
					// descriptor, element 2 starts at byte 64.
					pOffset = Marshal.UnsafeAddrOfPinnedArrayElement( Buffer, nVoiceDescriptorSize * i );
					// fDeleteOld is false because the buffer is freshly zeroed, so there is
					// nothing old to free in the slot.
					Marshal.StructureToPtr( Descriptors[ i ], pOffset, false ); }
				return SendVoiceEx( hdCall, (uint)Descriptors.Count, hBuffer.AddrOfPinnedObject(), bContinuous, MaxSeconds ); }
			
			finally { 
				// DestroyStructure frees whatever StructureToPtr allocated for reference fields,
				// such as strings. It must run before the pin is released and uses each element's
				// own type for the layout.
				for( int j=0; j<i; j++ ) {
					pOffset = Marshal.UnsafeAddrOfPinnedArrayElement( Buffer, nVoiceDescriptorSize * j );
					Marshal.DestroyStructure( pOffset, Descriptors[ j ].GetType() ); }
				// The pin is released last, after every slot has been destroyed.
				hBuffer.Free(); }		
		}

		/// <summary>
		/// Enables the Answering Machine Detector (AMD). Pass zeros to disable. Recommended value for <paramref name="MinSpeakerTime"/> is 500.
		/// </summary>
		/// <param name="hdCall">Valid call handle.</param>
		/// <param name="MaxInitialSilence">If silence after a call is established is longer than the specified period (ms) or 
		/// remote party doesn't send anything, an answering machine is assumed.</param>
		/// <param name="MinSpeakerTime">The minimum period (ms) of speech required to assume that it is a real person talking.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode EnableAnsweringMachineDetector(IntPtr hdCall, uint MaxInitialSilence, uint MinSpeakerTime ) {
			// This overload always passes 500 for the extra native parameter.
			return EnableAnsweringMachineDetector( hdCall, MaxInitialSilence, MinSpeakerTime, 500 ); }

		/// <summary>
		/// Adds custom tone definitions for <see cref="AddToneDetectionType.CustomTones"/>, <see cref="ProceedTonesType.CustomTones"/> or
		/// <see cref="SendTonesType.CustomTones"/> of the call. If no custom tone definition is specified, DSAPI uses its default tone definition values.
		/// </summary>
		/// <param name="hdCall">Valid call handle.</param>
		/// <param name="Type">Specifies, which custom tone definition you want to modify.</param>
		/// <param name="Recurrences">How many repetitions for every tone to be recognized in a sequence? (e.g. -1 for busy)</param>
		/// <param name="Definitions">Custom tone definition array.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode SpecifyCustomTone(IntPtr hdCall, uint Type, uint Recurrences, ArrayList Definitions ) {
			if( Definitions == null ) throw new ArgumentNullException( "Definitions" );
			
			// Every element is expected to marshal as a ToneDefinition, and every slot gets that
			// size.
			int nSizeSingle = Marshal.SizeOf( typeof( ToneDefinition ) );
			byte [] Buffer = new byte[ Definitions.Count * nSizeSingle ];
			
			// The pinned buffer keeps a fixed address for the whole native call. It is released
			// only in the finally block.
			GCHandle hBuffer = GCHandle.Alloc( Buffer, GCHandleType.Pinned );
			// i records how many definitions were written, so that on an exception only those are
			// destroyed.
			int i = 0;
			IntPtr pOffset;
			try { 
				for( i=0; i<Definitions.Count; i++ ) {
					pOffset = Marshal.UnsafeAddrOfPinnedArrayElement( Buffer, nSizeSingle * i );
					// An element that cannot be marshalled throws here. The finally block then
					// destroys only slots 0 to i-1 and unpins the buffer.
					Marshal.StructureToPtr( Definitions[ i ], pOffset, false ); }
				return SpecifyCustomTone( hdCall, Type, Recurrences, (uint)Definitions.Count, hBuffer.AddrOfPinnedObject() ); }			
			finally { 
				// Any unmanaged memory created for each written definition is freed before the
				// buffer is unpinned.
				for( int j=0; j<i; j++ ) {
					pOffset = Marshal.UnsafeAddrOfPinnedArrayElement( Buffer, nSizeSingle * j );
					Marshal.DestroyStructure( pOffset, Definitions[ j ].GetType() ); }
				hBuffer.Free(); }		
		}

		// ------------------- Monitor Functions ----------------------
		
		/// <summary>
		/// Get call time statistics: Establish time, call end time, transmitted and received frame count, etc of specified call.
		/// </summary>
		/// <param name="hdMonitor">Valid monitor handle</param>
		/// <param name="hCall">Valid call handle.</param>
		/// <param name="pPropertyValue">Out buffer. See <see cref="CallTimeStatistics"/> for details.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode MonitorGetCallTimeStatistics(IntPtr hdMonitor, IntPtr hCall, ref CallTimeStatistics pPropertyValue ) {
			return InternMonitorGetCallProperties( hdMonitor, hCall, CallPropertyType.CallTimeStats, ref pPropertyValue, (uint)Marshal.SizeOf( typeof( CallTimeStatistics ) ) ); }

		// --------------------- SIP functions ---------------------------

		/// <summary>
		/// Get SIP header values (any headers except Authorization).
		/// </summary>
		/// <param name="hdCall">Valid call handle or <see cref="IntPtr.Zero"/> if <paramref name="hMessage"/> is specified.</param>
		/// <param name="hMessage">Valid SIP message handle (from MessageReceived call monitor callback) or <see cref="IntPtr.Zero"/> if <paramref name="hdCall"/> is specified.</param>
		/// <param name="Name">SIP header name e.g. Server.</param>
		/// <param name="Buffer">Out buffer.</param>
		/// <param name="SizeNeeded">Out Size of buffer needed.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode GetSIPHeader(IntPtr hdCall, IntPtr hMessage, string Name, StringBuilder Buffer, out uint SizeNeeded ) {
			if( Name == null ) throw new ArgumentNullException( "Name" );
			if( Buffer == null ) throw new ArgumentNullException( "Buffer" );
			// Buffer.Capacity is sent as the buffer size. SizeNeeded reports the size required
			// when that is too small.
			return InternGetSIPHeader( hdCall, hMessage, Name, Buffer, (uint)Buffer.Capacity, out SizeNeeded ); }

		// ------------------- Speech Recognition ------------------------

		/// <summary>
		/// Get the recognition result of specified call after receiving a <see cref="DsApiEvent.ReceiverDetected"/> event.
		/// </summary>
		/// <param name="hdCall">Valid call handle.</param>
		/// <param name="Buffer">Out buffer.</param>
		/// <param name="Size">Out Size of buffer needed.</param>
		/// <param name="Confidence">Out Confidence level for recognition result. Values range from 1 = Very High .. 5 = No confidence or not present.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode GetSpeechRecognizerResult(IntPtr hdCall, StringBuilder Buffer, out uint Size, out uint Confidence ) {
			if( Buffer == null ) throw new ArgumentNullException( "Buffer" );
			// Size goes in as the buffer capacity and comes back as the size the native side
			// reports.
			Size = (uint)Buffer.Capacity;
			return InternGetSpeechRecognizerResult( hdCall, Buffer, out Size, out Confidence ); }

		/// <summary>
		/// Get a win32 result list for erroneous words, punctuation or noise words for specified call
		/// after receiving a <see cref="DsApiEvent.ReceiverDetected"/> event.
		/// </summary>
		/// <param name="hdCall">Valid call handle.</param>
		/// <param name="Type">Type of requested result list.</param>
		/// <param name="Buffer">Out buffer.</param>
		/// <param name="Size">Out Size of buffer needed.</param>
		/// <returns><see cref="ReturnCode.DSERR_NOERROR"/> if no error occurs.</returns>
		public static ReturnCode GetSpeechRecognizerResultDetails(IntPtr hdCall, SpeechRecognizerResultType Type, StringBuilder Buffer, out uint Size ) {
			if( Buffer == null ) throw new ArgumentNullException( "Buffer" );
			// Same in/out use of Size as GetSpeechRecognizerResult.
			Size = (uint)Buffer.Capacity;
			return InternGetSpeechRecognizerResultDetails( hdCall, Type, Buffer, out Size ); }			

		// --------------------------- helpers ----------------------------
		
		/// <summary>
		/// Converts <see cref="Time"/> to <see cref="DateTime"/> notation.
		/// </summary>
		/// <param name="t">Time</param>
		/// <returns>Converted time</returns>
		public static DateTime ToDateTime( Time t ) {
			// wDayOfWeek is ignored. Invalid field values throw ArgumentOutOfRangeException.
			return new DateTime( t.wYear, t.wMonth, t.wDay, t.wHour, t.wMinute, t.wSecond, t.wMilliseconds ); }

		/// <summary>
		/// Converts <see cref="DateTime"/> notation to <see cref="Time"/>
		/// </summary>
		/// <param name="dt">Time</param>
		/// <returns>Converted time</returns>
		public static Time ToDSAPITime( DateTime dt ) {
			Time result;
			result.wYear = (ushort)dt.Year;
			result.wMonth = (ushort)dt.Month;
			// The DayOfWeek enum maps Sunday to 0.
			result.wDayOfWeek = (ushort)dt.DayOfWeek;
			result.wDay = (ushort)dt.Day;
			result.wHour = (ushort)dt.Hour;
			result.wMinute = (ushort)dt.Minute;
			result.wSecond = (ushort)dt.Second;
			result.wMilliseconds = (ushort)dt.Millisecond;
			return result; }

		// --------------------------- native functions ----------------------------

		/// <summary>Calls DIVA Server DLL function to set a global library parameter.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetInitParameter", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetInitParameter (InitParameterType Type, ref uint Value) ;

		/// <summary>Calls DIVA Server DLL function to set a numeric device specific library parameter.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetDeviceInitParameter", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetDeviceInitParameter (uint LineDevice, DeviceInitParameterType Type, ref uint Value) ;

		/// <summary>Calls DIVA Server DLL function to set a string device specific library parameter.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetDeviceInitParameter", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetDeviceInitParameter (uint LineDevice, DeviceInitParameterType Type, string Value) ;

		/// <summary>Calls DIVA Server DLL function to register a standard callback as the event handler.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaRegister", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode RegisterCB (out IntPtr pHandle, EventMode Mode, EventCallback Callback, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) ;

		/// <summary>Calls DIVA Server DLL function to register an extended callback as the event handler.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaRegister", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode RegisterCBEx (out IntPtr pHandle, EventMode Mode, EventCallbackEx Callback, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) ;

		/// <summary>Calls DIVA Server DLL function to register a signal callback as the event handler.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaRegister", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode RegisterCBSignal (out IntPtr pHandle, EventMode Mode, EventCallbackSignal Callback, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) ;

		/// <summary>Calls DIVA Server DLL function to register an OS event object as the event handler.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaRegister", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode Register (out IntPtr pHandle, EventMode Mode, IntPtr EventObject, IntPtr Context, uint MaxConn, uint RxBuffers, uint MaxBufferSize) ;

		/// <summary>Calls DIVA Server DLL function to set a numeric call property.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetCallProperties", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetCallProperties (IntPtr hCall, CallPropertyType Type, ref uint Value, uint Size) ;

		/// <summary>Calls DIVA Server DLL function to set a string call property.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetCallProperties", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetCallProperties (IntPtr hCall, CallPropertyType Type, string Value, uint Size) ;

		/// <summary>Calls DIVA Server DLL function to set a binary call property.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSetCallProperties", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternSetCallProperties (IntPtr hCall, CallPropertyType Type, ref BinaryData Value, uint Size) ;

		/// <summary>Calls DIVA Server DLL function to get a numeric call property.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaGetCallProperties", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternGetCallProperties (IntPtr hCall, CallPropertyType Type, out uint Value, uint Size) ;

		/// <summary>Calls DIVA Server DLL function to send multiple voice buffers.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSendVoiceEx", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode SendVoiceEx (IntPtr hdCall, uint Count, IntPtr Descriptors, [MarshalAs (UnmanagedType.Bool )] bool bContinuous, uint MaxSeconds) ;

		/// <summary>Calls DIVA Server DLL function to enable the answering machine detector.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaEnableAnsweringMachineDetector", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode EnableAnsweringMachineDetector (IntPtr hdCall, uint MaxInitialSilence, uint MinSpeakerTime, uint ExtraParameter) ;

		/// <summary>Calls DIVA Server DLL function to add custom tone definitions.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaSpecifyCustomTone", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode SpecifyCustomTone (IntPtr hdCall, uint Type, uint Recurrences, uint Count, IntPtr Definitions) ;

		/// <summary>Calls DIVA Server DLL function to get the call time statistics of a monitored call.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaMonitorGetCallProperties", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternMonitorGetCallProperties (IntPtr hdMonitor, IntPtr hCall, CallPropertyType Type, ref CallTimeStatistics pPropertyValue, uint Size) ;

		/// <summary>Calls DIVA Server DLL function to get a SIP header value.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaGetSIPHeader", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternGetSIPHeader (IntPtr hdCall, IntPtr hMessage, string Name, StringBuilder Buffer, uint Size, out uint SizeNeeded) ;

		/// <summary>Calls DIVA Server DLL function to get the speech recognition result.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaGetSpeechRecognizerResult", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternGetSpeechRecognizerResult (IntPtr hdCall, StringBuilder Buffer, out uint Size, out uint Confidence) ;

		/// <summary>Calls DIVA Server DLL function to get a speech recognition result detail.</summary>
		[ DllImport ("dssdk.dll", EntryPoint="DivaGetSpeechRecognizerResultDetails", CharSet=CharSet.Ansi )]
		private static extern	ReturnCode InternGetSpeechRecognizerResultDetails (IntPtr hdCall, SpeechRecognizerResultType Type, StringBuilder Buffer, out uint Size) ;


		/// <summary>Contains the message functions for manipulating DIVA-ISDN messages.
		/// </summary>
		public sealed partial class SMS1
		{
			/// <summary>C# declaration of the message buffer size constant.</summary>
			public const int MAX_NUMBER_OF_EVENTS = 300;

			/// <summary>C# declaration of the calls constant.</summary>
			public const int MAX_NUMBER_OF_CALLS = 480;

			/// <summary>C# declaration of the address field size constant.</summary>
			public const int MAX_ADDRESS_FIELD = 20;

			/// <summary>C# declaration of the L3 PDU size constant.</summary>
			public const int MAX_L3_PDU_SIZE = 176;

			/// <summary>C# declaration of the L2 frame size constant.</summary>
			public const int MAX_L2_FRAME_SIZE = 179;

			/// <summary>C# declaration of the data length constant.</summary>
			public const int MAX_DATA_LENGTH = 184;
			
			/// <summary>Calls DIVA Server DLL function to start the SMS driver.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1Start", CharSet=CharSet.Ansi )]
			public static extern	Error Start (ref Parameters parameters) ;
			
			/// <summary>Calls DIVA Server DLL function to stop the SMS driver.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1Stop", CharSet=CharSet.Ansi )]
			public static extern	void Stop () ;
			
			/// <summary>Calls DIVA Server DLL function to inform the SMS driver about a new DIVA event.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1NewCall", CharSet=CharSet.Ansi )]
			public static extern	Error NewCall (IntPtr hcall, [MarshalAs (UnmanagedType.Bool )] bool call_received) ;
			
			/// <summary>Calls DIVA Server DLL function to deletes a call.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1DeleteCall", CharSet=CharSet.Ansi )]
			public static extern	Error DeleteCall (IntPtr hcall) ;
			
			/// <summary>Calls DIVA Server DLL function to notify the SMS driver that an application SMS message has been processed.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1ReleaseMsgReceived", CharSet=CharSet.Ansi )]
			public static extern	Error ReleaseMsgReceived (IntPtr hCall, IntPtr app_message ) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message without applicaton body from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] ref AppMsgType pMessage) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message with application body of type SUBMIT from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] SubmitMsg message) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message with application body of type DELIVER from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] DeliverMsg message) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message with application body of type COMMAND from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] CommandMsg message) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message with application body of type STATUS REPORT from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] StatRepMsg message) ;
			
			/// <summary>Calls DIVA Server DLL function to send a transport layer message with application body of type DELIVER REPORT from L3 to DIVA Server.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1SendMsgToL3", CharSet=CharSet.Ansi )]
			private static extern	Error SendMsgToL3 (IntPtr hCall, [ In ] ReportMsg message) ;
			
			/// <summary>Calls DIVA Server DLL function to query time.</summary>
			[ DllImport ("dssdk.dll", EntryPoint="DivaSms1GetLocalTime", CharSet=CharSet.Ansi )]
			public static extern	void GetLocalTime (out Time local_time) ;
			
			private SMS1 () {}

			/// <summary>Transforms an API event into messages and passes this to a message handler.</summary>
			/// <param name="message">The API event.</param>
			/// <param name="handler">The message handler.</param>			
			public static void TranslateAndDispatchMessage(IntPtr message, MessageHandler handler) {
				if(message == IntPtr.Zero)
					throw new ArgumentNullException();
				if(handler == null)
					throw new ArgumentNullException();
				// The first 32-bit word of every event is the application message type. Unknown
				// values throw instead of falling through the switch.
				uint mtype = (uint)Marshal.ReadInt32(message);
				if(!Enum.IsDefined(typeof(AppMsgType), mtype))
					throw new ArgumentException();
				// A defined AppMsgType with no case below, such as one of the outgoing types, is
				// silently ignored.
				switch((AppMsgType)mtype) {
					case AppMsgType.SMS_IND:
						// For SMS_IND, the PDU body starts 8 bytes in, after the message type word
						// and the PDU type word at offset 4.
						IntPtr pdu = new IntPtr(message.ToInt64() + 8);
                        // The PDU type word at offset 4 selects which RX class the body is
                        // marshalled into.
                        uint type = (uint)Marshal.ReadInt32(new IntPtr(message.ToInt64() + 4));
                        switch((PDUType)type) {

                            case PDUType.COMMAND:
                                handler.OnCommand((RXCommandPDU)Marshal.PtrToStructure(pdu, typeof(RXCommandPDU)));
                                break;

                            case PDUType.SUBMIT:
                                handler.OnSubmit((RXSubmitPDU)Marshal.PtrToStructure(pdu, typeof(RXSubmitPDU)));
                                break;

                            case PDUType.DELIVER:
                                handler.OnDeliver((RXDeliverPDU)Marshal.PtrToStructure(pdu, typeof(RXDeliverPDU)));
                                break;

                            // Both submit report outcomes share RXReportPDU. The PDU type alone
                            // carries the positive or negative flag to the handler.
                            case PDUType.POS_SUBMIT_REP:
                                handler.OnSubmitReport((RXReportPDU)Marshal.PtrToStructure(pdu, typeof(RXReportPDU)), true);
                                break;

                            case PDUType.NEG_SUBMIT_REP:
                                handler.OnSubmitReport((RXReportPDU)Marshal.PtrToStructure(pdu, typeof(RXReportPDU)), false);
                                break;

                            case PDUType.POS_DELIVER_REP:
                                handler.OnDeliverReport((RXReportPDU)Marshal.PtrToStructure(pdu, typeof(RXReportPDU)), true);
                                break;

                            case PDUType.NEG_DELIVER_REP:
                                handler.OnDeliverReport((RXReportPDU)Marshal.PtrToStructure(pdu, typeof(RXReportPDU)), false);
                                break;

                            case PDUType.STATUS_REPORT:
                                handler.OnStatusReport((RXStatRepPDU)Marshal.PtrToStructure(pdu, typeof(RXStatRepPDU)));
                                break;

                            // NOT_USED is accepted without a call to the handler, while undefined
                            // PDU types throw.
                            case PDUType.NOT_USED:
                                break;

                            default:
                                throw new ArgumentException();
                        }
						break;

					case AppMsgType.CM_REL_IND:
						handler.OnReleaseInd();
						break;

					case AppMsgType.SMS_REJ:
						// For rejects, the cause is read at a fixed offset of 320 bytes, inside
						// the 324-byte message frame used for sending. A cause outside
						// TLDataRejCause throws before the handler is called.
						uint reason = (uint)Marshal.ReadInt32(new IntPtr(message.ToInt64() + 320));
						if( Enum.IsDefined(typeof(TLDataRejCause), reason) == false)
							throw new ArgumentException();
						handler.OnRejected((TLDataRejCause)reason);
						break;

					case AppMsgType.DL_ERROR:
						// Data link errors reuse the reject cause location and enum.
						reason = (uint)Marshal.ReadInt32(new IntPtr(message.ToInt64() + 320));
						if( Enum.IsDefined( typeof(TLDataRejCause), reason ) == false )
							throw new ArgumentException();
						handler.OnDataLinkError((TLDataRejCause)reason);
						break;
				}
			}
		
			/// <summary>Sends a transport layer establishment indication from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			public static Error LinkEstablish(IntPtr hCall) {
				// Establish and release messages have no body. Only the message type word is
				// passed, by reference, so the native side sees a pointer to a single value.
				AppMsgType  half_message = AppMsgType.TL_EST_IND;
				return SendMsgToL3(hCall, ref half_message);
			}
		
			/// <summary>Sends a transport layer release indication from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			public static Error LinkRelease(IntPtr hCall) {
				AppMsgType half_message = AppMsgType.TL_SMS_REL;
				return SendMsgToL3(hCall, ref half_message);
			}
		
			/// <summary>Sends a SUBMIT transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The SUBMIT PDU body.</param>
			public static Error SendSubmitPDU(IntPtr hCall, TXSubmitPDU PDU) {
				// Each Send*PDU wraps the body in a 324-byte frame of message type, PDU type and
				// body. The frame type is always TL_SMS_IND, and the PDU type tells the bodies
				// apart.
				return SendMsgToL3(hCall, new SubmitMsg(PDU));
			}
		
			/// <summary>Sends a DELIVER transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The DELIVER PDU body.</param>
			public static Error SendDeliverPDU(IntPtr hCall, TXDeliverPDU PDU) {
				return SendMsgToL3(hCall, new DeliverMsg(PDU));
			}
		
			/// <summary>Sends a COMMAND transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The COMMAND PDU body.</param>
			public static Error SendCommandPDU(IntPtr hCall, TXCommandPDU PDU) {
				return SendMsgToL3(hCall, new CommandMsg(PDU));
			}
		
			/// <summary>Sends a STATUS REPORT transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The STATUS REPORT PDU body.</param>
			public static Error SendStatRepPDU(IntPtr hCall, TXStatRepPDU PDU) {
				return SendMsgToL3(hCall, new StatRepMsg(PDU));
			}
		
			/// <summary>Sends a SUBMIT REPORT transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The SUBMIT REPORT PDU body.</param>
			/// <param name="success">Set this if the report is positive.</param>
			public static Error SendSubmitReportPDU(IntPtr hCall, TXReportPDU PDU, bool success) {
				// The success flag only chooses between the positive and negative PDU type. The
				// body layout is the same either way.
				return SendMsgToL3(hCall, new ReportMsg(success ? PDUType.POS_SUBMIT_REP : PDUType.NEG_SUBMIT_REP, PDU));
			}
		
			/// <summary>Sends a DELIVER REPORT transport layer PDU from L3 to the SMS driver.</summary>
			/// <param name="hCall">The call handle the application had received before.</param>
			/// <param name="PDU">The DELIVER REPORT PDU body.</param>
			/// <param name="success">Set this if the report is positive.</param>
			public static Error SendDeliverReportPDU(IntPtr hCall, TXReportPDU PDU, bool success) {
				return SendMsgToL3(hCall, new ReportMsg(success ? PDUType.POS_DELIVER_REP : PDUType.NEG_DELIVER_REP, PDU));
			}
		
			/// <summary>Holds an SMS time stamp.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public struct Time {
				public byte year;
				public byte month;
				public byte day;
				public byte hour;
				public byte minute;
				public byte second;
				public int gmt_offset;

				/// <summary>Returns a universal DateTime class instance from this time stamp.</summary>
				/// <returns> Universal DateTime instance</returns>
				public DateTime ToUniversalTime() {
					// tricky routine to guess the correct year
					// assumption: year byte doesn't contain century bits
					int now_year = DateTime.Now.Year;
					// This is the two-digit year of the current date, for example 2024 % 100 = 24.
					int now_year2 = now_year % 100;
					// The received year byte is placed in the current century, for example 2024 -
					// 24 + 99 = 2099.
					int hilf_year = now_year - now_year2 + year;
					// A stamp more than 90 years ahead belongs to the previous century. With year
					// 99 and now_year2 24, 99 > 114 is false, so 2099 stays; with now_year2 5
					// (2005), 99 > 95 gives 2099 - 100 = 1999.
					if (year > now_year2 + 90)
						hilf_year -= 100;
					else if (now_year2 > year + 90)
						hilf_year += 100;
					// gmt_offset is treated as minutes east of UTC and subtracted. An offset of 60
					// turns 12:00 into 11:00. An out-of-range month, day or time field throws from
					// the DateTime constructor.
					return new DateTime(hilf_year, month, day, hour, minute, second) + new TimeSpan(0, -gmt_offset, 0);
				}

				/// <summary>Returns a local time DateTime class instance from this time stamp.</summary>
				/// <returns> Local time DateTime instance</returns>
				public DateTime ToLocalTime() {
					// ToUniversalTime builds a DateTime of unspecified kind, which ToLocalTime
					// treats as UTC before it converts to local time.
					return ToUniversalTime().ToLocalTime();
				}
			}

			/// <summary>Holds transmitted simple messages (SUBMIT PDU) values for sending.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class TXSubmitPDU
			{
				public bool reject_duplicates;
				public bool reply_path;
				public bool status_report_request;
				public byte message_reference;
				public Address destination_address;
				public PID protocol_identifier;
				public TX_DCS tx_dcs;
				public ValidityPeriod validity_period;
				public UserData user_data;
			}

			/// <summary>Holds transmitted simple messages (DELIVER PDU) values for sending.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class TXDeliverPDU
			{
				public bool more_messages_to_send;
				public bool reply_path;
				public bool status_report_indication;
				public Address originating_address;
				public PID protocol_identifier;
				public TX_DCS tx_dcs;
				public Time service_centre_time_stamp;
				public UserData user_data;
			}

			/// <summary>Holds transmitted short messages (COMMAND PDU) values for sending.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class TXCommandPDU
			{
				public bool status_report_request;
				public byte message_reference;
				public PID protocol_identifier;
				public CommandType command_type;
				public byte message_number;
				public Address destination_address;
				public UserData user_data;
			}

			/// <summary>Holds transmitted short messages (STATUS REPORT PDU) values for sending.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class TXStatRepPDU
			{
				public bool more_messages_to_send;
				public SRQ	status_report_qualifier;
				public byte message_reference;
				public Address recipient_address;
				public Time service_centre_time_stamp;
				public Time discharge_time;
				public Status status;
				public bool use_protocol_identifier;
				public PID protocol_identifier;
				public bool	use_data_coding_scheme;
				public TX_DCS tx_dcs;
				public UserData user_data;
			}

			/// <summary>Holds transmitted simple messages (SUBMIT REPORT PDU, DELIVER REPORT PDU) values for sending.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class TXReportPDU
			{
				public FailureCause failure_cause;
				public Time service_centre_time_stamp;
				public bool use_protocol_identifier;
				public PID protocol_identifier;
				public bool	use_data_coding_scheme;
				public TX_DCS tx_dcs;
				public UserData user_data;
			}
		
			/// <summary>Holds received simple messages (SUBMIT PDU) for retrieval.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class RXSubmitPDU
			{
				public Error error;
				public Time service_centre_time_stamp;
				public bool reject_duplicates;
				public bool reply_path;
				public bool status_report_request;
				public byte message_reference;
				public Address destination_address;
				public PID protocol_identifier;
				public DecodedDCS decoded_dcs;
				public byte raw_dcs;
				public ValidityPeriod validity_period;
				public UserData user_data;
			}
		
			/// <summary>Holds received simple messages (DELIVER PDU) for retrieval.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class RXDeliverPDU
			{
				public Error error;
				public bool more_messages_to_send;
				public bool reply_path;
				public bool status_report_indication;
				public Address originating_address;
				public PID protocol_identifier;
				public DecodedDCS decoded_dcs;
				public byte raw_dcs;
				public Time service_centre_time_stamp;
				public UserData user_data;
			}
		
			/// <summary>Holds received short messages (COMMAND PDU) for retrieval.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class RXCommandPDU
			{
				public Error error;
				public bool status_report_request;
				public byte message_reference;
				public PID protocol_identifier;
				public CommandType command_type;
				public byte message_number;
				public Address destination_address;
				public UserData user_data;
			}

			/// <summary>Holds received short messages (STATUS REPORT PDU) for retrieval.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class RXStatRepPDU
			{
				public Error error;
				public bool more_messages_to_send;
				public SRQ	status_report_qualifier;
				public byte message_reference;
				public Address recipient_address;
				public Time service_centre_time_stamp;
				public Time discharge_time;
				public Status status;
				public bool pid_received;
				public PID protocol_identifier;
				public bool	dcs_received;
				public DecodedDCS decoded_dcs;
				public byte raw_dcs;
				public UserData user_data;
			}
		
			/// <summary>Holds received simple messages (SUBMIT REPORT PDU, DELIVER REPORT PDU) for retrieval.</summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4)]
			public class RXReportPDU
			{
				public Error error;
				public FailureCause failure_cause;
				public Time service_centre_time_stamp;
				public bool pid_received;
				public PID protocol_identifier;
				public bool	dcs_received;
				public DecodedDCS decoded_dcs;
				public byte raw_dcs;
				public UserData user_data;
			}

			/// <summary>
			/// Size=324 fixes the outgoing frame at the length the native side reads, whatever the
			/// size of the embedded PDU. The PDU field is marshalled inline after the two type
			/// words, at offset 8.
			/// </summary>
			[ StructLayout (LayoutKind.Sequential, Pack=4, Size=324)]
			private class SubmitMsg {
				public AppMsgType MsgType;
				public PDUType PduType;
				[ MarshalAs (UnmanagedType.Struct)]
				public TXSubmitPDU PDU;
                
                /// <summary>
                /// The header words are set here, so callers cannot send a body under a mismatched
                /// PDU type.
                /// </summary>
                public SubmitMsg (TXSubmitPDU pdu){
					MsgType = AppMsgType.TL_SMS_IND;
					PduType = PDUType.SUBMIT;
					PDU = pdu;
				}
			}

			[ StructLayout (LayoutKind.Sequential, Pack=4, Size=324)]
			private class DeliverMsg {
				public AppMsgType MsgType;
				public PDUType PduType;
				[ MarshalAs (UnmanagedType.Struct)]
				public TXDeliverPDU PDU;
                
                public DeliverMsg (TXDeliverPDU pdu){
					MsgType = AppMsgType.TL_SMS_IND;
					PduType = PDUType.DELIVER;
					PDU = pdu;
				}
			}

			[ StructLayout (LayoutKind.Sequential, Pack=4, Size=324)]
			private class CommandMsg {
				public AppMsgType  MsgType;
				public PDUType	 PduType;
				[ MarshalAs (UnmanagedType.Struct)]
				public TXCommandPDU PDU;
                
                public CommandMsg (TXCommandPDU pdu){
					MsgType = AppMsgType.TL_SMS_IND;
					PduType = PDUType.COMMAND;
					PDU = pdu;
				}
			}
			
			[ StructLayout (LayoutKind.Sequential, Pack=4, Size=324)]
			private class StatRepMsg {
				public AppMsgType  MsgType;
				public PDUType	 PduType;
				[ MarshalAs (UnmanagedType.Struct)]
				public TXStatRepPDU PDU;
                
                public StatRepMsg (TXStatRepPDU pdu){
					MsgType = AppMsgType.TL_SMS_IND;
					PduType = PDUType.STATUS_REPORT;
					PDU = pdu;
				}
			}

			[ StructLayout (LayoutKind.Sequential, Pack=4, Size=324)]
			private class ReportMsg {
				public AppMsgType  MsgType;
				public PDUType	 PduType;
				[ MarshalAs (UnmanagedType.Struct)]
				public TXReportPDU PDU;
                
                /// <summary>
                /// ReportMsg alone takes the PDU type from its caller, because one body class
                /// serves four report kinds.
                /// </summary>
                public ReportMsg (PDUType type, TXReportPDU pdu){
					MsgType = AppMsgType.TL_SMS_IND;
					PduType = type;
					PDU = pdu;
				}
			}
			
		}		

	}


}
