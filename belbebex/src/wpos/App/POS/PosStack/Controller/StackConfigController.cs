/*
 * Builds three linked button panels (top-level categories, subcategories and goods) from data
 * supplied by PosConfigBC, and lets the user enter a quantity for a good. The constructor fills
 * the panels in that order. Each step reads the id chosen by the step before it, so _bigId and
 * _smallId are state shared across loads. Clicking a category reloads its subcategories and their
 * first goods. Clicking a subcategory reloads its siblings and then its own goods. Clicking a good
 * opens a numeric dialog, saves the quantity and updates or extends the shared PosStackList in
 * CurrUserLogin.CurrReadAllOpt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;
using belbebex.wpos.App.Configuration;

namespace belbebex.wpos.App.POS.PosStack.Controller
{
    class StackConfigController
    {
        /// <summary>
        /// Each list is replaced on every reload and set to null when the fetch returns no rows.
        /// </summary>
        List<Category> _categoriesList = new List<Category>();
        List<Category> _cateSmallList = new List<Category>();
        List<Goods> _goodsesList = new List<Goods>();
        private readonly FlowLayoutPanel _pnlBig;
        private readonly FlowLayoutPanel _pnlSmall;
        private readonly FlowLayoutPanel _pnlGoods;
        private readonly PosConfigBC _posConfigBc;

        //当前大类ID
        private int _bigId;
        //当前小类ID
        private int _smallId;
        //当前商品Id
        private int _goodsId;
        /// <summary>
        /// Width and height in pixels of every button on all three panels, giving 110 x 110.
        /// </summary>
        private const int _btnPack = 110;

        /// <summary>
        /// Builds all panels at once, and each button add goes through Control.Invoke, so the
        /// panels need window handles by the time this runs.
        /// </summary>
        public StackConfigController(FlowLayoutPanel pnlBig, FlowLayoutPanel pnlSmall, FlowLayoutPanel pnlGoods,
            PosConfigBC posConfigBc)
        {
            _pnlBig = pnlBig;
            _pnlSmall = pnlSmall;
            _pnlGoods = pnlGoods;
            _posConfigBc = posConfigBc;
            InitpCenterRight1();
        }

        private void InitpCenterRight1()
        {
            InitPageBig();
            // Must follow InitPageBig, because the subcategory fetch uses the _bigId it set.
            InitPageSmall(true);
            InitPageGoods(true);
        }

        private void InitPageBig()
        {
            _categoriesList = _posConfigBc.GetCategoriesList();
            if (_categoriesList.Count > 0)
            {
                InitPackageDate();
                // The first category becomes current, so the start screen shows its subcategories.
                _bigId = _categoriesList[0].id;
            }
            else
            {
                _pnlBig.Controls.Clear();
                _categoriesList = null;
            }
        }

        private void InitPackageDate()
        {
            _pnlBig.Controls.Clear();
            for (var i = 0; i < _categoriesList.Count; i++)
            {
                // Tag holds the category id as a boxed int, which BigButtonClick reads back.
                var btn = new MetroButton
                {
                    Text = _categoriesList[i].catname,
                    Name = _categoriesList[i].catname.ToString(),
                    BackColor = System.Drawing.Color.White,
                    UseCustomBackColor = true,
                    ForeColor = System.Drawing.Color.Black,
                    Tag = _categoriesList[i].id,
                    Size = new System.Drawing.Size(_btnPack, _btnPack)
                };
                btn.Click += BigButtonClick;
                btn.TabStop = false;
                // Invoke runs the add on the thread that owns the panel, and layout is suspended
                // around each single add.
                _pnlBig.Invoke((MethodInvoker)(() =>
                                                   {
                                                       _pnlBig.SuspendLayout();
                                                       _pnlBig.Controls.Add(btn);
                                                       _pnlBig.ResumeLayout();
                                                   }));
            }
        }

        private void BigButtonClick(object sender, EventArgs e)
        {
            var btn = sender as MetroButton;
            if (btn != null)
            {
                // A Tag that is not an int gives 0, which is then used as the category id for the
                // subcategory fetch.
                _bigId = btn.Tag as int? ?? 0;
                InitPageSmall(false); //点击大类的时候重新加载小类.
            }
        }

        private void InitPageSmall(bool isInit)
        {
            InitDateSmall();
        }

        #region 初始化小类

        //初始化小类数据
        private void InitDateSmall()
        {
            // The first subcategory becomes _smallId, and its goods are fetched and drawn here, so
            // a category click also refreshes the goods panel.
            _cateSmallList = _posConfigBc.GetSamllCategoriesList(_bigId);
            if (_cateSmallList.Count > 0)
            {
                InitPageGroupDate();
                _smallId = _cateSmallList[0].id;
                _goodsesList = _posConfigBc.GetGoodsesList(_smallId);
                InitPageGoodsDate(false); //默认初始化第一分类商品。
            }
            else
            {
                _pnlSmall.Controls.Clear();
                _cateSmallList = null;
            }
        }

        //输出小类数据
        private void InitPageGroupDate()
        {
            _pnlSmall.Controls.Clear();
            for (var i = 0; i < _cateSmallList.Count; i++)
            {
                // Tag stores the whole Category so the click handler can read both parentid and
                // id.
                var btn = new MetroButton
                {
                    Text = _cateSmallList[i].catname,
                    Name = _cateSmallList[i].catname.ToString(),
                    BackColor = System.Drawing.Color.White,
                    UseCustomBackColor = true,
                    ForeColor = System.Drawing.Color.Black,
                    Tag = _cateSmallList[i],
                    Size = new System.Drawing.Size(_btnPack, _btnPack)
                };
                btn.Click += SmallButtonClick;
                btn.TabStop = false;
                _pnlSmall.Invoke((MethodInvoker)(() =>
                                                     {
                                                         _pnlSmall.SuspendLayout();
                                                         _pnlSmall.Controls.Add(btn);
                                                         _pnlSmall.ResumeLayout();
                                                     }));
            }
        }

        //小类按钮事件
        private void SmallButtonClick(object sender, EventArgs e)
        {
            var btn = sender as MetroButton;
            if (btn != null)
            {
                var ctgry = btn.Tag as Category;
                if (ctgry != null)
                {
                    // Reloading subcategories resets _smallId to the first sibling, so the clicked
                    // id is assigned only afterwards, just before goods are reloaded for it.
                    _bigId = ctgry.parentid;
                    InitPageSmall(false);
                    _smallId = ctgry.id;
                    InitPageGoods(false);
                }
            }
        }

        #endregion
        #region 商品事件

        //初始化商品页面
        private void InitPageGoods(bool isInit)
        {
            InitDateGood(isInit);
        }

        private void ClearGoodsPanel()
        {
            // The controls are copied to a list before Clear so each can still be disposed after
            // it leaves the panel.
            var old = _pnlGoods.Controls.Cast<Control>().ToList();
            _pnlGoods.Controls.Clear();
            foreach (var c in old)
            {
                // The image reference is taken before disposing the control and is disposed after
                // it, so every button's background image is freed too.
                var img = c.BackgroundImage;
                c.Dispose();
                if (img != null)
                    img.Dispose();
            }
        }

        //初始化商品数据
        private void InitDateGood(bool isInit)
        {
            // _goodsId becomes the first good's id when the list is not empty.
            _goodsesList = _posConfigBc.GetGoodsesList(_smallId);
            if (_goodsesList.Count > 0)
            {
                InitPageGoodsDate(isInit);
                _goodsId = _goodsesList[0].id;
            }
            else
            {
                ClearGoodsPanel();
                _goodsesList = null;
            }
        }

        //初始化商品显示 
        private void InitPageGoodsDate(bool isInit)
        {
            ClearGoodsPanel();
            for (var i = 0; i < _goodsesList.Count; i++)
            {
                var btn = new MetroButton
                {
                    Text = _goodsesList[i].goodsname,
                };

                // A null goodsname makes ToString throw; the catch then names the button with a
                // fixed prefix plus its index, for example prefix plus "3" at index 3.
                try
                {
                    btn.Name = _goodsesList[i].goodsname.ToString();
                }
                catch (Exception)
                {
                    btn.Name = "无名商品" + i;
                }

                btn.BackColor = System.Drawing.Color.White;
                btn.UseCustomBackColor = true;

                // A missing image name is written back into the Goods object itself. Business type
                // "5" picks one default file and every other value picks another.
                if (_goodsesList[i].imagename == null)
                {
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        _goodsesList[i].imagename = "lingshou.png"; //零售显示零售.
                    }
                    else
                    {
                        _goodsesList[i].imagename = "66.png";
                    }
                }

                try
                {
                    // The file is looked up under SystemFilePath.GoodsPictures. Any failure to
                    // load it, such as a missing or unreadable file, falls back to the embedded
                    // Resources._42 image.
                    btn.BackgroundImage =
                        System.Drawing.Image.FromFile(Path.Combine(SystemFilePath.GoodsPictures,
                                                                   _goodsesList[i].imagename));
                }
                catch (Exception)
                {
                    btn.BackgroundImage = Resources._42;
                }

                btn.BackgroundImageLayout = ImageLayout.Stretch;
                
                
                btn.ForeColor = System.Drawing.Color.Black;
                // Tag holds the Goods object that GoodsButtonClick reads.
                btn.Tag = _goodsesList[i];
                btn.Size = new System.Drawing.Size(_btnPack, _btnPack);
                btn.Click += GoodsButtonClick;
                btn.TabStop = false;
                _pnlGoods.Invoke((MethodInvoker)(() =>
                {
                    _pnlGoods.SuspendLayout();
                    _pnlGoods.Controls.Add(btn);
                    _pnlGoods.ResumeLayout();
                }));
            }
        }

        //商品事件.
        private void GoodsButtonClick(object sender, EventArgs e) 
        {
            // Stays null unless the shared list already has a record for this good, and that
            // choice decides between update and insert below.
            PosStackSell ps = null;
            var btn = sender as MetroButton;
            if (btn != null)
            {
                var goods = btn.Tag as Goods;
                if (goods != null)
                {
                    // The dialog's text box accepts numbers only.
                    var frm = new FrmBeizhucs(true) { Text = "沽清数量", txt = { IsNumonly = true } };

                    if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
                    {
                        //查询数据库看是否已配置沽清.
                        ps =
                            CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(
                                pp => pp.goodsid == goods.id).FirstOrDefault();
                        if (ps != null)
                            frm.txt.Text = Convert.ToDecimal(ps.quantity).ToString("0.00");
                        else
                            frm.txt.PromptText = "请输入沽清数量";
                    }
                    else
                    {
                        frm.txt.PromptText = "请输入沽清数量";   
                    }

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog hands back the entered text through its Tag, and a null Tag
                        // means nothing is saved.
                        if (frm.Tag != null)
                        {
                            var str = frm.Tag as string;
                            decimal quantity = 0.0M;
                            // Text that does not parse as a decimal is ignored, and no save
                            // happens.
                            if (decimal.TryParse(str, out quantity))
                            {
                                // An existing record is changed in place, so the shared list
                                // already holds the new quantity when it is saved.
                                if (ps != null)
                                {
                                    //如果已经配置了，则修改.不管是否有沽清数量.
                                    ps.quantity = quantity;
                                    _posConfigBc.SaveStock(ps);
                                    // Returning here keeps an existing good from gaining a second
                                    // record in the list.
                                    return;
                                }

                                //保存数据库.
                                _posConfigBc.SaveStock(quantity, goods.id);

                                //添加记录到全局变量.
                                var posStack = new PosStackSell
                                                   {
                                                       goodsid = goods.id,
                                                       quantity = quantity,
                                                       lockquantity = 0.00M,
                                                       created = CurrentDateTime.Now.ToString("yyyyMMdd")
                                                   };

                                // Adding the new record (lockquantity 0, created as today's date
                                // in yyyyMMdd form) lets the next click on the same good find it
                                // and take the update path.
                                CurrUserLogin.CurrReadAllOpt.PosStackList.Add(posStack);
                            }
                        }
                    }
                }
            }
        }

        #endregion 结束右侧商品页.
    }
}
