using System.Windows.Forms;
using galvivio.App.dal;
using galvivio.util;
using Newtonsoft.Json;
using System.Security.Cryptography;
using galvivio.configuration;
using belbebex.galvivio.App.Components;
using belbebex.galvivio.App.Base;
using DbLinq.Linq;
using galvivio.App.OrderDal;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.galvivio.App.OrderDal.Model;
using belbebex.galvivio.Ixrotix.Data;
using belbebex.wpos.App.DAL;
using belbebex.galvivio.App.CenterProxy;
using galvivio.App.remote;
using belbebex.galvivio.App.controls;
using belbebex.galvivio.Components;
using belbebex.galvivio.App.Components.PosTrade.View;
using belbebex.galvivio.App.Components.PosTrade.View.pos;
using belbebex.galvivio.App.Components.PosTrade;
using belbebex.galvivio.App.Components.PosTrade.Info;
using belbebex.galvivio.App.Util;
using System.Data.SqlClient;
using belbebex.galvivio.App.Components.SingleForm;

namespace belbebex.galvivio.App.POS {
    public partial class FormMain : UserControl {
        /// <summary>
        /// Disposing components also disposes timer2, which was created inside that container, so
        /// its 10 ms ticks stop with this control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Line total is Amount times SalePrice with no rounding, so 3 at 2.50 gives 7.50; decimal
        /// overflow throws OverflowException.
        /// </summary>
        private static decimal GetPackagePrice(GoodTemp oo) {
            return oo.Amount * oo.SalePrice;
        }
    }

}
