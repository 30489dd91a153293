using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace App.Native
{
	/// <summary>
	/// A kernel handle which is closed with CloseHandle when released.
	/// </summary>
	internal sealed class SafeKernelHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		[DllImport("kernel32", EntryPoint = "CloseHandle", SetLastError = true)]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		internal static extern bool CloseHandle(IntPtr handle);

		public SafeKernelHandle() : base(true)
		{
		}

		public SafeKernelHandle(IntPtr handle, bool ownsHandle) : base(ownsHandle)
		{
			SetHandle(handle);
		}

		protected override bool ReleaseHandle()
		{
			return CloseHandle(handle);
		}
	}
}
