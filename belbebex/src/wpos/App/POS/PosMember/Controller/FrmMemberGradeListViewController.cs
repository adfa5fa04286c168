/*
 * Shows member grades from `PosMemberBC` as rows in the grid of `MemberGradeListView`, and handles
 * adding and editing them. `SetOnClick` sets the top title and calls `ShowResult`. `ShowResult`
 * fetches every grade and rebuilds the grid row by row. Each row carries the grade's `id` in a
 * cell named "id". `GetCurrentPosMemberGrade` uses that cell to reload the selected grade. The add
 * and edit handlers open `FrmMemberGradeInput`, pass grades through its `Tag`, persist through
 * `PosMemberBC` and then refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosMember.Controller
{
    internal class FrmMemberGradeListViewController
    {
        private readonly MemberGradeListView _memberGradeListView;

        private readonly PosTopView _posTopView;

        private readonly PosMemberBC _posMemberBc;

        public FrmMemberGradeListViewController(MemberGradeListView memberGradeListView, PosTopView posTopView, PosMemberBC posMemberBc)
        {
            _memberGradeListView = memberGradeListView;

            _posTopView = posTopView;
            _posMemberBc = posMemberBc;
        }

        public void SetOnClick()
        {
            _posTopView.toptitle.Text = @"会员等级管理";
            ShowResult();
        }
        public void ShowResult()
        {
            SetBindingSource(_posMemberBc.GetPosMemberGrades());
        }

        /// <summary>
        /// Rows are added by hand, so the grid is cleared and unbound first. A null or empty list
        /// leaves the grid empty.
        /// </summary>
        private void SetBindingSource(List<PosMemberGrade> list)
        {
            _memberGradeListView.metroGrid1.Rows.Clear();
            _memberGradeListView.metroGrid1.DataSource = null;
            Action<List<PosMemberGrade>> add = delegate(List<PosMemberGrade> s)
            {
                s.ForEach(g =>
                              {
                                  string preferentialPolicy="";
                                // Maps the policy code to a label. Any code outside 0 to 4 leaves
                                // the label empty.
                                switch(g.preferentialpolicy){
                                    case 0:
                                        preferentialPolicy="无优惠";
                                        break;
                                    case 1:
                                        preferentialPolicy = "消费积分";
                                        break;
                                    case 2:
                                        preferentialPolicy = "会员价";
                                        break;
                                    case 3:
                                        preferentialPolicy = "固定折扣";
                                        break;
                                    case 4:
                                        preferentialPolicy = "折扣方案";
                                        break;
                                    default:
                                         break;
                                }
                                string scorerate= g.scorerate.ToString();
                                if (scorerate.Equals("-999"))
                                {
                                    scorerate = " ";
                                }

                                // The values must follow the grid's column order. The fifth value
                                // shows "固定折扣：" plus the discount rate for policy 3, for example
                                // 0.9 gives "固定折扣：0.9". For policy 0 it shows "无优惠". For any other
                                // policy, including null, it shows "会员价1" when `usevipprice` is 1
                                // and "会员价2" otherwise. The eighth value is "是" when the grade is
                                // not deleted.
                                object[] cbxItems = new object[]
                                                   	{
                                                   		g.gradecode,
                                                   		g.gradename,
                                                   		preferentialPolicy,
                                                   		g.scorerate,
                                                   		(g.preferentialpolicy != 3 || g.preferentialpolicy==null) ? ((g.preferentialpolicy == 0 )? "无优惠":g.usevipprice==1 ?  "会员价1" : "会员价2") : ("固定折扣：" + g.discountrate),
                                                   		g.tosavepoints == 1 ? "是" : "否",
                                                   		g.ispromotiondisc == 1 ? "是" : "否",
                                                   		g.isdeleted ? "否" : "是",
                                                   		g.id
                                                   	};
                                  _memberGradeListView.metroGrid1.Rows.Add(cbxItems);
                              });
            };
            if (list != null && list.Count > 0)
                add(list);
        }

        /// <summary>
        /// Edits the selected grade through its `Tag`. Only a Yes result calls `Save`, which takes
        /// no arguments, and then reloads the grid. With no selected row, nothing opens.
        /// </summary>
        private void EditClick(object sender, EventArgs e)
        {
            FrmMemberGradeInput frmInput = new FrmMemberGradeInput();
            PosMemberGrade posMemberGrade = GetCurrentPosMemberGrade();
            if (posMemberGrade!=null)
            {
                frmInput.Tag = posMemberGrade;
                if (frmInput.ShowDialog() == DialogResult.Yes)
                {
                    posMemberGrade = frmInput.Tag as PosMemberGrade;
                    _posMemberBc.Save();
                    ShowResult();
                }
            }
        }

        /// <summary>
        /// Unlike editing, adding expects an OK result. It inserts the grade only when the dialog's
        /// `Tag` holds a `PosMemberGrade`.
        /// </summary>
        private void AddClick(object sender, EventArgs e)
        {
            FrmMemberGradeInput frmInput = new FrmMemberGradeInput();
            if(frmInput.ShowDialog()==DialogResult.OK)
            {
                PosMemberGrade item = frmInput.Tag as PosMemberGrade;
                if(item!=null)
                {
                    _posMemberBc.InsertMemberGrade(item);
                    ShowResult();
                }
            }
        }

        /// <summary>
        /// Reloads the grade from `PosMemberBC` by the "id" cell of the current row, rather than
        /// using the row's shown values. Returns null when no row is current.
        /// </summary>
        public PosMemberGrade GetCurrentPosMemberGrade()
        {
            if (_memberGradeListView.metroGrid1.CurrentRow != null)
            {
                return _posMemberBc.GetPosMemberGrade(_memberGradeListView.metroGrid1.Rows[_memberGradeListView.metroGrid1.CurrentRow.Index].Cells["id"].Value.ToString());
            }
            return null;
        }
    }
}
