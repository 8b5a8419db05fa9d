/*
 * An add/edit dialog for one PERSON_INFO_SOTRUDNIK row, built as a grid of label and text box
 * pairs over the base form's data panel. The data constructor creates the controls first, then
 * runs the base filling sequence for the row at activeRow. The employee field is a
 * TextBoxWithButton, and clicking it asks the base form to pick a value from SOTRUDNIK by
 * ID_SOTRUDNIK.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Person_info_sotrudnik
{
    /// <summary>
    /// Персональні дані співробітника (PERSON_INFO_SOTRUDNIK).
    /// </summary>
    public class Person_info_sotrudnikAddEditForm : forOneTableAddEditBaseForm
    {
        #region Компоненты
        private System.Windows.Forms.Label addressLbl;
        private System.Windows.Forms.TextBox addressTxtBox;
        private System.Windows.Forms.Label pasport_seriyaLbl;
        private System.Windows.Forms.TextBox pasport_seriyaTxtBox;
        private System.Windows.Forms.Label pasport_nomerLbl;
        private System.Windows.Forms.TextBox pasport_nomerTxtBox;
        private System.Windows.Forms.Label person_info_value1Lbl;
        private System.Windows.Forms.TextBox person_info_value1TxtBox;
        private System.Windows.Forms.Label person_info_value2Lbl;
        private System.Windows.Forms.TextBox person_info_value2TxtBox;
        private System.Windows.Forms.Label person_info_value3Lbl;
        private System.Windows.Forms.TextBox person_info_value3TxtBox;
        private System.Windows.Forms.Label person_info_value4Lbl;
        private System.Windows.Forms.TextBox person_info_value4TxtBox;
        private System.Windows.Forms.Label person_info_value5Lbl;
        private System.Windows.Forms.TextBox person_info_value5TxtBox;
        private System.Windows.Forms.Label person_info_value6Lbl;
        private System.Windows.Forms.TextBox person_info_value6TxtBox;
        private System.Windows.Forms.Label person_info_value7Lbl;
        private System.Windows.Forms.TextBox person_info_value7TxtBox;
        private System.Windows.Forms.Label person_info_value8Lbl;
        private System.Windows.Forms.TextBox person_info_value8TxtBox;
        private System.Windows.Forms.Label person_info_value9Lbl;
        private System.Windows.Forms.TextBox person_info_value9TxtBox;
        private System.Windows.Forms.Label person_info_value10Lbl;
        private System.Windows.Forms.TextBox person_info_value10TxtBox;
        private System.Windows.Forms.Label person_info_value11Lbl;
        private System.Windows.Forms.TextBox person_info_value11TxtBox;
        private System.Windows.Forms.Label fioLbl;
        /// <summary>
        /// Unlike the plain text boxes, this one spans both columns (440 wide) and its Click goes
        /// to fioTxtBox_Click.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Builds the controls only; with no data model given, no row is bound.
        /// </summary>
        public Person_info_sotrudnikAddEditForm()
        {
            InitializeComponent();
        }

        public Person_info_sotrudnikAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control already exists when the filling
            // steps reach it.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// The order is base row setup, then the links through the fillArrayLinks override, then
        /// the property filling, then binding the controls to the row.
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
            // Passes this form itself, so the base reads the links from this instance's controls.
            base.fillArrayLinksFromDB(this);
        }

        private void fioTxtBox_Click(object sender, System.EventArgs e)
        {
            // The first argument is the table and the second is its key column, passed to the base
            // selectValue.
            selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        /// <summary>
        /// Releases the designer container if one was created, then lets the base form dispose its
        /// own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором Windows Forms
        /// <summary>
        /// Rows are 36 px apart in two columns (x 10/145 and 310/445), so value 10's box sits at y
        /// 10+6·36=226. The buttons panel at y 318 with height 63 ends exactly at the 381-high
        /// client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.addressLbl = new System.Windows.Forms.Label();
            this.addressTxtBox = new System.Windows.Forms.TextBox();
            this.pasport_seriyaLbl = new System.Windows.Forms.Label();
            this.pasport_seriyaTxtBox = new System.Windows.Forms.TextBox();
            this.pasport_nomerLbl = new System.Windows.Forms.Label();
            this.pasport_nomerTxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value1Lbl = new System.Windows.Forms.Label();
            this.person_info_value1TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value2Lbl = new System.Windows.Forms.Label();
            this.person_info_value2TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value3Lbl = new System.Windows.Forms.Label();
            this.person_info_value3TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value4Lbl = new System.Windows.Forms.Label();
            this.person_info_value4TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value5Lbl = new System.Windows.Forms.Label();
            this.person_info_value5TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value6Lbl = new System.Windows.Forms.Label();
            this.person_info_value6TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value7Lbl = new System.Windows.Forms.Label();
            this.person_info_value7TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value8Lbl = new System.Windows.Forms.Label();
            this.person_info_value8TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value9Lbl = new System.Windows.Forms.Label();
            this.person_info_value9TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value10Lbl = new System.Windows.Forms.Label();
            this.person_info_value10TxtBox = new System.Windows.Forms.TextBox();
            this.person_info_value11Lbl = new System.Windows.Forms.Label();
            this.person_info_value11TxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 318);
            this.buttonsPanel.Size = new System.Drawing.Size(600, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.addressLbl);
            this.dataPanel.Controls.Add(this.addressTxtBox);
            this.dataPanel.Controls.Add(this.pasport_seriyaLbl);
            this.dataPanel.Controls.Add(this.pasport_seriyaTxtBox);
            this.dataPanel.Controls.Add(this.pasport_nomerLbl);
            this.dataPanel.Controls.Add(this.pasport_nomerTxtBox);
            this.dataPanel.Controls.Add(this.person_info_value1Lbl);
            this.dataPanel.Controls.Add(this.person_info_value1TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value2Lbl);
            this.dataPanel.Controls.Add(this.person_info_value2TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value3Lbl);
            this.dataPanel.Controls.Add(this.person_info_value3TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value4Lbl);
            this.dataPanel.Controls.Add(this.person_info_value4TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value5Lbl);
            this.dataPanel.Controls.Add(this.person_info_value5TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value6Lbl);
            this.dataPanel.Controls.Add(this.person_info_value6TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value7Lbl);
            this.dataPanel.Controls.Add(this.person_info_value7TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value8Lbl);
            this.dataPanel.Controls.Add(this.person_info_value8TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value9Lbl);
            this.dataPanel.Controls.Add(this.person_info_value9TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value10Lbl);
            this.dataPanel.Controls.Add(this.person_info_value10TxtBox);
            this.dataPanel.Controls.Add(this.person_info_value11Lbl);
            this.dataPanel.Controls.Add(this.person_info_value11TxtBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 381);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(180, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(310, 17);
            // 
            // addressLbl
            // 
            this.addressLbl.AutoSize = true;
            this.addressLbl.Location = new System.Drawing.Point(10, 13);
            this.addressLbl.Name = "addressLbl";
            this.addressLbl.Size = new System.Drawing.Size(130, 18);
            this.addressLbl.TabIndex = 0;
            this.addressLbl.Text = "Адреса";
            // 
            // addressTxtBox
            // 
            this.addressTxtBox.Location = new System.Drawing.Point(145, 10);
            this.addressTxtBox.Name = "addressTxtBox";
            this.addressTxtBox.Size = new System.Drawing.Size(140, 24);
            this.addressTxtBox.TabIndex = 0;
            // 
            // pasport_seriyaLbl
            // 
            this.pasport_seriyaLbl.AutoSize = true;
            this.pasport_seriyaLbl.Location = new System.Drawing.Point(310, 13);
            this.pasport_seriyaLbl.Name = "pasport_seriyaLbl";
            this.pasport_seriyaLbl.Size = new System.Drawing.Size(130, 18);
            this.pasport_seriyaLbl.TabIndex = 1;
            this.pasport_seriyaLbl.Text = "Паспорт серія";
            // 
            // pasport_seriyaTxtBox
            // 
            this.pasport_seriyaTxtBox.Location = new System.Drawing.Point(445, 10);
            this.pasport_seriyaTxtBox.Name = "pasport_seriyaTxtBox";
            this.pasport_seriyaTxtBox.Size = new System.Drawing.Size(140, 24);
            this.pasport_seriyaTxtBox.TabIndex = 1;
            // 
            // pasport_nomerLbl
            // 
            this.pasport_nomerLbl.AutoSize = true;
            this.pasport_nomerLbl.Location = new System.Drawing.Point(10, 49);
            this.pasport_nomerLbl.Name = "pasport_nomerLbl";
            this.pasport_nomerLbl.Size = new System.Drawing.Size(130, 18);
            this.pasport_nomerLbl.TabIndex = 2;
            this.pasport_nomerLbl.Text = "Паспорт №";
            // 
            // pasport_nomerTxtBox
            // 
            this.pasport_nomerTxtBox.Location = new System.Drawing.Point(145, 46);
            this.pasport_nomerTxtBox.Name = "pasport_nomerTxtBox";
            this.pasport_nomerTxtBox.Size = new System.Drawing.Size(140, 24);
            this.pasport_nomerTxtBox.TabIndex = 2;
            // 
            // person_info_value1Lbl
            // 
            this.person_info_value1Lbl.AutoSize = true;
            this.person_info_value1Lbl.Location = new System.Drawing.Point(310, 49);
            this.person_info_value1Lbl.Name = "person_info_value1Lbl";
            this.person_info_value1Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value1Lbl.TabIndex = 3;
            this.person_info_value1Lbl.Text = "Значення 1";
            // 
            // person_info_value1TxtBox
            // 
            this.person_info_value1TxtBox.Location = new System.Drawing.Point(445, 46);
            this.person_info_value1TxtBox.Name = "person_info_value1TxtBox";
            this.person_info_value1TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value1TxtBox.TabIndex = 3;
            // 
            // person_info_value2Lbl
            // 
            this.person_info_value2Lbl.AutoSize = true;
            this.person_info_value2Lbl.Location = new System.Drawing.Point(10, 85);
            this.person_info_value2Lbl.Name = "person_info_value2Lbl";
            this.person_info_value2Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value2Lbl.TabIndex = 4;
            this.person_info_value2Lbl.Text = "Значення 2";
            // 
            // person_info_value2TxtBox
            // 
            this.person_info_value2TxtBox.Location = new System.Drawing.Point(145, 82);
            this.person_info_value2TxtBox.Name = "person_info_value2TxtBox";
            this.person_info_value2TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value2TxtBox.TabIndex = 4;
            // 
            // person_info_value3Lbl
            // 
            this.person_info_value3Lbl.AutoSize = true;
            this.person_info_value3Lbl.Location = new System.Drawing.Point(310, 85);
            this.person_info_value3Lbl.Name = "person_info_value3Lbl";
            this.person_info_value3Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value3Lbl.TabIndex = 5;
            this.person_info_value3Lbl.Text = "Значення 3";
            // 
            // person_info_value3TxtBox
            // 
            this.person_info_value3TxtBox.Location = new System.Drawing.Point(445, 82);
            this.person_info_value3TxtBox.Name = "person_info_value3TxtBox";
            this.person_info_value3TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value3TxtBox.TabIndex = 5;
            // 
            // person_info_value4Lbl
            // 
            this.person_info_value4Lbl.AutoSize = true;
            this.person_info_value4Lbl.Location = new System.Drawing.Point(10, 121);
            this.person_info_value4Lbl.Name = "person_info_value4Lbl";
            this.person_info_value4Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value4Lbl.TabIndex = 6;
            this.person_info_value4Lbl.Text = "Значення 4";
            // 
            // person_info_value4TxtBox
            // 
            this.person_info_value4TxtBox.Location = new System.Drawing.Point(145, 118);
            this.person_info_value4TxtBox.Name = "person_info_value4TxtBox";
            this.person_info_value4TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value4TxtBox.TabIndex = 6;
            // 
            // person_info_value5Lbl
            // 
            this.person_info_value5Lbl.AutoSize = true;
            this.person_info_value5Lbl.Location = new System.Drawing.Point(310, 121);
            this.person_info_value5Lbl.Name = "person_info_value5Lbl";
            this.person_info_value5Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value5Lbl.TabIndex = 7;
            this.person_info_value5Lbl.Text = "Значення 5";
            // 
            // person_info_value5TxtBox
            // 
            this.person_info_value5TxtBox.Location = new System.Drawing.Point(445, 118);
            this.person_info_value5TxtBox.Name = "person_info_value5TxtBox";
            this.person_info_value5TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value5TxtBox.TabIndex = 7;
            // 
            // person_info_value6Lbl
            // 
            this.person_info_value6Lbl.AutoSize = true;
            this.person_info_value6Lbl.Location = new System.Drawing.Point(10, 157);
            this.person_info_value6Lbl.Name = "person_info_value6Lbl";
            this.person_info_value6Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value6Lbl.TabIndex = 8;
            this.person_info_value6Lbl.Text = "Значення 6";
            // 
            // person_info_value6TxtBox
            // 
            this.person_info_value6TxtBox.Location = new System.Drawing.Point(145, 154);
            this.person_info_value6TxtBox.Name = "person_info_value6TxtBox";
            this.person_info_value6TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value6TxtBox.TabIndex = 8;
            // 
            // person_info_value7Lbl
            // 
            this.person_info_value7Lbl.AutoSize = true;
            this.person_info_value7Lbl.Location = new System.Drawing.Point(310, 157);
            this.person_info_value7Lbl.Name = "person_info_value7Lbl";
            this.person_info_value7Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value7Lbl.TabIndex = 9;
            this.person_info_value7Lbl.Text = "Значення 7";
            // 
            // person_info_value7TxtBox
            // 
            this.person_info_value7TxtBox.Location = new System.Drawing.Point(445, 154);
            this.person_info_value7TxtBox.Name = "person_info_value7TxtBox";
            this.person_info_value7TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value7TxtBox.TabIndex = 9;
            // 
            // person_info_value8Lbl
            // 
            this.person_info_value8Lbl.AutoSize = true;
            this.person_info_value8Lbl.Location = new System.Drawing.Point(10, 193);
            this.person_info_value8Lbl.Name = "person_info_value8Lbl";
            this.person_info_value8Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value8Lbl.TabIndex = 10;
            this.person_info_value8Lbl.Text = "Значення 8";
            // 
            // person_info_value8TxtBox
            // 
            this.person_info_value8TxtBox.Location = new System.Drawing.Point(145, 190);
            this.person_info_value8TxtBox.Name = "person_info_value8TxtBox";
            this.person_info_value8TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value8TxtBox.TabIndex = 10;
            // 
            // person_info_value9Lbl
            // 
            this.person_info_value9Lbl.AutoSize = true;
            this.person_info_value9Lbl.Location = new System.Drawing.Point(310, 193);
            this.person_info_value9Lbl.Name = "person_info_value9Lbl";
            this.person_info_value9Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value9Lbl.TabIndex = 11;
            this.person_info_value9Lbl.Text = "Значення 9";
            // 
            // person_info_value9TxtBox
            // 
            this.person_info_value9TxtBox.Location = new System.Drawing.Point(445, 190);
            this.person_info_value9TxtBox.Name = "person_info_value9TxtBox";
            this.person_info_value9TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value9TxtBox.TabIndex = 11;
            // 
            // person_info_value10Lbl
            // 
            this.person_info_value10Lbl.AutoSize = true;
            this.person_info_value10Lbl.Location = new System.Drawing.Point(10, 229);
            this.person_info_value10Lbl.Name = "person_info_value10Lbl";
            this.person_info_value10Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value10Lbl.TabIndex = 12;
            this.person_info_value10Lbl.Text = "Значення 10";
            // 
            // person_info_value10TxtBox
            // 
            this.person_info_value10TxtBox.Location = new System.Drawing.Point(145, 226);
            this.person_info_value10TxtBox.Name = "person_info_value10TxtBox";
            this.person_info_value10TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value10TxtBox.TabIndex = 12;
            // 
            // person_info_value11Lbl
            // 
            this.person_info_value11Lbl.AutoSize = true;
            this.person_info_value11Lbl.Location = new System.Drawing.Point(310, 229);
            this.person_info_value11Lbl.Name = "person_info_value11Lbl";
            this.person_info_value11Lbl.Size = new System.Drawing.Size(130, 18);
            this.person_info_value11Lbl.TabIndex = 13;
            this.person_info_value11Lbl.Text = "Значення 11";
            // 
            // person_info_value11TxtBox
            // 
            this.person_info_value11TxtBox.Location = new System.Drawing.Point(445, 226);
            this.person_info_value11TxtBox.Name = "person_info_value11TxtBox";
            this.person_info_value11TxtBox.Size = new System.Drawing.Size(140, 24);
            this.person_info_value11TxtBox.TabIndex = 13;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 265);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(130, 18);
            this.fioLbl.TabIndex = 14;
            this.fioLbl.Text = "Співробітник";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(145, 262);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(440, 26);
            this.fioTxtBox.TabIndex = 14;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // Person_info_sotrudnikAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 381);
            this.Name = "Person_info_sotrudnikAddEditForm";
            this.Text = "Редагування : Персональні дані співробітника";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
