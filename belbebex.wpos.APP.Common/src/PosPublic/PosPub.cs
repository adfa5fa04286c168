/*
 * Static helpers for the POS screen and receipts: feeding simulated keystrokes to the focused
 * control, laying text out in fixed-width columns, writing amounts in Chinese capital numerals and
 * tidying numeric strings. Text that is already as wide as the target width or wider is handed to
 * CutString, which counts each character outside U+0000–U+00FF as two columns. GetIntegerMoney,
 * the only instance method, builds the integer part of an amount from CharToCapital and BitCalled,
 * while GetChangMoney builds the 角 and 分 part separately.
 */
using System;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;


/****************************
 * 通用的静态类                   *
 * POS系统相关的公共函数          *
 * *****************************/
namespace belbebex.wpos.App.Common.PosPublic
{
    public  class PosPub
    {
        //声明键盘事件  
        /// <summary>
        /// 模拟按键（user32 的 keybd_event 在 Mono 下没有）：按下时把 bVk 的 WM_KEYDOWN 和对应字符的 WM_CHAR（数字、小数点、退格、回车）
        /// 交给当前窗体里获得焦点的控件，松开（KEYEVENTF_KEYUP）时交 WM_KEYUP，屏幕键盘由此输入到获得焦点的输入框。
        /// </summary>
        public static void keybd_event(byte bVk, byte bScan, Int32 dwFlags, Int32 dwExtraInfo)
        {
            // Targets the active form or, when none is active, the form opened last in
            // Application.OpenForms; with no forms at all, the call does nothing.
            Control focused = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null) focused = ((ContainerControl)focused).ActiveControl;
            if (focused == null) return;
            // WndProc is protected, so it is called through reflection. The messages are therefore
            // handled at once on the calling thread rather than being posted to the message queue.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            bool up = (dwFlags & KEYEVENTF_KEYUP) != 0;
            wndProc.Invoke(focused, new object[] { Message.Create(focused.Handle, up ? 0x101 : 0x100, (IntPtr)bVk, IntPtr.Zero) });
            // Digit keys 0x30–0x39 share their character codes, so 0x35 yields '5', and 0x6E and
            // 0xBE both yield '.'. A key with no mapping gets '\0' and sends no WM_CHAR.
            char ch = bVk >= 0x30 && bVk <= 0x39 ? (char)bVk : bVk == 0x6E || bVk == 0xBE ? '.' : bVk == 8 ? '\b' : bVk == 13 ? '\r' : '\0';
            if (!up && ch != '\0') wndProc.Invoke(focused, new object[] { Message.Create(focused.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) });
        }
        /// <summary>keybd_event 的 dwFlags：松开按键</summary>
        public const Int32 KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Adds leading zeros until the decimal's text reaches len, so 42 with len 5 gives "00042";
        /// text that is already longer is returned unchanged.
        /// </summary>
        public static string IntFillZeroToStr(decimal num,int len)
        {
            string padded = num.ToString();
            for (; padded.Length < len; padded = "0" + padded) ;
            return padded;
        }

        /// <summary>
        /// 中间对齐
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        public static string StrByCenterFormat(string str, int len)
        {
            // Null or empty input returns an empty string, not len spaces.
            if (str == null || str == "")
            {
                return "";
            }
            int i = 0;
            string s = "";
            s = str;
            // Width is the Encoding.Default byte count, and text whose width already reaches len
            // is cut by CutString instead of being padded.
            i = System.Text.Encoding.Default.GetByteCount(str);
            if (i >= len)
            {
                return CutString(s, len,"");
            }
            // The left padding is half the shortfall rounded down, so "ab" in 7 columns gets 2
            // spaces before and 3 after, giving "  ab   ".
            for (int k = 1; k <= (len - i) / 2; k++)
            {
                s = " " + s;
            }
            i = System.Text.Encoding.Default.GetByteCount(s);
            for (int k = 1; k <= len - i; k++)
            {
                // Pads with spaces on the right so the result fills len
                // columns.
                s = s + " ";
            }
            return s;
        }

