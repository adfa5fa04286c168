/*
 * Drives a borderless display form with a product and payment list along its right edge and,
 * beside it, a media area above three lines of configured text. SetInit copies the double-screen
 * settings, sizes the panels from the given width and height, and shows either the video player or
 * the picture box. In video mode timer1 plays the configured files in turn, and the player's
 * length and position events tell it when a clip is done. In picture mode timer2 counts seconds
 * and shows the next image from a folder. Both timers start enabled and read _doubleScreen on each
 * tick, so SetInit has to run before the first tick is handled.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using DoubleScreenModel = belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;

#endregion

namespace belbebex.wpos.App.Components.DoubleShow.Screen.View
{
    /// <summary>
    /// The static members reach the open instance through WindowsControl.DoubleMain. The instance
    /// members run on the UI thread from the two Windows Forms timers and the player's events.
    /// </summary>
    public class DoubleScreen : Form
    {
        /// <summary>
        /// The size passed to SetInit, kept alongside the form's own Width and Height.
        /// </summary>
        private int _width;
        private int _height;
        /// <summary>
        /// Length of the current clip, stored as a DateTime whose ticks equal the duration, from
        /// the last LengthChanged event.
        /// </summary>
        private DateTime _timeLength;
        /// <summary>
        /// Current playback position in the same tick form as _timeLength, so the two compare
        /// directly.
        /// </summary>
        private DateTime _protion;
        /// <summary>
        /// False lets the next timer1 tick start a file. It starts false, so the first tick starts
        /// the first video.
        /// </summary>
        private bool _isPlaying;
        /// <summary>
        /// Shared index: timer1_Tick uses it for the video list and GetIamge uses it for the
        /// picture folder. IsShowVideo lets only one of them act.
        /// </summary>
        private int mediaIndex = 0;
        /// <summary>
        /// Ticks of timer2 since the last picture change. It is reset only after a new picture is
        /// shown.
        /// </summary>
        private int countTime = 0;

        /// <summary>
        /// Null until SetInit builds it. Both tick handlers read it without a null check.
        /// </summary>
        private DoubleScreenModel.DoubleScreenS _doubleScreen;
        /// <summary>
        /// Wall-clock time at which the current clip should have ended, set from the clip length
        /// when it becomes known.
        /// </summary>
        private DateTime _stopTime;

        /// <summary>
        /// Owns timer1 and timer2, so disposing it in Dispose also disposes the timers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MetroPanel pnlFill;
        private MetroPanel pnlright;
        private MetroPanel pnlLeft;
        private MetroPanel pnlbottom;
        private DoubleScreenProdView doubleScreenProdView1;
        private MetroPanel pnlTop;
        private PictureBox pictureBox1;
        private VlcControl myVlcControl;
        private Timer timer1;
        private Timer timer2;
        private MetroLabel labNote;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;

        /// <summary>
        /// InitializeComponent builds the layout and enables both timers. The media area is not
        /// configured until SetInit runs.
        /// </summary>
        public DoubleScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the configured settings and video list into this form's own model at call time.
        /// Later configuration changes are not seen until it is called again.
        /// </summary>
        public void SetInit(int width, int height)
        {
            this._doubleScreen = new DoubleScreenModel.DoubleScreenS();
            this._doubleScreen.IsShowVideo = CurrReadAllOpt.DoubleScreen.IsShowVideo;
            this._doubleScreen.Dir = CurrReadAllOpt.DoubleScreen.Dir;
            this._doubleScreen.ShowTime = CurrReadAllOpt.DoubleScreen.ShowTime;
            this._doubleScreen.FirstRowInfo = CurrReadAllOpt.DoubleScreen.FirstRowInfo;
            this._doubleScreen.SecondRowInfo = CurrReadAllOpt.DoubleScreen.SecondRowInfo;
            this._doubleScreen.ThirdRowInfo = CurrReadAllOpt.DoubleScreen.ThirdRowInfo;
            this.Width = width;
            this.Height = height;
            this._width = width;
            this._height = height;
            // These use the designer sizes of pnlLeft and pnlbottom, taken before either is
            // resized below.
            int _widthT = _width - this.pnlLeft.Width;
            int _heightT = _height - this.pnlbottom.Height;
            int _locationLeft = 0;
            //计算左边界
            this.pnlLeft.Width = this.Width * 2 / 7;
            this.doubleScreenProdView1.setColumnWidth(this.pnlLeft.Width);
            //计算底部
            this.pnlbottom.Height = pnlright.Height/7;
            // The payment view inside the product list is matched to the message table's height,
            // less 2 pixels.
            this.doubleScreenProdView1.payOutInforView1.Height = this.tableLayoutPanel1.Height - 2;
            // Below 97 the bottom is held at 97, and the media area is sized 4:3 from the
            // remaining height and centred. For example, a height of 600 gives 503 high, 670 wide.
            if (this.pnlbottom.Height < 97)
            {
                this.pnlbottom.Height = 97;
                _heightT = pnlright.Height - this.pnlbottom.Height;
                _widthT = System.Convert.ToInt32((System.Convert.ToDouble(_heightT)/3)*4);
                _locationLeft = (pnlTop.Width - _widthT) / 2;
            }
            //视频集合
            List<VideoInfo> videoInfos = new List<VideoInfo>();
            // Playback order follows the order of this list, not the No values. Only No, FileName
            // and FullName are carried into the new entries.
            foreach (VideoInfo videoInfo in CurrReadAllOpt.DoubleScreen.VideoInfos)
            {
                VideoInfo info = new VideoInfo();
                info.No = videoInfo.No;
                info.FileName = videoInfo.FileName;
                info.FullName = videoInfo.FullName;
                videoInfos.Add(info);
            }
            this._doubleScreen.VideoInfos = videoInfos;
            // Exactly one of the player and the picture box stays visible. The other is hidden
            // here and never shown again by this form.
            if (_doubleScreen.IsShowVideo)
            {
                // Fill docking applies only above 97. At exactly 97 the manual size and offset are
                // used.
                if (this.pnlbottom.Height > 97)
                {
                    myVlcControl.Dock = DockStyle.Fill;
                }
                // When Fill docking is on, the dock layout overrides this size and offset.
                this.myVlcControl.Width = _widthT;
                this.myVlcControl.Height = _heightT;
                this.myVlcControl.Left = _locationLeft;
                this.pictureBox1.Visible = false;
                this.labNote.Visible = false;
            }
            else
            {
                if (this.pnlbottom.Height > 97)
                {
                    this.pictureBox1.Dock = DockStyle.Fill;
                }
                this.pictureBox1.Top = 0;
                this.pictureBox1.Width = _widthT;
                this.pictureBox1.Height = _heightT;
                this.pictureBox1.Left = _locationLeft;
                this.myVlcControl.Visible = false;
            }
            this.metroLabel1.Width = _widthT;
            this.metroLabel2.Width = _widthT;
            this.metroLabel3.Width = _widthT;
            // The three configured text rows go into the bottom table, one label per row.
            this.metroLabel1.Text = _doubleScreen.FirstRowInfo;
            this.metroLabel2.Text = _doubleScreen.SecondRowInfo;
            this.metroLabel3.Text = _doubleScreen.ThirdRowInfo;
        }

        #region 事件

        /// <summary>
        /// Raised by the player when it needs the folder of its native libraries.
        /// </summary>
        private void myVlcControl_VlcLibDirectoryNeeded(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            Assembly currentAssembly = Assembly.GetEntryAssembly();
            var currentDirectory = new FileInfo(currentAssembly.Location).DirectoryName;
            // If the entry assembly's folder cannot be found, no library directory is set at all.
            if (currentDirectory == null)
                return;
            // The player libraries are expected under bin\Lib\x86. If the user cancels the folder
            // dialog, the missing path stays set.
            e.VlcLibDirectory = new DirectoryInfo(@SystemFilePath.DirBin + @"\Lib\x86");
            if (!e.VlcLibDirectory.Exists)
            {
                var folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = "请选择视频解码依赖库";
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                folderBrowserDialog.ShowNewFolderButton = true;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    e.VlcLibDirectory = new DirectoryInfo(folderBrowserDialog.SelectedPath);
                }
            }
        }

        private void OnVlcPlaying(object sender, VlcMediaPlayerPlayingEventArgs e)
        {
        }

        private void OnVlcMediaLengthChanged(object sender, VlcMediaPlayerLengthChangedEventArgs e)
        {
            // NewLength is in milliseconds. The DateTime only serves as a duration to compare with
            // _protion.
            _timeLength = new DateTime(TimeSpan.FromMilliseconds(e.NewLength).Ticks);
            // Gives timer1 a second way to move on: once this time passes, the next tick starts
            // the next file even if no position event has cleared _isPlaying.
            _stopTime = CurrentDateTime.Now + TimeSpan.FromMilliseconds(e.NewLength);
        }

        private void OnVlcPositionChanged(object sender, VlcMediaPlayerPositionChangedEventArgs e)
        {
            // NewPosition is a fraction of the media. For example, a 30 s clip (300,000,000 ticks)
            // at 0.5 gives 150,000,000 ticks.
            float protion = myVlcControl.GetCurrentMedia().Duration.Ticks*e.NewPosition;
            _protion = new DateTime((long) protion);
            // Clearing the flag here is what lets the next timer1 tick start the following video.
            if (_protion >= _timeLength)
            {
                _isPlaying = false;
            }
        }

        #endregion

        #region 视频

        /// <summary>
        /// Video mode only. The next file starts when the position handler has cleared _isPlaying
        /// or the wall-clock stop time has passed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Either signal is enough to start the next file.
            if (_isPlaying == false || this._stopTime < CurrentDateTime.Now)
            {
                // In picture mode this handler does nothing, and timer1 keeps ticking.
                if (_doubleScreen.IsShowVideo)
                {
                    if (_doubleScreen.VideoInfos.Count > 0)
                    {
                        // The timer stays off while a file is being started so no further tick
                        // begins another one meanwhile.
                        timer1.Enabled = false;
                        // The index wraps to the start: with 3 videos, mediaIndex runs 0, 1, 2, then 3 + 1
                        // > 3 resets it to 0.
                        if (mediaIndex + 1 > _doubleScreen.VideoInfos.Count)
                        {
                            //轮询
                            mediaIndex = 0;
                        }
                        // A missing file is not played. Its path is shown on the note label and
                        // logged instead.
                        if (File.Exists(_doubleScreen.VideoInfos[mediaIndex].FullName))
                        {
                            myVlcControl.Play(new FileInfo(_doubleScreen.VideoInfos[mediaIndex].FullName));
                            WXLog.Info("开始播放" + _doubleScreen.VideoInfos[mediaIndex].FullName);
                        }
                        else
                        {
                            labNote.Visible = true;
                            labNote.Text = "未找到" + _doubleScreen.VideoInfos[mediaIndex].FullName + "，请检查文件是否存在";
                            WXLog.Info("未找到" + _doubleScreen.VideoInfos[mediaIndex].FullName + "，请检查文件是否存在");
                        }
                        // Set even when the file is missing, so the index still advances and the
                        // next file is tried once _stopTime has passed.
                        _isPlaying = true;
                        mediaIndex++;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        labNote.Visible = true;
                        labNote.Text = "您当前未关联视频文件，请重新关联";
                        // With no videos configured the timer is left off, so nothing is retried.
                        timer1.Enabled = false;
                        _isPlaying = true;
                    }
                }
            }
        }

        #endregion 视频

        #region 图片轮训

        /// <summary>
        /// Picture mode only. timer2 ticks every 1000 ms, so ShowTime counts seconds: ShowTime 5
        /// shows a new picture about every 5 ticks.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // A ShowTime of zero or less stops the rotation for good, because the timer is never
            // switched off or reset here.
            if (_doubleScreen.IsShowVideo == false && _doubleScreen.ShowTime > 0)
            {
                // The timer is off while the folder is read. It is re-enabled on every path except
                // those that show the no-picture note, which leave the rotation stopped.
                timer2.Enabled = false;
                countTime++;
                // With ShowTime 5, countTime reaches 5 on the fifth tick, and the folder is read
                // then.
                if (countTime >= _doubleScreen.ShowTime)
                {
                    if (Directory.Exists(_doubleScreen.Dir))
                    {
                        if (this.labNote.Visible)
                        {
                            this.labNote.Visible = false;
                        }
                        // Only files directly in the folder are listed, not those in subfolders.
                        string[] strfiles = Directory.GetFiles(_doubleScreen.Dir);
                        //遍历出图片格式 png,bmp,jpg,jpeg
                        List<string> imgs =
                            strfiles.ToList().FindAll(p => p.Contains("png") || p.Contains("bmp") || p.Contains("jpg") || p.Contains("jpeg"));
                        if (imgs.Count > 0)
                        {
                            bool flagImg = false;
                            foreach (string strfile in imgs)
                            {
                                string s = strfile.Substring(strfile.LastIndexOf(".") + 1).ToLower();
                                if (s == "png" || s == "bmp" || s == "jpg" || s == "jpeg")
                                {
                                    flagImg = true;
                                    break;
                                }
                            }
                            if (flagImg)
                            {
                                // A null result means no file in the folder could be loaded in one
                                // full pass.
                                Image pic = GetIamge();
                                if (pic == null)
                                {
                                    this.labNote.Visible = true;
                                    this.labNote.Text = "文件夹不存在图片";
                                    return;
                                }
                                // The previous image is disposed only after the new one is shown.
                                // Image.FromFile keeps its file open until the image is disposed.
                                Image oldPic = this.pictureBox1.Image;
                                this.pictureBox1.Image = pic;
                                if (oldPic != null)
                                {
                                    oldPic.Dispose();
                                }
                                // The count restarts only after a picture has been shown, so a
                                // failed read is retried on the next tick.
                                countTime = 0;
                                timer2.Enabled = true;
                            }
                            else
                            {
                                this.labNote.Visible = true;
                                this.labNote.Text = "文件夹不存在图片";
                            }
                        }
                        else
                        {
                            this.labNote.Visible = true;
                            this.labNote.Text = "文件夹不存在图片";
                        } //存在图片结束
                    }
                    else
                    {
                        // A missing folder keeps the timer running, so the check repeats every
                        // second with countTime still above ShowTime.
                        timer2.Enabled = true;
                    }
                }
                else
                {
                    // Not yet time for a new picture, so counting continues.
                    timer2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns the next picture at mediaIndex, skipping files that are not images or fail to
        /// load, and wraps to the first file after the last. The caller has already found at least
        /// one file with an image extension.
        /// </summary>
        private Image GetIamge()
        {
            // The search starts with no attempts made.
            return GetIamge(0);
        }

        private Image GetIamge(int attempts)
        {
            string[] strfiles = Directory.GetFiles(_doubleScreen.Dir);
            // attempts limits the search to one pass over the listing. With 3 files, the fourth
            // call returns null instead of recursing further.
            if (strfiles.Length < 1 || attempts >= strfiles.Length)
            {
                return null;
            }
            else
            {
                Image pic = null;
                try
                {
                    // The folder is listed again on every call, so files added or removed take
                    // effect on the next picture.
                    string s = strfiles[mediaIndex].Substring(strfiles[mediaIndex].LastIndexOf(".") + 1).ToLower();
                    if (s == "png" || s == "bmp" || s == "jpg" || s == "jpeg")
                    {
                        pic = Image.FromFile(strfiles[mediaIndex]);
                        mediaIndex++;
                        // This wraps once the index passes the last file. With files [a.jpg,
                        // notes.txt, b.png] and mediaIndex 1, notes.txt is skipped (index 2), then
                        // b.png loads and the index goes to 3, which wraps to 0.
                        if (mediaIndex + 1 > strfiles.Length)
                        {
                            //轮询
                            mediaIndex = 0;
                        }
                        return pic;
                    }
                    else
                    {
                        mediaIndex++;
                        if (mediaIndex + 1 > strfiles.Length)
                        {
                            //轮询
                            mediaIndex = 0;
                        }
                        return GetIamge(attempts + 1);
                    }
                }
                catch (Exception)
                {
                    mediaIndex++;
                    if (mediaIndex + 1 > strfiles.Length)
                    {
                        //轮询
                        mediaIndex = 0;
                    }
                    return GetIamge(attempts + 1);
                }
            }
           
        }
        #endregion 图片轮训

        /// <summary>
        /// Does nothing when no customer screen is open. flag picks which binding method refreshes
        /// the product list.
        /// </summary>
        public static void ShowReult(bool flag = true)
        {
            if (WindowsControl.DoubleMain != null)
            {
                if (flag)
                {
                    WindowsControl.DoubleMain.doubleScreenProdView1.SetBindingSource();
                }
                else
                {
                    WindowsControl.DoubleMain.doubleScreenProdView1.SetBindingSourceNew();
                }
            }
        }

        /// <summary>
        /// Like ShowReult, this does nothing when no display form is open. Otherwise it clears the
        /// product view.
        /// </summary>
        public static void ClearDoubleSecreenReult()
        {
            if (WindowsControl.DoubleMain != null)
            {
                WindowsControl.DoubleMain.doubleScreenProdView1.ClearDoubleSecreen();
            }
        }

        /// <summary>
        /// Requires WindowsControl.DoubleMain to be set. A null or empty discount or gift value
        /// leaves that label's current text.
        /// </summary>
        public static void SetLableGet(string yingshou, string youhui = null, string zengsong = null)
        {
            // The amount due is always written, even when it is null or empty.
            WindowsControl.DoubleMain.doubleScreenProdView1.payOutInforView1.lblGet.Text = yingshou;
            if (!string.IsNullOrEmpty(youhui))
            {
                WindowsControl.DoubleMain.doubleScreenProdView1.payOutInforView1.lblyouhui.Text = youhui;
            }
            if (!string.IsNullOrEmpty(zengsong))
            { WindowsControl.DoubleMain.doubleScreenProdView1.payOutInforView1.lblZengsong.Text = zengsong; }
        }

        /// <summary>
        /// The child controls are disposed by the base Form. Disposing components stops and
        /// releases the two timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlLeft is docked to the right edge and holds the product view. pnlright fills the rest,
        /// with pnlTop (player, picture box and note label stacked) above pnlbottom. timer1 keeps
        /// the default 100 ms interval and timer2 ticks every 1000 ms. The designer sizes of
        /// pnlLeft (320) and pnlbottom (121) are what SetInit reads before resizing them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.pnlFill = new MetroPanel();
            this.pnlright = new MetroPanel();
            this.pnlTop = new MetroPanel();
            this.labNote = new MetroLabel();
            this.myVlcControl = new VlcControl();
            this.pictureBox1 = new PictureBox();
            this.pnlbottom = new MetroPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.metroLabel3 = new MetroLabel();
            this.metroLabel1 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.pnlLeft = new MetroPanel();
            this.doubleScreenProdView1 = new DoubleScreenProdView();
            this.pnlFill.SuspendLayout();
            this.pnlright.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myVlcControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlbottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = Color.FromArgb(219, 219, 219);
            this.pnlFill.Controls.Add(this.pnlright);
            this.pnlFill.Controls.Add(this.pnlLeft);
            this.pnlFill.Dock = DockStyle.Fill;
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new Size(1024, 768);
            this.pnlFill.TabIndex = 0;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // 
            // pnlright
            // 
            this.pnlright.BackColor = Color.FromArgb(218, 218, 218);
            this.pnlright.Controls.Add(this.pnlTop);
            this.pnlright.Controls.Add(this.pnlbottom);
            this.pnlright.Dock = DockStyle.Fill;
            this.pnlright.HorizontalScrollbarBarColor = true;
            this.pnlright.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlright.HorizontalScrollbarSize = 10;
            this.pnlright.Location = new Point(0, 0);
            this.pnlright.Margin = new Padding(0);
            this.pnlright.Name = "pnlright";
            this.pnlright.Padding = new Padding(0, 0, 1, 0);
            this.pnlright.Size = new Size(704, 768);
            this.pnlright.TabIndex = 3;
            this.pnlright.UseCustomBackColor = true;
            this.pnlright.VerticalScrollbarBarColor = true;
            this.pnlright.VerticalScrollbarHighlightOnWheel = false;
            this.pnlright.VerticalScrollbarSize = 10;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.labNote);
            this.pnlTop.Controls.Add(this.myVlcControl);
            this.pnlTop.Controls.Add(this.pictureBox1);
            this.pnlTop.Dock = DockStyle.Fill;
            this.pnlTop.HorizontalScrollbarBarColor = true;
            this.pnlTop.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTop.HorizontalScrollbarSize = 10;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(703, 647);
            this.pnlTop.TabIndex = 3;
            this.pnlTop.UseCustomBackColor = true;
            this.pnlTop.VerticalScrollbarBarColor = true;
            this.pnlTop.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTop.VerticalScrollbarSize = 10;
            // 
            // labNote
            // 
            this.labNote.BackColor = Color.White;
            this.labNote.BorderColor = Color.FromArgb(212, 212, 212);
            this.labNote.Dock = DockStyle.Fill;
            this.labNote.FontSize = MetroLabelSize.Px42;
            this.labNote.FontWeight = MetroLabelWeight.Regular;
            this.labNote.ForeColor = Color.FromArgb(255, 128, 0);
            this.labNote.Location = new Point(0, 0);
            this.labNote.Name = "labNote";
            this.labNote.Size = new Size(703, 647);
            this.labNote.TabIndex = 4;
            this.labNote.Text = "图片加载中";
            this.labNote.TextAlign = ContentAlignment.MiddleCenter;
            this.labNote.UseCustomBackColor = true;
            this.labNote.UseCustomForeColor = true;
            this.labNote.WrapToLine = true;
            // 
            // myVlcControl
            // 
            this.myVlcControl.Anchor = AnchorStyles.Top;
            this.myVlcControl.BackColor = Color.White;
            this.myVlcControl.Location = new Point(2, 0);
            this.myVlcControl.Name = "myVlcControl";
            this.myVlcControl.Size = new Size(303, 234);
            this.myVlcControl.Spu = -1;
            this.myVlcControl.TabIndex = 0;
            this.myVlcControl.Text = "vlcRincewindControl1";
            this.myVlcControl.VlcLibDirectory = null;
            this.myVlcControl.VlcMediaplayerOptions = null;
            this.myVlcControl.VlcLibDirectoryNeeded += new EventHandler<VlcLibDirectoryNeededEventArgs>(this.myVlcControl_VlcLibDirectoryNeeded);
            this.myVlcControl.LengthChanged += new EventHandler<VlcMediaPlayerLengthChangedEventArgs>(this.OnVlcMediaLengthChanged);
            this.myVlcControl.Playing += new EventHandler<VlcMediaPlayerPlayingEventArgs>(this.OnVlcPlaying);
            this.myVlcControl.PositionChanged += new EventHandler<VlcMediaPlayerPositionChangedEventArgs>(this.OnVlcPositionChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(219, 219, 219);
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(703, 670);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pnlbottom
            // 
            this.pnlbottom.Controls.Add(this.tableLayoutPanel1);
            this.pnlbottom.Dock = DockStyle.Bottom;
            this.pnlbottom.HorizontalScrollbarBarColor = true;
            this.pnlbottom.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlbottom.HorizontalScrollbarSize = 10;
            this.pnlbottom.Location = new Point(0, 647);
            this.pnlbottom.Margin = new Padding(0);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new Size(703, 121);
            this.pnlbottom.TabIndex = 2;
            this.pnlbottom.VerticalScrollbarBarColor = true;
            this.pnlbottom.VerticalScrollbarHighlightOnWheel = false;
            this.pnlbottom.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.metroLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new Size(703, 121);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel3.Dock = DockStyle.Fill;
            this.metroLabel3.FontSize = MetroLabelSize.Px20;
            this.metroLabel3.FontWeight = MetroLabelWeight.Regular;
            this.metroLabel3.Location = new Point(3, 80);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(697, 41);
            this.metroLabel3.TabIndex = 7;
            this.metroLabel3.Text = "34534";
            this.metroLabel3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel1.Dock = DockStyle.Fill;
            this.metroLabel1.FontSize = MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroLabelWeight.Regular;
            this.metroLabel1.Location = new Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(697, 40);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "3434";
            this.metroLabel1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel2.Dock = DockStyle.Fill;
            this.metroLabel2.FontSize = MetroLabelSize.Px20;
            this.metroLabel2.FontWeight = MetroLabelWeight.Regular;
            this.metroLabel2.Location = new Point(3, 40);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(697, 40);
            this.metroLabel2.TabIndex = 6;
            this.metroLabel2.Text = "345354";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.doubleScreenProdView1);
            this.pnlLeft.Dock = DockStyle.Right;
            this.pnlLeft.HorizontalScrollbarBarColor = true;
            this.pnlLeft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLeft.HorizontalScrollbarSize = 10;
            this.pnlLeft.Location = new Point(704, 0);
            this.pnlLeft.Margin = new Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(320, 768);
            this.pnlLeft.TabIndex = 2;
            this.pnlLeft.VerticalScrollbarBarColor = true;
            this.pnlLeft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLeft.VerticalScrollbarSize = 10;
            // 
            // doubleScreenProdView1
            // 
            this.doubleScreenProdView1.BackColor = SystemColors.Control;
            this.doubleScreenProdView1.BackgroundImageLayout = ImageLayout.None;
            this.doubleScreenProdView1.Dock = DockStyle.Fill;
            this.doubleScreenProdView1.Location = new Point(0, 0);
            this.doubleScreenProdView1.Name = "doubleScreenProdView1";
            this.doubleScreenProdView1.Size = new Size(320, 768);
            this.doubleScreenProdView1.TabIndex = 2;
            // 
            // DoubleScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFill);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DoubleScreen";
            this.Text = "DoubleScreen";
            this.pnlFill.ResumeLayout(false);
            this.pnlright.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myVlcControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlbottom.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
