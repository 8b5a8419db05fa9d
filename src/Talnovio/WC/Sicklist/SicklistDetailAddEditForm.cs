/*
 * This is the edit form for one detail row of the sick-list calculation selection, laid out on the
 * inherited dataPanel. It covers the accumulation month, accumulated sum, working-day count, index
 * and several amounts. The data constructor passes the model, row number and coordination system
 * to the base form, builds the controls, and then binds them to that row through base-class
 * helpers. Link data is loaded from the database before any binding happens. The parameterless
 * constructor only builds the layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Sicklist
{
    public class SicklistDetailAddEditForm : forOneTableAddEditBaseForm
    {
        private TextBox indexationTxtBox;
        private TextBox countworkdaysTxtBox;
        private TextBox sumitogTxtBox;
        private TextBox sumnakTxtBox;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private DateTextBox.DateTextBox datenakDTxtBox;
        private TextBox psrTxtBox;
        private TextBox srTxtBox;
        private TextBox gdTxtBox;
        private Label gdLbl;
        private Label psrLbl;
        private Label srLbl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout only; no model is attached and nothing is bound.
        /// </summary>
        public SicklistDetailAddEditForm()
        {
            InitializeComponent();
        }

        public SicklistDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // This runs before the filling step so that the controls it binds already exist.
            InitializeComponent();

            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Метод заполняет поля формы данными из именованных массивов fieldsComponents и linkCompanents
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base step runs first, then link data is loaded, then fields are bound to row
            // activeRow; binding comes last so the loaded link data is already in place.
            base.setFillingAddEditingProperies(activeRow);

            // получение данных из БД
            fillArrayLinks();

            // биндинг компонентов с полями датасета
            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);


        }

        protected override void fillArrayLinks()
        {
            // Delegates to the base loader and passes this form as the target.
            base.fillArrayLinksFromDB(this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.datenakDTxtBox = new DateTextBox.DateTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.sumnakTxtBox = new System.Windows.Forms.TextBox();
            this.sumitogTxtBox = new System.Windows.Forms.TextBox();
            this.countworkdaysTxtBox = new System.Windows.Forms.TextBox();
            this.indexationTxtBox = new System.Windows.Forms.TextBox();
            this.psrTxtBox = new System.Windows.Forms.TextBox();
            this.srTxtBox = new System.Windows.Forms.TextBox();
            this.gdTxtBox = new System.Windows.Forms.TextBox();
            this.gdLbl = new System.Windows.Forms.Label();
            this.psrLbl = new System.Windows.Forms.Label();
            this.srLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 234);
            this.buttonsPanel.Size = new System.Drawing.Size(355, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.psrTxtBox);
            this.dataPanel.Controls.Add(this.srTxtBox);
            this.dataPanel.Controls.Add(this.gdTxtBox);
            this.dataPanel.Controls.Add(this.gdLbl);
            this.dataPanel.Controls.Add(this.psrLbl);
            this.dataPanel.Controls.Add(this.srLbl);
            this.dataPanel.Controls.Add(this.indexationTxtBox);
            this.dataPanel.Controls.Add(this.countworkdaysTxtBox);
            this.dataPanel.Controls.Add(this.sumitogTxtBox);
            this.dataPanel.Controls.Add(this.sumnakTxtBox);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.datenakDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(355, 297);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(235, 12);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(296, 12);
            // 
            // datenakDTxtBox
            // 
            this.datenakDTxtBox.AutoSize = true;
            this.datenakDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datenakDTxtBox.Location = new System.Drawing.Point(166, 11);
            this.datenakDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datenakDTxtBox.Name = "datenakDTxtBox";
            this.datenakDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datenakDTxtBox.TabIndex = 0;
            this.datenakDTxtBox.TextValue = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Місяць накопичення";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Сума накопичення";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "К-сть робочих днів";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "Індекс";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "Сума";
            // 
            // sumnakTxtBox
            // 
            this.sumnakTxtBox.Location = new System.Drawing.Point(170, 41);
            this.sumnakTxtBox.Name = "sumnakTxtBox";
            this.sumnakTxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumnakTxtBox.TabIndex = 6;
            // 
            // sumitogTxtBox
            // 
            this.sumitogTxtBox.Location = new System.Drawing.Point(170, 116);
            this.sumitogTxtBox.Name = "sumitogTxtBox";
            this.sumitogTxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumitogTxtBox.TabIndex = 7;
            // 
            // countworkdaysTxtBox
            // 
            this.countworkdaysTxtBox.Location = new System.Drawing.Point(170, 66);
            this.countworkdaysTxtBox.Name = "countworkdaysTxtBox";
            this.countworkdaysTxtBox.Size = new System.Drawing.Size(71, 24);
            this.countworkdaysTxtBox.TabIndex = 8;
            // 
            // indexationTxtBox
            // 
            this.indexationTxtBox.Location = new System.Drawing.Point(170, 91);
            this.indexationTxtBox.Name = "indexationTxtBox";
            this.indexationTxtBox.Size = new System.Drawing.Size(85, 24);
            this.indexationTxtBox.TabIndex = 9;
            // 
            // psrTxtBox
            // 
            this.psrTxtBox.Location = new System.Drawing.Point(170, 166);
            this.psrTxtBox.Name = "psrTxtBox";
            this.psrTxtBox.Size = new System.Drawing.Size(100, 24);
            this.psrTxtBox.TabIndex = 15;
            // 
            // srTxtBox
            // 
            this.srTxtBox.Location = new System.Drawing.Point(170, 141);
            this.srTxtBox.Name = "srTxtBox";
            this.srTxtBox.Size = new System.Drawing.Size(99, 24);
            this.srTxtBox.TabIndex = 14;
            // 
            // gdTxtBox
            // 
            this.gdTxtBox.Location = new System.Drawing.Point(170, 191);
            this.gdTxtBox.Name = "gdTxtBox";
            this.gdTxtBox.Size = new System.Drawing.Size(100, 24);
            this.gdTxtBox.TabIndex = 13;
            // 
            // gdLbl
            // 
            this.gdLbl.AutoSize = true;
            this.gdLbl.Location = new System.Drawing.Point(19, 194);
            this.gdLbl.Name = "gdLbl";
            this.gdLbl.Size = new System.Drawing.Size(98, 18);
            this.gdLbl.TabIndex = 12;
            this.gdLbl.Text = "Норма по гр.";
            // 
            // psrLbl
            // 
            this.psrLbl.AutoSize = true;
            this.psrLbl.Location = new System.Drawing.Point(21, 169);
            this.psrLbl.Name = "psrLbl";
            this.psrLbl.Size = new System.Drawing.Size(109, 18);
            this.psrLbl.TabIndex = 11;
            this.psrLbl.Text = "Пропорц.дням";
            // 
            // srLbl
            // 
            this.srLbl.AutoSize = true;
            this.srLbl.Location = new System.Drawing.Point(21, 144);
            this.srLbl.Name = "srLbl";
            this.srLbl.Size = new System.Drawing.Size(104, 18);
            this.srLbl.TabIndex = 10;
            this.srLbl.Text = "Сума Раз. НУ";
            // 
            // SicklistDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 297);
            this.Name = "SicklistDetailAddEditForm";
            this.Text = "Редагування: Виборка для розрахунку";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
