/*
 * Full-screen, borderless form that shows a member grade list under a top bar. InitializeComponent
 * builds and docks the two views. SetInit must then be called to create the business object and
 * the controller, hook up the return button, and set its images and the title. The controller gets
 * the list view, the top bar and the business object, and SetOnClick registers its click handling.
 * Pressing return closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS.PosMember
{
    public class FrmMemberGradeListView : Form
    {
        FrmMemberGradeListViewController _frmMemberGradeListViewController;
        PosMemberBC _posMemberBc;
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmMemberGradeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init all Objects
        /// </summary>
        public void SetInit() {
            posTopView1.btnReturn.Click += new EventHandler(BtnReturnClick);
            _posMemberBc = new PosMemberBC();
            // _posMemberBc is assigned first, so the controller receives a live instance rather
            // than null.
            _frmMemberGradeListViewController = new FrmMemberGradeListViewController(this.memberGradeListView1,this.posTopView1,_posMemberBc);
            // Click handling is attached only after the controller exists, so call it after
            // construction.
            _frmMemberGradeListViewController.SetOnClick();
            posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            posTopView1.toptitle.Text = "会员等级";
        }

        /// <summary>
        /// On Return Click
        /// </summary>
        private void BtnReturnClick(object sender, EventArgs e)
        {
            // Closing the form ends the screen.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Constructor Report Area
        private MemberGradeListView memberGradeListView1;
        private PosTopView posTopView1;

        /// <summary>
        /// The fill view is added before the top-docked bar. Docking therefore gives the bar the
        /// top strip, and the list fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.memberGradeListView1 = new MemberGradeListView();
            this.posTopView1 = new PosTopView();
            this.SuspendLayout();
            // 
            // memberGradeListView1
            // 
            this.memberGradeListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberGradeListView1.Location = new System.Drawing.Point(0, 65);
            this.memberGradeListView1.Name = "memberGradeListView1";
            this.memberGradeListView1.Size = new System.Drawing.Size(1024, 703);
            this.memberGradeListView1.TabIndex = 1;
            //
            // posTopView1
            //
            this.posTopView1.Dock = DockStyle.Top;
            this.posTopView1.Location = new Point(0,0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.memberGradeListView1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMemberGradeListView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMemberGradeListView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
