/*
 * Interop types for print jobs: job control codes, a struct laid out for marshaling a job record,
 * and printer status codes.
 */
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
	public enum JOB_CONTROL
	{
		JOB_CONTROL_PAUSE = 1,
		JOB_CONTROL_RESUME = 2,
		JOB_CONTROL_CANCEL = 3,
		JOB_CONTROL_RESTART = 4
	}

	/// <summary>
	/// Sequential layout keeps the fields in declaration order, so reordering or removing one
	/// misaligns every later field in native memory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct JOB_INFO_1
	{
		public int JobId;
		/// <summary>
		/// MarshalAs LPStr makes each string an ANSI pointer, whatever CharSet.Auto would otherwise
		/// pick.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string pPrinterName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pMachineName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pUserName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pDocument;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pDatatype;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pStatus;
		public int Status;
		public int Priority;
		public int Position;
		public int TotalPages;
		public int PagesPrinted;
		public SYSTEMTIME Submitted;
	}

	internal enum PrinterStatus
	{
		Other = 1,
		Unknow = 2,
		Ready = 3,
		Printing = 4,
		Warming = 5,
		Pause = 6,
		Printing1 = 7,
		Offline = 8
	}
}
