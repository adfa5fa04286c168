/*
 * Queues synced POS records into the LINQ to SQL context mybasicMsg as replace-by-key upserts. The
 * records covered are promotions, promotion categories and goods, config, cashiers, authorities,
 * member grades, members, branches, payments and several promotion rules. Each handler opens the
 * shared connection if it is closed. When the shared _isFirst flag is set it inserts directly;
 * otherwise it looks up stored rows by key, queues deletion of the first match and queues the
 * incoming object for insert. All but the category, goods and authority handlers also set localid,
 * carried over from the replaced row or freshly generated. Nothing reaches the database until the
 * context's pending changes are submitted, so these methods only build up a change set.
 */
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosWeb
{
    using PosConfig = belbebex.wpos.App.DAL.CSPos.PosConfig;
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    /// <summary>
    /// POS微信相关的业务处理类
    /// </summary>
    public partial class PosWebBC
    {
        //推广
        private void DoPosPromotion(PosPromotion posnew)
        {
            // The connection is opened outside the try block, so a failure to open reaches the
            // caller instead of being logged. No method here closes it again. Every handler below
            // repeats this step.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();            

            try
            {
                // With _isFirst set, the lookup is skipped entirely: the record is queued with a
                // new localid even if a stored row already has the same id.
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosPromotion.InsertOnSubmit(posnew);
                    return;
                }

                // The query reads stored rows, not pending inserts. A promotion queued by an
                // earlier call in the same batch is therefore not found, and the same id can be
                // queued twice before submit.
                List<PosPromotion> storedRows = mybasicMsg.PosPromotion.Where(oo => oo.id == posnew.id).ToList();

                // Only the first match is replaced, and any further stored rows with the same id
                // stay. Example: stored row id 12 with localid A gives posnew.localid = A, that
                // row is queued for deletion and posnew for insert, so A survives the update.
                if (storedRows.FirstOrDefault() != null)
                {
                    posnew.localid = storedRows.FirstOrDefault().localid;
                    mybasicMsg.PosPromotion.DeleteOnSubmit(storedRows.FirstOrDefault());    
                }
                else
                {
                    // An unmatched id gets Guid.NewGuid().ToString(), a 36-character hyphenated
                    // string.
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosPromotion.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller carries on. A failure after
                // DeleteOnSubmit leaves that delete queued without its replacement.
                WXLog.Debug("DoPosPromotion方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        //促销商品类别
        private void DoPosPromotionCatr(PosPromotionCatr posnew)
        {
            // Category links are keyed by the pair promotionid and catid rather than by id. No
            // localid is assigned, so posnew keeps whatever localid it arrived with.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                // On the _isFirst path the link is queued as is, without checking for an existing
                // pair.
                if (_isFirst)
                {
                    this.mybasicMsg.PosPromotionCatr.InsertOnSubmit(posnew);
                    return;
                }

                // Example: incoming promotionid 3, catid 8 replaces the stored (3, 8) row, while a
                // stored (3, 9) row is untouched.
                List<PosPromotionCatr> storedRows = mybasicMsg.PosPromotionCatr.Where(oo => oo.promotionid == posnew.promotionid && oo.catid == posnew.catid).ToList();

                if (storedRows.FirstOrDefault() != null)
                {
                    mybasicMsg.PosPromotionCatr.DeleteOnSubmit(storedRows.FirstOrDefault());
                }

                this.mybasicMsg.PosPromotionCatr.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other handlers; the caller gets no signal.
                WXLog.Debug("DoPosPromotionCatr方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        //促销商品
        private void DoPosPromotionGoods(PosPromotionGoods posnew)
        {
            // Same steps as the category handler, but keyed by promotionid and goodsid. Here too,
            // localid is never touched.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();            
            
            try
            {
                if (_isFirst)
                {
                    this.mybasicMsg.PosPromotionGoods.InsertOnSubmit(posnew);
                    return;
                }

                // Both key columns must match; a goods row under a different promotion is a
                // separate record.
                List<PosPromotionGoods> storedRows = mybasicMsg.PosPromotionGoods.Where(oo => oo.promotionid == posnew.promotionid && oo.goodsid == posnew.goodsid).ToList();

                if (storedRows.FirstOrDefault() != null)
                {
                    mybasicMsg.PosPromotionGoods.DeleteOnSubmit(storedRows.FirstOrDefault());
                }

                // The insert is queued whether or not a stored row was found, so a new pair is
                // simply added.
                this.mybasicMsg.PosPromotionGoods.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosPromotionGoods方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        //收银机菜单设置
        private void DoPosConfig(PosConfig posnew)
        {
            // Config rows follow the id-keyed replace pattern with localid preservation.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                // First-run mode always generates a localid, regardless of any stored row.
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosConfig.InsertOnSubmit(posnew);
                    return;
                }

                // Lookup by id alone. PosConfig here is the DAL.CSPos type via the alias at the
                // top of the namespace.
                List<PosConfig> storedRows = mybasicMsg.PosConfig.Where(oo => oo.id == posnew.id).ToList();

                if (storedRows.FirstOrDefault() != null)
                {
                    // On replace the stored localid is copied across; only an unmatched record
                    // gets a fresh one.
                    posnew.localid = storedRows.FirstOrDefault().localid;
                    mybasicMsg.PosConfig.DeleteOnSubmit(storedRows.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosConfig.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosConfig方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        //收银员
        private void DoPosEmployeer(PosEmployeer posnew)
        {
            // Cashiers have no _isFirst branch, no lookup and no try block. Every call queues a
            // new row with a new localid, and any exception, including from the insert, reaches
            // the caller.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();

            // Because there is no replace step, syncing the same cashier twice queues two rows.
            posnew.localid = Guid.NewGuid().ToString();
            this.mybasicMsg.PosEmployeer.InsertOnSubmit(posnew);
        }

        /// <summary>
        /// 收银机角色权限和菜单角色权限
        /// </summary>
        private void DoPosAuthority(PosAuthority posnew)
        {
            // Authorities are replaced by id, but no localid is assigned in either branch, so the
            // incoming value is kept.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    this.mybasicMsg.PosAuthority.InsertOnSubmit(posnew);
                    return;
                }
                // Only the first stored match is queued for deletion.
                List<PosAuthority> oRetwork = mybasicMsg.PosAuthority.Where(oo => oo.id == posnew.id).ToList();
                if (oRetwork.FirstOrDefault() != null)
                {
                    mybasicMsg.PosAuthority.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }           
                this.mybasicMsg.PosAuthority.InsertOnSubmit(posnew);           
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown.
                WXLog.Debug("DoPosAuthority方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 买赠促销
        /// </summary>
        private void DoPosDietPromotionBuyGive(PosDietPromotionBuyGive posnew)
        {
            // Buy-give promotions use the id-keyed replace pattern with the localid carried across
            // from the replaced row.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosDietPromotionBuyGive.InsertOnSubmit(posnew);
                    return;
                }

                // The lookup ignores rows queued earlier in this batch, as in the other handlers.
                List<PosDietPromotionBuyGive> oRetwork = mybasicMsg.PosDietPromotionBuyGive.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    // Copying localid before the delete keeps the local identifier stable across
                    // an update.
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosDietPromotionBuyGive.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosDietPromotionBuyGive.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosDietPromotionBuyGive方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        //会员等级
        private void DoPosMemberGrade(PosMemberGrade posnew)
        {
            // Member grades are replaced by id, with localid carried over or newly generated.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosMemberGrade.InsertOnSubmit(posnew);
                    return;
                }

                // If more than one stored grade shares the id, only the first is replaced.
                List<PosMemberGrade> oRetwork = mybasicMsg.PosMemberGrade.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosMemberGrade.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosMemberGrade.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosMemberGrade方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// PosMember resolves to the DAL.CSPos type through the alias in the namespace block.
        /// </summary>
        private void DoPosMember(PosMember posnew)
        {
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosMember.InsertOnSubmit(posnew);
                    return;
                }

                // Members are keyed by id alone.
                List<PosMember> oRetwork = mybasicMsg.PosMember.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    // The stored localid moves to the incoming member before its row is queued for
                    // deletion.
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosMember.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosMember.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosMember方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// POS机器表，连锁店面表 信息同步
        /// 
        /// </summary>
        private void DoBranch(Branch posnew)
        {
            // Branch rows use the same id-keyed replace as the other handlers.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();

            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.Branch.InsertOnSubmit(posnew);
                    return;
                }

                // The result list is typed with the qualified DAL.CSPos.Branch name.
                List<DAL.CSPos.Branch> oRetwork = mybasicMsg.Branch.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    // 删除
                    string idntity = oRetwork.FirstOrDefault().localid;
                    // The stored localid is reused, so the re-inserted branch keeps its local
                    // identifier.
                    posnew.localid = idntity;
                    mybasicMsg.Branch.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    // A branch seen for the first time gets a new GUID string.
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.Branch.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoBranch方法过程中产生异常，异常信息:" + ex.ToString());
            }
        }

        /// <summary>
        /// 支付方式等
        /// </summary>
        private void DoPosPayment(PosPayment posnew)
        {
            // Payment records are replaced by id, keeping the stored localid when one exists.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    this.mybasicMsg.PosPayment.InsertOnSubmit(posnew);
                    return;
                }

                // Only the first stored match is considered.
                List<PosPayment> oRetwork = mybasicMsg.PosPayment.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosPayment.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosPayment.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosPayment方法中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 金额满减促销
        /// </summary>
        private void DoPosDietPromotionSatisfyReduce(PosDietPromotionSatisfyReduce posnew)
        {
            // Amount-threshold promotions follow the same id-keyed replace with localid
            // carry-over.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosDietPromotionSatisfyReduce.InsertOnSubmit(posnew);
                    return;
                }

                // Matching is by id only, not by any promotion field.
                List<PosDietPromotionSatisfyReduce> oRetwork = mybasicMsg.PosDietPromotionSatisfyReduce.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosDietPromotionSatisfyReduce.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosDietPromotionSatisfyReduce.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosDietPromotionSatisfyReduce方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 特贩促销商品
        /// </summary>
        private void DoPosDietPromotionSpecial(PosDietPromotionSpecial posnew)
        {
            // Special-price promotions are replaced by id in the same way.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosDietPromotionSpecial.InsertOnSubmit(posnew);
                    return;
                }

                // A second stored row with the same id would be left in place.
                List<PosDietPromotionSpecial> oRetwork = mybasicMsg.PosDietPromotionSpecial.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosDietPromotionSpecial.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosDietPromotionSpecial.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPosDietPromotionSpecial方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        // 满减
        private void DoPosDietPromotionTotalReduce(PosDietPromotionTotalReduce posnew)
        {
            // This handler adds an existence check ahead of the usual replace logic.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            
            try
            {
                // The check runs before the _isFirst branch. A record that
                // IsExistPromotionTotalReduce reports as existing is dropped with nothing queued,
                // even in first-run mode, and never replaces the stored row.
                bool isExist = this.IsExistPromotionTotalReduce(posnew);
                if(isExist)return;
                
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosDietPromotionTotalReduce.InsertOnSubmit(posnew);
                    return;
                }
                // This is reached only for records the check did not flag; the usual id-keyed
                // replace with localid carry-over follows.
                List<PosDietPromotionTotalReduce> oRetwork = mybasicMsg.PosDietPromotionTotalReduce.Where(oo => oo.id == posnew.id).ToList();

                if (oRetwork.FirstOrDefault() != null)
                {
                    posnew.localid = oRetwork.FirstOrDefault().localid;
                    mybasicMsg.PosDietPromotionTotalReduce.DeleteOnSubmit(oRetwork.FirstOrDefault());
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                this.mybasicMsg.PosDietPromotionTotalReduce.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller cannot tell a skipped record from a failed one.
                WXLog.Debug("DoPosDietPromotionTotalReduce方法过程中产生异常，异常信息" + ex.ToString());
            }
        }
    }
}
