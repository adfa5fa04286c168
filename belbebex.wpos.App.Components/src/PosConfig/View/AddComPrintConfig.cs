/*
 * Collects settings for one serial receipt printer in a modal dialog and hands the result back
 * through Tag. The caller passes in a SerialPort, may set _comPrintses and Tag, then calls
 * SetChangeInit; an empty Tag means a new record, a ComPrints in Tag means editing it. The
 * connection test reuses that port and records the outcome in _state, which is copied onto the
 * record when OK is pressed. The chosen paper width is held only as the colour of the 58mm and
 * 80mm buttons.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class AddComPrintConfig : MetroForm
    {
        private bool _isNew = false;
        //计算机串口
        SerialPort serialPort = null;
        //接收数据字符串
        private string recStr = "";

        private string testResult = "";

        private string curCom = "";

        private string curBaudRate = "";

        /// <summary>
        /// Connection state copied to the record on OK: "0" untested, "1" after a test write
        /// succeeded or bytes were received, "2" after a failed test.
        /// </summary>
        private string _state = "0";

        /// <summary>
        /// Other configured printers, used only to reject a second printer on the same port;
        /// SetChangeInit replaces null with an empty list.
        /// </summary>
        public List<PosConfigUtil.ComPrints> _comPrintses;

        private PosConfigUtil.ComPrints _comPrint;

        /// <summary>
        /// The port list is bound as DataSource, so ComPort offers only ports present when the form
        /// is built; SetChangeInit reads its current selection as the default port.
        /// </summary>
        public AddComPrintConfig(SerialPort serialPort)
        {
            InitializeComponent();
            String[] ArrayPortName = SerialPort.GetPortNames();
            this.serialPort = serialPort;
            ComPort.DataSource = ArrayPortName;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void SetChangeInit()
        {
            // Must run before OK or the connection test, because both dereference _comPrint.
            if (_comPrintses == null)
            {
                _comPrintses = new List<PosConfigUtil.ComPrints>();
            }
            // A ComPrints in Tag means edit mode; anything else, including null, starts a new
            // record.
            _comPrint = (this.Tag as PosConfigUtil.ComPrints);
            if (_comPrint == null)
            {
                //新增状态（新增时默认波特率为9600、数据位为8）
                _comPrint = new PosConfigUtil.ComPrints();
                _isNew = true;
                _comPrint.BaudRate = "9600";//波特率
                _comPrint.DataBits = "8";//数据位
                                         //获取下拉框选择的端口号
                _comPrint.Port = ComPort.SelectedItem != null ? ComPort.SelectedItem.ToString() : null;
                // A new GUID lets the duplicate-port check tell this record apart from existing
                // ones.
                _comPrint.ID = Guid.NewGuid().ToString();

                //打印机类型默认	58mm
                btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                btn58.ForeColor = System.Drawing.Color.White;
                btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn80.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                _isNew = false;
                txtName.Text = _comPrint.name;
                // If the stored port or baud rate is not among the combo box items, that box keeps
                // its previous selection.
                ComPort.SelectedItem = _comPrint.Port;
                CmbBaud.SelectedItem = _comPrint.BaudRate;

                //更新当前端口和波特率
                curCom = _comPrint.Port;
                curBaudRate = _comPrint.BaudRate;

                // With a null type no button is recoloured, so the 58mm button keeps its designer
                // colour (235,128,4), which does not match the highlight tested in OK, and the
                // record is saved as type "1" unless a width button is clicked.
                if (_comPrint.type != null)
                {
                    if (_comPrint.type.Equals("0"))
                    {
                        btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                        btn58.ForeColor = System.Drawing.Color.White;
                        btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        btn80.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        btn80.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                        btn80.ForeColor = System.Drawing.Color.White;
                        btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        btn58.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ComPort.SelectedItem == null)
            {
                string msg = "请选择端口";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(msg, false);
                fcd.ShowDialog();
                return;
            }

            if (CmbBaud.SelectedItem == null)
            {
                string msg = "请选择波特率";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(msg, false);
                fcd.ShowDialog();
                return;
            }
            //限制串口不能重复添加
            if (_comPrintses != null && _comPrint.ID != null)
            {
                List<PosConfigUtil.ComPrints> comPrints = null;
                string _port = ComPort.SelectedItem.ToString();
                // The record itself is excluded by ID, so editing a printer and keeping its port
                // is allowed. Example: list holds A on COM1 and B on COM2; editing A with COM1
                // finds no match and saves, while choosing COM2 finds B and shows the message.
                comPrints = _comPrintses.FindAll(p => p.ID != _comPrint.ID && p.Port == _port);
                if (comPrints.Count == 0)
                {
                    _comPrint.Port = ComPort.SelectedItem.ToString();
                    _comPrint.BaudRate = CmbBaud.SelectedItem.ToString();

                    _comPrint.name = txtName.Text;

                    // The paper width is read back from the button colour: "0" when the 58mm
                    // button has the highlight colour, otherwise "1".
                    if (btn58.BackColor == System.Drawing.Color.FromArgb(252, 127, 0))
                    {
                        _comPrint.type = "0";
                    }
                    else
                    {
                        _comPrint.type = "1";
                    }
                    _comPrint.IsPaperChoosed = true;

                    _comPrint.State = _state;
                    // The caller reads the finished record from Tag after the dialog returns OK.
                    this.Tag = _comPrint;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    string txt = "端口 " + _port + " 不能重复添加！";
                    FrmConfirmDialog fcd = new FrmConfirmDialog();
                    fcd.SetInit(txt, false);
                    fcd.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 选择打印机类型为58mm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn58_Click(object sender, EventArgs e)
        {
            btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            btn58.ForeColor = System.Drawing.Color.White;
            btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn80.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 选择打印机类型为80mm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn80_Click(object sender, EventArgs e)
        {
            btn80.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            btn80.ForeColor = System.Drawing.Color.White;
            btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn58.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Reads from the serialPort field rather than from the sender. Each byte is appended as
        /// two hex digits and a space, e.g. 27 gives "1B ". recStr is never cleared, so after the
        /// first byte arrives any later event marks the printer as connected.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = serialPort.BytesToRead;//计算接收到的字节数
            for (int i = 0; i < n; i++)
            {
                recStr += String.Format("{0:X2} ", serialPort.ReadByte());//读取一个字节，然后转为十六进制
            }
            if (recStr != "")
            {
                testResult = "端口号:" + curCom + " 波特率:" + curBaudRate + " ESC/POS通用串口打印机已联机！";
                _state = "1";
            }
        }

        /// <summary>
        /// 连接测试按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            // Any failure, including a missing port or baud selection (null SelectedItem), a baud
            // text Convert cannot parse, or a port that will not open, falls into the catch and is
            // reported as a failed connection.
            try
            {
                //关闭之前端口连接
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                //设置端口号和波特率
                serialPort.PortName = ComPort.SelectedItem.ToString();
                serialPort.BaudRate = Convert.ToInt32(CmbBaud.SelectedItem.ToString());
                //重新连接
                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }
                //发送数据，获取打印机相应
                byte[] sendData = { 0x1b, 0x76, };
                serialPort.Write(sendData, 0, sendData.Length);
                // Success is recorded as soon as the write returns; no reply from the printer is
                // awaited.
                _state = "1";
                _comPrint.State = _state;
                // curCom and curBaudRate come from the SelectedIndexChanged handlers, so the
                // message shows the last selection those handlers saw.
                testResult = "端口号:" + curCom + " 波特率:" + curBaudRate + " ESC/POS通用串口打印机已联机！";

                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(testResult, false);
                frm.ShowDialog();

            }
            catch (Exception ex)
            {
                testResult = "端口号:" + curCom + " 波特率:" + curBaudRate + " ESC/POS通用串口打印机无法连接！";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(testResult, false);
                frm.ShowDialog();
                _state = "2";
                _comPrint.State = _state;
                serialPort.Close();
                // The passed-in port is replaced by a new unconfigured SerialPort, so later tests
                // in this form no longer use the caller's instance.
                serialPort = new SerialPort();
            }
        }

        private void AddComPrintConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComPort.SelectedItem != null)
            {
                this.curCom = ComPort.SelectedItem.ToString();
            }
        }

        private void CmbBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbBaud.SelectedItem != null)
            {
                this.curBaudRate = CmbBaud.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even while a child control has
        /// focus.
        /// </summary>
        private void AddComPrintConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation as the OK button, including the duplicate-port
                // check.
                this.btnOK_Click(this, new EventArgs());
            }
        }
    }
}
