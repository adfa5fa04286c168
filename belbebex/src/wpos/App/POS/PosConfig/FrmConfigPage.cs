using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Frame the tile config pages share: the title bar with its return button, a bar of action
    /// buttons and the client panel; setpostion places the page and builds its controller.
    /// </summary>
    public abstract class FrmConfigPage : Form
    {
        protected PosTopView posTopView1 = new PosTopView { Dock = DockStyle.Top, Height = 55 };
        protected MetroPanel pnlTop = new MetroPanel { Dock = DockStyle.Top, Height = 50 };
        protected MetroPanel pnlClient = new MetroPanel { Dock = DockStyle.Fill };
        protected PosConfigBC _posConfigBc;
        private readonly string _title;

        protected FrmConfigPage(string title)
        {
            _title = title;
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            ClientSize = new Size(1024, 768);
            Controls.Add(pnlClient);
            Controls.Add(pnlTop);
            Controls.Add(posTopView1);
        }

        /// <summary>Adds an action button at the right end of the button bar.</summary>
        protected MetroButton AddButton(string text)
        {
            var btn = new MetroButton { Text = text, Size = new Size(100, 34), Anchor = AnchorStyles.Top | AnchorStyles.Right, UseSelectable = true };
            btn.Location = new Point(pnlTop.Width - 110 * (pnlTop.Controls.Count + 1), 8);
            pnlTop.Controls.Add(btn);
            return btn;
        }

        /// <summary>Adds a tile panel (scrolling) to parent, docked as given.</summary>
        protected static MetroPanel AddPanel(Control parent, DockStyle dock, int width = 0)
        {
            var pnl = new MetroPanel { Dock = dock, AutoScroll = true, VerticalScrollbar = true };
            if (width > 0) pnl.Width = width;
            parent.Controls.Add(pnl);
            pnl.BringToFront();
            return pnl;
        }

        public void setpostion()
        {
            Rectangle rect = Screen.GetBounds(this);
            Width = 1024;
            Height = 768;
            Left = (rect.Width - Width) / 2;
            Top = (rect.Height - Height) / 2;
            posTopView1.toptitle.Text = _title;
            posTopView1.btnReturn.Click += (s, e) => Close();
            _posConfigBc = new PosConfigBC();
            // The controllers add their tiles through Invoke, which needs the window handle.
            if (!IsHandleCreated) CreateHandle();
            CreateController();
        }

        /// <summary>Builds the page's controller over its panels and buttons.</summary>
        protected abstract void CreateController();
    }
}
