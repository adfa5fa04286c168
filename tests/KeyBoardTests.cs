using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade.View;
using MetroFramework.Controls;
using Xunit;

namespace Tests
{
    /// <summary>The on-screen keyboards type into the box that has the focus (on a display of their own when the run has none).</summary>
    public class KeyBoardTests
    {
        /// <summary>Runs when the test assembly loads, before any test touches Windows Forms.</summary>
        [ModuleInitializer]
        internal static void StartDisplay()
        {
            if (Environment.GetEnvironmentVariable("DISPLAY") != null) return;
            int id = Process.GetCurrentProcess().Id;
            // Xvfb picks a free display and writes its number once it is ready; it stops once this process has ended
            // (the test run loads this assembly in more than one domain).
            Process xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"Xvfb -displayfd 1 -nolisten tcp & x=$!; while kill -0 " + id + "; do sleep 1; done; kill $x\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string display = ":" + xvfb.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("DISPLAY", display);
        }

        static void Press(Control keyboard, params string[] keys)
        {
            foreach (string key in keys)
            {
                keyboard.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>()).OfType<MetroButton>().First(b => b.Text == key).PerformClick();
                Application.DoEvents();
            }
        }

        [Fact]
        public void CodeEntryKeyboardTypesIntoItsCodeBoxAndSendsEnter()
        {
            // the code entry of the sale screen (FormMain's keyCodeSaleView1) and of the stock screens
            var form = new Form { Height = 400 };
            var view = new KeyCodeSaleView { Dock = DockStyle.Fill };
            bool entered = false;
            view.metroTextBox1.KeyDown += (s, e) => entered |= e.KeyCode == Keys.Enter;
            form.Controls.Add(view);
            form.Show();
            Press(view.Controls.OfType<KeyCodeSaleNewView>().Single(), "1", "2", "←", "5", "0", "确定");
            form.Close();
            Assert.Equal("150", view.metroTextBox1.Text);
            Assert.True(entered);
        }

        [Fact]
        public void PayOutKeypadTypesTheAmountPaid()
        {
            var form = new Form();
            var view = new PayOutKeyView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.txtPayOut.Text = "";
            Press(view.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<NumKeyBoardView>()).First(), "1", "2", ".", "5", "←", "8");
            form.Close();
            Assert.Equal("12.8", view.txtPayOut.Text);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module initializer mark, which .NET Framework 4.8 does not define.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
