/*
 * Modal prompt whose two buttons close it with Cancel or OK, so the caller of ShowDialog learns
 * whether binding should start now.
 */
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmCateringConfirmDialog : MetroFramework.Forms.MetroForm
    {
        public FrmCateringConfirmDialog()
        {
            // Builds the labels and buttons and wires both Click handlers.
            InitializeComponent();
        }

        private void metroBtnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and becomes ShowDialog's return
            // value.
            this.DialogResult = DialogResult.Cancel;
        }

        private void metroBtnToBinding_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }     
}
