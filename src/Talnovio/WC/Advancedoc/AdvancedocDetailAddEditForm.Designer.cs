namespace Talnovio.WC.Advancedoc
{
    public class AdvancedocDetailAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label fioLbl;
        private System.Windows.Forms.ComboBox sotrudnikCBox;
        private System.Windows.Forms.Label sumvalueLbl;
        private System.Windows.Forms.TextBox sumvalueTxtBox;
        private System.Windows.Forms.Label summaotrimanoLbl;
        private System.Windows.Forms.TextBox sumaOtrimanoTxtBox;
        private System.Windows.Forms.Label sumaostatokLbl;
        private System.Windows.Forms.TextBox summaOstatokTxtBox;
        private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;
        private System.Windows.Forms.Label nkekvLbl;
        private System.Windows.Forms.ComboBox kekvCBox;
        private System.Windows.Forms.Label nkekvdetLbl;
        private System.Windows.Forms.ComboBox kekvdetCBox;

        private System.ComponentModel.IContainer components = null;

        public AdvancedocDetailAddEditForm()
        {
            InitializeComponent();
        }

        public AdvancedocDetailAddEditForm
            (
                Talnovio.DataModels.DataModel dm,
                
                int activeRow,

                Talnovio.DataModels.IManagerCoordinationSystem mCoordSys
            )
            : base(dm, activeRow, mCoordSys)
        {

            InitializeComponent();

            setFillingAddEditingProperies(activeRow);
        }


        protected override void setFillingAddEditingProperies(int activeRow)
        {

            base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();

            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB((System.Windows.Forms.Form)this);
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
            this.fioLbl = new System.Windows.Forms.Label();
            this.sotrudnikCBox = new System.Windows.Forms.ComboBox();
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.summaotrimanoLbl = new System.Windows.Forms.Label();
            this.sumaOtrimanoTxtBox = new System.Windows.Forms.TextBox();
            this.sumaostatokLbl = new System.Windows.Forms.Label();
            this.summaOstatokTxtBox = new System.Windows.Forms.TextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.nkekvLbl = new System.Windows.Forms.Label();
            this.kekvCBox = new System.Windows.Forms.ComboBox();
            this.nkekvdetLbl = new System.Windows.Forms.Label();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 235);
            this.buttonsPanel.Size = new System.Drawing.Size(617, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nkekvLbl);
            this.dataPanel.Controls.Add(this.kekvCBox);
            this.dataPanel.Controls.Add(this.nkekvdetLbl);
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.sotrudnikCBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Controls.Add(this.summaotrimanoLbl);
            this.dataPanel.Controls.Add(this.sumaOtrimanoTxtBox);
            this.dataPanel.Controls.Add(this.sumaostatokLbl);
            this.dataPanel.Controls.Add(this.summaOstatokTxtBox);
            this.dataPanel.Controls.Add(this.aboutLbl);
            this.dataPanel.Controls.Add(this.aboutTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(617, 298);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(342, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(471, 17);
            //
            // fioLbl
            //
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 13);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "Ф.И.О.";
            //
            // sotrudnikCBox
            //
            this.sotrudnikCBox.FormattingEnabled = true;
            this.sotrudnikCBox.Location = new System.Drawing.Point(150, 10);
            this.sotrudnikCBox.Name = "sotrudnikCBox";
            this.sotrudnikCBox.Size = new System.Drawing.Size(425, 26);
            this.sotrudnikCBox.TabIndex = 0;
            // 
            // sumvalueLbl
            //
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(10, 40);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(133, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Потрачено сумма";
            //
            // sumvalueTxtBox
            //
            this.sumvalueTxtBox.Location = new System.Drawing.Point(150, 37);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(114, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // summaotrimanoLbl
            // 
            this.summaotrimanoLbl.AutoSize = true;
            this.summaotrimanoLbl.Location = new System.Drawing.Point(10, 65);
            this.summaotrimanoLbl.Name = "summaotrimanoLbl";
            this.summaotrimanoLbl.Size = new System.Drawing.Size(126, 18);
            this.summaotrimanoLbl.TabIndex = 0;
            this.summaotrimanoLbl.Text = "Получено сумма";
            // 
            // sumaOtrimanoTxtBox
            // 
            this.sumaOtrimanoTxtBox.Location = new System.Drawing.Point(150, 62);
            this.sumaOtrimanoTxtBox.Name = "sumaOtrimanoTxtBox";
            this.sumaOtrimanoTxtBox.Size = new System.Drawing.Size(114, 24);
            this.sumaOtrimanoTxtBox.TabIndex = 0;
            // 
            // sumaostatokLbl
            // 
            this.sumaostatokLbl.AutoSize = true;
            this.sumaostatokLbl.Location = new System.Drawing.Point(10, 90);
            this.sumaostatokLbl.Name = "sumaostatokLbl";
            this.sumaostatokLbl.Size = new System.Drawing.Size(116, 18);
            this.sumaostatokLbl.TabIndex = 0;
            this.sumaostatokLbl.Text = "Остаток сумма";
            // 
            // summaOstatokTxtBox
            // 
            this.summaOstatokTxtBox.Location = new System.Drawing.Point(150, 87);
            this.summaOstatokTxtBox.Name = "summaOstatokTxtBox";
            this.summaOstatokTxtBox.Size = new System.Drawing.Size(114, 24);
            this.summaOstatokTxtBox.TabIndex = 0;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(10, 115);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 0;
            this.aboutLbl.Text = "Примечание";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(150, 112);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(425, 24);
            this.aboutTxtBox.TabIndex = 0;
            // 
            // nkekvLbl
            // 
            this.nkekvLbl.AutoSize = true;
            this.nkekvLbl.Location = new System.Drawing.Point(10, 154);
            this.nkekvLbl.Name = "nkekvLbl";
            this.nkekvLbl.Size = new System.Drawing.Size(48, 18);
            this.nkekvLbl.TabIndex = 3;
            this.nkekvLbl.Text = "КЕКВ";
            // 
            // kekvCBox
            // 
            this.kekvCBox.FormattingEnabled = true;
            this.kekvCBox.Location = new System.Drawing.Point(132, 151);
            this.kekvCBox.Name = "kekvCBox";
            this.kekvCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvCBox.TabIndex = 4;
            // 
            // nkekvdetLbl
            // 
            this.nkekvdetLbl.AutoSize = true;
            this.nkekvdetLbl.Location = new System.Drawing.Point(10, 181);
            this.nkekvdetLbl.Name = "nkekvdetLbl";
            this.nkekvdetLbl.Size = new System.Drawing.Size(104, 18);
            this.nkekvdetLbl.TabIndex = 1;
            this.nkekvdetLbl.Text = "КЕКВ аналит.";
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(132, 178);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(78, 26);
            this.kekvdetCBox.TabIndex = 2;
            //
            // AdvancedocDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9.0F, 18.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 298);
            this.Name = "AdvancedocDetailAddEditForm";
            this.Text = "Редактирование : Суммы по сотрудникам Авансовый отчет";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
    }
    }
}
