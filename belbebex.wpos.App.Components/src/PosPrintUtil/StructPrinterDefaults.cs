using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
	/// <summary>
	/// The Win32 PRINTER_DEFAULTS that PrinterUtility.OpenPrinter hands to winspool.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct StructPrinterDefaults
	{
		public IntPtr pDatatype;
		public IntPtr pDevMode;
		public int DesiredAccess;
	}
}
