using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 第三方外卖对接设置：本门店的美团 token 与业务号，保存到门店（branch）并用于本次登录。
    /// </summary>
    public class FrmThirdInit : Form
    {
        readonly TextBox txtToken = new TextBox { Width = 500 };
        readonly TextBox txtBusiness = new TextBox { Width = 500 };

        public FrmThirdInit()
        {
            Text = "第三方外卖设置";
            Font = new Font("微软雅黑", 12F);
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(20), AutoSize = true };
            panel.Controls.Add(new Label { Text = "美团 Token", AutoSize = true });
            panel.Controls.Add(txtToken);
            panel.Controls.Add(new Label { Text = "美团业务号", AutoSize = true });
            panel.Controls.Add(txtBusiness);
            var btnSave = new Button { Text = "保存", Size = new Size(120, 44) };
            btnSave.Click += (s, e) => Save();
            panel.Controls.Add(btnSave);
            var btnReturn = new Button { Text = "返回", Size = new Size(120, 44) };
            btnReturn.Click += (s, e) => Close();
            panel.Controls.Add(btnReturn);
            Controls.Add(panel);
            txtToken.Text = CurrUserLogin.MeiTuanToken;
            txtBusiness.Text = CurrUserLogin.MeiTuanBusiness;
        }

        void Save()
        {
            var bc = new PosConfigBC();
            bc.UpdateMeiTuanToken(txtToken.Text.Trim());
            bc.UpdateMeiTuanBusiness(txtBusiness.Text.Trim());
            CurrUserLogin.MeiTuanToken = txtToken.Text.Trim();
            CurrUserLogin.MeiTuanBusiness = txtBusiness.Text.Trim();
            WindowsControl.ShowTextWindows("保存成功！");
        }
    }
}
