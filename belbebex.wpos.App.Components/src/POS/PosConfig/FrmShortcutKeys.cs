using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTrade;
using MetroFramework.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>快捷键一览（F1）：列出收银员设置的各功能及其快捷键，Esc 或关闭按钮退出。</summary>
    public class FrmShortcutKeys : MetroForm
    {
        public FrmShortcutKeys()
        {
            Text = "快捷键";
            Size = new Size(420, 520);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            DataGridView gridKeys = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            gridKeys.Columns.Add("Name", "功能");
            gridKeys.Columns.Add("KeyString", "快捷键");
            foreach (ShortCutUtil shortCut in CurrUserLogin.shortCutList().userShortCutlist)
            {
                gridKeys.Rows.Add(shortCut.Name, shortCut.KeyString);
            }
            Controls.Add(gridKeys);
        }
    }
}
