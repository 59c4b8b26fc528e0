/*
 * Declares the standard OLE message-filter COM interface under its fixed interface ID. PreserveSig
 * makes each method return its raw integer result rather than throw on failure codes.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
	[ ComImport,
		Guid("00000016-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IOleMessageFilter
	{
		[PreserveSig]
		int HandleInComingCall(
			[In] int dwCallType,
			[In] IntPtr hTaskCaller,
			[In] int dwTickCount,
			[In] IntPtr lpInterfaceInfo);

		[PreserveSig]
		int RetryRejectedCall(
			[In] IntPtr hTaskCallee,
			[In] int dwTickCount,
			[In] int dwRejectType);

		[PreserveSig]
		int MessagePending(
			[In] IntPtr hTaskCallee,
			[In] int dwTickCount,
			[In] int dwPendingType);
	}
}
