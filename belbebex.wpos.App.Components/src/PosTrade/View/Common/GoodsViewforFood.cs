/*
 * Shows one product row filled from a RetailProdInfo: name, price, unit and quantity. Its height
 * comes from a level value, and its background depends on the selected state and on whether the
 * Tag row index is even or odd. A click on any of the five labels raises CellClick with the
 * control itself. It also implements the DataGridView editing-control interface, mostly through
 * auto-properties, with behavior in the cell back color and the navigation-key check.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade.View.Common
{
	/// <summary>
	/// 商品列表数据视图
	/// </summary>
    public sealed partial class GoodsViewforFood : UserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Backing delegate for CellClick, read once per click in labGoodsName_Click.
        /// </summary>
        private Action<object> _CellClick;
        public event Action<object> CellClick
        {
            // Combines the handler into a snapshot and stores the result only if the field still
            // equals that snapshot; otherwise it retries with the newer value, so a subscription
            // made at the same time on another thread is not overwritten.
            add
            {
                Action<object> _method = _CellClick;
                Action<object> _compared;
                do
                {
                    _compared = _method;
                    Action<object> _methodCombine = (Action<object>)Delegate.Combine(_compared, value);
                    _method = System.Threading.Interlocked.CompareExchange(ref _CellClick, _methodCombine, _compared);
                }
                while ((object)_method != (object)_compared);
            }
            // Same retry loop using Delegate.Remove; removing a handler that was never added
            // leaves the list unchanged.
            remove
            {
                Action<object> _method = _CellClick;
                Action<object> _compared;
                do
                {
                    _compared = _method;
                    Action<object> _methodRemove = (Action<object>)Delegate.Remove(_compared, value);
                    _method = System.Threading.Interlocked.CompareExchange(ref _CellClick, _methodRemove, _compared);
                }
                while ((object)_method != (object)_compared);
            }
        }

        /// <summary>
        /// retailProdInfo must be non-null, because RefershList reads its properties right away.
        /// </summary>
        public GoodsViewforFood(RetailProdInfo retailProdInfo)
        {
            InitializeComponent();
            RefershList(retailProdInfo);
        }

        public void RefershList(RetailProdInfo retailProdInfo)
        {
            this.labGoodsName.Text = retailProdInfo.GoodsName;
            // Two fixed decimals, e.g. 12.5 shows as "12.50".
            this.labPrice.Text = retailProdInfo.SalePriceActual.ToString("0.00");
            // A null unit name shows as "份"; an empty string is kept as it is.
            this.labUnit.Text = retailProdInfo.UnitName??"份";
            this.labNum.Text = retailProdInfo.Quantity.ToString("0.00");
            string sep = "";
            // sep is empty here, so level 1 is chosen and the row is 46 high, which shows only the
            // top panel with name, price, unit and quantity.
            if (string.IsNullOrEmpty(sep))
            {
                this.HightLevel = 1;
            }
            else
            {
                this.HightLevel = 2;
            }
        }
        /// <summary>
        /// Levels 1, 2 and 3 give 46, 92 and 138 pixels, one per 46-high docked panel; any other
        /// value leaves Height unchanged.
        /// </summary>
        public int HightLevel
        {
            set
            {
                switch (value)
                {
                    case 1:
                        {
                            this.Height = Convert.ToInt32(46);
                            break;
                        }
                    case 2:
                        {
                            this.Height = Convert.ToInt32(46 + 46);
                            break;
                        }
                    case 3:
                        {
                            this.Height = Convert.ToInt32(46 + 46 + 46);
                            break;
                        }
                }
            }
        }
        public bool Selected
        {
            set
            {
                if (value)
                {
                    this.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    this.labGoodsName.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    this.labGoodsName.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
                    // The Tag is read as the row index: Tag 0 gives (0 + 1) % 2 = 1, a light grey
                    // row, and Tag 1 gives 0, a white row. A null Tag converts to 0, and a
                    // non-numeric string throws.
                    if ((Convert.ToInt32(this.Tag) + 1) % 2 != 0)
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
                    }
                    else
                    {
                        this.BackColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        #region IDataGridViewEditingControl 成员

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops modifier bits, so Shift+Up still matches Up and the
            // control, not the grid, handles it.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The context is ignored; the result is the last value assigned to
        /// EditingControlFormattedValue.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {

        }

        public DataGridView EditingControlDataGridView
        {
            get;
            set;
        }

        public object EditingControlFormattedValue
        {
            get;
            set;
        }

        public int EditingControlRowIndex
        {
            get;
            set;
        }

        public bool EditingControlValueChanged
        {
            get;
            set;
        }

        public Cursor EditingPanelCursor
        {
            get;
            private set;
        }

        public bool RepositionEditingControlOnValueChange
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Shared click handler for all five labels. Copying the delegate to a local first means an
        /// unsubscribe between the null check and the call cannot make it null.
        /// </summary>
        private void labGoodsName_Click(object sender, EventArgs e)
        {
            try
            {
                Action<object> _applyMethod = _CellClick;
                if (_applyMethod != null)
                {
                    _applyMethod(this);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
