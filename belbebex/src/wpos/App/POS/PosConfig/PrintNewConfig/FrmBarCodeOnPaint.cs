using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 价签模板: the price-tag plan handed in through Tag (none: a new tag plan, plan type 3) with its size in
    /// millimetres and its cells. A cell named after a goods column (goodsname, saleprice, barcode, ...) prints
    /// that column, other cells their text, barcode cells the goods' barcode. The preview follows the grid;
    /// 保存 stores the plan and its cells and answers OK.
    /// </summary>
    public class FrmBarCodeOnPaint : MetroFramework.Forms.MetroForm
    {
        private readonly TextBox txtName = new TextBox(), txtWidth = new TextBox(), txtHeight = new TextBox();
        private readonly DataGridView grid = new DataGridView { AllowUserToAddRows = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly PrintTagPreview preview = new PrintTagPreview { BackColor = Color.White };
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        private PosPrintPlan _plan;

        public FrmBarCodeOnPaint()
        {
            Text = "价签模板";
            Size = new Size(1000, 640);
            StartPosition = FormStartPosition.CenterScreen;
            foreach (var c in new[] { "name:项目", "str:文本", "left:左(mm)", "top:上(mm)", "width:宽(mm)", "height:高(mm)", "size:字号" })
                grid.Columns.Add(c.Split(':')[0], c.Split(':')[1]);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "bold", HeaderText = "粗体" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "bar", HeaderText = "条码" });
            grid.SetBounds(20, 110, 620, 460);
            preview.SetBounds(660, 110, 320, 240);
            var btnSave = new MetroButton { Text = "保存", Bounds = new Rectangle(660, 520, 150, 45) };
            var btnCancel = new MetroButton { Text = "取消", Bounds = new Rectangle(830, 520, 150, 45), DialogResult = DialogResult.Cancel };
            btnSave.Click += BtnSaveClick;
            var labels = new[] { "方案名称：", "宽(mm)：", "高(mm)：" };
            var boxes = new[] { txtName, txtWidth, txtHeight };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new MetroLabel { Text = labels[i], Bounds = new Rectangle(20 + i * 260, 72, 90, 25) });
                boxes[i].SetBounds(110 + i * 260, 70, 150, 25);
                boxes[i].TextChanged += (s, e) => ShowPreview();
            }
            Controls.AddRange(new Control[] { txtName, txtWidth, txtHeight, grid, preview, btnSave, btnCancel });
            grid.CellValueChanged += (s, e) => ShowPreview();
            grid.CurrentCellDirtyStateChanged += (s, e) => grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public void SetInit()
        {
            _plan = Tag as PosPrintPlan;
            grid.Rows.Clear();
            if (_plan == null) return;
            txtName.Text = _plan.planname;
            txtWidth.Text = Convert.ToString(_plan.lableWidth);
            txtHeight.Text = Convert.ToString(_plan.lableHeight);
            foreach (var c in _posConfigBc.checkTagConfig(_plan.localid) ?? new List<PosPrintTagConfig>())
                grid.Rows.Add(c.name, c.autoTxt, c.leftDistance, c.topDistance, c.widthM, c.heightM, c.size, c.isBold == true, c.isBargraph == true);
            ShowPreview();
        }

        private static int Num(object value)
        {
            int n;
            return int.TryParse(Convert.ToString(value), out n) ? n : 0;
        }

        private List<PosPrintTagSize> Cells()
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && !string.IsNullOrEmpty(Convert.ToString(r.Cells["name"].Value)))
                .Select(r => new PosPrintTagSize
                {
                    rowId = Guid.NewGuid().ToString(), name = Convert.ToString(r.Cells["name"].Value), str = Convert.ToString(r.Cells["str"].Value),
                    leftDistance = Num(r.Cells["left"].Value), topDistance = Num(r.Cells["top"].Value), widthM = Num(r.Cells["width"].Value),
                    heightM = Num(r.Cells["height"].Value), fontsize = Num(r.Cells["size"].Value),
                    isBold = true.Equals(r.Cells["bold"].Value), isBargraph = true.Equals(r.Cells["bar"].Value),
                    barCode = true.Equals(r.Cells["bar"].Value) ? "6900000000000" : null
                }).ToList();
        }

        private void ShowPreview()
        {
            preview.Size = new Size(Math.Min(Math.Max(Num(txtWidth.Text) * 4, 40), 320), Math.Min(Math.Max(Num(txtHeight.Text) * 4, 40), 400));
            preview.prinytags = Cells();
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0 || Num(txtWidth.Text) <= 0 || Num(txtHeight.Text) <= 0) return;
            bool isNew = _plan == null;
            if (isNew) _plan = new PosPrintPlan { localid = Guid.NewGuid().ToString(), plantype = 3, printcount = 1 };
            _plan.planname = txtName.Text.Trim();
            _plan.lableWidth = Num(txtWidth.Text);
            _plan.lableHeight = Num(txtHeight.Text);
            if (isNew) _posConfigBc.InsertPosPrintPlan(_plan);
            else _posConfigBc.UpdatePosPrintPlan(_plan);
            _posConfigBc.saveTagConfig(Cells(), _plan);
            _posConfigBc.InitPrintPlan();
            DialogResult = DialogResult.OK;
        }
    }
}
