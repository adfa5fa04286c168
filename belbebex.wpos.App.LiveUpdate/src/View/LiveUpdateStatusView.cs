/*
 * Shows live-update progress: a progress bar, a percentage, the file being handled and a button
 * that cancels the upgrade. UpgradeProgressInfo is read once, when the control loads. That is when
 * the cancel button is kept and the start time is recorded. After that, each UpdateProgress call
 * turns the report's action state into a status line. It hands that line and the percentage to
 * UIThreadUtil. Clicking the button passes control to the program's shared controller.
 */
namespace belbebex.wpos.App.LiveUpdate.View
{
  using MetroFramework;
  using MetroFramework.Controls;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using wpos.App.Common;
  using wpos.App.Components.Util;

  public class LiveUpdateStatusView : UserControl
  {
    private IContainer components;
    /// <summary>
    /// Start of the upgrade, set in the Load handler; it keeps DateTime's default value when no
    /// progress info was set before Load.
    /// </summary>
    private DateTime dtStart;
    private MetroButton buttonOk;
    private MetroLabel labelX2;
    private MetroLabel labelX3;
    private MetroLabel lblConsumingTime;
    private MetroLabel lblCurrentUpdate;
    private MetroLabel lblMessage;
    private MetroLabel lblPercentage;
    private MetroLabel lblProssTip;
    private MetroPanel pnlMain;
    private MetroProgressBar pgbProgress;
    private UpgradeProgressInfo upgradeProgressInfo;

