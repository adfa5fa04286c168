using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosConfig.View.PackageConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// 套餐设置: the set meals in the first column, the groups of the chosen one in the second and
    /// the goods of the chosen group in the table. With 编辑 on, set meals are added (+), their
    /// header edited (✎) or deleted (✖); SysPackageData sends the changed ones to the cloud and
    /// saves them locally.
    /// </summary>
    class PackageConfigController
    {
        private readonly MetroPanel _pnlName;
        private readonly MetroPanel _pnlGroup;
        private readonly TableLayoutPanel _tblGoods;
        private readonly MetroLabel _labName, _labGroup, _labGoods, _labGroupType, _labGroupTips;
        private readonly MetroButton _btnEdit;
        private readonly PosConfigBC _posConfigBc;
        private readonly List<Package> _changed = new List<Package>();
        private Package _currPackage;
        private PackageGroup _currGroup;
        private bool _editing;

        /// <summary>Set meals changed and not yet sent (SysPackageData).</summary>
        public bool bIsEdit;

        /// <summary>The set meals shown; null when none could be read.</summary>
        public List<Package> packageInfos;

        public PackageConfigController(MetroPanel pnlName, MetroPanel pnlGroup, TableLayoutPanel tblGoods,
            MetroLabel labName, MetroLabel labGroup, MetroLabel labGoods, MetroLabel labGroupType,
            MetroLabel labGroupTips, MetroButton btnEdit, PosConfigBC posConfigBc)
        {
            _pnlName = pnlName;
            _pnlGroup = pnlGroup;
            _tblGoods = tblGoods;
            _labName = labName;
            _labGroup = labGroup;
            _labGoods = labGoods;
            _labGroupType = labGroupType;
            _labGroupTips = labGroupTips;
            _btnEdit = btnEdit;
            _posConfigBc = posConfigBc;
            // The table has six column and five row styles: one goods tile a cell.
            _tblGoods.ColumnCount = 6;
            _tblGoods.RowCount = 5;
            packageInfos = _posConfigBc.Packages();
            // Only the head office (branch code empty or "000") edits set meals.
            _btnEdit.Visible = string.IsNullOrEmpty(CurrUserLogin.BranchCode) || CurrUserLogin.BranchCode.Equals("000");
            _btnEdit.Click += BtnEditClick;
            ShowPackages();
        }

        private void BtnEditClick(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                Message("服务器连接异常，请稍后再试");
                return;
            }
            _editing = !_editing;
            _btnEdit.Text = _editing ? "保存" : "编辑";
            if (!_editing && bIsEdit) SysPackageData();
            ShowPackages();
        }

        private static void Message(string msg)
        {
            var dialog = new FrmConfirmDialog();
            dialog.SetInit(msg, false);
            dialog.ShowDialog();
        }

        private static GooodConfigButton Tile(string text, object tag, bool selected)
        {
            return new GooodConfigButton
            {
                Text = text, Tag = tag, TabStop = false, UseCustomBackColor = true, UseCustomForeColor = true,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = selected ? Color.FromArgb(252, 127, 0) : Color.FromArgb(243, 243, 243),
                ForeColor = selected ? Color.White : Color.FromArgb(71, 71, 71)
            };
        }

        /// <summary>Lays tiles one under another, centred in the column.</summary>
        private static void AddToColumn(MetroPanel pnl, GooodConfigButton btn, int i)
        {
            btn.Size = new Size(165, 100);
            btn.Location = new Point((pnl.Width - 10 - btn.Width) / 2, 10 + i * 110);
            pnl.Controls.Add(btn);
        }

        private void ShowPackages()
        {
            _pnlName.Controls.Clear();
            if (_currPackage == null || !packageInfos.Contains(_currPackage)) _currPackage = packageInfos.FirstOrDefault();
            int i = 0;
            if (_editing)
            {
                var btnNew = Tile("+", null, false);
                btnNew.NormalClick += o => EditPackage(null);
                AddToColumn(_pnlName, btnNew, i++);
            }
            foreach (var p in packageInfos)
            {
                var btn = Tile(p.packagename + Environment.NewLine + p.saleprice.ToString("0.00"), p, p == _currPackage);
                btn.IsEditing = _editing;
                btn.NormalClick += o => { _currPackage = (Package)((Control)o).Tag; ShowPackages(); };
                btn.EditedClick += o => EditPackage((Package)((Control)o).Tag);
                btn.DeletedClick += o => DeletePackage((Package)((Control)o).Tag);
                AddToColumn(_pnlName, btn, i++);
            }
            _labName.Text = "套餐" + packageInfos.Count + "个";
            ShowGroups();
        }

        private void ShowGroups()
        {
            _pnlGroup.Controls.Clear();
            var groups = _currPackage == null || _currPackage.id == 0 ? new List<PackageGroup>() : _posConfigBc.GetPackageGroupsList(_currPackage.id, false);
            if (_currGroup == null || !groups.Any(g => g.id == _currGroup.id)) _currGroup = groups.FirstOrDefault();
            for (int i = 0; i < groups.Count; i++)
            {
                var btn = Tile(groups[i].groupname + Environment.NewLine + (groups[i].ismain ? "必选" : "可选"), groups[i], groups[i].id == _currGroup.id);
                btn.NormalClick += o => { _currGroup = (PackageGroup)((Control)o).Tag; ShowGroups(); };
                AddToColumn(_pnlGroup, btn, i);
            }
            _labGroup.Text = "分组" + groups.Count + "个";
            ShowGoods();
        }

        private void ShowGoods()
        {
            _tblGoods.Controls.Clear();
            var goods = _currGroup == null ? new List<PackageGoods>() : _posConfigBc.GetPackageGoodsList(_currGroup.id);
            if (_currGroup != null)
            {
                _labGroupType.Text = _currGroup.ismain ? "套餐必选组：" : "套餐可选组：";
                _labGroupTips.Text = _currGroup.ismain ? "套餐内一定包含的商品，不可更换，不可更改数量。"
                    : "可从以下商品中任选" + (_currGroup.total ?? _currGroup.quantityrequired) + "个。";
            }
            foreach (var g in goods)
            {
                var btn = Tile(g.GoodsName + Environment.NewLine + (_currGroup.ismain ? "×" + g.Quantity : "+" + g.SalePriceInPackage.ToString("0.00")), g, false);
                btn.Dock = DockStyle.Fill;
                _tblGoods.Controls.Add(btn);
            }
            _labGoods.Text = "商品" + goods.Count + "个";
        }

        /// <summary>Adds a set meal (package null) or edits the header of one, to be sent later.</summary>
        private void EditPackage(Package package)
        {
            var frm = new PackageCreateOrUpdate { Tag = package };
            frm.Init(package == null ? 0 : 1);
            if (frm.ShowDialog() != DialogResult.OK) return;
            var edited = (Package)frm.Tag;
            if (package == null)
            {
                package = edited;
                package.createat = package.lastupdateat = DateTime.Now;
                package.createby = package.lastupdateby = CurrUserLogin.CurrentUserRight.CashierName;
                packageInfos.Add(package);
            }
            else
            {
                package.packagename = edited.packagename;
                package.saleprice = edited.saleprice;
                package.vipprice = edited.vipprice;
                package.vipPrice2 = edited.vipPrice2;
                package.packagestatus = edited.packagestatus;
                package.isScore = edited.isScore;
                package.isDsc = edited.isDsc;
                package.isTakeout = edited.isTakeout;
                package.isTake = edited.isTake;
                package.isHere = edited.isHere;
                package.isOrder = edited.isOrder;
            }
            if (!_changed.Contains(package)) _changed.Add(package);
            bIsEdit = true;
            _currPackage = package;
            ShowPackages();
        }

        private void DeletePackage(Package package)
        {
            var confirm = new FrmConfirmDialog();
            confirm.SetInit("是否确认删除套餐“" + package.packagename + "”？");
            if (confirm.ShowDialog() != DialogResult.OK) return;
            if (package.id != 0)
            {
                JObject jo = PosApi.JsonToJobject(PosApi.DelPackage(package.id.ToString()));
                if ("True" != (string)jo["isSuccess"])
                {
                    Message("删除失败：" + (string)jo["Message"]);
                    return;
                }
                _posConfigBc.DelPackage(package);
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.RemoveAll(p => p.id == package.id);
            }
            packageInfos.Remove(package);
            _changed.Remove(package);
            bIsEdit = _changed.Count > 0;
            ShowPackages();
        }

        /// <summary>The goods rows of the given groups, from the local database.</summary>
        private static List<PackageGroupGoods> GroupGoods(List<PackageGroup> groups)
        {
            var result = new List<PackageGroupGoods>();
            using (var conn = ReadAllOpt.GetConnectionNew(0))
            using (var dc = new BasicInfor(conn))
            {
                if (dc.Connection.State == System.Data.ConnectionState.Closed) dc.Connection.Open();
                foreach (var g in groups)
                {
                    int id = g.id;
                    result.AddRange(dc.PackageGroupGoods.Where(x => x.groupid == id && !x.isdeleted).ToList());
                }
            }
            return result;
        }

        /// <summary>
        /// Sends each changed set meal to the cloud (new ones added, others updated, with their
        /// groups and goods) and saves what the cloud took in the local database and the cache.
        /// </summary>
        public void SysPackageData()
        {
            var units = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits;
            string unitId = units.Count > 0 ? units[0].id.ToString() : "";
            var failed = new List<string>();
            foreach (var changed in _changed.ToList())
            {
                Package package = changed;
                var groups = package.id == 0 ? new List<PackageGroup>() : _posConfigBc.GetPackageGroupsList(package.id, false);
                var groupGoods = GroupGoods(groups);
                string reply = package.id == 0 ? PosApi.AddPackage(package, groups, groupGoods, unitId) : PosApi.UpdatPackage(package, groups, groupGoods, unitId);
                JObject jo = PosApi.JsonToJobject(reply);
                if ("True" != (string)jo["isSuccess"])
                {
                    failed.Add(package.packagename + "：" + (string)jo["Message"]);
                    continue;
                }
                if (package.id == 0 && jo["data"] is JObject)
                {
                    var newGroups = new List<PackageGroup>();
                    var newGoods = new List<PackageGroupGoods>();
                    DowloadBaseDate.JsonToPackageInfo((JObject)jo["data"], ref package, ref newGroups, ref newGoods);
                }
                _posConfigBc.SavePackage(package);
                var cache = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages;
                cache.RemoveAll(p => p.id == package.id);
                cache.Add(package);
                _changed.Remove(changed);
            }
            bIsEdit = _changed.Count > 0;
            Message(failed.Count == 0 ? "套餐保存成功" : "套餐保存失败：" + string.Join(Environment.NewLine, failed));
        }
    }
}
