/*
 * Dialog that makes the user pick one of two ЄСВ calculation modes. The constructor preselects the
 * current mode. OK maps mode 1 to Yes and mode 2 to No; with neither chosen, it warns and leaves
 * the dialog open.
 */
using System;
using System.Windows.Forms;

namespace MainWindow
{
    public partial class ChangeCalcEsvForm :Form
  {
        /// <summary>
        /// A regim other than 1 or 2 leaves both radio buttons unchecked.
        /// </summary>
        public ChangeCalcEsvForm(int regim)
            {
            InitializeComponent();
            if (regim == 2)
                {
                regim2RBtn.Checked = true;
                }
            else if (regim == 1)
                {
                    regim1RBtn.Checked = true;
                }            
            }

      /// <summary>
      /// Setting DialogResult closes the modal dialog, and the caller reads Yes or No from it.
      /// </summary>
      private void OkBtn_Click(object sender, EventArgs e)
      {
          if (regim1RBtn.Checked)
          {
          DialogResult = DialogResult.Yes;
          }
          else if(regim2RBtn.Checked)
          {
              DialogResult = DialogResult.No;
          }
          else
          {
              MessageBox.Show("Оберіть режим розрахунку ЄСВ!", "Увага!");
          }
      }

    private void ChangeCalcEsvForm_Load(object sender, EventArgs e)
    {

    }

    private void note2Lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("http://sfs.gov.ua/nove-pro-podatki--novini-/232640.html");
    }
    }
}
