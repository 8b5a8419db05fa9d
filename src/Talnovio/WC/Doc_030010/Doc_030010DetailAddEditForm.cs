/*
 * Edit dialog for one employee row of a notice, holding category, tax number, surname, first name,
 * patronymic, order number, order date and start date. The form lays out its text and date boxes
 * on the inherited data panel, then runs the base filling sequence to fill them from, and bind
 * them to, the data model row given by activeRow. fillArrayLinks only hands this form to the base
 * fillArrayLinksFromDB. The parameterless constructor builds the controls but does no filling or
 * binding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Doc_030010
{
    /// <summary>
    /// Працівник у повідомленні J3001001. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class Doc_030010DetailAddEditForm : forOneTableAddEditBaseForm
    {
        private Label category_employeeLbl;
        private TextBox category_employeeTxtBox;
        private Label inn_employeeLbl;
        private TextBox inn_employeeTxtBox;
        private Label f_employeeLbl;
        private TextBox f_employeeTxtBox;
        private Label i_employeeLbl;
        private TextBox i_employeeTxtBox;
        private Label o_employeeLbl;
        private TextBox o_employeeTxtBox;
        private Label n_nakazLbl;
        private TextBox n_nakazTxtBox;
        private Label d_nakazLbl;
        private DateTextBox.DateTextBox d_nakazDTxtBox;
        private Label d_begin_workLbl;
        private DateTextBox.DateTextBox d_begin_workDTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only. No data model is passed and no row is bound.
        /// </summary>
        public Doc_030010DetailAddEditForm()
        {
            InitializeComponent();
        }

        public Doc_030010DetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because filling and binding need the controls.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Order matters: base setup, then the link arrays, then the filling properties, and the
        /// row binding last.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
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
        /// Tab indices 0 to 7 follow the top-to-bottom order of the fields. Both date boxes start
        /// with an empty TextValue. The buttons panel starts at y 274, directly under the 274-high
        /// data panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.category_employeeLbl = new System.Windows.Forms.Label();
            this.category_employeeTxtBox = new System.Windows.Forms.TextBox();
            this.inn_employeeLbl = new System.Windows.Forms.Label();
            this.inn_employeeTxtBox = new System.Windows.Forms.TextBox();
            this.f_employeeLbl = new System.Windows.Forms.Label();
            this.f_employeeTxtBox = new System.Windows.Forms.TextBox();
            this.i_employeeLbl = new System.Windows.Forms.Label();
            this.i_employeeTxtBox = new System.Windows.Forms.TextBox();
            this.o_employeeLbl = new System.Windows.Forms.Label();
            this.o_employeeTxtBox = new System.Windows.Forms.TextBox();
            this.n_nakazLbl = new System.Windows.Forms.Label();
            this.n_nakazTxtBox = new System.Windows.Forms.TextBox();
            this.d_nakazLbl = new System.Windows.Forms.Label();
            this.d_nakazDTxtBox = new DateTextBox.DateTextBox();
            this.d_begin_workLbl = new System.Windows.Forms.Label();
            this.d_begin_workDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 274);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.category_employeeLbl);
            this.dataPanel.Controls.Add(this.category_employeeTxtBox);
            this.dataPanel.Controls.Add(this.inn_employeeLbl);
            this.dataPanel.Controls.Add(this.inn_employeeTxtBox);
            this.dataPanel.Controls.Add(this.f_employeeLbl);
            this.dataPanel.Controls.Add(this.f_employeeTxtBox);
            this.dataPanel.Controls.Add(this.i_employeeLbl);
            this.dataPanel.Controls.Add(this.i_employeeTxtBox);
            this.dataPanel.Controls.Add(this.o_employeeLbl);
            this.dataPanel.Controls.Add(this.o_employeeTxtBox);
            this.dataPanel.Controls.Add(this.n_nakazLbl);
            this.dataPanel.Controls.Add(this.n_nakazTxtBox);
            this.dataPanel.Controls.Add(this.d_nakazLbl);
            this.dataPanel.Controls.Add(this.d_nakazDTxtBox);
            this.dataPanel.Controls.Add(this.d_begin_workLbl);
            this.dataPanel.Controls.Add(this.d_begin_workDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 274);
            // 
            // category_employeeLbl
            // 
            this.category_employeeLbl.AutoSize = true;
            this.category_employeeLbl.Location = new System.Drawing.Point(12, 11);
            this.category_employeeLbl.Name = "category_employeeLbl";
            this.category_employeeLbl.Text = "Категорія";
            // 
            // category_employeeTxtBox
            // 
            this.category_employeeTxtBox.Location = new System.Drawing.Point(180, 8);
            this.category_employeeTxtBox.Name = "category_employeeTxtBox";
            this.category_employeeTxtBox.Size = new System.Drawing.Size(100, 24);
            this.category_employeeTxtBox.TabIndex = 0;
            // 
            // inn_employeeLbl
            // 
            this.inn_employeeLbl.AutoSize = true;
            this.inn_employeeLbl.Location = new System.Drawing.Point(12, 41);
            this.inn_employeeLbl.Name = "inn_employeeLbl";
            this.inn_employeeLbl.Text = "ІПН";
            // 
            // inn_employeeTxtBox
            // 
            this.inn_employeeTxtBox.Location = new System.Drawing.Point(180, 38);
            this.inn_employeeTxtBox.Name = "inn_employeeTxtBox";
            this.inn_employeeTxtBox.Size = new System.Drawing.Size(150, 24);
            this.inn_employeeTxtBox.TabIndex = 1;
            // 
            // f_employeeLbl
            // 
            this.f_employeeLbl.AutoSize = true;
            this.f_employeeLbl.Location = new System.Drawing.Point(12, 71);
            this.f_employeeLbl.Name = "f_employeeLbl";
            this.f_employeeLbl.Text = "Прізвище";
            // 
            // f_employeeTxtBox
            // 
            this.f_employeeTxtBox.Location = new System.Drawing.Point(180, 68);
            this.f_employeeTxtBox.Name = "f_employeeTxtBox";
            this.f_employeeTxtBox.Size = new System.Drawing.Size(380, 24);
            this.f_employeeTxtBox.TabIndex = 2;
            // 
            // i_employeeLbl
            // 
            this.i_employeeLbl.AutoSize = true;
            this.i_employeeLbl.Location = new System.Drawing.Point(12, 101);
            this.i_employeeLbl.Name = "i_employeeLbl";
            this.i_employeeLbl.Text = "Ім'я";
            // 
            // i_employeeTxtBox
            // 
            this.i_employeeTxtBox.Location = new System.Drawing.Point(180, 98);
            this.i_employeeTxtBox.Name = "i_employeeTxtBox";
            this.i_employeeTxtBox.Size = new System.Drawing.Size(380, 24);
            this.i_employeeTxtBox.TabIndex = 3;
            // 
            // o_employeeLbl
            // 
            this.o_employeeLbl.AutoSize = true;
            this.o_employeeLbl.Location = new System.Drawing.Point(12, 131);
            this.o_employeeLbl.Name = "o_employeeLbl";
            this.o_employeeLbl.Text = "По батькові";
            // 
            // o_employeeTxtBox
            // 
            this.o_employeeTxtBox.Location = new System.Drawing.Point(180, 128);
            this.o_employeeTxtBox.Name = "o_employeeTxtBox";
            this.o_employeeTxtBox.Size = new System.Drawing.Size(380, 24);
            this.o_employeeTxtBox.TabIndex = 4;
            // 
            // n_nakazLbl
            // 
            this.n_nakazLbl.AutoSize = true;
            this.n_nakazLbl.Location = new System.Drawing.Point(12, 161);
            this.n_nakazLbl.Name = "n_nakazLbl";
            this.n_nakazLbl.Text = "№ наказу";
            // 
            // n_nakazTxtBox
            // 
            this.n_nakazTxtBox.Location = new System.Drawing.Point(180, 158);
            this.n_nakazTxtBox.Name = "n_nakazTxtBox";
            this.n_nakazTxtBox.Size = new System.Drawing.Size(150, 24);
            this.n_nakazTxtBox.TabIndex = 5;
            // 
            // d_nakazLbl
            // 
            this.d_nakazLbl.AutoSize = true;
            this.d_nakazLbl.Location = new System.Drawing.Point(12, 191);
            this.d_nakazLbl.Name = "d_nakazLbl";
            this.d_nakazLbl.Text = "Дата наказу";
            // 
            // d_nakazDTxtBox
            // 
            this.d_nakazDTxtBox.Location = new System.Drawing.Point(180, 188);
            this.d_nakazDTxtBox.Name = "d_nakazDTxtBox";
            this.d_nakazDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.d_nakazDTxtBox.TabIndex = 6;
            this.d_nakazDTxtBox.TextValue = "";
            // 
            // d_begin_workLbl
            // 
            this.d_begin_workLbl.AutoSize = true;
            this.d_begin_workLbl.Location = new System.Drawing.Point(12, 229);
            this.d_begin_workLbl.Name = "d_begin_workLbl";
            this.d_begin_workLbl.Text = "Дата початку роботи";
            // 
            // d_begin_workDTxtBox
            // 
            this.d_begin_workDTxtBox.Location = new System.Drawing.Point(180, 226);
            this.d_begin_workDTxtBox.Name = "d_begin_workDTxtBox";
            this.d_begin_workDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.d_begin_workDTxtBox.TabIndex = 7;
            this.d_begin_workDTxtBox.TextValue = "";
            // 
            // Doc_030010DetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 334);
            this.Name = "Doc_030010DetailAddEditForm";
            this.Text = "Редагування : Працівник у повідомленні J3001001";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
