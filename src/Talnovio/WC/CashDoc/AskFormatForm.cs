/*
 * Dialog that records which of seven bank formats the user picked and whether the name checkbox is
 * ticked; its button closes the form with DialogResult.OK, and the click handler first copies the
 * choice into two public fields.
 */
using System;
using System.Windows.Forms;


namespace Talnovio.WC.CashDoc
{
    public partial class AskFormatForm : Form
    {
        public int FormatCode;
        public bool useRepName;

        public AskFormatForm()
        {
            // Matches the first radio button, which starts checked, so the code is 1 before any
            // click.
            FormatCode = 1;
            InitializeComponent();
        }

        private void btnChooseAndClose_Click(object sender, EventArgs e)
        {
            if (rbtnFormat1MebaBankFormat.Checked)
            {
                FormatCode = 1;
            }
            else if (rbtnFormat2PrivatBankFormat.Checked)
            {
                FormatCode = 2;
            }
            else if (rbtnFormat3.Checked)
            {
                FormatCode = 3;
            }
            else if (rbtnFormat4.Checked)
            {
                FormatCode = 4;
            }
            else if (rbtnFormat5.Checked)
            {
                FormatCode = 5;
            }
            else if (rbtnFormat6.Checked)
            {
                FormatCode = 6;
            }
            else if (rbtnFormat7.Checked)
            {
                FormatCode = 7;
            }

            // Set only on click; until then it stays false.
            useRepName = chBoxUseRepName.Checked;
        }
        
    }
}
