using Talnovio.OneTableViewBaseForms;
namespace Talnovio.WC.Classshet
{
    public class ClassshetAddEditForm: forOneTableAddEditBaseForm
    {    
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
		public ClassshetAddEditForm()
        {
            InitializeComponent();    
                   
        }
 
        /// <summary>
        /// Конструктор получающтй объект  DataModel.
        /// </summary>
        /// <param name="dm">  Объект DataModel.</param>
        public ClassshetAddEditForm(Talnovio.DataModels.DataModel dm, int activeRow, Talnovio.DataModels.IManagerCoordinationSystem mCoordSys):
        base(dm,activeRow,mCoordSys)
        {
            InitializeComponent();
            this.setFillingAddEditingProperies(activeRow);
        }

        protected override  void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }
        protected override void fillArrayLinks() 
        {          
            this. fillArrayLinksFromDB(this);
        }     
        

        /// <summary>
        /// Уничтожить все использованные ресурсы.
        /// </summary>
        /// <param name="disposing">istrue, если управляемый ресурс должен быть уничтожен; в противном случае - false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода в редакторе кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nclassshetLbl = new System.Windows.Forms.Label();
            this.nclassshetTxtBox = new System.Windows.Forms.TextBox();
            this.nameclassshetLbl = new System.Windows.Forms.Label();
            this.nameclassshetTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 130);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nclassshetLbl);
            this.dataPanel.Controls.Add(this.nclassshetTxtBox);
            this.dataPanel.Controls.Add(this.nameclassshetLbl);
            this.dataPanel.Controls.Add(this.nameclassshetTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 193);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(189, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(318, 17);
            // 
            // nclassshetLbl
            // 
            this.nclassshetLbl.AutoSize = true;
            this.nclassshetLbl.Location = new System.Drawing.Point(10, 13);
            this.nclassshetLbl.Name = "nclassshetLbl";
            this.nclassshetLbl.Size = new System.Drawing.Size(23, 18);
            this.nclassshetLbl.TabIndex = 0;
            this.nclassshetLbl.Text = "№";
            // 
            // nclassshetTxtBox
            // 
            this.nclassshetTxtBox.Location = new System.Drawing.Point(86, 10);
            this.nclassshetTxtBox.Name = "nclassshetTxtBox";
            this.nclassshetTxtBox.Size = new System.Drawing.Size(50, 24);
            this.nclassshetTxtBox.TabIndex = 0;
            // 
            // nameclassshetLbl
            // 
            this.nameclassshetLbl.AutoSize = true;
            this.nameclassshetLbl.Location = new System.Drawing.Point(10, 38);
            this.nameclassshetLbl.Name = "nameclassshetLbl";
            this.nameclassshetLbl.Size = new System.Drawing.Size(75, 18);
            this.nameclassshetLbl.TabIndex = 0;
            this.nameclassshetLbl.Text = "Название";
            // 
            // nameclassshetTxtBox
            // 
            this.nameclassshetTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameclassshetTxtBox.Multiline = true;
            this.nameclassshetTxtBox.Name = "nameclassshetTxtBox";
            this.nameclassshetTxtBox.Size = new System.Drawing.Size(344, 86);
            this.nameclassshetTxtBox.TabIndex = 0;
            // 
            // ClassshetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 193);
            this.Name = "ClassshetAddEditForm";
            this.Text = "Редактирование : Класс бухгалтерских счетов ";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label nclassshetLbl;
        private System.Windows.Forms.TextBox nclassshetTxtBox;
        private System.Windows.Forms.Label nameclassshetLbl;
        private System.Windows.Forms.TextBox nameclassshetTxtBox;

    }
}
