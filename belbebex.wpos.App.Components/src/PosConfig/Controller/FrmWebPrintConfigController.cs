/*
 * Web print counterpart: hands the configuration string unchanged to PosConfigBC.SavePosConfig,
 * with no validation or conversion.
 */
namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    public class FrmWebPrintConfigController
    {
        private PosConfigBC _psPosConfigBc;

        public FrmWebPrintConfigController(PosConfigBC posConfigBc)
        {
            _psPosConfigBc = posConfigBc;
        }

        public void SavePosConfig(string posConfig)
        {
            _psPosConfigBc.SavePosConfig(posConfig);
        }
    }
}
