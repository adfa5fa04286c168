/*
 * Lets the user list, add, edit and delete the POS's printers, which come in three kinds:
 * installed printer drivers, serial-port printers and network printers. SetInit loads the three
 * lists from the logged-in user's PosConfig, and ShowResult flattens them into PosPrintInfo rows
 * bound to the grid. Every add, edit or delete writes the changed list back into PosConfig,
 * serializes the whole config to JSON and saves it through the controller. Timers keep the status
 * column current. serialDetection probes each serial printer on the UI thread, and timer1 starts a
 * background thread every 10 seconds for the driver and network checks. A separate timer chain
 * steps through the baud rates, and DataReceived records any printer that answers the status
 * query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.MessageBox;
using belbebex.wpos.App.POS.Properties;
using belbebex.wpos.App.DAL.CSPos;


namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class FrmPrintParaConfig : Form
    {
        /// <summary>
        /// Set by serialPort1_DataReceived when a printer answers during a baud scan;
        /// timerBaud_Tick reads it to decide whether to record the port.
        /// </summary>
        private bool comFlg;
        private bool receiveFlg;
        /// <summary>
        /// Port names indexed by comNo; DataReceived turns comNo back into a name through this
        /// array.
        /// </summary>
        private string[] ComPorts;
        /// <summary>
        /// Received bytes are appended here as hex text by DataReceived, so the field grows across
        /// events.
        /// </summary>
        private string recStr = "";
        /// <summary>
        /// Message waiting to be shown; timerShowStatus_Tick polls it every 200 ms, shows it in a
        /// dialog when it is non-empty, and then clears it.
        /// </summary>
        private string rst = "";
        private int curBaudRate;

        /// <summary>
        /// Rates tried in ascending order by timerBaud_Tick, which uses baudRate as the index into
        /// this table.
        /// </summary>
        private int[] BaudRates = new int[] { 4800, 9600, 14400, 19200, 38400, 56000, 57600, 115200, 128000 };

        /// <summary>
        /// comNo and baudRate use -1 for "no scan position yet"; DataReceived reports a printer
        /// only when both are at least 0.
        /// </summary>
        private int comNo = -1;
        private int baudRate = -1;
        private string curCom = "";
        private int judge = 1;
        /// <summary>
        /// When 2, a reply seen by DataReceived also marks the printer on the selected grid row as
        /// connected. timerBaud_Tick sets it to 2 after it auto-adds a printer, and btnDel_Click
        /// sets it back to 1.
        /// </summary>
        private int connect = 1;
        private PosConfigBC _posConfigBc;
        private FrmWebPrintConfigController _frmWebPrintConfigController;

        /// <summary>
        /// Flattened grid rows rebuilt by every ShowResult call; the SN in each row is the key that
        /// maps a selected grid row back to its source printer.
        /// </summary>
        private List<PosPrintInfo> _posPrintInfo;
        private List<WebPrintS> _webPrintses;
        private List<DriverPrint> _driverPrints;
        private List<ComPrints> _comPrintses;
        private ComPrints _comPrint;
        private bool autoSerialDetection = true;
        /// <summary>
        /// Worker threads started by timer1_Tick, kept so FormClosing can abort any that are still
        /// running.
        /// </summary>
        private List<Thread> _threads;
        /// <summary>
        /// While true, CheckDriverPrint also pings network printers; the first failed ping sets it
        /// to false and stops later network checks.
        /// </summary>
        private bool isfisrt = true;
        public FrmPrintParaConfig()
        {
            InitializeComponent();
            // The port list is taken once here; the detection handlers read it again before each
            // probe.
            this.ComPorts = SerialPort.GetPortNames();
            timer1.Enabled = true;
            // Hiding the form stops the 10-second polling timer.
            this.VisibleChanged += FrmPrintParaConfig_VisibleChanged;
        }
        /// <summary>
        /// Prepares the form for use. The timer and button handlers read the printer lists and the
        /// controller, so this must run before they fire. Any exception is only logged, which
        /// leaves the form partly set up.
        /// </summary>
        public void SetInit()
        {
            try
            {
                _threads = new List<Thread>();
                Rectangle rectangle = new Rectangle();
                // A missing list in the config becomes an empty list here. The save paths assign
                // the list back into PosConfig before serializing, so a newly created list reaches
                // the saved config on the first save.
                _comPrintses = CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint;
                if (_comPrintses == null)
                {
                    _comPrintses = new List<ComPrints>();
                }
                _webPrintses = CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint;
                if (_webPrintses == null)
                {
                    _webPrintses = new List<WebPrintS>();
                }
                _driverPrints = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint;
                if (_driverPrints == null)
                {
                    _driverPrints = new List<DriverPrint>();
                }
                _posConfigBc = new PosConfigBC();
                _frmWebPrintConfigController = new FrmWebPrintConfigController(_posConfigBc);
                //获得屏幕边界
                rectangle = Screen.GetBounds(this);
                int iMaxWidth = rectangle.Width;
                int iMaxHeight = rectangle.Height;
                this.Width = 1024;
                this.Height = 768;
                // Centers the 1024x768 form on the current screen; on a 1920x1080 screen, Left =
                // (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
                this.Left = (iMaxWidth - this.Width) / 2;
                this.Top = (iMaxHeight - this.Height) / 2;
                posTopView1.toptitle.Text = "打印机设置";
                posTopView1.btnReturn.Click += ReturnClick;
                posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
                posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
                posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
                // The widths split the grid into elevenths; on a 1024-pixel grid, No is
                // (1024-110)/11 = 83, the name column is 4096/11 = 372 and the other three are
                // 2048/11 = 186 each.
                No.Width = (metroGrid1.Width - 110) / 11;
                PrintName.Width = metroGrid1.Width * 4 / 11;
                PrintPort.Width = metroGrid1.Width * 2 / 11;
                PrintTypeName.Width = metroGrid1.Width * 2 / 11;
                PrintStatus.Width = metroGrid1.Width * 2 / 11;
                IsInUse.Width = IsInUse.MinimumWidth;
                IsInUse.Visible = false;
                metroGrid1.AutoGenerateColumns = true;
                ShowResult();
                // The first serialDetection tick comes after the Windows Forms default interval of
                // 100 ms. That tick then raises the interval to two minutes.
                serialDetection.Enabled = true;

            }
            catch (Exception ex)
            {
                WXLog.Debug("SetInt()：" + ex);
            }
        }

        /// <summary>
        /// Releases the serial port and stops the polling threads before the form goes. If SetInit
        /// never ran, _threads is null, and the exception from the loop is caught and logged.
        /// </summary>
        private void FrmPrintParaConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                foreach (Thread thread in _threads)
                {
                    if (thread.IsAlive)
                    {
                        thread.Abort();
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("打印设置窗体Closing：" + ex);
            }
            
        }

        /// <summary>
        /// Dispatches on the type picker's result: OK adds a serial printer, Yes adds a network
        /// printer and Ignore adds a driver printer. Any other result does nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            PrintTypeChoose printTypeChoose = new PrintTypeChoose();
            DialogResult dialogResult = printTypeChoose.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // A serial printer cannot be added when the machine reports no ports, so the user
                // gets a message and nothing is opened.
                string[] ComPorts = SerialPort.GetPortNames();
                if (!ComPorts.Any())
                {
                    string message = "未在该设备找到可用的串口";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(message, false);
                    frm.ShowDialog();
                    return;
                }

                AddComPrintConfig addComPrintType = new AddComPrintConfig(serialPort1);
                addComPrintType._comPrintses = _comPrintses;
                addComPrintType.SetChangeInit();
                DialogResult resultCom = addComPrintType.ShowDialog();
                if (DialogResult.OK == resultCom)
                {
                    // The add dialog returns the new printer through its Tag; it is appended and
                    // the whole PosConfig is saved as JSON.
                    ComPrints comPrints = addComPrintType.Tag as ComPrints;
                    _comPrintses.Add(comPrints);
                    CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = _comPrintses;
                    string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                    _frmWebPrintConfigController.SavePosConfig(posConfig);
                    ShowResult();
                    // This condition is always true after the add. It restarts periodic serial
                    // detection on a two-minute interval, which matters when the list was empty
                    // and the timer had stopped itself.
                    if (_comPrintses.Count > 0)
                    {
                        serialDetection.Interval = 120000;
                        serialDetection.Enabled = true;
                    }
                }
            }
            else if (dialogResult == DialogResult.Yes)
            {

                AddWebPrintConfig addWebPrintConfig = new AddWebPrintConfig();
                addWebPrintConfig.WebPrintses = _webPrintses;
                addWebPrintConfig.SetChangeInit();
                DialogResult result = addWebPrintConfig.ShowDialog();
                if (DialogResult.OK == result)
                {
                    WebPrintS webPrintS = addWebPrintConfig.Tag as WebPrintS;
                    _webPrintses.Add(webPrintS);
                    CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint = _webPrintses;
                    string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                    _frmWebPrintConfigController.SavePosConfig(posConfig);
                    ShowResult();
                }
              
            }
            else if (dialogResult == DialogResult.Ignore)
            {
                // The driver dialog receives the list itself. This branch refreshes the grid but
                // does not save the config.
                AddDriveConfig addDriveConfig = new AddDriveConfig();
                addDriveConfig._driverPrintses = _driverPrints;
                addDriveConfig.SetInit();
                DialogResult result = addDriveConfig.ShowDialog();
                if (DialogResult.OK == result)
                {
                    ShowResult();
                }
            }
        }

        /// <summary>
        /// Closes the form first and then stops periodic serial detection; any exception is logged.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                serialDetection.Enabled = false;
            }
            catch (Exception ex)
            {
                WXLog.Debug("打印设置返回：" + ex);
            }
        }

        /// <summary>
        /// Rebuilds the grid rows in a fixed order: driver printers, then serial, then network. SN
        /// counts 1..n across all three groups, so with 1 driver, 2 serial and 1 network printer
        /// the SNs are 1, 2-3 and 4. PrintType codes are 0 driver, 1 serial and 2 network, and the
        /// delete, edit and plan checks switch on these codes.
        /// </summary>
        private void ShowResult()
        {
            try
            {
                _posPrintInfo = new List<PosPrintInfo>();
                int sn = 0;
                if (_driverPrints.Count > 0)
                {
                    foreach (DriverPrint driverPrint in _driverPrints)
                    {
                        sn = sn + 1;
                        PosPrintInfo posPrintInfo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID = driverPrint.PrintID,
                            PrintName = driverPrint.PrintName,
                            PrintType = 0,
                            PrintTypeName = ("驱动"),
                            PrintPort = "驱动打印",
                            PrintStatus = driverPrint.Status,
                            IsInUse = "已启用",
                            //每张纸 那种类型的纸
                            PaperType = driverPrint.PaperType
                        };
                        _posPrintInfo.Add(posPrintInfo);
                    }
                }
                if (_comPrintses.Count > 0)
                {
                    foreach (ComPrints comPrints in _comPrintses)
                    {
                        sn = sn + 1;
                        PosPrintInfo posPrintInfo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID = comPrints.ID,
                            PrintName = comPrints.name,
                            PrintType = 1,
                            PrintTypeName = ("串口"),
                            PrintPort = comPrints.Port,
                            PrintStatus = "未检测"
                        };
                        // Serial state codes are "0" not checked, "1" connected and "2" not
                        // connected. Any other value keeps the initial "not checked" text set
                        // above.
                        switch (comPrints.State)
                        {
                            case "0":
                                posPrintInfo.PrintStatus = "未检测";
                                break;
                            case "1":
                                posPrintInfo.PrintStatus = "已连接";
                                break;
                            case "2":
                                posPrintInfo.PrintStatus = "未连接";
                                break;
                        }
                        posPrintInfo.IsInUse = comPrints.State;
                        //每张纸 那种类型的纸
                        posPrintInfo.PaperType = Convert.ToInt32(comPrints.type);
                        _posPrintInfo.Add(posPrintInfo);
                    }
                }
                if (_webPrintses.Count > 0)
                {
                    foreach (WebPrintS webPrints in _webPrintses)
                    {
                        sn = sn + 1;
                        PosPrintInfo posPrintInfo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID = webPrints.ID,
                            PrintName = webPrints.name,
                            PrintType = 2,
                            PrintPort = webPrints.host,
                            PrintTypeName = ("网口"),
                        };
                        // Network state codes differ from the serial ones: "0" means the last ping
                        // succeeded, and any other value shows as disconnected.
                        if (webPrints.State=="0")
                        {
                            posPrintInfo.PrintStatus = "已连接";
                        }
                        else
                        {
                            posPrintInfo.PrintStatus = "已断开";
                        }
                        posPrintInfo.IsInUse = webPrints.State;
                        //每张纸 那种类型的纸
                        posPrintInfo.PaperType = Convert.ToInt32(webPrints.type);
                        _posPrintInfo.Add(posPrintInfo);
                    }
                }
                metroGrid1.DataSource = _posPrintInfo;
                {
                    if (metroGrid1.Rows.Count > 0)
                    {
                        for (int i = 0; i < metroGrid1.Rows.Count; i++)
                        {
                            metroGrid1.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            // Stripes the rows by position: index 0 gives (0+1)%2 = 1, so the 1st,
                            // 3rd and 5th rows get the light grey background and the others get
                            // white.
                            if ((i + 1) % 2 != 0)
                            {
                                metroGrid1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                            }
                            else
                            {
                                metroGrid1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("ShowResult方法：" + ex);
               
            }
        }

        /// <summary>
        /// Finds the row's source record through the SN in column 0, which is bound to SN. It
        /// returns null when no row is current, and also when reading the cell throws, for example
        /// because its value is null.
        /// </summary>
        public PosPrintInfo GetCurrentPrintType()
        {
            PosPrintInfo posPrintInfo = null;
            if (metroGrid1.CurrentRow != null)
            {
                try
                {
                    string sn = metroGrid1.CurrentRow.Cells[0].Value.ToString();
                    posPrintInfo = _posPrintInfo.FirstOrDefault(p => p.SN == sn);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return posPrintInfo;
        }
        /// <summary>
        /// Driver printers are matched by name, while the two lookups below match by ID; each
        /// returns null when nothing matches.
        /// </summary>
        public DriverPrint GetCurrentDriverPrint(PosPrintInfo posPrintInfo)
        {
            return _driverPrints.FirstOrDefault(p => p.PrintName == posPrintInfo.PrintName);
        }
        public ComPrints GetCurrentComPrint(PosPrintInfo posPrintInfo)
        {
            return _comPrintses.FirstOrDefault(p => p.ID == posPrintInfo.PrintID);
        }
        public WebPrintS GetCurrentWebPrint(PosPrintInfo posPrintInfo)
        {
            return _webPrintses.FirstOrDefault(p => p.ID == posPrintInfo.PrintID);
        }

        /// <summary>
        /// Starts the manual port scan chain (timerCheck then timerCom) and pauses automatic serial
        /// detection; the button is hidden in the designer.
        /// </summary>
        private void btnCom_Click(object sender, EventArgs e)
        {
            btnCom.Text = "正在检测...";
            timerCheck.Enabled = true;
            serialDetection.Enabled = false;
            autoSerialDetection = false;
        }

        /// <summary>
        /// One-shot: it disables itself, clears both scan indices to -1 and hands over to timerCom.
        /// </summary>
        private void timerCheck_Tick(object sender, EventArgs e)
        {
            timerCheck.Enabled = false;
            comNo = -1;
            baudRate = -1;
            timerCom.Enabled = true;
        }

        private void timerCom_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread, so it only sets fields; the 200 ms
        /// status timer shows rst on the UI thread. Each byte is added as two hex digits plus a
        /// space, so bytes 0x12 0x00 append "12 00 ".
        /// </summary>
        void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                for (int i = 0, iTotal = serialPort1.BytesToRead; i < iTotal; ++i)
                {
                    recStr += string.Format("{0:X2} ", serialPort1.ReadByte());
                }
                // Any reply counts as a printer only during a scan. Port and rate are captured now
                // from the current indices, so timerBaud_Tick records the values that got the
                // answer even after its index has moved on.
                if (recStr != "" && comNo > -1 && baudRate > -1)
                {
                    curCom = ComPorts[comNo];
                    curBaudRate = BaudRates[baudRate];
                    rst = "端口号:" + curCom + " 波特率:" + curBaudRate + " ESC/POS通用串口打印机已联机！";
                    comFlg = true;
                    receiveFlg = true;
                    if (connect == 2)
                    {
                        PosPrintInfo printType = GetCurrentPrintType();
                        ComPrints comPrints = GetCurrentComPrint(printType);
                        if (comPrints != null) comPrints.State = "1";
                    }
                    // Closing the port ends the probe once a reply has been accepted.
                    serialPort1.Close();
                }

            }
            catch (Exception ex)
            {
                WXLog.Debug("serialPort1_DataReceived:" + ex);
                serialPort1.Close();
            }
        }


        /// <summary>
        /// Each tick tries one rate and disables itself, then re-enables itself only if nothing has
        /// answered yet. Starting from baudRate = -1, ticks one second apart try 4800, 9600 and so
        /// on up to 128000 (index 8). Index 9 runs past the table, and the scan resets and returns
        /// control to timerCom.
        /// </summary>
        private void timerBaud_Tick(object sender, EventArgs e)
        {
            try
            {
                timerBaud.Enabled = false;
                baudRate++;
                if (baudRate < BaudRates.Length)
                {

                    try
                    {
                        serialPort1.BaudRate = BaudRates[baudRate];
                        if (!serialPort1.IsOpen)
                        {
                            serialPort1.Open();
                        }
                        //GP58/80C热敏打印机，ESC/POS指令集：ESC v ，查询打印机状态指令  
                        byte[] msg1 = { 0x1b, 0x76 };
                        serialPort1.Write(msg1, 0, msg1.Length);
                        serialPort1.DiscardOutBuffer();
                        // comFlg is normally set by a reply to an earlier tick's query, because
                        // this check runs right after the write. That is why the recorded values
                        // come from curCom and curBaudRate.
                        if (comFlg)
                        {
                            ComPrints comPrints = new ComPrints();
                            int i =
                                _comPrintses.FindIndex(
                                    pp => pp.Port == curCom);
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == curCom);
                            // Whether the port is already known is decided by the grid rows (j).
                            // The stored baud rate and state are then written into the ComPrints
                            // found by the same port (i).
                            if (j > -1)
                            {
                                _comPrintses[i].BaudRate = curBaudRate.ToString();
                                int k = _posPrintInfo.FindIndex(pp => pp.PrintPort == curCom);
                                if (k > -1)
                                {
                                    _posPrintInfo[j].PrintStatus = "已联机";
                                    _comPrintses[i].State = "1";
                                }
                            }
                            else
                            {
                                // No row uses this port, so a generic serial printer is created
                                // with default settings (8 data bits, no parity, state "0"), while
                                // its grid row shows it as online. Setting connect to 2 makes
                                // later replies also update the selected row's printer.
                                connect = 2;
                                judge = 2;
                                string id = Guid.NewGuid().ToString();
                                comPrints.ID = id;
                                comPrints.name = "通用串口打印机" + curCom;
                                comPrints.Port = curCom;
                                comPrints.BaudRate = curBaudRate.ToString();
                                comPrints.DataBits = "8";
                                comPrints.Parity = "NONE";
                                comPrints.StopBits = "0";
                                comPrints.IsPaperChoosed = false;
                                comPrints.State = "0";
                                comPrints.Kind = "通用串口";
                                _comPrintses.Add(comPrints);
                                PosPrintInfo posprint = new PosPrintInfo();
                                posprint.PrintID = id;
                                posprint.PrintName = "通用串口打印机" + curCom;
                                posprint.PrintType = 1;
                                posprint.PrintPort = curCom;
                                posprint.PrintStatus = "已联机";
                                posprint.IsInUse = "1";
                                _posPrintInfo.Add(posprint);

                            }
                            // The changed list is written back and the whole config saved. The
                            // scan state is then reset so timerCom can move on.
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = _comPrintses;
                            string posConfig =
                                PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                            baudRate = -1;
                            comFlg = false;
                            timerCom.Enabled = true;
                        }
                        else
                        {
                            timerBaud.Enabled = true;
                        }
                        serialPort1.Close();
                    }
                    catch (Exception)
                    {
                        baudRate = -1;
                        comFlg = false;
                        timerCom.Enabled = true;
                        receiveFlg = false;
                        serialPort1.Close();
                    }
                }
                else
                {
                    baudRate = -1;
                    comFlg = false;
                    timerCom.Enabled = true;
                    receiveFlg = false;
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("timerBaud_Tick:" + ex);
                serialPort1.Close();
            }
        }

        /// <summary>
        /// Polls rst on the UI thread. Timer ticks still fire while a modal dialog runs, so the
        /// timer is switched off during ShowDialog to avoid stacking a second dialog, and switched
        /// back on after the grid refresh.
        /// </summary>
        private void timerShowStatus_Tick(object sender, EventArgs e)
        {
            if (rst != "")
            {
                timerShowStatus.Enabled = false;
                string message = rst;
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(message, false);
                frm.ShowDialog();
                rst = "";
                ShowResult();
                timerShowStatus.Enabled = true;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Resets the auto-add flag set by the baud scan, so a later reply no longer marks the
            // selected row's printer.
            connect = 1;
            judge = 1;
            PosPrintInfo printType = GetCurrentPrintType();
            if (printType == null)
            {
                string message = "请先选择打印机";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(message, false);
                frm.ShowDialog();
                return;
            }
            DialogResult result = MetroMessageBox.Show(this, "确实要删除该打印机配置信息吗？", "提示", MessageBoxButtons.OKCancel, 211);

            if (result == DialogResult.OK)
            {
                string posConfig = "";
                // Each case removes the printer only when no print plan refers to it, and then
                // saves the config. The grid refreshes even when the delete was blocked.
                switch (printType.PrintType)
                {
                    case 1:
                        ComPrints comPrints = GetCurrentComPrint(printType);
                        if (CheckSchemeExists(comPrints.ID,1))
                        {
                            _comPrintses.Remove(comPrints);
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = _comPrintses;
                            posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                            // Serial detection restarts while serial printers remain; when the
                            // list is empty, its own tick switches it off.
                            if (_comPrintses.Count > 0)
                            {
                                serialDetection.Interval = 120000;
                                serialDetection.Enabled = true;
                            }

                        }
                        break;
                    case 2:
                        WebPrintS webPrintS = GetCurrentWebPrint(printType);
                        if (CheckSchemeExists(webPrintS.ID,2))
                        {
                            _webPrintses.Remove(webPrintS);
                            CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint = _webPrintses;
                            posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                        }
                        break;
                    case 0:
                        DriverPrint driverPrint = GetCurrentDriverPrint(printType);
                        if (CheckSchemeExists(driverPrint.PrintID,0))
                        {
                            _driverPrints.Remove(driverPrint);
                            CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = _driverPrints;
                            posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                        }
                        break;
                }
                ShowResult();
            }
        }

        /// <summary>
        /// Returns true when no print plan refers to the printer with this ID and type code.
        /// Otherwise it shows one message that names every linked plan and returns false. Plan
        /// types 0, 1 and 2 each add a labelled plan name, and any other plantype adds nothing to
        /// the message, though it still blocks the delete.
        /// </summary>
        private bool CheckSchemeExists(string id,int i)
        {
            List<PosPrintPlan> plan =
                   CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(g => g.posprintid == id && g.printtype == i);
            if (plan.Count > 0)
            {
                string mess = "当前打印机在 ";

                foreach (PosPrintPlan printPlan in plan)
                {
                    if (printPlan.plantype == 0)
                    {
                        mess = mess + "账单：" + printPlan.planname + "方案 ";
                    }
                    if (printPlan.plantype == 1)
                    {
                        mess = mess + "厨打：" + printPlan.planname + "方案 ";
                    }
                    if (printPlan.plantype == 2)
                    {
                        mess = mess + "划菜：" + printPlan.planname + "方案 ";
                    }
                }

                mess += "存在关联，请修改或删除打印方案后重试";
                string message = mess;
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(message, false);
                frm.ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Passes the selected record to the matching edit dialog through Tag. After OK, the
            // list is assigned back and saved. This method does not itself change the serial or
            // network lists, so what it saves is whatever the dialog left in them.
            PosPrintInfo printType = GetCurrentPrintType();
            if (printType == null)
            {
                string message = "请先选择打印机";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(message, false);
                frm.ShowDialog();
                return;
            }
            switch (printType.PrintType)
            {
                case 1:
                    ComPrints comPrints = GetCurrentComPrint(printType);
                    AddComPrintConfig addComPrintType = new AddComPrintConfig(serialPort1);
                    addComPrintType._comPrintses = _comPrintses;
                    if (comPrints != null)
                    {
                        addComPrintType.Tag = comPrints;
                        addComPrintType.SetChangeInit();
                        DialogResult result = addComPrintType.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            comPrints = addComPrintType.Tag as ComPrints;
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = _comPrintses;
                            string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                            ShowResult();
                        }
                    }
                    break;
                case 2:
                    WebPrintS webPrintS = GetCurrentWebPrint(printType);

                    AddWebPrintConfig addWebPrintConfig = new AddWebPrintConfig();
                    if (webPrintS != null)
                    {
                        addWebPrintConfig.Tag = webPrintS;
                        addWebPrintConfig.WebPrintses = _webPrintses;
                        addWebPrintConfig.SetChangeInit();

                        DialogResult result = addWebPrintConfig.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint = _webPrintses;
                            string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                            _frmWebPrintConfigController.SavePosConfig(posConfig);
                            ShowResult();
                        }
                    }
                    break;
                case 0:
                    DriverPrint driverPrint = GetCurrentDriverPrint(printType);
                    EditDriveConfig editDriveConfig = new EditDriveConfig();
                    editDriveConfig.Tag = driverPrint;
                    editDriveConfig.SetInit();
                    DialogResult resultDriver = editDriveConfig.ShowDialog();
                    if (DialogResult.OK == resultDriver)
                    {
                        // Marks that a paper type has been chosen for this driver printer before
                        // saving.
                        driverPrint.IsChoosePaperType = true;
                        CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = _driverPrints;
                        string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _frmWebPrintConfigController.SavePosConfig(posConfig);
                        ShowResult();
                    }
                    break;
            }

        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Syncs the driver list with the printers installed on this machine, saves, and
            // refreshes; the button is hidden in the designer.
            CheckDrive();
            CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = _driverPrints;
            string posConfig = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
            _frmWebPrintConfigController.SavePosConfig(posConfig);
            ShowResult();
        }

        /// <summary>
        /// Makes _driverPrints match the locally installed printers. With config {A, B} and
        /// installed {B, C}, C is added with a new GUID and paper type 0, and A is removed, which
        /// leaves {B, C}. With no installed printers the list is emptied. Each remaining entry then
        /// gets its current status.
        /// </summary>
        private void CheckDrive()
        {
            //驱动
            List<string> li = PrinterUtility.GetLocalPrinters();
            if (li.Count > 0 && _driverPrints.Count > 0)
            {
                foreach (string s in li)
                {
                    DriverPrint dp = _driverPrints.FirstOrDefault(p => p.PrintName == s);
                    if (dp == null)
                    {
                        DriverPrint driverPrint = new DriverPrint();
                        driverPrint.PrintID = Guid.NewGuid().ToString();
                        driverPrint.PrintName = s;
                        driverPrint.PaperType = 0;
                        driverPrint.IsChoosePaperType = false;
                        _driverPrints.Add(driverPrint);
                    }
                }
                // Stale entries are gathered first and removed afterwards, because removing from
                // _driverPrints inside its own foreach would throw InvalidOperationException.
                List<DriverPrint> lis = new List<DriverPrint>();
                foreach (DriverPrint driverPrint in _driverPrints)
                {
                    string s = li.FirstOrDefault(p => p == driverPrint.PrintName);
                    if (string.IsNullOrEmpty(s))
                    {
                        lis.Add(driverPrint);
                    }
                }
                if (lis.Count > 0)
                {
                    foreach (DriverPrint driverPrint in lis)
                    {
                        _driverPrints.Remove(driverPrint);
                    }
                }
            }else if (li.Count > 0)
            {
                // The config had no driver printers, so a new list is built from every installed
                // one.
                _driverPrints = new List<DriverPrint>();
                foreach (string s in li)
                {
                    DriverPrint driverPrint = new DriverPrint();
                    driverPrint.PrintID = Guid.NewGuid().ToString();
                    driverPrint.PrintName = s;
                    driverPrint.PaperType = 0;
                    driverPrint.IsChoosePaperType = false;
                    _driverPrints.Add(driverPrint);
                }
            }else
            {
                _driverPrints = new List<DriverPrint>();
            }

            foreach (DriverPrint driverPrint in _driverPrints)
            {
                driverPrint.Status = PrinterUtility.GetPrinterStatus(driverPrint.PrintName);
            }
        }

        /// <summary>
        /// Every 10 seconds, starts a new background thread for the driver and network checks. Each
        /// thread is recorded so FormClosing can abort it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(CheckDriverPrint));
            _threads.Add(thread);
            thread.Start();
        }

        private void CheckPrint()
        {
            try
            {
                //驱动
                if (_driverPrints.Count > 0)
                {
                    foreach (DriverPrint driverPrint in _driverPrints)
                    {
                        driverPrint.Status = PrinterUtility.GetPrinterStatus(driverPrint.PrintName);
                    }
                }

                //网口打印机
                if (_webPrintses.Count > 0)
                {
                    foreach (WebPrintS webPrintS in _webPrintses)
                    {
                        PosWebPrint posWebPrint = new PosWebPrint(webPrintS.host);
                        //检测网络打印机是否在线
                        if (posWebPrint.PrintConnect())
                        {
                            webPrintS.State = "0";
                        }
                        else
                        {
                            webPrintS.State = "1";
                        }
                    }
                }
                this.Invoke(new Action(ShowResult));
            }
            catch (Exception ex)
            {
                WXLog.Debug("检测网口打印机过程中产生异常，异常信息：" + ex.ToString());
            }

        }

        /// <summary>
        /// Probes every configured serial printer on the UI thread at its stored baud rate. A port
        /// missing from the system marks the printer "0". If opening the port and writing the
        /// status query succeed, the printer becomes "1", whether or not a reply arrives. If either
        /// step throws, the printer becomes "2".
        /// </summary>
        private void serialDetection_Tick(object sender, EventArgs e)
        {
            if (_comPrintses.Count > 0)
            {
                serialDetection.Interval = 120000;
                btnComNew.Text = "正在检测...";
                foreach (ComPrints comPrint in _comPrintses)
                {
                    // comNo advances once per printer, so during a later baud scan DataReceived
                    // can map it to a port name.
                    comNo++;
                    this.ComPorts = SerialPort.GetPortNames();
                    List<string> li = ComPorts.ToList().FindAll(p => p == comPrint.Port);
                    if (li.Count == 0)
                    {
                        int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                        int i = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                        if (i > -1)
                        {
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            if (j > -1)
                            {
                                _posPrintInfo[i].PrintStatus = "未检测";
                                _comPrintses[index].State = "0";
                            }
                        }
                    }
                    else
                    {
                        rst = "";

                        try
                        {

                            serialPort1.Close();
                            serialPort1.PortName = comPrint.Port;
                            // A null BaudRate converts to 0. SerialPort rejects 0 with
                            // ArgumentOutOfRangeException, so that printer lands in the catch as
                            // "2".
                            serialPort1.BaudRate = Convert.ToInt32(comPrint.BaudRate);
                            if (!serialPort1.IsOpen)
                            {
                                serialPort1.Open();
                            }
                            byte[] msg1 = { 0x1b, 0x76 };
                            serialPort1.Write(msg1, 0, msg1.Length);
                           
                            int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            _posPrintInfo[j].PrintStatus = "已连接";
                            _comPrintses[index].State = "1";
                        }
                        catch (Exception)
                        {
                            int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            _posPrintInfo[j].PrintStatus = "未连接";
                            _comPrintses[index].State = "2";
                            serialPort1.Close();
                            // The replacement is a new SerialPort with default settings and none
                            // of the designer's event wiring.
                            serialPort1 = new SerialPort();
                        }
                    }
                }
                ShowResult();
                btnComNew.Text = "检测串口状态";
            }
            else
            {
                // With no serial printers the timer turns itself off; adding a serial printer or
                // deleting one while others remain turns it back on.
                serialDetection.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the same probe as serialDetection_Tick on demand, with the automatic timer paused
        /// meanwhile. It also fills rst with each port's result. rst is overwritten per printer and
        /// the status timer cannot tick until this loop ends, so only the last printer's message is
        /// shown.
        /// </summary>
        private void btnComNew_Click(object sender, EventArgs e)
        {
            if (_comPrintses.Count > 0)
            {
                serialDetection.Enabled = false;
                btnComNew.Text = "正在检测...";
                foreach (ComPrints comPrint in _comPrintses)
                {
                    comNo++;
                    this.ComPorts = SerialPort.GetPortNames();
                    List<string> li = ComPorts.ToList().FindAll(p => p == comPrint.Port);
                    if (li.Count == 0)
                    {
                        int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                        int i = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                        if (i > -1)
                        {
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            if (j > -1)
                            {
                                _posPrintInfo[i].PrintStatus = "未检测";
                                _comPrintses[index].State = "0";
                            }
                        }
                    }
                    else
                    {
                        rst = "";

                        try
                        {
                            if (serialPort1.IsOpen)
                            {
                                serialPort1.Close();
                            }
                            serialPort1.PortName = comPrint.Port;
                            serialPort1.BaudRate = Convert.ToInt32(comPrint.BaudRate);
                            if (!serialPort1.IsOpen)
                            {
                                serialPort1.Open();
                            }
                            byte[] msg1 = { 0x1b, 0x76 };
                            serialPort1.Write(msg1, 0, msg1.Length);
                            rst = "端口号:" + comPrint.Port + "连接成功";
                            int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            _posPrintInfo[j].PrintStatus = "已连接";
                            _comPrintses[index].State = "1";
                        }
                        catch (Exception exception)
                        {
                            rst = exception.Message;
                            int index = _comPrintses.FindIndex(pp => pp.Port == comPrint.Port);
                            int j = _posPrintInfo.FindIndex(pp => pp.PrintPort == comPrint.Port);
                            _posPrintInfo[j].PrintStatus = "未连接";
                            _comPrintses[index].State = "2";
                            serialPort1.Close();
                        }
                    }
                }
                ShowResult();
                btnComNew.Text = "检测串口状态";
                serialDetection.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a timer1 worker thread. It reads each driver printer's status and replaces it
        /// with the offline text when the printer is set to work offline. Network printers are
        /// pinged only while isfisrt is true.
        /// </summary>
        private void  CheckDriverPrint()
        {
            try
            {
                //驱动
                if (_driverPrints.Count > 0)
                {
                    foreach (DriverPrint driverPrint in _driverPrints)
                    {
                        driverPrint.Status = PrinterUtility.GetPrinterStatus(driverPrint.PrintName);
                        if (PrinterUtility.IsPrinterWorkOffline(driverPrint.PrintName))
                        {
                            driverPrint.Status = "离线";
                        }
                    }
                }

                //网口打印机
                if (isfisrt)
                {
                    if (_webPrintses.Count > 0)
                    {
                        foreach (WebPrintS webPrintS in _webPrintses)
                        {
                            PosWebPrint posWebPrint = new PosWebPrint(webPrintS.host);
                            //检测网络打印机是否在线
                            if (posWebPrint.PrintConnect())
                            {
                                webPrintS.State = "0";
                            }
                            else
                            {
                                webPrintS.State = "1";
                                // After the first failed ping, later ticks skip the network check
                                // entirely and leave the last states in place.
                                isfisrt = false;
                            }
                        }
                    }
                }
                // Invoke needs a window handle and the grid may only be touched on the UI thread,
                // so the refresh is marshalled only after the handle exists.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new Action(ShowResult));
                }
            }
            catch (Exception ex)
            {

                WXLog.Debug("检测网口打印机过程中产生异常，异常信息：" + ex.ToString());
            }

        }


        /// <summary>
        /// Hiding the form stops the 10-second driver and network polling.
        /// </summary>
        private void FrmPrintParaConfig_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                timer1.Enabled = false;
            }
        }

    }
}
