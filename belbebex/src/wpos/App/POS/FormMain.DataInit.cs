/*
 * Refreshes the point-of-sale base data by downloading one entity type at a time in a fixed order,
 * and shows progress in labUpdateText through Invoke on the control's thread. After the Goods and
 * Package downloads it turns category-level print-plan links in the shared
 * CurrUserLogin.CurrReadAllOpt lists into per-item links, and stores each new link through
 * _posConfigBc. Once every download is done it calls DowloadBaseDate.CommitData, reloads the guide
 * list and parameters, then refreshes the goods display. _canCloseFlg stays false for the whole
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Common;


namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
        /// <summary>
        /// Each stage is guarded by IsHandleCreated, so a stage is skipped when the control has no
        /// window handle; Invoke needs that handle to run the label updates on the control's
        /// thread.
        /// </summary>
        private void DataInit()
        {
            // Holds the result of selected downloads; a null result selects that stage's failure
            // text, and later checks read whatever value was assigned last.
            List<object> objects = null;
            try
            {
                // The flag is set back to true only at the end of the try block, so an exception
                // leaves it false.
                this._canCloseFlg = false;
                bool _isfirstLoad = false;
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Visible = true;
                        this.labUpdateText.Text = "正在获取门店信息   ";
                        this.labUpdateText.BackColor = System.Drawing.Color.FromArgb(0xEE, 0x91, 0x25);
                    }));
                    // A null result only changes the status text; the remaining stages still run.
                    objects = DowloadBaseDate.GetNewData(typeof(Branch).Name, _isfirstLoad);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取门店信息失败   ";
                        }));
                    }
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取人员信息   ";
                    }));                   
                    objects = DowloadBaseDate.GetNewData(typeof(Employee).Name, _isfirstLoad);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取人员信息失败   ";
                        }));
                    }
                }
                if (this.IsHandleCreated)
                {
                    // Res is fetched before the status switches to the goods and flavor message,
                    // so no separate progress text is shown for it.
                    DowloadBaseDate.GetNewData(typeof(Res).Name, _isfirstLoad);
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取商品口味信息   ";
                    }));
                  

                    DowloadBaseDate.GetNewData(typeof(GoodsSpec).Name, _isfirstLoad);
                    // Only plans with isAutoAddPaint 0 and plantype 1 take part in the goods
                    // auto-linking below.
                    List<PosPrintPlan> _poslist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(mm => mm.isAutoAddPaint == 0 && mm.plantype == 1);
                    // Links with idtype 0 have a category id in chooseid; this list is captured
                    // before new links are added, and new links use idtype 1, so they never feed
                    // back into it.
                    List<PosPrintPlanGoodr> _galist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.idtype == 0);
                    // The Goods download result is used both as the refreshed data and as the
                    // source of dishes for auto-linking.
                    List<object> _newList = DowloadBaseDate.GetNewData(typeof(Goods).Name, _isfirstLoad);
                    if (_newList != null && _newList.Count > 0)
                    {
                        // The cast assumes every downloaded element is a Goods; otherwise the
                        // exception is caught by the outer handler. Entries marked deleted are
                        // dropped.
                        var _goods = _newList.ConvertAll<Goods>(delegate(object s) { return (Goods)s; }).FindAll(p => p.isdeleted != true);
                        if (_poslist.Count > 0
                            && _goods != null && _goods.Count > 0
                            && _galist.Count > 0
                            )
                        {                           
                            List<PosPrintPlanGoodr> _posgalist = new List<PosPrintPlanGoodr>();
                            foreach (var add in _galist)
                            {                             
                               // Keeps a category link only when its newplanid matches the localid
                               // of at least one qualifying plan.
                               if(_poslist.FindAll(ll=>ll.localid==add.newplanid).Count>0)
                               {
                                   _posgalist.Add(add);
                               }
                            }
                            
                            
                            // Example: plan P qualifies and a link has idtype 0, chooseid 5 and
                            // newplanid P; a dish with id 12 and catid 5 gets a new link with
                            // chooseid 12, idtype 1 and newplanid P.
                            foreach (var dish in _goods)
                            {
                                for (int i = 0; i < _posgalist.Count; i++)
                                {
                                    if (dish.catid == _posgalist[i].chooseid)
                                    {
                                        PosPrintPlanGoodr _newLink = new PosPrintPlanGoodr();
                                        _newLink.chooseid = dish.id;
                                        _newLink.choosename = dish.goodsname;
                                        _newLink.idtype = 1;
                                        // An empty format string gives the default hyphenated Guid
                                        // text.
                                        _newLink.localid = System.Guid.NewGuid().ToString("");
                                        _newLink.newplanid = _posgalist[i].newplanid;
                                        // Existing links are matched by dish name and plan first,
                                        // then by dish id below, so a dish already linked to this
                                        // plan is not added again.
                                        var _itemlist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(pp => pp.choosename == dish.goodsname && pp.newplanid == _posgalist[i].newplanid).ToList();
                                        if (_goods.FindAll(p => p.catid == dish.catid).Count > 0 && _itemlist.FindAll(oo => oo.chooseid == dish.id).Count <= 0)
                                        {
                                            // Adding to the in-memory list as well as storing it
                                            // lets the lookup above see this link, so a second
                                            // category link for the same plan does not duplicate
                                            // it.
                                            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(_newLink);
                                            this._posConfigBc.InsertPosPrintPlanGoodsR(_newLink);
                                        }
                                    }
                                }
                            }

                        }
                    }
                 
                    // These downloads run whether or not the goods linking happened.
                    DowloadBaseDate.GetNewData(typeof(GoodsSpecR).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(GoodsUnit).Name, _isfirstLoad);
                    // The Category result is what decides whether the goods and flavor failure
                    // text appears.
                    objects = DowloadBaseDate.GetNewData(typeof(Category).Name, _isfirstLoad);

                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取商品口味信息失败   ";
                        }));
                    }
                }
                if (this.IsHandleCreated)
                {
                    DowloadBaseDate.GetNewData(typeof(GoodsPrice).Name, _isfirstLoad);
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取桌台信息   ";
                    }));

                    DowloadBaseDate.GetNewData(typeof(BranchArea).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(BranchTable).Name, _isfirstLoad);
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取套餐信息   ";
                    }));
                 
                    // Same plan and link filters as for goods, evaluated again so that links added
                    // during the goods stage are included.
                    List<PosPrintPlan> _poslist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(mm => mm.isAutoAddPaint == 0 && mm.plantype == 1);
                    List<PosPrintPlanGoodr> _galist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.idtype == 0);
                    List<object> _newList = DowloadBaseDate.GetNewData(typeof(Package).Name, _isfirstLoad);
                    if (_newList != null && _newList.Count > 0)
                    {
                        // Same cast and deleted-entry filter as for goods, applied to packages.
                        var _packages = _newList.ConvertAll<Package>(delegate(object s) { return (Package)s; }).FindAll(p => p.isdeleted != true);
                        if (_poslist.Count > 0
                            && _packages != null && _packages.Count > 0
                            && _galist.Count > 0
                            )
                        {
                            List<PosPrintPlanGoodr> _posgalist = new List<PosPrintPlanGoodr>();
                           
                            foreach (var add in _galist)
                            {
                                // Only links with chooseid 0 that point at a qualifying plan are
                                // used, because packages are not matched by category.
                                if (_poslist.FindAll(ll => ll.localid == add.newplanid && add.chooseid == 0).Count > 0)
                                {
                                    _posgalist.Add(add);
                                }
                            
                            }
                            if (_posgalist.Count > 0)
                            {
                                // Every active package is linked to the plan of every selected
                                // link. Example: two selected links for plans A and B and three
                                // packages give up to six new links, fewer when some already
                                // exist.
                                foreach (var package in _packages)
                                {
                                    for (int i = 0; i < _posgalist.Count; i++)
                                    {
                                        PosPrintPlanGoodr _newLink = new PosPrintPlanGoodr();
                                        _newLink.chooseid = package.id;
                                        _newLink.choosename = package.packagename;
                                        _newLink.idtype = 1;
                                        _newLink.localid = System.Guid.NewGuid().ToString("");
                                        _newLink.newplanid = _posgalist[i].newplanid;
                                        var _itemlist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(pp => pp.choosename == package.packagename && pp.newplanid == _posgalist[i].newplanid).ToList();
                                        // The existing-link check matches package name and plan,
                                        // then package id.
                                        if (_itemlist.FindAll(oo => oo.chooseid == package.id).Count <= 0)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(_newLink);
                                            this._posConfigBc.InsertPosPrintPlanGoodsR(_newLink);
                                        }
                                    }
                                }
                            }       
                        }
                    }
                    DowloadBaseDate.GetNewData(typeof(GroupGoods).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(PackageGroup).Name, _isfirstLoad);


                    // objects was not reassigned in this stage, so this test reads the value from
                    // the most recent assignment before it.
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取套餐信息失败   ";
                        }));
                    }                   
                }

                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取基础配置信息   ";
                    }));
                    // The PosConfig type is qualified with its namespace here, unlike the other
                    // downloads.
                    DowloadBaseDate.GetNewData(typeof(DAL.CSPos.PosConfig).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(Payment).Name, _isfirstLoad);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取基础配置信息失败   ";
                        }));
                    }                   
                }
              
                if (this.IsHandleCreated)
                {
                    DowloadBaseDate.GetNewData(typeof(VipType).Name, _isfirstLoad);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取会员信息失败   ";
                        }));
                    }                  
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取促销信息   ";
                    }));

                    DowloadBaseDate.GetNewData(typeof(DietPromotion).Name, _isfirstLoad);

                    DowloadBaseDate.GetNewData(typeof(DietPromotionBuyGive).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(DietPromotionDiscount).Name, _isfirstLoad);
                    // Of the promotion downloads, only the SatisfyReduce result is kept in objects
                    // and decides this stage's failure text.
                    objects = DowloadBaseDate.GetNewData(typeof(DietPromotionSatisfyReduce).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(DietPromotionSpecial).Name, _isfirstLoad);
                    DowloadBaseDate.GetNewData(typeof(DietPromotionTotalReduce).Name, _isfirstLoad);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取促销信息失败   ";
                        }));
                    }
                }  
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取赠菜、退菜原因   ";
                    }));                    
                    // This result is the one tested before the completion message is shown.
                    objects = DowloadBaseDate.GetNewData(typeof(GiveBackReason).Name, _isfirstLoad);                  
                }
                
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在应用数据更改   ";
                    }));
                    // Runs after every download in this method, while the status reads as applying
                    // data changes.
                    DowloadBaseDate.CommitData();
                }
                
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在更新导购员   ";
                    }));
                    // Runs after the commit, so the guide list is rebuilt from the applied data.
                    CurrUserLogin.CurrReadAllOpt.GetGuideList();//更新导购员
                }
                
                // The completion text appears only when the last stored download result is
                // non-null; otherwise the previous status stays visible.
                if (this.IsHandleCreated && objects != null)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "数据更新完成   ";
                    }));
                }
                // A fresh ReadAllOpt is created only when none exists, before the static InitParam
                // call.
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }
                ReadAllOpt.InitParam();

                if (this.IsHandleCreated )
                {
                    // Hiding the label and refreshing the goods both run on the control's thread,
                    // after all data has been committed.
                    this.Invoke(new ThreadStart(()=>{
                        this.labUpdateText.Visible = false;
                        this.RefeshGoodAll();
                    }));
                }
                
                // Reached only when no exception occurred in any earlier stage.
                this._canCloseFlg = true;
             
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller gets no signal that the
                // refresh stopped part way through.
                WXLog.Error(e.ToString());
            }
        }

    }
}
