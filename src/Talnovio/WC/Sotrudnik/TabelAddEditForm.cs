/*
 * Edits one TABEL row for an employee: the month, the schedule picked from TYPEGRAPH, a mark for
 * each day 1 to 31 and the month totals. The constructor builds the controls, then lets the base
 * class link them to the row's fields, fill their properties and bind them to activeRow. Closing
 * with OK writes the row back to the database at once, rather than leaving it to the caller.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Форма редактирования табеля сотрудника за месяц (TABEL): месяц, отметки по дням D1..D31
    /// и итоги. Controls are bound to the fields by their names through SQLFIELDSINFOARRAY.
    /// </summary>
    public class TabelAddEditForm : forOneTableAddEditBaseForm
    {
        #region Компоненты
        private System.Windows.Forms.Label dategraphLbl;
        /// <summary>
        /// Month the row belongs to; with TabIndex 0 it takes focus first.
        /// </summary>
        private DateTextBox.DateTextBox dategraphDTxtBox;
        private System.Windows.Forms.Label graphLbl;
        /// <summary>
        /// Read-only, so its value changes only through the TYPEGRAPH picker opened on click.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton graphTxtBox;
        private System.Windows.Forms.Label d1Lbl;
        /// <summary>
        /// Day boxes d1 to d31 are plain text boxes that this form does not check; their names
        /// carry the day number.
        /// </summary>
        private System.Windows.Forms.TextBox d1TxtBox;
        private System.Windows.Forms.Label d2Lbl;
        private System.Windows.Forms.TextBox d2TxtBox;
        private System.Windows.Forms.Label d3Lbl;
        private System.Windows.Forms.TextBox d3TxtBox;
        private System.Windows.Forms.Label d4Lbl;
        private System.Windows.Forms.TextBox d4TxtBox;
        private System.Windows.Forms.Label d5Lbl;
        private System.Windows.Forms.TextBox d5TxtBox;
        private System.Windows.Forms.Label d6Lbl;
        private System.Windows.Forms.TextBox d6TxtBox;
        private System.Windows.Forms.Label d7Lbl;
        private System.Windows.Forms.TextBox d7TxtBox;
        private System.Windows.Forms.Label d8Lbl;
        private System.Windows.Forms.TextBox d8TxtBox;
        private System.Windows.Forms.Label d9Lbl;
        private System.Windows.Forms.TextBox d9TxtBox;
        private System.Windows.Forms.Label d10Lbl;
        private System.Windows.Forms.TextBox d10TxtBox;
        private System.Windows.Forms.Label d11Lbl;
        private System.Windows.Forms.TextBox d11TxtBox;
        private System.Windows.Forms.Label d12Lbl;
        private System.Windows.Forms.TextBox d12TxtBox;
        private System.Windows.Forms.Label d13Lbl;
        private System.Windows.Forms.TextBox d13TxtBox;
        private System.Windows.Forms.Label d14Lbl;
        private System.Windows.Forms.TextBox d14TxtBox;
        private System.Windows.Forms.Label d15Lbl;
        private System.Windows.Forms.TextBox d15TxtBox;
        private System.Windows.Forms.Label d16Lbl;
        private System.Windows.Forms.TextBox d16TxtBox;
        private System.Windows.Forms.Label d17Lbl;
        private System.Windows.Forms.TextBox d17TxtBox;
        private System.Windows.Forms.Label d18Lbl;
        private System.Windows.Forms.TextBox d18TxtBox;
        private System.Windows.Forms.Label d19Lbl;
        private System.Windows.Forms.TextBox d19TxtBox;
        private System.Windows.Forms.Label d20Lbl;
        private System.Windows.Forms.TextBox d20TxtBox;
        private System.Windows.Forms.Label d21Lbl;
        private System.Windows.Forms.TextBox d21TxtBox;
        private System.Windows.Forms.Label d22Lbl;
        private System.Windows.Forms.TextBox d22TxtBox;
        private System.Windows.Forms.Label d23Lbl;
        private System.Windows.Forms.TextBox d23TxtBox;
        private System.Windows.Forms.Label d24Lbl;
        private System.Windows.Forms.TextBox d24TxtBox;
        private System.Windows.Forms.Label d25Lbl;
        private System.Windows.Forms.TextBox d25TxtBox;
        private System.Windows.Forms.Label d26Lbl;
        private System.Windows.Forms.TextBox d26TxtBox;
        private System.Windows.Forms.Label d27Lbl;
        private System.Windows.Forms.TextBox d27TxtBox;
        private System.Windows.Forms.Label d28Lbl;
        private System.Windows.Forms.TextBox d28TxtBox;
        private System.Windows.Forms.Label d29Lbl;
        private System.Windows.Forms.TextBox d29TxtBox;
        private System.Windows.Forms.Label d30Lbl;
        private System.Windows.Forms.TextBox d30TxtBox;
        private System.Windows.Forms.Label d31Lbl;
        private System.Windows.Forms.TextBox d31TxtBox;
        private System.Windows.Forms.Label workdaysLbl;
        /// <summary>
        /// Totals are separate fields; this form does not derive them from the day boxes, so they
        /// can disagree with the day marks.
        /// </summary>
        private System.Windows.Forms.TextBox workdaysTxtBox;
        private System.Windows.Forms.Label workhoursLbl;
        private System.Windows.Forms.TextBox workhoursTxtBox;
        private System.Windows.Forms.Label vacationdaysLbl;
        private System.Windows.Forms.TextBox vacationdaysTxtBox;
        private System.Windows.Forms.Label hospitaldaysLbl;
        private System.Windows.Forms.TextBox hospitaldaysTxtBox;
        private System.Windows.Forms.Label admvacationdaysLbl;
        private System.Windows.Forms.TextBox admvacationdaysTxtBox;
        private System.Windows.Forms.Label holidayhoursLbl;
        private System.Windows.Forms.TextBox holidayhoursTxtBox;
        private System.Windows.Forms.Label nighthoursLbl;
        private System.Windows.Forms.TextBox nighthoursTxtBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Конструкторы
        /// <summary>
        /// Designer constructor: it only builds the controls, with no data model, links or binding.
        /// </summary>
        public TabelAddEditForm()
        {
            InitializeComponent();
        }

        public TabelAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before setFillingAddEditingProperies runs, because the links are
            // built from this form's controls.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }
        #endregion

        #region Методы
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Steps run in a fixed order: base setup, links from the database, properties, and
            // binding to activeRow last, after every control is linked.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Passes the form itself, so the links are built from its own controls.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Opens the TYPEGRAPH list to pick the value of ID_GRAPH, as the employee card does.
        /// </summary>
        private void graphTxtBox_Click(object sender, System.EventArgs e)
        {
            // The picked value is stored in ID_GRAPH of the edited row.
            selectValue("TYPEGRAPH", "ID_GRAPH");
        }

        /// <summary>
        /// The vacation, sick-list, trip and unpaid-leave windows read the row back from the
        /// database after OK, so OK writes it (the card's Табель tab then finds it saved).
        /// </summary>
        public override void doBeforeCloseAction()
        {
            // Base close handling runs first; the row is written only on OK, so Cancel leaves the
            // database untouched by this form.
            base.doBeforeCloseAction();
            if (this.DialogResult == DialogResult.OK)
            {
                // Selecting activeRow first makes UpdateData write the edited row rather than
                // whichever row was selected before.
                dataModel.setIndexForSelectedRow(activeRow);
                dataModel.UpdateData(UpdateType.UPDATE);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose then releases the form
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором Windows Forms
        /// <summary>
        /// Designer layout: a 590x443 client area with the buttons panel at y 380. Day boxes sit
        /// eight per line, 70 pixels apart, with TabIndex 1 to 31, and the totals follow with 32 to
        /// 38. Renaming a control here breaks its link to the field.
        /// </summary>
        private void InitializeComponent()
        {
            this.dategraphLbl = new System.Windows.Forms.Label();
            this.dategraphDTxtBox = new DateTextBox.DateTextBox();
            this.graphLbl = new System.Windows.Forms.Label();
            this.graphTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.d1Lbl = new System.Windows.Forms.Label();
            this.d1TxtBox = new System.Windows.Forms.TextBox();
            this.d2Lbl = new System.Windows.Forms.Label();
            this.d2TxtBox = new System.Windows.Forms.TextBox();
            this.d3Lbl = new System.Windows.Forms.Label();
            this.d3TxtBox = new System.Windows.Forms.TextBox();
            this.d4Lbl = new System.Windows.Forms.Label();
            this.d4TxtBox = new System.Windows.Forms.TextBox();
            this.d5Lbl = new System.Windows.Forms.Label();
            this.d5TxtBox = new System.Windows.Forms.TextBox();
            this.d6Lbl = new System.Windows.Forms.Label();
            this.d6TxtBox = new System.Windows.Forms.TextBox();
            this.d7Lbl = new System.Windows.Forms.Label();
            this.d7TxtBox = new System.Windows.Forms.TextBox();
            this.d8Lbl = new System.Windows.Forms.Label();
            this.d8TxtBox = new System.Windows.Forms.TextBox();
            this.d9Lbl = new System.Windows.Forms.Label();
            this.d9TxtBox = new System.Windows.Forms.TextBox();
            this.d10Lbl = new System.Windows.Forms.Label();
            this.d10TxtBox = new System.Windows.Forms.TextBox();
            this.d11Lbl = new System.Windows.Forms.Label();
            this.d11TxtBox = new System.Windows.Forms.TextBox();
            this.d12Lbl = new System.Windows.Forms.Label();
            this.d12TxtBox = new System.Windows.Forms.TextBox();
            this.d13Lbl = new System.Windows.Forms.Label();
            this.d13TxtBox = new System.Windows.Forms.TextBox();
            this.d14Lbl = new System.Windows.Forms.Label();
            this.d14TxtBox = new System.Windows.Forms.TextBox();
            this.d15Lbl = new System.Windows.Forms.Label();
            this.d15TxtBox = new System.Windows.Forms.TextBox();
            this.d16Lbl = new System.Windows.Forms.Label();
            this.d16TxtBox = new System.Windows.Forms.TextBox();
            this.d17Lbl = new System.Windows.Forms.Label();
            this.d17TxtBox = new System.Windows.Forms.TextBox();
            this.d18Lbl = new System.Windows.Forms.Label();
            this.d18TxtBox = new System.Windows.Forms.TextBox();
            this.d19Lbl = new System.Windows.Forms.Label();
            this.d19TxtBox = new System.Windows.Forms.TextBox();
            this.d20Lbl = new System.Windows.Forms.Label();
            this.d20TxtBox = new System.Windows.Forms.TextBox();
            this.d21Lbl = new System.Windows.Forms.Label();
            this.d21TxtBox = new System.Windows.Forms.TextBox();
            this.d22Lbl = new System.Windows.Forms.Label();
            this.d22TxtBox = new System.Windows.Forms.TextBox();
            this.d23Lbl = new System.Windows.Forms.Label();
            this.d23TxtBox = new System.Windows.Forms.TextBox();
            this.d24Lbl = new System.Windows.Forms.Label();
            this.d24TxtBox = new System.Windows.Forms.TextBox();
            this.d25Lbl = new System.Windows.Forms.Label();
            this.d25TxtBox = new System.Windows.Forms.TextBox();
            this.d26Lbl = new System.Windows.Forms.Label();
            this.d26TxtBox = new System.Windows.Forms.TextBox();
            this.d27Lbl = new System.Windows.Forms.Label();
            this.d27TxtBox = new System.Windows.Forms.TextBox();
            this.d28Lbl = new System.Windows.Forms.Label();
            this.d28TxtBox = new System.Windows.Forms.TextBox();
            this.d29Lbl = new System.Windows.Forms.Label();
            this.d29TxtBox = new System.Windows.Forms.TextBox();
            this.d30Lbl = new System.Windows.Forms.Label();
            this.d30TxtBox = new System.Windows.Forms.TextBox();
            this.d31Lbl = new System.Windows.Forms.Label();
            this.d31TxtBox = new System.Windows.Forms.TextBox();
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.vacationdaysLbl = new System.Windows.Forms.Label();
            this.vacationdaysTxtBox = new System.Windows.Forms.TextBox();
            this.hospitaldaysLbl = new System.Windows.Forms.Label();
            this.hospitaldaysTxtBox = new System.Windows.Forms.TextBox();
            this.admvacationdaysLbl = new System.Windows.Forms.Label();
            this.admvacationdaysTxtBox = new System.Windows.Forms.TextBox();
            this.holidayhoursLbl = new System.Windows.Forms.Label();
            this.holidayhoursTxtBox = new System.Windows.Forms.TextBox();
            this.nighthoursLbl = new System.Windows.Forms.Label();
            this.nighthoursTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 380);
            this.buttonsPanel.Size = new System.Drawing.Size(590, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.dategraphLbl);
            this.dataPanel.Controls.Add(this.dategraphDTxtBox);
            this.dataPanel.Controls.Add(this.graphLbl);
            this.dataPanel.Controls.Add(this.graphTxtBox);
            this.dataPanel.Controls.Add(this.d1Lbl);
            this.dataPanel.Controls.Add(this.d1TxtBox);
            this.dataPanel.Controls.Add(this.d2Lbl);
            this.dataPanel.Controls.Add(this.d2TxtBox);
            this.dataPanel.Controls.Add(this.d3Lbl);
            this.dataPanel.Controls.Add(this.d3TxtBox);
            this.dataPanel.Controls.Add(this.d4Lbl);
            this.dataPanel.Controls.Add(this.d4TxtBox);
            this.dataPanel.Controls.Add(this.d5Lbl);
            this.dataPanel.Controls.Add(this.d5TxtBox);
            this.dataPanel.Controls.Add(this.d6Lbl);
            this.dataPanel.Controls.Add(this.d6TxtBox);
            this.dataPanel.Controls.Add(this.d7Lbl);
            this.dataPanel.Controls.Add(this.d7TxtBox);
            this.dataPanel.Controls.Add(this.d8Lbl);
            this.dataPanel.Controls.Add(this.d8TxtBox);
            this.dataPanel.Controls.Add(this.d9Lbl);
            this.dataPanel.Controls.Add(this.d9TxtBox);
            this.dataPanel.Controls.Add(this.d10Lbl);
            this.dataPanel.Controls.Add(this.d10TxtBox);
            this.dataPanel.Controls.Add(this.d11Lbl);
            this.dataPanel.Controls.Add(this.d11TxtBox);
            this.dataPanel.Controls.Add(this.d12Lbl);
            this.dataPanel.Controls.Add(this.d12TxtBox);
            this.dataPanel.Controls.Add(this.d13Lbl);
            this.dataPanel.Controls.Add(this.d13TxtBox);
            this.dataPanel.Controls.Add(this.d14Lbl);
            this.dataPanel.Controls.Add(this.d14TxtBox);
            this.dataPanel.Controls.Add(this.d15Lbl);
            this.dataPanel.Controls.Add(this.d15TxtBox);
            this.dataPanel.Controls.Add(this.d16Lbl);
            this.dataPanel.Controls.Add(this.d16TxtBox);
            this.dataPanel.Controls.Add(this.d17Lbl);
            this.dataPanel.Controls.Add(this.d17TxtBox);
            this.dataPanel.Controls.Add(this.d18Lbl);
            this.dataPanel.Controls.Add(this.d18TxtBox);
            this.dataPanel.Controls.Add(this.d19Lbl);
            this.dataPanel.Controls.Add(this.d19TxtBox);
            this.dataPanel.Controls.Add(this.d20Lbl);
            this.dataPanel.Controls.Add(this.d20TxtBox);
            this.dataPanel.Controls.Add(this.d21Lbl);
            this.dataPanel.Controls.Add(this.d21TxtBox);
            this.dataPanel.Controls.Add(this.d22Lbl);
            this.dataPanel.Controls.Add(this.d22TxtBox);
            this.dataPanel.Controls.Add(this.d23Lbl);
            this.dataPanel.Controls.Add(this.d23TxtBox);
            this.dataPanel.Controls.Add(this.d24Lbl);
            this.dataPanel.Controls.Add(this.d24TxtBox);
            this.dataPanel.Controls.Add(this.d25Lbl);
            this.dataPanel.Controls.Add(this.d25TxtBox);
            this.dataPanel.Controls.Add(this.d26Lbl);
            this.dataPanel.Controls.Add(this.d26TxtBox);
            this.dataPanel.Controls.Add(this.d27Lbl);
            this.dataPanel.Controls.Add(this.d27TxtBox);
            this.dataPanel.Controls.Add(this.d28Lbl);
            this.dataPanel.Controls.Add(this.d28TxtBox);
            this.dataPanel.Controls.Add(this.d29Lbl);
            this.dataPanel.Controls.Add(this.d29TxtBox);
            this.dataPanel.Controls.Add(this.d30Lbl);
            this.dataPanel.Controls.Add(this.d30TxtBox);
            this.dataPanel.Controls.Add(this.d31Lbl);
            this.dataPanel.Controls.Add(this.d31TxtBox);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Controls.Add(this.vacationdaysLbl);
            this.dataPanel.Controls.Add(this.vacationdaysTxtBox);
            this.dataPanel.Controls.Add(this.hospitaldaysLbl);
            this.dataPanel.Controls.Add(this.hospitaldaysTxtBox);
            this.dataPanel.Controls.Add(this.admvacationdaysLbl);
            this.dataPanel.Controls.Add(this.admvacationdaysTxtBox);
            this.dataPanel.Controls.Add(this.holidayhoursLbl);
            this.dataPanel.Controls.Add(this.holidayhoursTxtBox);
            this.dataPanel.Controls.Add(this.nighthoursLbl);
            this.dataPanel.Controls.Add(this.nighthoursTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(590, 443);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(180, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(310, 17);
            // 
            // dategraphLbl
            // 
            this.dategraphLbl.AutoSize = true;
            this.dategraphLbl.Location = new System.Drawing.Point(10, 13);
            this.dategraphLbl.Name = "dategraphLbl";
            this.dategraphLbl.Size = new System.Drawing.Size(60, 18);
            this.dategraphLbl.Text = "Місяць";
            // 
            // dategraphDTxtBox
            // 
            this.dategraphDTxtBox.AutoSize = true;
            this.dategraphDTxtBox.Location = new System.Drawing.Point(120, 6);
            this.dategraphDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dategraphDTxtBox.Name = "dategraphDTxtBox";
            this.dategraphDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dategraphDTxtBox.TabIndex = 0;
            this.dategraphDTxtBox.TextValue = "";
            // 
            // graphLbl
            // 
            this.graphLbl.AutoSize = true;
            this.graphLbl.Location = new System.Drawing.Point(250, 12);
            this.graphLbl.Name = "graphLbl";
            this.graphLbl.Text = "Графік";
            // 
            // graphTxtBox
            // 
            this.graphTxtBox.Location = new System.Drawing.Point(320, 8);
            this.graphTxtBox.Name = "graphTxtBox";
            this.graphTxtBox.ReadOnly = true;
            this.graphTxtBox.Size = new System.Drawing.Size(250, 26);
            this.graphTxtBox.TextValue = "";
            this.graphTxtBox.Click += new System.EventHandler(this.graphTxtBox_Click);
            // 
            // d1Lbl
            // 
            this.d1Lbl.AutoSize = true;
            this.d1Lbl.Location = new System.Drawing.Point(10, 50);
            this.d1Lbl.Name = "d1Lbl";
            this.d1Lbl.Size = new System.Drawing.Size(30, 18);
            this.d1Lbl.Text = "1";
            // 
            // d1TxtBox
            // 
            this.d1TxtBox.Location = new System.Drawing.Point(10, 70);
            this.d1TxtBox.Name = "d1TxtBox";
            this.d1TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d1TxtBox.TabIndex = 1;
            // 
            // d2Lbl
            // 
            this.d2Lbl.AutoSize = true;
            this.d2Lbl.Location = new System.Drawing.Point(80, 50);
            this.d2Lbl.Name = "d2Lbl";
            this.d2Lbl.Size = new System.Drawing.Size(30, 18);
            this.d2Lbl.Text = "2";
            // 
            // d2TxtBox
            // 
            this.d2TxtBox.Location = new System.Drawing.Point(80, 70);
            this.d2TxtBox.Name = "d2TxtBox";
            this.d2TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d2TxtBox.TabIndex = 2;
            // 
            // d3Lbl
            // 
            this.d3Lbl.AutoSize = true;
            this.d3Lbl.Location = new System.Drawing.Point(150, 50);
            this.d3Lbl.Name = "d3Lbl";
            this.d3Lbl.Size = new System.Drawing.Size(30, 18);
            this.d3Lbl.Text = "3";
            // 
            // d3TxtBox
            // 
            this.d3TxtBox.Location = new System.Drawing.Point(150, 70);
            this.d3TxtBox.Name = "d3TxtBox";
            this.d3TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d3TxtBox.TabIndex = 3;
            // 
            // d4Lbl
            // 
            this.d4Lbl.AutoSize = true;
            this.d4Lbl.Location = new System.Drawing.Point(220, 50);
            this.d4Lbl.Name = "d4Lbl";
            this.d4Lbl.Size = new System.Drawing.Size(30, 18);
            this.d4Lbl.Text = "4";
            // 
            // d4TxtBox
            // 
            this.d4TxtBox.Location = new System.Drawing.Point(220, 70);
            this.d4TxtBox.Name = "d4TxtBox";
            this.d4TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d4TxtBox.TabIndex = 4;
            // 
            // d5Lbl
            // 
            this.d5Lbl.AutoSize = true;
            this.d5Lbl.Location = new System.Drawing.Point(290, 50);
            this.d5Lbl.Name = "d5Lbl";
            this.d5Lbl.Size = new System.Drawing.Size(30, 18);
            this.d5Lbl.Text = "5";
            // 
            // d5TxtBox
            // 
            this.d5TxtBox.Location = new System.Drawing.Point(290, 70);
            this.d5TxtBox.Name = "d5TxtBox";
            this.d5TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d5TxtBox.TabIndex = 5;
            // 
            // d6Lbl
            // 
            this.d6Lbl.AutoSize = true;
            this.d6Lbl.Location = new System.Drawing.Point(360, 50);
            this.d6Lbl.Name = "d6Lbl";
            this.d6Lbl.Size = new System.Drawing.Size(30, 18);
            this.d6Lbl.Text = "6";
            // 
            // d6TxtBox
            // 
            this.d6TxtBox.Location = new System.Drawing.Point(360, 70);
            this.d6TxtBox.Name = "d6TxtBox";
            this.d6TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d6TxtBox.TabIndex = 6;
            // 
            // d7Lbl
            // 
            this.d7Lbl.AutoSize = true;
            this.d7Lbl.Location = new System.Drawing.Point(430, 50);
            this.d7Lbl.Name = "d7Lbl";
            this.d7Lbl.Size = new System.Drawing.Size(30, 18);
            this.d7Lbl.Text = "7";
            // 
            // d7TxtBox
            // 
            this.d7TxtBox.Location = new System.Drawing.Point(430, 70);
            this.d7TxtBox.Name = "d7TxtBox";
            this.d7TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d7TxtBox.TabIndex = 7;
            // 
            // d8Lbl
            // 
            this.d8Lbl.AutoSize = true;
            this.d8Lbl.Location = new System.Drawing.Point(500, 50);
            this.d8Lbl.Name = "d8Lbl";
            this.d8Lbl.Size = new System.Drawing.Size(30, 18);
            this.d8Lbl.Text = "8";
            // 
            // d8TxtBox
            // 
            this.d8TxtBox.Location = new System.Drawing.Point(500, 70);
            this.d8TxtBox.Name = "d8TxtBox";
            this.d8TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d8TxtBox.TabIndex = 8;
            // 
            // d9Lbl
            // 
            this.d9Lbl.AutoSize = true;
            this.d9Lbl.Location = new System.Drawing.Point(10, 100);
            this.d9Lbl.Name = "d9Lbl";
            this.d9Lbl.Size = new System.Drawing.Size(30, 18);
            this.d9Lbl.Text = "9";
            // 
            // d9TxtBox
            // 
            this.d9TxtBox.Location = new System.Drawing.Point(10, 120);
            this.d9TxtBox.Name = "d9TxtBox";
            this.d9TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d9TxtBox.TabIndex = 9;
            // 
            // d10Lbl
            // 
            this.d10Lbl.AutoSize = true;
            this.d10Lbl.Location = new System.Drawing.Point(80, 100);
            this.d10Lbl.Name = "d10Lbl";
            this.d10Lbl.Size = new System.Drawing.Size(30, 18);
            this.d10Lbl.Text = "10";
            // 
            // d10TxtBox
            // 
            this.d10TxtBox.Location = new System.Drawing.Point(80, 120);
            this.d10TxtBox.Name = "d10TxtBox";
            this.d10TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d10TxtBox.TabIndex = 10;
            // 
            // d11Lbl
            // 
            this.d11Lbl.AutoSize = true;
            this.d11Lbl.Location = new System.Drawing.Point(150, 100);
            this.d11Lbl.Name = "d11Lbl";
            this.d11Lbl.Size = new System.Drawing.Size(30, 18);
            this.d11Lbl.Text = "11";
            // 
            // d11TxtBox
            // 
            this.d11TxtBox.Location = new System.Drawing.Point(150, 120);
            this.d11TxtBox.Name = "d11TxtBox";
            this.d11TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d11TxtBox.TabIndex = 11;
            // 
            // d12Lbl
            // 
            this.d12Lbl.AutoSize = true;
            this.d12Lbl.Location = new System.Drawing.Point(220, 100);
            this.d12Lbl.Name = "d12Lbl";
            this.d12Lbl.Size = new System.Drawing.Size(30, 18);
            this.d12Lbl.Text = "12";
            // 
            // d12TxtBox
            // 
            this.d12TxtBox.Location = new System.Drawing.Point(220, 120);
            this.d12TxtBox.Name = "d12TxtBox";
            this.d12TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d12TxtBox.TabIndex = 12;
            // 
            // d13Lbl
            // 
            this.d13Lbl.AutoSize = true;
            this.d13Lbl.Location = new System.Drawing.Point(290, 100);
            this.d13Lbl.Name = "d13Lbl";
            this.d13Lbl.Size = new System.Drawing.Size(30, 18);
            this.d13Lbl.Text = "13";
            // 
            // d13TxtBox
            // 
            this.d13TxtBox.Location = new System.Drawing.Point(290, 120);
            this.d13TxtBox.Name = "d13TxtBox";
            this.d13TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d13TxtBox.TabIndex = 13;
            // 
            // d14Lbl
            // 
            this.d14Lbl.AutoSize = true;
            this.d14Lbl.Location = new System.Drawing.Point(360, 100);
            this.d14Lbl.Name = "d14Lbl";
            this.d14Lbl.Size = new System.Drawing.Size(30, 18);
            this.d14Lbl.Text = "14";
            // 
            // d14TxtBox
            // 
            this.d14TxtBox.Location = new System.Drawing.Point(360, 120);
            this.d14TxtBox.Name = "d14TxtBox";
            this.d14TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d14TxtBox.TabIndex = 14;
            // 
            // d15Lbl
            // 
            this.d15Lbl.AutoSize = true;
            this.d15Lbl.Location = new System.Drawing.Point(430, 100);
            this.d15Lbl.Name = "d15Lbl";
            this.d15Lbl.Size = new System.Drawing.Size(30, 18);
            this.d15Lbl.Text = "15";
            // 
            // d15TxtBox
            // 
            this.d15TxtBox.Location = new System.Drawing.Point(430, 120);
            this.d15TxtBox.Name = "d15TxtBox";
            this.d15TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d15TxtBox.TabIndex = 15;
            // 
            // d16Lbl
            // 
            this.d16Lbl.AutoSize = true;
            this.d16Lbl.Location = new System.Drawing.Point(500, 100);
            this.d16Lbl.Name = "d16Lbl";
            this.d16Lbl.Size = new System.Drawing.Size(30, 18);
            this.d16Lbl.Text = "16";
            // 
            // d16TxtBox
            // 
            this.d16TxtBox.Location = new System.Drawing.Point(500, 120);
            this.d16TxtBox.Name = "d16TxtBox";
            this.d16TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d16TxtBox.TabIndex = 16;
            // 
            // d17Lbl
            // 
            this.d17Lbl.AutoSize = true;
            this.d17Lbl.Location = new System.Drawing.Point(10, 150);
            this.d17Lbl.Name = "d17Lbl";
            this.d17Lbl.Size = new System.Drawing.Size(30, 18);
            this.d17Lbl.Text = "17";
            // 
            // d17TxtBox
            // 
            this.d17TxtBox.Location = new System.Drawing.Point(10, 170);
            this.d17TxtBox.Name = "d17TxtBox";
            this.d17TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d17TxtBox.TabIndex = 17;
            // 
            // d18Lbl
            // 
            this.d18Lbl.AutoSize = true;
            this.d18Lbl.Location = new System.Drawing.Point(80, 150);
            this.d18Lbl.Name = "d18Lbl";
            this.d18Lbl.Size = new System.Drawing.Size(30, 18);
            this.d18Lbl.Text = "18";
            // 
            // d18TxtBox
            // 
            this.d18TxtBox.Location = new System.Drawing.Point(80, 170);
            this.d18TxtBox.Name = "d18TxtBox";
            this.d18TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d18TxtBox.TabIndex = 18;
            // 
            // d19Lbl
            // 
            this.d19Lbl.AutoSize = true;
            this.d19Lbl.Location = new System.Drawing.Point(150, 150);
            this.d19Lbl.Name = "d19Lbl";
            this.d19Lbl.Size = new System.Drawing.Size(30, 18);
            this.d19Lbl.Text = "19";
            // 
            // d19TxtBox
            // 
            this.d19TxtBox.Location = new System.Drawing.Point(150, 170);
            this.d19TxtBox.Name = "d19TxtBox";
            this.d19TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d19TxtBox.TabIndex = 19;
            // 
            // d20Lbl
            // 
            this.d20Lbl.AutoSize = true;
            this.d20Lbl.Location = new System.Drawing.Point(220, 150);
            this.d20Lbl.Name = "d20Lbl";
            this.d20Lbl.Size = new System.Drawing.Size(30, 18);
            this.d20Lbl.Text = "20";
            // 
            // d20TxtBox
            // 
            this.d20TxtBox.Location = new System.Drawing.Point(220, 170);
            this.d20TxtBox.Name = "d20TxtBox";
            this.d20TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d20TxtBox.TabIndex = 20;
            // 
            // d21Lbl
            // 
            this.d21Lbl.AutoSize = true;
            this.d21Lbl.Location = new System.Drawing.Point(290, 150);
            this.d21Lbl.Name = "d21Lbl";
            this.d21Lbl.Size = new System.Drawing.Size(30, 18);
            this.d21Lbl.Text = "21";
            // 
            // d21TxtBox
            // 
            this.d21TxtBox.Location = new System.Drawing.Point(290, 170);
            this.d21TxtBox.Name = "d21TxtBox";
            this.d21TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d21TxtBox.TabIndex = 21;
            // 
            // d22Lbl
            // 
            this.d22Lbl.AutoSize = true;
            this.d22Lbl.Location = new System.Drawing.Point(360, 150);
            this.d22Lbl.Name = "d22Lbl";
            this.d22Lbl.Size = new System.Drawing.Size(30, 18);
            this.d22Lbl.Text = "22";
            // 
            // d22TxtBox
            // 
            this.d22TxtBox.Location = new System.Drawing.Point(360, 170);
            this.d22TxtBox.Name = "d22TxtBox";
            this.d22TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d22TxtBox.TabIndex = 22;
            // 
            // d23Lbl
            // 
            this.d23Lbl.AutoSize = true;
            this.d23Lbl.Location = new System.Drawing.Point(430, 150);
            this.d23Lbl.Name = "d23Lbl";
            this.d23Lbl.Size = new System.Drawing.Size(30, 18);
            this.d23Lbl.Text = "23";
            // 
            // d23TxtBox
            // 
            this.d23TxtBox.Location = new System.Drawing.Point(430, 170);
            this.d23TxtBox.Name = "d23TxtBox";
            this.d23TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d23TxtBox.TabIndex = 23;
            // 
            // d24Lbl
            // 
            this.d24Lbl.AutoSize = true;
            this.d24Lbl.Location = new System.Drawing.Point(500, 150);
            this.d24Lbl.Name = "d24Lbl";
            this.d24Lbl.Size = new System.Drawing.Size(30, 18);
            this.d24Lbl.Text = "24";
            // 
            // d24TxtBox
            // 
            this.d24TxtBox.Location = new System.Drawing.Point(500, 170);
            this.d24TxtBox.Name = "d24TxtBox";
            this.d24TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d24TxtBox.TabIndex = 24;
            // 
            // d25Lbl
            // 
            this.d25Lbl.AutoSize = true;
            this.d25Lbl.Location = new System.Drawing.Point(10, 200);
            this.d25Lbl.Name = "d25Lbl";
            this.d25Lbl.Size = new System.Drawing.Size(30, 18);
            this.d25Lbl.Text = "25";
            // 
            // d25TxtBox
            // 
            this.d25TxtBox.Location = new System.Drawing.Point(10, 220);
            this.d25TxtBox.Name = "d25TxtBox";
            this.d25TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d25TxtBox.TabIndex = 25;
            // 
            // d26Lbl
            // 
            this.d26Lbl.AutoSize = true;
            this.d26Lbl.Location = new System.Drawing.Point(80, 200);
            this.d26Lbl.Name = "d26Lbl";
            this.d26Lbl.Size = new System.Drawing.Size(30, 18);
            this.d26Lbl.Text = "26";
            // 
            // d26TxtBox
            // 
            this.d26TxtBox.Location = new System.Drawing.Point(80, 220);
            this.d26TxtBox.Name = "d26TxtBox";
            this.d26TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d26TxtBox.TabIndex = 26;
            // 
            // d27Lbl
            // 
            this.d27Lbl.AutoSize = true;
            this.d27Lbl.Location = new System.Drawing.Point(150, 200);
            this.d27Lbl.Name = "d27Lbl";
            this.d27Lbl.Size = new System.Drawing.Size(30, 18);
            this.d27Lbl.Text = "27";
            // 
            // d27TxtBox
            // 
            this.d27TxtBox.Location = new System.Drawing.Point(150, 220);
            this.d27TxtBox.Name = "d27TxtBox";
            this.d27TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d27TxtBox.TabIndex = 27;
            // 
            // d28Lbl
            // 
            this.d28Lbl.AutoSize = true;
            this.d28Lbl.Location = new System.Drawing.Point(220, 200);
            this.d28Lbl.Name = "d28Lbl";
            this.d28Lbl.Size = new System.Drawing.Size(30, 18);
            this.d28Lbl.Text = "28";
            // 
            // d28TxtBox
            // 
            this.d28TxtBox.Location = new System.Drawing.Point(220, 220);
            this.d28TxtBox.Name = "d28TxtBox";
            this.d28TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d28TxtBox.TabIndex = 28;
            // 
            // d29Lbl
            // 
            this.d29Lbl.AutoSize = true;
            this.d29Lbl.Location = new System.Drawing.Point(290, 200);
            this.d29Lbl.Name = "d29Lbl";
            this.d29Lbl.Size = new System.Drawing.Size(30, 18);
            this.d29Lbl.Text = "29";
            // 
            // d29TxtBox
            // 
            this.d29TxtBox.Location = new System.Drawing.Point(290, 220);
            this.d29TxtBox.Name = "d29TxtBox";
            this.d29TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d29TxtBox.TabIndex = 29;
            // 
            // d30Lbl
            // 
            this.d30Lbl.AutoSize = true;
            this.d30Lbl.Location = new System.Drawing.Point(360, 200);
            this.d30Lbl.Name = "d30Lbl";
            this.d30Lbl.Size = new System.Drawing.Size(30, 18);
            this.d30Lbl.Text = "30";
            // 
            // d30TxtBox
            // 
            this.d30TxtBox.Location = new System.Drawing.Point(360, 220);
            this.d30TxtBox.Name = "d30TxtBox";
            this.d30TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d30TxtBox.TabIndex = 30;
            // 
            // d31Lbl
            // 
            this.d31Lbl.AutoSize = true;
            this.d31Lbl.Location = new System.Drawing.Point(430, 200);
            this.d31Lbl.Name = "d31Lbl";
            this.d31Lbl.Size = new System.Drawing.Size(30, 18);
            this.d31Lbl.Text = "31";
            // 
            // d31TxtBox
            // 
            this.d31TxtBox.Location = new System.Drawing.Point(430, 220);
            this.d31TxtBox.Name = "d31TxtBox";
            this.d31TxtBox.Size = new System.Drawing.Size(55, 24);
            this.d31TxtBox.TabIndex = 31;
            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(10, 263);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Size = new System.Drawing.Size(150, 18);
            this.workdaysLbl.Text = "Роб. дні";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(180, 260);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(80, 24);
            this.workdaysTxtBox.TabIndex = 32;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(300, 263);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Size = new System.Drawing.Size(150, 18);
            this.workhoursLbl.Text = "Роб. години";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(470, 260);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(80, 24);
            this.workhoursTxtBox.TabIndex = 33;
            // 
            // vacationdaysLbl
            // 
            this.vacationdaysLbl.AutoSize = true;
            this.vacationdaysLbl.Location = new System.Drawing.Point(10, 293);
            this.vacationdaysLbl.Name = "vacationdaysLbl";
            this.vacationdaysLbl.Size = new System.Drawing.Size(150, 18);
            this.vacationdaysLbl.Text = "Дні відпустки";
            // 
            // vacationdaysTxtBox
            // 
            this.vacationdaysTxtBox.Location = new System.Drawing.Point(180, 290);
            this.vacationdaysTxtBox.Name = "vacationdaysTxtBox";
            this.vacationdaysTxtBox.Size = new System.Drawing.Size(80, 24);
            this.vacationdaysTxtBox.TabIndex = 34;
            // 
            // hospitaldaysLbl
            // 
            this.hospitaldaysLbl.AutoSize = true;
            this.hospitaldaysLbl.Location = new System.Drawing.Point(300, 293);
            this.hospitaldaysLbl.Name = "hospitaldaysLbl";
            this.hospitaldaysLbl.Size = new System.Drawing.Size(150, 18);
            this.hospitaldaysLbl.Text = "Дні лікарняного";
            // 
            // hospitaldaysTxtBox
            // 
            this.hospitaldaysTxtBox.Location = new System.Drawing.Point(470, 290);
            this.hospitaldaysTxtBox.Name = "hospitaldaysTxtBox";
            this.hospitaldaysTxtBox.Size = new System.Drawing.Size(80, 24);
            this.hospitaldaysTxtBox.TabIndex = 35;
            // 
            // admvacationdaysLbl
            // 
            this.admvacationdaysLbl.AutoSize = true;
            this.admvacationdaysLbl.Location = new System.Drawing.Point(10, 323);
            this.admvacationdaysLbl.Name = "admvacationdaysLbl";
            this.admvacationdaysLbl.Size = new System.Drawing.Size(150, 18);
            this.admvacationdaysLbl.Text = "Дні адм. відпустки";
            // 
            // admvacationdaysTxtBox
            // 
            this.admvacationdaysTxtBox.Location = new System.Drawing.Point(180, 320);
            this.admvacationdaysTxtBox.Name = "admvacationdaysTxtBox";
            this.admvacationdaysTxtBox.Size = new System.Drawing.Size(80, 24);
            this.admvacationdaysTxtBox.TabIndex = 36;
            // 
            // holidayhoursLbl
            // 
            this.holidayhoursLbl.AutoSize = true;
            this.holidayhoursLbl.Location = new System.Drawing.Point(300, 323);
            this.holidayhoursLbl.Name = "holidayhoursLbl";
            this.holidayhoursLbl.Size = new System.Drawing.Size(150, 18);
            this.holidayhoursLbl.Text = "Святкові години";
            // 
            // holidayhoursTxtBox
            // 
            this.holidayhoursTxtBox.Location = new System.Drawing.Point(470, 320);
            this.holidayhoursTxtBox.Name = "holidayhoursTxtBox";
            this.holidayhoursTxtBox.Size = new System.Drawing.Size(80, 24);
            this.holidayhoursTxtBox.TabIndex = 37;
            // 
            // nighthoursLbl
            // 
            this.nighthoursLbl.AutoSize = true;
            this.nighthoursLbl.Location = new System.Drawing.Point(10, 353);
            this.nighthoursLbl.Name = "nighthoursLbl";
            this.nighthoursLbl.Size = new System.Drawing.Size(150, 18);
            this.nighthoursLbl.Text = "Нічні години";
            // 
            // nighthoursTxtBox
            // 
            this.nighthoursTxtBox.Location = new System.Drawing.Point(180, 350);
            this.nighthoursTxtBox.Name = "nighthoursTxtBox";
            this.nighthoursTxtBox.Size = new System.Drawing.Size(80, 24);
            this.nighthoursTxtBox.TabIndex = 38;
            // 
            // TabelAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 443);
            this.Name = "TabelAddEditForm";
            this.Text = "Табель";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
