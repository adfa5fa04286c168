/*
 * Shows one row control per non-deleted sale line inside a docked MetroPanel and keeps those rows
 * in step with the caller's product list. Each BindingGrid call builds a fresh GoodsChoose
 * snapshot from the RetailProdInfo list. It compares that snapshot with the one kept from the
 * previous call, by count and then field by field through reflection, to decide whether lines were
 * added, removed or changed. Row controls are found by a Name holding the source-list row number,
 * and CurrentIndex uses the same rule to move the highlight. The row-click handler selects a row
 * from the control's Tag, then passes the control on to CellClick subscribers.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using Newtonsoft.Json;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View.Common
{
    public class ProdGridView1 : UserControl
    {
        /// <summary>
        /// Running total of row-control heights; FreshList lowers it when a row is removed, and it
        /// is reset to 0 when the list empties.
        /// </summary>
        int _totalHigh;
        int _startIndex;
        int _endIndex;
        /// <summary>
        /// Index into the caller's full product list, not the position among visible rows, because
        /// deleted lines leave gaps.
        /// </summary>
        int _rowIndex;
        /// <summary>
        /// Snapshot from the previous BindingGrid call, used as the baseline for the next
        /// comparison.
        /// </summary>
        List<GoodsChoose> _goodsChooses = new List<GoodsChoose>();

        public int CurrentIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                // Every row control whose Name equals the row number is selected and all others
                // are cleared, so a number with no control leaves nothing highlighted.
                _rowIndex = value;
                foreach (var item in metroPanel1.Controls)
                {
                    if (item is GoodsViewforFood)
                    {
                        GoodsViewforFood g = item as GoodsViewforFood;
                        if (g.Name.Equals(_rowIndex.ToString()))
                        {
                            g.Selected = true;
                        }
                        else
                        {
                            g.Selected = false;
                        }
                    }
                }
            }
        }
        public ProdGridView1()
        {
          
            InitializeComponent();
            _rowIndex = 0;//初始从第1行开始
            _startIndex = 0;
            _endIndex = 0;
            _totalHigh = 0;
        }

        public void BindingGrid(List<RetailProdInfo> myRptEntity,int _RecOrder)
        {
            List<GoodsChoose> newgoodsChooses = new List<GoodsChoose>();
            for (int i = 0; i < myRptEntity.Count; i++)
            {
                if (!myRptEntity[i].IsDel)
                {
                    // A zero-quantity line is flagged deleted here but still enters this snapshot;
                    // it is only dropped on the next call, which skips IsDel lines.
                    if (myRptEntity[i].Quantity == 0)
                    {
                        myRptEntity[i].IsDel = true;
                    }
                    GoodsChoose goodsChoose = new GoodsChoose();
                    goodsChoose.GoodsId = myRptEntity[i].GoodsId;
                    goodsChoose.Row = i;
                    goodsChoose.GoodsName = myRptEntity[i].GoodsName;
                    // Unit price after discount: SalePriceActual times DscRate/100, formatted with
                    // two decimals.
                    goodsChoose.Price = ((myRptEntity[i].SalePriceActual) *(myRptEntity[i].DscRate/100)).ToString("0.00");
                    goodsChoose.UnitName = myRptEntity[i].UnitName;
                    goodsChoose.Num = myRptEntity[i].Quantity.ToString("0.00");

                    newgoodsChooses.Add(goodsChoose);
                }
            }
            // The case is chosen by comparing the new line count with the old one: more means
            // lines were appended, fewer means lines were removed, and equal means a line may have
            // been edited.
            if (newgoodsChooses.Count > _goodsChooses.Count)
            {
                var addedCount = newgoodsChooses.Count - _goodsChooses.Count;
                // Walks the surplus from the end of the new list, so with 3 old and 5 new entries
                // it passes entry 4 and then entry 3, newest first.
                for (int k = 0; k < addedCount; k++)
                {
                    AddControl(newgoodsChooses[newgoodsChooses.Count - 1 - k]);
                }
                _goodsChooses = newgoodsChooses;
                CurrentIndex = newgoodsChooses[newgoodsChooses.Count - 1].Row;
            }
            else if (newgoodsChooses.Count < _goodsChooses.Count)
            {
                // An empty bind clears all controls, the snapshot and the height total at once,
                // without comparing entries.
                if (newgoodsChooses.Count == 0)
                {
                    metroPanel1.Controls.Clear();
                    _goodsChooses.Clear();
                    _totalHigh = 0;
                    return;
                }
                
                var removedCount = _goodsChooses.Count- newgoodsChooses.Count;
                // Each pass removes one old entry. ComperMinus re-compares the shrinking old list,
                // so several removals are handled one at a time.
                for (int k = 0; k < removedCount; k++)
                {
                    GoodsChoose comper = ComperMinus(_goodsChooses, newgoodsChooses);
                    FreshList(comper);
                     // Only the removed entries are dropped from the old snapshot; it is not
                     // replaced with the new list.
                     _goodsChooses.Remove(comper);
                }
                CurrentIndex = 0;
            }
            else
            {
                // With equal counts of zero there is nothing to compare, and the selection stays
                // as it is.
                if (_goodsChooses.Count > 0)
                {
                    GoodsChoose comper = Comper(_goodsChooses, newgoodsChooses);
                    ChangeControl(comper);
                    _goodsChooses = newgoodsChooses;
                    CurrentIndex = comper.Row;
                }
            }
        }

        private void ChangeControl(GoodsChoose comper)
        {
            foreach (var item in metroPanel1.Controls)
            {
                if (item is GoodsViewforFood)
                {
                    GoodsViewforFood goodsViewforFood = item as GoodsViewforFood;
                    if (goodsViewforFood.Name.Equals(comper.Row.ToString()))
                    {
                    }
                } 
            }
        }
        /// <summary>
        /// 刷新列表
        /// </summary>
        private void FreshList(GoodsChoose i)
        {
            int h = 0;
            // Enumerates a copy of the controls, so removing one inside the loop does not disturb
            // the enumeration.
            foreach (var item in metroPanel1.Controls.Cast<Control>().ToList())
            {
                if (item is GoodsViewforFood)
                {
                    GoodsViewforFood goodsViewforFood = item as GoodsViewforFood;
                    //删除该行
                    if (Convert.ToInt32(goodsViewforFood.Name).Equals(i.Row))
                    {
                        // The height is captured before removal so that controls enumerated after
                        // this one can close the gap.
                        h = goodsViewforFood.Height;
                        metroPanel1.Controls.Remove(goodsViewforFood);
                        _totalHigh -= h;
                    }
                    else
                    {
                        // h stays 0 until the removed control is met, so controls before it keep
                        // their place and those after it move up by its height.
                        goodsViewforFood.Top = goodsViewforFood.Top - h;
                    }
                }
            }
        }
        private void AddControl(GoodsChoose goodsChoose)
        {
            
        }

        /// <summary>
        /// 刷新Grid
        /// </summary>
        private void RefershList()
        {
        }
        /// <summary>
        /// 比较改变
        /// </summary>
        private GoodsChoose Comper(List<GoodsChoose> oldgoodsChooses, List<GoodsChoose> newgoodsChooses)
        {

            // Returns the first new entry that differs from the old entry at the same position; if
            // none differ, it falls back to the last old entry.
            for (int i = 0; i < newgoodsChooses.Count; i++)
            {
                bool k = EqualAs(oldgoodsChooses[i], newgoodsChooses[i]);
                if (!k)
                {
                    return newgoodsChooses[i];
                }
            }
            return oldgoodsChooses[oldgoodsChooses.Count-1];
        }

        private GoodsChoose ComperMinus(List<GoodsChoose> oldgoodsChooses, List<GoodsChoose> newgoodsChooses)
        {

            // Returns the first old entry with no match at its position. For example, old rows
            // 0,1,2 and new rows 0,2 differ at position 1, so old row 1 is returned. For old 0,1,2
            // and new 0,1 nothing differs, so row 2, the last old entry, is returned.
            for (int i = 0; i < newgoodsChooses.Count; i++)
            {
                bool k = EqualAs(oldgoodsChooses[i], newgoodsChooses[i]);
                if (!k)
                {
                    return oldgoodsChooses[i];
                }
            }
            return oldgoodsChooses[oldgoodsChooses.Count - 1];
        }

        /// <summary>
        /// 匹配对象的属性值相同
        /// </summary>
        private bool EqualAs(object oldobj, object newobj)
        {
            if (newobj == null)
            {
                return false;
            }
            if (oldobj == null)
            {
                return false;
            }
            Type oldType = oldobj.GetType();
            Type newType = newobj.GetType();
            if (newType != oldType)
            {
                return false;
            }
            // Compares every public and non-public instance field that GetFields reports for the
            // runtime type, so any single changed value makes the entries unequal.
            FieldInfo[] fields = oldType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < fields.Length; i++)
            {
                object oldvalue = fields[i].GetValue(oldobj);
                object newvalue = fields[i].GetValue(newobj);
                // Two null fields count as equal. A null on one side only makes the entries
                // unequal.
                if (oldvalue == null)
                {
                    if (newvalue != null)
                    {
                        return false;
                    }
                }
                else if (!oldvalue.Equals(newvalue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Delegate chain for CellClick, changed only through the add and remove accessors below.
        /// </summary>
        Action<object> _cellClick;
        public event Action<object> CellClick
        {
            add
            {
                Action<object> seen = _cellClick;
                Action<object> expected;
                do
                {
                    expected = seen;
                    Action<object> updated;
                    updated = (Action<object>)Delegate.Combine(expected, value);
                    // CompareExchange stores the combined delegate only if the field still holds
                    // the value read earlier. If another thread changed it in between, the newer
                    // value is returned and the loop combines again.
                    seen = Interlocked.CompareExchange(ref _cellClick, updated, expected);
                } while ((object)seen != (object)expected);
            }
            remove
            {
                Action<object> seen = _cellClick;
                Action<object> expected;
                do
                {
                    expected = seen;
                    Action<object> updated;
                    // Same retry loop as add, but removes the handler from the chain.
                    updated = (Action<object>)Delegate.Remove(expected, value);
                    seen = Interlocked.CompareExchange(ref _cellClick, updated, expected);
                } while ((object)seen != (object)expected);
            }
        }
        /// <summary>
        /// 行单击
        /// </summary>
        /// <param name="sender"></param>
        private void GoodsViewforFoodClick(object sender)
        {
            try
            {
                // Reads the chain into a local, so a handler removed meanwhile cannot null it
                // between the check and the call.
                Action<object> handlers = _cellClick;
                if (sender is GoodsViewforFood)
                {
                    GoodsViewforFood goodsViewforFood = sender as GoodsViewforFood;
                    // Convert.ToInt32 returns 0 for a null Tag, so a row control without a Tag
                    // selects row 0.
                    int RowIndex = Convert.ToInt32(goodsViewforFood.Tag);
                    // A negative Tag skips selection, but subscribers are still notified.
                    if (RowIndex >= 0)
                    {
                        CurrentIndex = RowIndex;
                    }
                }
                if (handlers != null)
                    handlers(sender);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private IContainer components = null;
        private MetroPanel metroPanel1;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container of designer-created components, then lets the base class
            // release the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.metroPanel1 = new MetroPanel();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Dock = DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(320, 499);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // ProdGridView1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.metroPanel1);
            this.Name = "ProdGridView";
            this.Size = new Size(320, 499);
            this.ResumeLayout(false);
        }
    }
}
