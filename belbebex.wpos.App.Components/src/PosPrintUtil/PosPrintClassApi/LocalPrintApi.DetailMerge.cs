/*
 * Collapses an order's detail lines into a shorter list for printing, and only does so when the
 * IsLaunchTable option is on and the sale is not a refund. Plain lines that share goods,
 * free-of-charge state, list price and spec types become one line carrying the net quantity.
 * Package headers are grouped by package and free state into one header line, followed by one
 * merged line per component good. The isHandle flag on each input detail is shared state across
 * all groups, and the method sets it on the caller's objects as they are absorbed. Output lines
 * get fresh ids from a running counter, and the specs copied into the out list are re-pointed to
 * those new ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAL;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    { 
        /// <summary>
        /// 合并菜品
        /// </summary>
        private List<PosSaleDetail> MergePosSaleDetail(List<PosSaleDetail> saleDetail,PosSale sale,out List<PosSaleGoodsSpec> newposSaleGoodsSpecs,List<PosSaleGoodsSpec> _printSaleGoodsSpec = null)
        {
            // Assigned before the early return, so callers always receive a list, which stays
            // empty when no merge happens.
            newposSaleGoodsSpecs = new List<PosSaleGoodsSpec>();

            // When merging is off or the whole sale is a refund, the original list is returned as
            // is and no spec copies are produced.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || sale.isrefund)
            {//不满足合并条件，或者为退货单，直接返回菜品list                
                return saleDetail; 
            }


            // Every flag is cleared first because the later skip checks read isHandle.Value to
            // tell which lines an earlier group has already absorbed. A true left over from a
            // previous call would wrongly suppress lines.
            foreach (PosSaleDetail  sd in saleDetail)
            {
                sd.isHandle = false;
            }

            // Holds only newly built merged objects; input details are never added to it.
            List<PosSaleDetail> psd = new List<PosSaleDetail>();

            // The id counter is shared by headers, plain lines and package components, so every id
            // in the output is unique and increasing.
            int id = 0;
            foreach (PosSaleDetail detail in saleDetail)
            {
                // Refund lines never start a group of their own. The group queries below do pick
                // them up, and their quantity is subtracted from the net total.
                if (detail.isrefund == false)//不为退单
                {
                    id = id + 1;
                    // This branch handles lines that belong to no package: no package id and no
                    // parent package.
                    if (detail.packageid == 0 && (detail.parentpackagid == null || detail.parentpackagid == 0))
                    {
                        //个客菜品合并后                       
                        var _detail_1 = psd.FindAll(p => p.goodsid == detail.goodsid && (detail.packageid == 0 || detail.packageid == null) && (detail.isHandle.Value && (detail.parentpackagid == null || detail.parentpackagid == 0))
                            && p.isfreeofcharge == detail.isfreeofcharge).FirstOrDefault();
                        // The check rests on this line's own isHandle plus any existing output
                        // line with the same goods and free state. A line already absorbed by an
                        // earlier group therefore starts nothing new.
                        if (_detail_1 != null)
                        {
                            continue;
                        }

                       var _NewDetail = new PosSaleDetail();//合并
                        decimal _quantity = 0;
                        List<PosSaleDetail> _SaleDetails = new List<PosSaleDetail>();
                        // Both branches select plain lines with this goods id, this free state and
                        // this primeSaleprice. The same dish sold at two list prices therefore
                        // prints as two lines.
                        if (detail.isfreeofcharge == false)//非赠单
                        {                          
                            var _SaleDetail = saleDetail.FindAll(p => p.packageid == 0 && (p.parentpackagid == null || p.parentpackagid == 0)
                                && p.isfreeofcharge == detail.isfreeofcharge).ToList()
                                .FindAll(p => p.goodsid == detail.goodsid && p.primeSaleprice == detail.primeSaleprice);
                            _SaleDetails = _SaleDetail.ToList();

                        }
                        else//赠单不合并整合菜品
                        {
                            var _SaleDetail = saleDetail.FindAll(p => p.packageid == 0 && (p.parentpackagid == null || p.parentpackagid == 0)
                                && p.isfreeofcharge == true).ToList()
                                .FindAll(p => p.goodsid == detail.goodsid && p.primeSaleprice == detail.primeSaleprice);

                            _SaleDetails = _SaleDetail.ToList();
                        }
                        
                        var _printPosSaleGoodsSpecs = new List<PosSaleGoodsSpec>();

                        // Spec filtering happens only when a spec list was passed in; otherwise
                        // every candidate is merged.
                        if (_printSaleGoodsSpec != null)//有菜品规格的时候
                        {
                            // These are the specs of the line that started the group; they decide
                            // which candidates may merge with it.
                            _printPosSaleGoodsSpecs = _printSaleGoodsSpec.FindAll(v => v.saledetailid == detail.id).ToList();

                            if (_printPosSaleGoodsSpecs.Count > 0)
                            {
                                var _exist_dets = new List<PosSaleDetail>();
                                _exist_dets = _SaleDetails;

                                // Candidates are narrowed once per spec of the starting line. A
                                // candidate survives a pass only if it has a spec of the same
                                // goodsspectype and the same total spec count. For example,
                                // starting with types {1,2}: a line with {1,2} stays, {1} drops on
                                // count, and {1,3} drops on the type-2 pass.
                                foreach (PosSaleGoodsSpec spec in _printPosSaleGoodsSpecs)
                                {
                                    var _remark = _printSaleGoodsSpec.FindAll(v => v.goodsspectype == spec.goodsspectype).ToList();
                                    var _dets = new List<PosSaleDetail>();
                                    foreach (PosSaleGoodsSpec spec1 in _remark)
                                    {
                                        var det2 = _exist_dets.Find(v => v.id == spec1.saledetailid);
                                        if (det2 != null)
                                        {
                                            var _counts = _printSaleGoodsSpec.FindAll(v => v.saledetailid == det2.id).Count();
                                            if ( _printPosSaleGoodsSpecs.Count == _counts)
                                            {
                                                _dets.Add(det2);
                                            }
                                        }
                                    }
                                    _exist_dets = _dets;
                                }

                                // The net quantity is sold minus refunded. For example, 2 + 1 sold
                                // and 1 refunded gives 2.
                                _quantity = _exist_dets.FindAll(p => p.isrefund == false).Sum(p => p.quantity) - _exist_dets.FindAll(p => p.isrefund == true).Sum(p => p.quantity);
                                foreach (PosSaleDetail item in _exist_dets)
                                {
                                    item.isHandle = true;
                                }
                            }
                            else
                            {
                                // When the starting line has no specs, only candidates with no
                                // specs at all are merged and marked handled. Lines with specs are
                                // left to form their own groups.
                                var Handle = new List<PosSaleDetail>();
                                foreach (PosSaleDetail det in _SaleDetails)
                                {
                                    var _pdet = _printSaleGoodsSpec.Where(v => v.saledetailid == det.id).ToList();

                                    if (_pdet != null && _pdet.Count == 0)
                                    {
                                        det.isHandle = true;
                                        Handle.Add(det);
                                    }                                
                                }
                                _quantity = Handle.Where(p => p.goodsid == detail.goodsid && p.isrefund == false).Sum(p => p.quantity) - Handle.Where(p => p.goodsid == detail.goodsid && p.isrefund == true).Sum(p => p.quantity);
                            }
                        }
                        else
                        {
                            // Without a spec list, the whole goods/price/free group merges and
                            // every member is marked handled.
                            _quantity = _SaleDetails.FindAll(p => p.isrefund == false).Sum(p => p.quantity) - _SaleDetails.FindAll(p => p.isrefund == true).Sum(p => p.quantity);
                            foreach (PosSaleDetail item in _SaleDetails)
                            {
                                item.isHandle = true;
                            }
                        }

                        // A group whose sales and refunds cancel out produces no printed line.
                        if (_quantity == 0)
                        {
                            continue;
                        }

                        // The new line takes the counter value, not the source line's id; the spec
                        // copies below point to this value.
                        _NewDetail.id = id;
                        _NewDetail.packageid = 0;
                        _NewDetail.parentpackagid = 0;
                        _NewDetail.goodsid = detail.goodsid;
                        _NewDetail.promotionid = detail.promotionid;//-1:方案优惠 0：无优惠 >0:单品优惠方案ID
                        _NewDetail.quantity = _quantity;
                        _NewDetail.saleprice = detail.saleprice;
                        _NewDetail.salepriceactual = detail.salepriceactual;
                        _NewDetail.primeSaleprice = detail.primeSaleprice;
                        _NewDetail.datailname = detail.datailname;
                        // The amount uses the list price times the net quantity. For example, 3 ×
                        // 12.5 = 37.5.
                        _NewDetail.totalamount = _quantity * detail.primeSaleprice;
                        _NewDetail.isfreeofcharge = detail.isfreeofcharge;
                        _NewDetail.freereason = detail.freereason;
                        _NewDetail.createat = detail.createat;
                        // Copies the starting line's flag, which is true by now because that line
                        // matches its own group.
                        _NewDetail.isHandle = detail.isHandle;
                        _NewDetail.localid = detail.localid;
                        _NewDetail.tmRemainTimes = detail.tmRemainTimes;
                        psd.Add(_NewDetail);

                        // Specs are copied from the starting line only, with saledetailid
                        // re-pointed to the merged line's id.
                        foreach (PosSaleGoodsSpec posSaleGoods in _printPosSaleGoodsSpecs)
                        {
                            PosSaleGoodsSpec nspec = new PosSaleGoodsSpec();
                            nspec.saledetailid = id;
                            nspec.goodsspecdescription = posSaleGoods.goodsspecdescription;
                            nspec.goodsspectype = posSaleGoods.goodsspectype;
                            nspec.id = posSaleGoods.id;
                            nspec.price = posSaleGoods.price ;
                            nspec.saledetaillocalid = posSaleGoods.saledetaillocalid;                           
                            newposSaleGoodsSpecs.Add(nspec);
                        }
                        
                    }
                    //含套餐菜品合并
                    else if (detail.packageid > 0 && (detail.parentpackagid == 0 || detail.parentpackagid == null))
                    {
                        //套餐下00#菜品（展示html主菜品）
                        var _detail_3 = psd.FindAll(p => p.packageid == detail.packageid && (detail.parentpackagid == null || detail.parentpackagid == 0) && (detail.isfreeofcharge == p.isfreeofcharge)).FirstOrDefault();
                        // This flag takes the header's free state; the component quantity
                        // lookups below compare it with each component line's free state.
                        bool isfreeofcharge = false;
                        // Only the first header seen for a package id and free state builds the
                        // group. Later headers of the same package and free state are already
                        // covered and do nothing.
                        if (_detail_3 == null)
                        {
                            
                            var _newmdetail = new PosSaleDetail();//套餐合并
                            var _msaledetails = new List<PosSaleDetail>();
                            var _msalegoodsspeclist = new List<string>();
                            decimal _mseilquantity = 0;
                            // The local keeps the header's free state so the component queries
                            // below select components with the same state.
                            isfreeofcharge = detail.isfreeofcharge.Value;
                            // All header lines of this package with the same free state form the
                            // group, including refunded headers.
                            _msaledetails =saleDetail.FindAll(p=>p.packageid == detail.packageid && (p.parentpackagid == null || p.parentpackagid == 0)
                                && (p.isfreeofcharge == detail.isfreeofcharge));

                            //套餐主体菜品数量
                            _mseilquantity = _msaledetails.Where(p => p.goodsid == detail.goodsid && p.isrefund == false).Sum(p => p.quantity) -
                                _msaledetails.Where(p => p.goodsid == detail.goodsid && p.isrefund == true).Sum(p => p.quantity);

                            // A package whose header quantity nets to zero prints neither a header
                            // nor its components.
                            if (_mseilquantity == 0)
                            {
                                continue;
                            }

                            _newmdetail.id = id;
                            _newmdetail.packageid = detail.packageid;
                            // Setting goodsid to 0 and ispackage to true marks this object as the
                            // package's display header rather than a real goods line.
                            _newmdetail.goodsid = 0;
                            _newmdetail.ispackage = true;
                            _newmdetail.isfreeofcharge = detail.isfreeofcharge;
                            _newmdetail.quantity = _mseilquantity;
                            _newmdetail.saleprice = detail.saleprice;
                            _newmdetail.salepriceactual = detail.salepriceactual;
                            _newmdetail.primeSaleprice = detail.primeSaleprice;
                            // totalamount is taken from the list price times the merged
                            // quantity.
                            _newmdetail.totalamount = _mseilquantity * detail.primeSaleprice;
                            // The header is marked handled directly, unlike plain lines, which
                            // copy the flag from their source line.
                            _newmdetail.isHandle = true;
                            _newmdetail.localid = detail.localid;
                            _newmdetail.tmRemainTimes = detail.tmRemainTimes;
                            _newmdetail.datailname = detail.datailname;
                            psd.Add(_newmdetail);//该对象只是展示html菜品数量

                            // Every header in the group is flagged as absorbed, whether it was
                            // sold or refunded.
                            foreach (PosSaleDetail md in _msaledetails)
                            {
                                md.isHandle = true;
                            }

                            // Components are matched by the parent package and by the
                            // DetailLocalCode of any header line merged into the group.
                            var uddets = saleDetail.FindAll(pp=>pp.parentpackagid == detail.packageid 
                               && _msaledetails.Exists(m => m.DetailLocalCode == pp.DetailLocalCode) );

                            // Each component line, sold or refunded, is examined in turn. Repeated
                            // goods are caught by the duplicate check that follows.
                            foreach(PosSaleDetail g in uddets)
                            {
                                // In effect, this matches only when g is already absorbed and the
                                // output already holds a component with the same goods under this
                                // package.
                                var _det_5 = psd.FindAll(p3 => p3.goodsid == g.goodsid && p3.parentpackagid == detail.packageid
                               && detail.isfreeofcharge == isfreeofcharge
                               && g.isHandle.Value
                               ).ToList();

                                // An already merged repeat of the same component, such as several
                                // identical drinks in one package, adds nothing further.
                                if (_det_5 != null && _det_5.Count > 0)//处理重复菜品，例如：套餐推荐多杯had
                                {

                                }
                                else
                                {

                                    decimal _qty = 0;

                                    //菜品为备用菜品
                                    var _dets = new List<PosSaleDetail>();
                                    // The candidates are every component of this package with the
                                    // same goods and the header's free state. They are not limited
                                    // to the matched DetailLocalCode values.
                                    var _dets21 = saleDetail.FindAll(ppp => ppp.parentpackagid == detail.packageid
                                        && ppp.goodsid == g.goodsid
                                        && ppp.isfreeofcharge == isfreeofcharge).ToList();
                                    _dets = _dets21.ToList();

                                    var _d =new List<PosSaleGoodsSpec>();
                                    // Component specs are compared the same way as plain-line
                                    // specs, but only when the spec list is non-empty.
                                    if (_printSaleGoodsSpec!=null &&  _printSaleGoodsSpec.Count > 0)
                                    {
                                        _d = _printSaleGoodsSpec.FindAll(v => v.saledetailid == g.id).ToList();
                                        if (_d.Count() != 0)
                                        {
                                            List<PosSaleDetail> _deltes = new List<PosSaleDetail>();
                                            _deltes = _dets;
                                            // This is the same narrowing as for plain lines: a
                                            // candidate is kept only if it has a spec of each of
                                            // g's spec types and the same number of specs as g.
                                            foreach (PosSaleGoodsSpec spec in _d)
                                            {
                                                var _spec = _printSaleGoodsSpec.Where(v => v.goodsspectype == spec.goodsspectype).ToList();
                                                var _dets_1 = new List<PosSaleDetail>();
                                                foreach (PosSaleGoodsSpec spec1 in _spec)
                                                {
                                                    var det2 = _deltes.Find(v => v.id == spec1.saledetailid);
                                                    if (det2 != null)
                                                    {
                                                        var _counts = _printSaleGoodsSpec.FindAll(v => v.saledetailid == det2.id).Count();
                                                        if (_d.Count() == _counts)
                                                        {
                                                            _dets_1.Add(det2);
                                                        }
                                                    }
                                                }
                                                _deltes = _dets_1;
                                            }

                                            _qty = _deltes.FindAll(ppp => ppp.isrefund == false).Sum(ppp => ppp.quantity) - _deltes.FindAll(ppp => ppp.isrefund == true).Sum(ppp => ppp.quantity);

                                            // Besides the narrowed lines, any entry in the
                                            // component set with the same localid is flagged, so
                                            // it will not start its own merge later.
                                            foreach (PosSaleDetail sd in _deltes)
                                            {
                                                sd.isHandle = true;
                                                var det2 = uddets.Find(v => v.localid == sd.localid);
                                                if (det2 != null)
                                                {
                                                    det2.isHandle = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // If g has no specs, only candidates with no specs are
                                            // counted and marked handled.
                                            var Handle = new List<PosSaleDetail>();
                                            foreach (PosSaleDetail det in _dets21)
                                            {
                                                var _pdet = _printSaleGoodsSpec.Where(v => v.saledetailid == det.id).ToList();

                                                if (_pdet != null && _pdet.Count == 0)
                                                {
                                                    det.isHandle = true;
                                                    Handle.Add(det);
                                                }
                                            }
                                            _qty = Handle.Where(p=>p.parentpackagid == detail.packageid && p.goodsid == g.goodsid && detail.isfreeofcharge == isfreeofcharge && p.isrefund == false).Sum(p => p.quantity) - 
                                                Handle.Where(p => p.parentpackagid == detail.packageid && p.goodsid == g.goodsid && detail.isfreeofcharge == isfreeofcharge && p.isrefund == true).Sum(p => p.quantity);
                                        }
                                    }
                                    else
                                    {
                                        // With no spec list, the net quantity covers every
                                        // matching component line, and all of them are marked
                                        // handled.
                                        _qty = saleDetail.FindAll(p => p.parentpackagid == detail.packageid && p.goodsid == g.goodsid && p.isfreeofcharge == isfreeofcharge
                                                && p.isrefund == false).Sum(p => p.quantity)-
                                                saleDetail.FindAll(p=>p.parentpackagid == detail.packageid && p.goodsid == g.goodsid && p.isfreeofcharge == isfreeofcharge 
                                                && p.isrefund == true).Sum(p => p.quantity);
                                        foreach (PosSaleDetail det in _dets21)
                                        {
                                            det.isHandle = true;
                                        }
                                    }

                                    // This check comes before the counter increments, so a
                                    // component that nets to zero uses up no id.
                                    if (_qty == 0)
                                    {
                                        continue;
                                    }

                                    // Components take the next ids after their header, so they
                                    // follow it in id order.
                                    id = id + 1;

                                    var newdetail = new PosSaleDetail();
                                    newdetail.id = id;
                                    newdetail.goodsid = g.goodsid;
                                    newdetail.parentpackagid = detail.packageid;
                                    newdetail.quantity = _qty;
                                    // Component lines carry zero price and amount because the
                                    // package price sits on the header line.
                                    newdetail.saleprice =0;
                                    newdetail.salepriceactual = 0;
                                    newdetail.isfreeofcharge = g.isfreeofcharge;
                                    newdetail.datailname = g.datailname;
                                    newdetail.isHandle = g.isHandle;
                                    newdetail.totalamount = 0;

                                    newdetail.localid = g.localid;
                                    newdetail.DetailLocalCode = g.DetailLocalCode;
                                    newdetail.tmRemainTimes = g.tmRemainTimes;
                                    // The header's isprinted value is copied only when it converts
                                    // to true.
                                    if (Convert.ToBoolean(_newmdetail.isprinted))
                                    {
                                        newdetail.isprinted = _newmdetail.isprinted;
                                    }
                                    psd.Add(newdetail);

                                    // The spec copies come from g's own specs and point to the new
                                    // component id; the list is empty when no spec list was given.
                                    foreach (PosSaleGoodsSpec posSaleGoods in _d)
                                    {
                                        PosSaleGoodsSpec nspec = new PosSaleGoodsSpec();
                                        nspec.saledetailid = id;
                                        nspec.goodsspecdescription = posSaleGoods.goodsspecdescription;
                                        nspec.goodsspectype = posSaleGoods.goodsspectype;
                                        nspec.id = posSaleGoods.id;
                                        nspec.price = posSaleGoods.price;
                                        nspec.saledetaillocalid = posSaleGoods.saledetaillocalid;
                                        newposSaleGoodsSpecs.Add(nspec);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // The returned list holds only newly built objects. Refund lines and component lines
            // never appear as themselves, only folded into net quantities.
            return psd;

        }

    }
}