    public LiveUpdateStatusView()
    {
      this.InitializeComponent();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // The view doesn't close itself here; it leaves shutdown to the program's shared controller.
      LiveUpdateProgram.Controller.Exit();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out captions at x 56 and values at x 142, in rows at y 120, 145 and 170 (progress,
    /// current file, elapsed time), all inside a panel that fills the control.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlMain = new MetroPanel();
      this.lblPercentage = new MetroLabel();
      this.lblCurrentUpdate = new MetroLabel();
      this.lblConsumingTime = new MetroLabel();
      this.buttonOk = new MetroButton();
      this.labelX2 = new MetroLabel();
      this.labelX3 = new MetroLabel();
      this.lblProssTip = new MetroLabel();
      this.pgbProgress = new MetroProgressBar();
      this.lblMessage = new MetroLabel();
      this.pnlMain.SuspendLayout();
      base.SuspendLayout();
      this.pnlMain.Controls.Add(this.lblPercentage);
      this.pnlMain.Controls.Add(this.lblCurrentUpdate);
      this.pnlMain.Controls.Add(this.lblConsumingTime);
      this.pnlMain.Controls.Add(this.buttonOk);
      this.pnlMain.Controls.Add(this.labelX2);
      this.pnlMain.Controls.Add(this.labelX3);
      this.pnlMain.Controls.Add(this.lblProssTip);
      this.pnlMain.Controls.Add(this.pgbProgress);
      this.pnlMain.Controls.Add(this.lblMessage);
      this.pnlMain.Dock = DockStyle.Fill;
      this.pnlMain.HorizontalScrollbarBarColor = true;
      this.pnlMain.HorizontalScrollbarHighlightOnWheel = false;
      this.pnlMain.HorizontalScrollbarSize = 10;
      this.pnlMain.Location = new Point(0, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new Size(0x26d, 0xee);
      this.pnlMain.TabIndex = 0;
      this.pnlMain.VerticalScrollbarBarColor = true;
      this.pnlMain.VerticalScrollbarHighlightOnWheel = false;
      this.pnlMain.VerticalScrollbarSize = 10;
      this.lblPercentage.FontSize = MetroLabelSize.Tall;
      this.lblPercentage.FontWeight = MetroLabelWeight.Regular;
      this.lblPercentage.Location = new Point(0x8e, 120);
      this.lblPercentage.Name = "lblPercentage";
      this.lblPercentage.Size = new Size(0x17a, 0x15);
      this.lblPercentage.TabIndex = 10;
      this.lblPercentage.Text = "0%";
      this.lblCurrentUpdate.FontSize = MetroLabelSize.Tall;
      this.lblCurrentUpdate.FontWeight = MetroLabelWeight.Regular;
      this.lblCurrentUpdate.Location = new Point(0x8e, 0x91);
      this.lblCurrentUpdate.Name = "lblCurrentUpdate";
      this.lblCurrentUpdate.Size = new Size(0x17a, 0x15);
      this.lblCurrentUpdate.TabIndex = 9;
      this.lblCurrentUpdate.Text = "正在检查升级中";
      this.lblConsumingTime.FontSize = MetroLabelSize.Tall;
      this.lblConsumingTime.FontWeight = MetroLabelWeight.Regular;
      this.lblConsumingTime.Location = new Point(0x8e, 170);
      this.lblConsumingTime.Name = "lblConsumingTime";
      this.lblConsumingTime.Size = new Size(0x17a, 0x15);
      this.lblConsumingTime.TabIndex = 8;
      this.buttonOk.BackColor = Color.Transparent;
      this.buttonOk.BackgroundImageDown = null;
      this.buttonOk.BackgroundImageUp = null;
      this.buttonOk.FontSize = MetroButtonSize.Regular;
      this.buttonOk.FontWeight = MetroButtonWeight.Regular;
      this.buttonOk.IsChecked = false;
      this.buttonOk.Location = new Point(400, 0xc5);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new Size(120, 0x1b);
      this.buttonOk.TabIndex = 7;
      this.buttonOk.Text = "取消升级";
      this.buttonOk.UseCustomBackColor = true;
      this.buttonOk.UseCustomForeColor = true;
      this.buttonOk.UseSelectable = true;
      this.buttonOk.Click += new EventHandler(this.buttonOK_Click);
      this.labelX2.AutoSize = true;
      this.labelX2.FontSize = MetroLabelSize.Tall;
      this.labelX2.FontWeight = MetroLabelWeight.Regular;
      this.labelX2.Location = new Point(0x38, 0x91);
      this.labelX2.Name = "labelX2";
      this.labelX2.Size = new Size(90, 0x15);
      this.labelX2.TabIndex = 6;
      this.labelX2.Text = "当前升级：";
      this.labelX3.AutoSize = true;
      this.labelX3.FontSize = MetroLabelSize.Tall;
      this.labelX3.FontWeight = MetroLabelWeight.Regular;
      this.labelX3.Location = new Point(0x38, 170);
      this.labelX3.Name = "labelX3";
      this.labelX3.Size = new Size(90, 0x15);
      this.labelX3.TabIndex = 5;
      this.labelX3.Text = "使用时间：";
      this.lblProssTip.AutoSize = true;
      this.lblProssTip.FontSize = MetroLabelSize.Tall;
      this.lblProssTip.FontWeight = MetroLabelWeight.Regular;
      this.lblProssTip.Location = new Point(0x38, 120);
      this.lblProssTip.Name = "lblProssTip";
      this.lblProssTip.Size = new Size(90, 0x15);
      this.lblProssTip.TabIndex = 4;
      this.lblProssTip.Text = "当前进度：";
      this.pgbProgress.Location = new Point(0x38, 50);
      this.pgbProgress.Name = "pgbProgress";
      this.pgbProgress.Size = new Size(0x1d0, 0x36);
      this.pgbProgress.TabIndex = 3;
      this.lblMessage.AutoSize = true;
      this.lblMessage.FontSize = MetroLabelSize.Tall;
      this.lblMessage.FontWeight = MetroLabelWeight.Regular;
      this.lblMessage.Location = new Point(0x38, 13);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(0x4a, 0x15);
      this.lblMessage.TabIndex = 2;
      this.lblMessage.Text = "正在升级";
      base.AutoScaleDimensions = new SizeF(6f, 12f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.Controls.Add(this.pnlMain);
      base.Name = "LiveUpdateStatusView";
      base.Size = new Size(0x26d, 0xee);
      base.Load += new EventHandler(this.LiveUpdateStatusView_Load);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      base.ResumeLayout(false);
    }

    private void LiveUpdateStatusView_Load(object sender, EventArgs e)
    {
      // Set UpgradeProgressInfo before the control loads; otherwise the cancel button stays
      // hidden, the heading is replaced and dtStart is never set.
      if (this.upgradeProgressInfo == null)
      {
        this.lblMessage.Text = "正在更新......";
        this.buttonOk.Visible = false;
      }
      else
      {
        this.dtStart = CurrentDateTime.Now;
      }
    }

    public void UpdateProgress(UpgradeProgressInfo info)
    {
      try
      {
        // Hours and Minutes are components, not totals, so 1 day 2 hours 5 minutes gives 2 and 5.
        TimeSpan span = DateTime.Now - this.dtStart;
        int hours = span.Hours;
        int minutes = span.Minutes;
        // A null info leaves the display unchanged.
        if (info != null)
        {
          string text = "";
          // Matching is exact and case-sensitive; any other state, null included, is shown as
          // unpacking the package.
          if (info.ActionState == "Downloading")
          {
            text = "正在下载文件：" + info.File.FileName;
          }
          else if (info.ActionState == "Copying")
          {
            text = "正在更新文件：" + info.File.FileName;
          }
          else
          {
            text = "正在解压安装包";
          }
          // The percentage is passed with the status line, for example 45 with the download text
          // for a.dll.
          UIThreadUtil.UpdateProgressInThread(this.pgbProgress, this.lblCurrentUpdate, this.lblPercentage, info.ProgressPercentage, text);
        }
      }
      catch (Exception exception)
      {
        // Errors, such as a null File while downloading or copying, are logged and swallowed, so
        // the display keeps its last values.
        WXLog.Error("LiveUpdateStatusView UpdateProgress", exception);
      }
    }

    /// <summary>
    /// Only the Load handler reads this, so a value assigned after Load changes nothing on screen.
    /// </summary>
    internal UpgradeProgressInfo UpgradeProgressInfo
    {
      get
      {
        return this.upgradeProgressInfo;
      }
      set
      {
        this.upgradeProgressInfo = value;
      }
    }
  }
}
