using System.IO;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Configuration;
using Xunit;

namespace Tests
{
    /// <summary>009 SystemSetting: the machine settings (printer, customer display, ...) kept in Conf.</summary>
    public class SystemSettingTests
    {
        [Fact]
        public void MachineSettingsSavedAreReadBackAtTheNextStart()
        {
            File.Delete(Path.Combine(SystemFilePath.DirConf, "MachineSetting.xml"));
            SystemSettingBC bc = new SystemSettingBC();
            bc.MachineSettingInit();
            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port = "COM3";
            ServiceLocator.MachineSetting.CashBox.OpenCommand = "27,112,0";
            bc.SaveMachineSettingConfig();
            ServiceLocator.MachineSetting = null;
            bc.MachineSettingInit();
            Assert.Equal("COM3", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port);
            Assert.Equal("27,112,0", ServiceLocator.MachineSetting.CashBox.OpenCommand);
        }
    }
}