        public static string CenterStrByFillChar(string str, int len,char aCh)
        {
            if (str == null || str == "")
            {
                return "";
            }
            int i = 0;
            string s = "";
            s = str;
            // Unlike StrByCenterFormat, this method measures width as the character count, while
            // CutString still counts wide characters as two columns.
            i = str.Length;
            if (i >= len)
            {
                return CutString(s, len,"");
            }
            for (int k = 1; k <= (len - i) / 2; k++)
            {
                s = aCh + s;
            }
            i = s.Length;
            for (int k = 1; k <= len - i; k++)
            {
                s = s + aCh;
            }
            return s;
        }

        public static string StrByRightFormat(string str, int len, string FillString = " ")
        {
            if (str == null || str == "")
            {
                return "";
            }

            int i = 0;
            string s = "";
            s = str;
            i = System.Text.Encoding.Default.GetByteCount(str);
            //英文的一个字符是一个字节,中文是二个字符
            if (i >= len)
            {
                return CutString(str, len, "");
            }
            // Each pass prepends the whole FillString, so a two-character fill adds two characters
            // per missing column.
            for (int k = 0; k < len - i; k++)
            {
                s = FillString + s;
            }
            return s;
        }

        public static string CutString(string s, int len,string style)
        {
            string text = s;
            // Characters outside U+0000–U+00FF are replaced by two letters only to measure width;
            // the text that is returned keeps the original characters.
            if (Regex.Replace(text, "[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length <= len)
            {
                return text;
            }
            // Drops one character at a time from the end until the width fits len minus the length
            // of style, then appends style. For example, "中文ab" (width 6) with len 5 and an empty
            // style returns "中文a".
            for (int k = text.Length; k >= 0; k--)
            {
                text = text.Substring(0, k);
                if (Regex.Replace(
                    text, "[^\x00-\xff]", "zz", RegexOptions.IgnoreCase).Length <= (len - style.Length))
                {
                    return text + style;
                }
            }
            // Reached only when even the empty string does not fit, which happens when style is
            // longer than len.
            return "";
        }

        public static string StrByLeftFormat(string str, int len)
        {
            int i;
            string s = str;
            // Unlike the other formatters, this one pads an empty string to len spaces; only null
            // returns an empty string.
            if (str == null)
            {
                return "";
            }
            i = System.Text.Encoding.Default.GetByteCount(str);
            if (i >= len)
            {
                return CutString(str, len,"");
            }
            for (int k = 0; k < len - i; k++)
            {
                s += " ";
            }
            return s;
        }

        public static string CharToCapital(char moneyBit)
        {
            string retStr = "";
            // Any character other than '0' to '9' yields an empty string.
            switch (moneyBit)
            {
                case '0': retStr = "零"; break;

                case '1': retStr = "壹"; break;

                case '2': retStr = "贰"; break;

                case '3': retStr = "叁"; break;

                case '4': retStr = "肆"; break;

                case '5': retStr = "伍"; break;

                case '6': retStr = "陆"; break;

                case '7': retStr = "柒"; break;

                case '8': retStr = "捌"; break;

                case '9': retStr = "玖"; break;
            }
            return retStr;
        }
        public static string BitCalled(int nBit)
        {
            string retStr = "";
            // nBit is the digit's position counted from the right, with 1 as the ones place.
            // Positions 2–4, 6–8 and 10–12 cycle through 拾, 佰 and 仟, positions 5, 9 and 13 name
            // the larger units, and any other position yields an empty string.
            switch (nBit)
            {
                case 1:
                    retStr = "元";
                    break;

                case 2:
                    retStr = "拾";
                    break;

                case 3:
                    retStr = "佰";
                    break;

                case 4:
                    retStr = "仟";
                    break;

                case 5:
                    retStr = "万";
                    break;

                case 6:
                    retStr = "拾";
                    break;

                case 7:
                    retStr = "佰";
                    break;

                case 8:
                    retStr = "仟";
                    break;

                case 9:
                    retStr = "亿";
                    break;

                case 10:
                    retStr = "拾";
                    break;

                case 11:
                    retStr = "佰";
                    break;

                case 12:
                    retStr = "仟";
                    break;

                case 13:
                    retStr = "万";
                    break;
            }
            return retStr;
        }

        public string GetIntegerMoney(decimal littleMoney)
        {
            string str = "";
            string str1 = "";
            string str2 = "";
            int i, j;
            string CallBit = "";
            bool SomeZero = false;
            string retStr = "";


            SomeZero = false;
            j = 0;
            retStr = "";
            // The two-decimal text minus its last three characters (the point and two decimals) is
            // the integer part, so 1005.5 gives "1005".
            str = littleMoney.ToString("0.00");
            str1 = str.Substring(0, str.Length - 3);
            // Digits are read from right to left, with j as the position. A zero writes only the
            // unit at positions 1, 5 and 9, plus 零 when the digit below it was not zero, so runs
            // of zeros collapse. For 1005 this gives 伍元, then 零 for the first zero, nothing for
            // the second, then 壹仟, so 壹仟零伍元.
            for (i = (str1.Length - 1); i >= 0; i += -1)
            {
                j++;
                if (str1[i] == '0')
                {
                    CallBit = "";
                    switch (j)
                    {
                        case 1:
                            CallBit = "元";
                            break;

                        case 5:
                            CallBit = "万";
                            break;

                        case 9:
                            CallBit = "亿";
                            break;
                    }

                    if (!SomeZero && j != 1)
                    {
                        CallBit = CallBit + "零";
                    }
                    str2 = CallBit + str2;
                    SomeZero = true;
                }
                else
                {
                    str2 = CharToCapital(str1[i]) + BitCalled(j) + str2;
                    SomeZero = false;
                }
            }
            // A zero integer part would otherwise come out as just 元, so it is spelled out as 零元.
            if (str1 == "0")
            {
                retStr = "零元";
            }
            else
            {
                retStr = str2;
            }
            return retStr;
        }

        public static string GetChangMoney(decimal littleMoney)
        {
            string str = "";
            string retStr = "";
            str = littleMoney.ToString("0.00");
            // Keeps ".dd", where index 1 is the 角 digit and index 2 is the 分 digit.
            retStr = str.Substring(str.Length - 3, 3);
            string mWord = "";

            // For example, 12.34 gives 叁角肆分, 12.50 gives 伍角, 12.05 gives 零角伍分 and 12.00 gives an
            // empty string.
            if (retStr[1] != '0')
            {
                if (retStr[2] != '0') mWord = CharToCapital(retStr[1]) + "角" + CharToCapital(retStr[2]) + "分";
                else mWord = CharToCapital(retStr[1]) + "角";
            }
            else
            {
                if (retStr[2] != '0') mWord = "零角" + CharToCapital(retStr[2]) + "分";
            }
            return mWord;
        }
        public static string CutCurrStrZero(string aCurrStr)
        {
            string str;
            int i, j;
            // A string without a point is returned as is, so the trailing zeros of a whole number
            // such as "100" are kept.
            if (aCurrStr.IndexOf('.') == -1)
            {
                return aCurrStr;
            }
            else
            {
                str = aCurrStr;
                // Strips trailing zeros and then a bare trailing point, so "12.500" becomes "12.5"
                // and "12.00" becomes "12".
                while (true)
                {
                    j = str.Length - 1;
                    if (j < 0 || str[j] != '0') break;
                    str = str.Substring(0, j);
                }
                j = str.Length - 1;
                if (j >= 0 && str[j] == '.')
                {
                    str = str.Substring(0, j);
                }
                return str;
            }
        }

        public static bool CanLuru(string mids)
        {
            char ch;
            string str = mids;
            // Returns true only if every character is an ASCII letter or digit; an empty string
            // also returns true.
            for (int i = 0; i < str.Length; i++)
            {
                ch = str[i];
                if (ch < 'a' || ch > 'z')
                {
                    if (ch < '0' || ch > '9')
                    {
                        if (ch < 'A' || ch > 'Z')
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

    }//~End POSPub
}
