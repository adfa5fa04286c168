using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// What the sale screen's data update records: the cloud's status answer, and the times the
    /// update ran (PosDownload rows "Command" and "Control").
    /// </summary>
    public class PosTradeMessageBC
    {
        private readonly PosWebBC _posWebBc = new PosWebBC();

        public void UpLoadAllCommandStatus()
        {
            WXLog.Info("数据更新：云后台状态 " + PosApi.Status());
        }

        public void WriteCommandStatus()
        {
            _posWebBc.SavePosDownLoad("Command", CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public void updateControlTime()
        {
            _posWebBc.SavePosDownLoad("Control", CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
