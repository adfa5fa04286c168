/*
 * Binds one native function that takes an input byte buffer and an output byte buffer and returns
 * an int.
 */
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosWeb
{
	public static class CreditTrans
	{
		[DllImport("bankpos.dll", EntryPoint = "CreditTrans", CharSet = CharSet.Auto)]
		public static extern int creditTrans(byte[] strin, byte[] strout);
	}
}
