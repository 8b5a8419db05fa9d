/*
 * Add and edit dialog for one row of a DataModel, with five labelled text boxes placed in the
 * inherited data panel. The data constructor builds the layout first and then runs the base-class
 * steps that link the boxes to the row numbered activeRow.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using System.Drawing;

namespace Talnovio.WC.Typepay
{
    public class TypepayAddEditForm : forOneTableAddEditBaseForm
    {
        public TypepayAddEditForm()
        {
            // Builds only the layout. No model or row is bound.
            InitializeComponent();
        }

        public TypepayAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Called after InitializeComponent, so the text boxes already exist when they are
            // collected and bound.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)//заполнения массива компонентов на форме, кот. имеют связь с БД
        {
            base.setFillingAddEditingProperies(activeRow);

            // The steps run in a fixed order: links are filled from this form, then the field
            // array is filled, then the controls are bound to activeRow.
            fillArrayLinks();

            base.setFillingProperties(); //заполнение массива полей

            base.setBidingComponentsWithRow(activeRow);//биндинг
        }

        protected override void fillArrayLinks()
        {
            // Passes this form to the base method, which fills the array from the database for it.
            base.fillArrayLinksFromDB(this);//заполнение массива
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        


        private void InitializeComponent()
        {
            this.nametypepayTxtBox = new System.Windows.Forms.TextBox();
            this.codetypepayTxtBox = new System.Windows.Forms.TextBox();
            this.nametypepayLbl = new System.Windows.Forms.Label();
            this.codetypepayLbl = new System.Windows.Forms.Label();
            this.namebankTxtBox = new System.Windows.Forms.TextBox();
            this.namebankLbl = new System.Windows.Forms.Label();
            this.mfobankTxtBox = new System.Windows.Forms.TextBox();
            this.mfobankLbl = new System.Windows.Forms.Label();
            this.edrpoubankTxtBox = new System.Windows.Forms.TextBox();
            this.edrpoubankLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 184);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.edrpoubankTxtBox);
            this.dataPanel.Controls.Add(this.edrpoubankLbl);
            this.dataPanel.Controls.Add(this.mfobankTxtBox);
            this.dataPanel.Controls.Add(this.mfobankLbl);
            this.dataPanel.Controls.Add(this.namebankTxtBox);
            this.dataPanel.Controls.Add(this.namebankLbl);
            this.dataPanel.Controls.Add(this.nametypepayTxtBox);
            this.dataPanel.Controls.Add(this.codetypepayTxtBox);
            this.dataPanel.Controls.Add(this.nametypepayLbl);
            this.dataPanel.Controls.Add(this.codetypepayLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 247);
            // 
            // nametypepayTxtBox
            // 
            this.nametypepayTxtBox.Location = new System.Drawing.Point(128, 31);
            this.nametypepayTxtBox.Name = "nametypepayTxtBox";
            this.nametypepayTxtBox.Size = new System.Drawing.Size(385, 24);
            this.nametypepayTxtBox.TabIndex = 7;
            // 
            // codetypepayTxtBox
            // 
            this.codetypepayTxtBox.Location = new System.Drawing.Point(128, 6);
            this.codetypepayTxtBox.Name = "codetypepayTxtBox";
            this.codetypepayTxtBox.Size = new System.Drawing.Size(67, 24);
            this.codetypepayTxtBox.TabIndex = 6;
            // 
            // nametypepayLbl
            // 
            this.nametypepayLbl.AutoSize = true;
            this.nametypepayLbl.Location = new System.Drawing.Point(12, 34);
            this.nametypepayLbl.Name = "nametypepayLbl";
            this.nametypepayLbl.Size = new System.Drawing.Size(51, 18);
            this.nametypepayLbl.TabIndex = 5;
            this.nametypepayLbl.Text = "Назва";
            // 
            // codetypepayLbl
            // 
            this.codetypepayLbl.AutoSize = true;
            this.codetypepayLbl.Location = new System.Drawing.Point(12, 9);
            this.codetypepayLbl.Name = "codetypepayLbl";
            this.codetypepayLbl.Size = new System.Drawing.Size(23, 18);
            this.codetypepayLbl.TabIndex = 4;
            this.codetypepayLbl.Text = "№";
            // 
            // namebankTxtBox
            // 
            this.namebankTxtBox.Location = new System.Drawing.Point(160, 98);
            this.namebankTxtBox.Name = "namebankTxtBox";
            this.namebankTxtBox.Size = new System.Drawing.Size(353, 24);
            this.namebankTxtBox.TabIndex = 9;
            // 
            // namebankLbl
            // 
            this.namebankLbl.AutoSize = true;
            this.namebankLbl.Location = new System.Drawing.Point(12, 101);
            this.namebankLbl.Name = "namebankLbl";
            this.namebankLbl.Size = new System.Drawing.Size(142, 18);
            this.namebankLbl.TabIndex = 8;
            this.namebankLbl.Text = "Повна назва Банка";
            // 
            // mfobankTxtBox
            // 
            this.mfobankTxtBox.Location = new System.Drawing.Point(160, 124);
            this.mfobankTxtBox.Name = "mfobankTxtBox";
            this.mfobankTxtBox.Size = new System.Drawing.Size(93, 24);
            this.mfobankTxtBox.TabIndex = 11;
            // 
            // mfobankLbl
            // 
            this.mfobankLbl.AutoSize = true;
            this.mfobankLbl.Location = new System.Drawing.Point(12, 127);
            this.mfobankLbl.Name = "mfobankLbl";
            this.mfobankLbl.Size = new System.Drawing.Size(92, 18);
            this.mfobankLbl.TabIndex = 10;
            this.mfobankLbl.Text = "МФО Банка";
            // 
            // edrpoubankTxtBox
            // 
            this.edrpoubankTxtBox.Location = new System.Drawing.Point(160, 150);
            this.edrpoubankTxtBox.Name = "edrpoubankTxtBox";
            this.edrpoubankTxtBox.Size = new System.Drawing.Size(138, 24);
            this.edrpoubankTxtBox.TabIndex = 13;
            // 
            // edrpoubankLbl
            // 
            this.edrpoubankLbl.AutoSize = true;
            this.edrpoubankLbl.Location = new System.Drawing.Point(12, 153);
            this.edrpoubankLbl.Name = "edrpoubankLbl";
            this.edrpoubankLbl.Size = new System.Drawing.Size(120, 18);
            this.edrpoubankLbl.TabIndex = 12;
            this.edrpoubankLbl.Text = "ЄДРПОУ Банка";
            // 
            // TypepayAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 247);
            this.Name = "TypepayAddEditForm";
            this.Text = "Редагування : Вид виплати ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);


        }



        private TextBox nametypepayTxtBox;
        private TextBox codetypepayTxtBox;
        private Label nametypepayLbl;
        private Label codetypepayLbl;
        private TextBox edrpoubankTxtBox;
        private System.Windows.Forms.Label edrpoubankLbl;
        private TextBox mfobankTxtBox;
        private System.Windows.Forms.Label mfobankLbl;
        private TextBox namebankTxtBox;
        private System.Windows.Forms.Label namebankLbl;

        private System.ComponentModel.IContainer components = null;
    }
}
