/*
 * Passes a local print configuration string straight to the supplied PosConfigBC for saving,
 * adding no logic of its own.
 */
namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    public class FrmLocalPrintConfigController
    {
        private PosConfigBC _psPosConfigBc;
        public FrmLocalPrintConfigController(PosConfigBC posConfigBc)
        {
            this._psPosConfigBc = posConfigBc;
        }

        public void SavePosConfig(string posConfig)
        {
            this._psPosConfigBc.SavePosConfig(posConfig);
        }
    }
}
