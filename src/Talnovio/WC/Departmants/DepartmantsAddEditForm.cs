/*
 * Edit form for one department row. The constructor builds the controls and then runs the fill
 * sequence that links them to the data model row. The two small buttons beside the parent-group
 * box either pick a value for ID_MAINDEP or clear it. All data access goes through base-class
 * methods.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Departmants
{
    public class DepartmantsAddEditForm : forOneTableAddEditBaseForm
    {
        private Button cancelSelectMainDepBtn;
        private Button selectMianDepBtn;
        private TextBox tabnBuhgalterTxtBox;
        private TextBox tabnDirectorTxtBox;
        private Label tabnBuhgalterLbl;
        private Label tabnDirectorLbl;
        private Label mainDepLbl;
        private TextBox mainDepTxtBox;
        private TextBox smallnameDepTxtBox;
        private TextBox nameDepTxtBox;
        private TextBox codeDepTxtBox;
        private Label smallnameDepLbl;
        private Label nameDepLbl;
        private Label codeDepLbl;
        private System.ComponentModel.IContainer components = null;

        public DepartmantsAddEditForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before setFillingAddEditingProperies because fillArrayLinks
        /// passes this form to the base, and its control fields stay null until InitializeComponent
        /// runs.
        /// </summary>
        public DepartmantsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// The order is fixed: base setup, then the link list, then properties, and binding to
        /// activeRow comes last.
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

        private void selectMianDepBtn_Click(object sender, EventArgs e)
        {
            // The value is picked from the DEPARTMANTS table, the same table this form edits, so a
            // department's group is itself a department row.
            base.selectValue("DEPARTMANTS", "ID_MAINDEP");
        }

        private void cancelSelectMainDepBtn_Click(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_MAINDEP", false);
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
          this.cancelSelectMainDepBtn = new System.Windows.Forms.Button();
          this.selectMianDepBtn = new System.Windows.Forms.Button();
          this.tabnBuhgalterTxtBox = new System.Windows.Forms.TextBox();
          this.tabnDirectorTxtBox = new System.Windows.Forms.TextBox();
          this.tabnBuhgalterLbl = new System.Windows.Forms.Label();
          this.tabnDirectorLbl = new System.Windows.Forms.Label();
          this.mainDepLbl = new System.Windows.Forms.Label();
          this.mainDepTxtBox = new System.Windows.Forms.TextBox();
          this.smallnameDepTxtBox = new System.Windows.Forms.TextBox();
          this.nameDepTxtBox = new System.Windows.Forms.TextBox();
          this.codeDepTxtBox = new System.Windows.Forms.TextBox();
          this.smallnameDepLbl = new System.Windows.Forms.Label();
          this.nameDepLbl = new System.Windows.Forms.Label();
          this.codeDepLbl = new System.Windows.Forms.Label();
          this.buttonsPanel.SuspendLayout();
          this.dataPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // buttonsPanel
          // 
          this.buttonsPanel.Location = new System.Drawing.Point(0, 272);
          // 
          // dataPanel
          // 
          this.dataPanel.Controls.Add(this.cancelSelectMainDepBtn);
          this.dataPanel.Controls.Add(this.selectMianDepBtn);
          this.dataPanel.Controls.Add(this.tabnBuhgalterTxtBox);
          this.dataPanel.Controls.Add(this.tabnDirectorTxtBox);
          this.dataPanel.Controls.Add(this.tabnBuhgalterLbl);
          this.dataPanel.Controls.Add(this.tabnDirectorLbl);
          this.dataPanel.Controls.Add(this.mainDepLbl);
          this.dataPanel.Controls.Add(this.mainDepTxtBox);
          this.dataPanel.Controls.Add(this.smallnameDepTxtBox);
          this.dataPanel.Controls.Add(this.nameDepTxtBox);
          this.dataPanel.Controls.Add(this.codeDepTxtBox);
          this.dataPanel.Controls.Add(this.smallnameDepLbl);
          this.dataPanel.Controls.Add(this.nameDepLbl);
          this.dataPanel.Controls.Add(this.codeDepLbl);
          this.dataPanel.Size = new System.Drawing.Size(544, 335);
          // 
          // cancelSelectMainDepBtn
          // 
          this.cancelSelectMainDepBtn.Location = new System.Drawing.Point(485, 183);
          this.cancelSelectMainDepBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.cancelSelectMainDepBtn.Name = "cancelSelectMainDepBtn";
          this.cancelSelectMainDepBtn.Size = new System.Drawing.Size(28, 25);
          this.cancelSelectMainDepBtn.TabIndex = 27;
          this.cancelSelectMainDepBtn.Text = "X";
          this.cancelSelectMainDepBtn.UseVisualStyleBackColor = true;
          this.cancelSelectMainDepBtn.Click += new System.EventHandler(this.cancelSelectMainDepBtn_Click);
          // 
          // selectMianDepBtn
          // 
          this.selectMianDepBtn.Location = new System.Drawing.Point(457, 183);
          this.selectMianDepBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.selectMianDepBtn.Name = "selectMianDepBtn";
          this.selectMianDepBtn.Size = new System.Drawing.Size(28, 25);
          this.selectMianDepBtn.TabIndex = 26;
          this.selectMianDepBtn.Text = "...";
          this.selectMianDepBtn.UseVisualStyleBackColor = true;
          this.selectMianDepBtn.Click += new System.EventHandler(this.selectMianDepBtn_Click);
          // 
          // tabnBuhgalterTxtBox
          // 
          this.tabnBuhgalterTxtBox.Location = new System.Drawing.Point(138, 233);
          this.tabnBuhgalterTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.tabnBuhgalterTxtBox.Name = "tabnBuhgalterTxtBox";
          this.tabnBuhgalterTxtBox.Size = new System.Drawing.Size(375, 24);
          this.tabnBuhgalterTxtBox.TabIndex = 25;
          // 
          // tabnDirectorTxtBox
          // 
          this.tabnDirectorTxtBox.Location = new System.Drawing.Point(138, 208);
          this.tabnDirectorTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.tabnDirectorTxtBox.Name = "tabnDirectorTxtBox";
          this.tabnDirectorTxtBox.Size = new System.Drawing.Size(375, 24);
          this.tabnDirectorTxtBox.TabIndex = 24;
          // 
          // tabnBuhgalterLbl
          // 
          this.tabnBuhgalterLbl.AutoSize = true;
          this.tabnBuhgalterLbl.Location = new System.Drawing.Point(13, 236);
          this.tabnBuhgalterLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.tabnBuhgalterLbl.Name = "tabnBuhgalterLbl";
          this.tabnBuhgalterLbl.Size = new System.Drawing.Size(78, 18);
          this.tabnBuhgalterLbl.TabIndex = 23;
          this.tabnBuhgalterLbl.Text = "Бухгалтер";
          // 
          // tabnDirectorLbl
          // 
          this.tabnDirectorLbl.AutoSize = true;
          this.tabnDirectorLbl.Location = new System.Drawing.Point(13, 211);
          this.tabnDirectorLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.tabnDirectorLbl.Name = "tabnDirectorLbl";
          this.tabnDirectorLbl.Size = new System.Drawing.Size(76, 18);
          this.tabnDirectorLbl.TabIndex = 22;
          this.tabnDirectorLbl.Text = "Директор";
          // 
          // mainDepLbl
          // 
          this.mainDepLbl.AutoSize = true;
          this.mainDepLbl.Location = new System.Drawing.Point(13, 186);
          this.mainDepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.mainDepLbl.Name = "mainDepLbl";
          this.mainDepLbl.Size = new System.Drawing.Size(110, 18);
          this.mainDepLbl.TabIndex = 21;
          this.mainDepLbl.Text = "Группа отдела";
          // 
          // mainDepTxtBox
          // 
          this.mainDepTxtBox.Location = new System.Drawing.Point(138, 183);
          this.mainDepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.mainDepTxtBox.Name = "mainDepTxtBox";
          this.mainDepTxtBox.Size = new System.Drawing.Size(316, 24);
          this.mainDepTxtBox.TabIndex = 20;
          // 
          // smallnameDepTxtBox
          // 
          this.smallnameDepTxtBox.Location = new System.Drawing.Point(138, 158);
          this.smallnameDepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.smallnameDepTxtBox.Name = "smallnameDepTxtBox";
          this.smallnameDepTxtBox.Size = new System.Drawing.Size(375, 24);
          this.smallnameDepTxtBox.TabIndex = 19;
          // 
          // nameDepTxtBox
          // 
          this.nameDepTxtBox.Location = new System.Drawing.Point(138, 31);
          this.nameDepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.nameDepTxtBox.Multiline = true;
          this.nameDepTxtBox.Name = "nameDepTxtBox";
          this.nameDepTxtBox.Size = new System.Drawing.Size(375, 119);
          this.nameDepTxtBox.TabIndex = 18;
          // 
          // codeDepTxtBox
          // 
          this.codeDepTxtBox.Location = new System.Drawing.Point(138, 6);
          this.codeDepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
          this.codeDepTxtBox.Name = "codeDepTxtBox";
          this.codeDepTxtBox.Size = new System.Drawing.Size(73, 24);
          this.codeDepTxtBox.TabIndex = 17;
          // 
          // smallnameDepLbl
          // 
          this.smallnameDepLbl.AutoSize = true;
          this.smallnameDepLbl.Location = new System.Drawing.Point(13, 161);
          this.smallnameDepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.smallnameDepLbl.Name = "smallnameDepLbl";
          this.smallnameDepLbl.Size = new System.Drawing.Size(105, 18);
          this.smallnameDepLbl.TabIndex = 16;
          this.smallnameDepLbl.Text = "Аббривиатура";
          // 
          // nameDepLbl
          // 
          this.nameDepLbl.AutoSize = true;
          this.nameDepLbl.Location = new System.Drawing.Point(13, 34);
          this.nameDepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.nameDepLbl.Name = "nameDepLbl";
          this.nameDepLbl.Size = new System.Drawing.Size(111, 18);
          this.nameDepLbl.TabIndex = 15;
          this.nameDepLbl.Text = "Наименование";
          // 
          // codeDepLbl
          // 
          this.codeDepLbl.AutoSize = true;
          this.codeDepLbl.Location = new System.Drawing.Point(13, 9);
          this.codeDepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.codeDepLbl.Name = "codeDepLbl";
          this.codeDepLbl.Size = new System.Drawing.Size(36, 18);
          this.codeDepLbl.TabIndex = 14;
          this.codeDepLbl.Text = "Код";
          // 
          // DepartmantsAddEditForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(544, 335);
          this.Name = "DepartmantsAddEditForm";
          this.Text = "Редактирование : Подразделения";
          this.buttonsPanel.ResumeLayout(false);
          this.dataPanel.ResumeLayout(false);
          this.dataPanel.PerformLayout();
          this.ResumeLayout(false);

        }
    }
}
