/*
 * Frees the designer-built component container on disposal and computes a goods line total as
 * quantity times unit sale price.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Security.Cryptography;
using belbebex.wpos.App.Components;
using DbLinq.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Util;
using System.Data.SqlClient;

namespace belbebex.wpos.App.POS {
    public partial class FormMain : UserControl {
        protected override void Dispose(bool disposing) {
            // The container owns timer2, so disposing it also stops that 10 ms tick; this is
            // skipped on the finalizer path, where disposing is false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain decimal product with no rounding, for example Amount 3 and SalePrice 2.50 give
        /// 7.50.
        /// </summary>
        private static decimal GetPackagePrice(GoodTemp oo) {
            return oo.Amount * oo.SalePrice;
        }
    }

}
