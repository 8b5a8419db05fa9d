/*
 * Lays out a WinForms dialog for editing one length-of-service row: a type combo box, a start date
 * box and three text boxes for days, months and years, all placed into the base form's dataPanel.
 * The data constructor passes the model, active row and coordination system to the base form. It
 * then runs the setup chain that fills links from the database, sets properties and binds the
 * controls to that row.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using System.Drawing;
namespace Talnovio.WC.Sotrudnik
{
    //форма редактирования выслуги
    public class ExperienceAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// label2 captions the date box, while label1 captions the type combo box.
        /// </summary>
        private Label label2;
        private DateTextBox.DateTextBox begindateexperienceDTxtBox;
        private Label label1;
        /// <summary>
        /// This is a ComboBox despite the TxtBox suffix in its name.
        /// </summary>
        private ComboBox nametypeexperienceTxtBox;
        private TextBox yTxtBox;
        private Label yLbl;
        private TextBox mTxtBox;
        private Label mLbl;
        private TextBox dTxtBox;
        private Label dLbl;

        /// <summary>
        /// Builds only the layout; no data model is bound and no links are filled.
        /// </summary>
        public ExperienceAddEditForm()
        {
            InitializeComponent();
        }

        public ExperienceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before the data setup below, so InitializeComponent runs first.
            InitializeComponent();
            // Dispatches to the override below, so the base binding works on this form's controls.
            this.setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order matters: base setup, then links, then properties, and binding with the row
            // comes last.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        //заполнить массив ссылок
        protected override void fillArrayLinks()
        {
            // Passes the form itself so the base can fill links for this form's controls.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Clicking the type field opens a selection from TYPEEXPERIENCE keyed by
        /// ID_TYPEEXPERIENCE.
        /// </summary>
        private void nametypeexperienceTxtBox_Click(object sender, EventArgs e)
        {
            selectValue("TYPEEXPERIENCE", "ID_TYPEEXPERIENCE");
        }
        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows stack from y=3 (type) and y=26 (date) through y=57 days and y=82 months to y=107
        /// years. buttonsPanel at y=140 plus its height of 63 gives 203, the client height, so the
        /// buttons fill the bottom strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.begindateexperienceDTxtBox = new DateTextBox.DateTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nametypeexperienceTxtBox = new System.Windows.Forms.ComboBox();
            this.dLbl = new System.Windows.Forms.Label();
            this.dTxtBox = new System.Windows.Forms.TextBox();
            this.mTxtBox = new System.Windows.Forms.TextBox();
            this.mLbl = new System.Windows.Forms.Label();
            this.yTxtBox = new System.Windows.Forms.TextBox();
            this.yLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 140);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.yTxtBox);
            this.dataPanel.Controls.Add(this.yLbl);
            this.dataPanel.Controls.Add(this.mTxtBox);
            this.dataPanel.Controls.Add(this.mLbl);
            this.dataPanel.Controls.Add(this.dTxtBox);
            this.dataPanel.Controls.Add(this.dLbl);
            this.dataPanel.Controls.Add(this.nametypeexperienceTxtBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.begindateexperienceDTxtBox);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Size = new System.Drawing.Size(471, 203);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(209, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(345, 17);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Тип Выслуги";
            // 
            // begindateexperienceDTxtBox
            // 
            this.begindateexperienceDTxtBox.AutoSize = true;
            this.begindateexperienceDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateexperienceDTxtBox.Location = new System.Drawing.Point(110, 26);
            this.begindateexperienceDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateexperienceDTxtBox.Name = "begindateexperienceDTxtBox";
            this.begindateexperienceDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateexperienceDTxtBox.TabIndex = 2;
            this.begindateexperienceDTxtBox.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "На дату";
            // 
            // nametypeexperienceTxtBox
            // 
            this.nametypeexperienceTxtBox.FormattingEnabled = true;
            this.nametypeexperienceTxtBox.Location = new System.Drawing.Point(114, 3);
            this.nametypeexperienceTxtBox.Name = "nametypeexperienceTxtBox";
            this.nametypeexperienceTxtBox.Size = new System.Drawing.Size(333, 26);
            this.nametypeexperienceTxtBox.TabIndex = 4;
            // 
            // dLbl
            // 
            this.dLbl.AutoSize = true;
            this.dLbl.Location = new System.Drawing.Point(12, 60);
            this.dLbl.Name = "dLbl";
            this.dLbl.Size = new System.Drawing.Size(44, 18);
            this.dLbl.TabIndex = 5;
            this.dLbl.Text = "Дней";
            // 
            // dTxtBox
            // 
            this.dTxtBox.Location = new System.Drawing.Point(114, 57);
            this.dTxtBox.Name = "dTxtBox";
            this.dTxtBox.Size = new System.Drawing.Size(64, 24);
            this.dTxtBox.TabIndex = 6;
            // 
            // mTxtBox
            // 
            this.mTxtBox.Location = new System.Drawing.Point(114, 82);
            this.mTxtBox.Name = "mTxtBox";
            this.mTxtBox.Size = new System.Drawing.Size(64, 24);
            this.mTxtBox.TabIndex = 8;
            // 
            // mLbl
            // 
            this.mLbl.AutoSize = true;
            this.mLbl.Location = new System.Drawing.Point(12, 85);
            this.mLbl.Name = "mLbl";
            this.mLbl.Size = new System.Drawing.Size(69, 18);
            this.mLbl.TabIndex = 7;
            this.mLbl.Text = "Месяцев";
            // 
            // yTxtBox
            // 
            this.yTxtBox.Location = new System.Drawing.Point(114, 107);
            this.yTxtBox.Name = "yTxtBox";
            this.yTxtBox.Size = new System.Drawing.Size(64, 24);
            this.yTxtBox.TabIndex = 10;
            // 
            // yLbl
            // 
            this.yLbl.AutoSize = true;
            this.yLbl.Location = new System.Drawing.Point(12, 110);
            this.yLbl.Name = "yLbl";
            this.yLbl.Size = new System.Drawing.Size(34, 18);
            this.yLbl.TabIndex = 9;
            this.yLbl.Text = "Лет";
            // 
            // ExperienceAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 203);
            this.Name = "ExperienceAddEditForm";
            this.Text = "Редактирование: Выслуги";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
