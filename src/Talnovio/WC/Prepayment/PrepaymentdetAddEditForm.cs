/*
 * Edits one employee's advance row: the employee, chosen through a selection dialog, the advance
 * amount, income tax, military levy, professional contributions, social contribution sums split by
 * category, and the amount to pay out. The full constructor builds the controls, loads links and
 * binds the controls to the active row, then applies the two flags. Clicking the employee box
 * opens the selection dialog unless the box has been made read-only.
 */
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Prepayment
{
    /// <summary>
    /// Per-employee advance editor; the two bool flags in the richer constructor lock the employee
    /// picker and the amount fields independently.
    /// </summary>
    public class PrepaymentdetAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// This constructor neither binds a row nor applies the flags, so every field stays
        /// enabled.
        /// </summary>
        public PrepaymentdetAddEditForm()
            : base()
        {
            InitializeComponent(); 
        }
        public PrepaymentdetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, bool isEditSotr, bool isEditRec)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it binds controls that must already exist;
            // the flags are applied only after binding.
            setFillingAddEditingProperies(activeRow);
            // isEditSotr only blocks picking a new employee; the click handler checks ReadOnly, so
            // this flag is what gates selectValue.
            fioTxtBox.ReadOnly = !isEditSotr;
            // When isEditRec is false, every value box below is disabled.
            sTxtBox.Enabled = isEditRec;

            sumpntaxTxtBox.Enabled = isEditRec;
            
            // sumesvtaxTxtBox and the four breakdown boxes below are hidden by the designer, yet
            // they still receive the flag, so showing them later keeps the lock.
            sumesvtaxTxtBox.Enabled = isEditRec;
            sumesvchTxtBox.Enabled = isEditRec;

            // This also disables the employee picker when isEditRec is false, whatever isEditSotr
            // says, so both flags must be true for the employee to be changeable.
            fioTxtBox.Enabled = isEditRec;
            
            sforpayTxtBox.Enabled = isEditRec;
            wtaxTxtBox.Enabled = isEditRec;
            proftaxTxtBox.Enabled = isEditRec;

            sumesvtaxsickTxtBox.Enabled = isEditRec;
            sumesvtaxgeTxtBox.Enabled = isEditRec;
            sumesvtaxmeTxtBox.Enabled = isEditRec;
            sumesvtaxwcTxtBox.Enabled = isEditRec;

            // These visible category boxes sit on one row beside sumesvchTxtBox.
            sumesvchsickTxtBox.Enabled = isEditRec;
            sumesvchwcTxtBox.Enabled = isEditRec;
            smesvchmeTxtBox.Enabled = isEditRec;
            sumesvchdisabledTxtBox.Enabled = isEditRec;
        }

        #region Переопределенные методы
        /// <summary>
        /// Order matters: the base setup runs first, then links are loaded before properties are
        /// filled and controls are bound to the row.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Loads links from the database through the shared helper, with this form as the argument.
        /// </summary>
        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }
        #endregion

        #region События
        private void fioTxtBox_Click(object sender, EventArgs e)
        {
            // Clicking a read-only picker does nothing, so a locked employee cannot be replaced
            // through the selection dialog.
            if (fioTxtBox.ReadOnly == false)
			{
                // Selects from the SOTRUDNIK table by ID_SOTRUDNIK.
                selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
			}
        }
        #endregion

        #region Дизайнерский код
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The designer starts fioTxtBox with ReadOnly false and wires its Click to
        /// fioTxtBox_Click; the full constructor then overrides ReadOnly from isEditSotr.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.sTxtBox = new System.Windows.Forms.TextBox();
            this.sLbl = new System.Windows.Forms.Label();
            this.sumpntaxTxtBox = new System.Windows.Forms.TextBox();
            this.sumpntaxLbl = new System.Windows.Forms.Label();
            this.sumesvtaxTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvtaxLbl = new System.Windows.Forms.Label();
            this.sumesvchTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvchLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.sforpayTxtBox = new System.Windows.Forms.TextBox();
            this.sforpayLbl = new System.Windows.Forms.Label();
            this.captionesvflLbl = new System.Windows.Forms.Label();
            this.sumesvtaxsickLbl = new System.Windows.Forms.Label();
            this.sumesvtaxsickTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvtaxgeLbl = new System.Windows.Forms.Label();
            this.sumesvtaxgeTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvtaxwcLbl = new System.Windows.Forms.Label();
            this.sumesvtaxwcTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvtaxmeLbl = new System.Windows.Forms.Label();
            this.sumesvtaxmeTxtBox = new System.Windows.Forms.TextBox();
            this.smesvchmeLbl = new System.Windows.Forms.Label();
            this.smesvchmeTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvchwcLbl = new System.Windows.Forms.Label();
            this.sumesvchwcTxtBox = new System.Windows.Forms.TextBox();
            this.sumesvchsickLbl = new System.Windows.Forms.Label();
            this.sumesvchsickTxtBox = new System.Windows.Forms.TextBox();
            this.captionesvchfl = new System.Windows.Forms.Label();
            this.sumesvchdisabledLbl = new System.Windows.Forms.Label();
            this.sumesvchdisabledTxtBox = new System.Windows.Forms.TextBox();
            this.wtaxTxtBox = new System.Windows.Forms.TextBox();
            this.wtaxLbl = new System.Windows.Forms.Label();
            this.proftaxTxtBox = new System.Windows.Forms.TextBox();
            this.proftaxLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 261);
            this.buttonsPanel.Size = new System.Drawing.Size(683, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.proftaxTxtBox);
            this.dataPanel.Controls.Add(this.proftaxLbl);
            this.dataPanel.Controls.Add(this.wtaxTxtBox);
            this.dataPanel.Controls.Add(this.wtaxLbl);
            this.dataPanel.Controls.Add(this.sumesvchdisabledLbl);
            this.dataPanel.Controls.Add(this.sumesvchdisabledTxtBox);
            this.dataPanel.Controls.Add(this.captionesvchfl);
            this.dataPanel.Controls.Add(this.smesvchmeLbl);
            this.dataPanel.Controls.Add(this.smesvchmeTxtBox);
            this.dataPanel.Controls.Add(this.sumesvchwcLbl);
            this.dataPanel.Controls.Add(this.sumesvchwcTxtBox);
            this.dataPanel.Controls.Add(this.sumesvchsickLbl);
            this.dataPanel.Controls.Add(this.sumesvchsickTxtBox);
            this.dataPanel.Controls.Add(this.sumesvtaxmeLbl);
            this.dataPanel.Controls.Add(this.sumesvtaxmeTxtBox);
            this.dataPanel.Controls.Add(this.sumesvtaxwcLbl);
            this.dataPanel.Controls.Add(this.sumesvtaxwcTxtBox);
            this.dataPanel.Controls.Add(this.sumesvtaxgeLbl);
            this.dataPanel.Controls.Add(this.sumesvtaxgeTxtBox);
            this.dataPanel.Controls.Add(this.sumesvtaxsickLbl);
            this.dataPanel.Controls.Add(this.sumesvtaxsickTxtBox);
            this.dataPanel.Controls.Add(this.captionesvflLbl);
            this.dataPanel.Controls.Add(this.sforpayTxtBox);
            this.dataPanel.Controls.Add(this.sforpayLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.sumesvchTxtBox);
            this.dataPanel.Controls.Add(this.sumesvchLbl);
            this.dataPanel.Controls.Add(this.sumesvtaxTxtBox);
            this.dataPanel.Controls.Add(this.sumesvtaxLbl);
            this.dataPanel.Controls.Add(this.sumpntaxTxtBox);
            this.dataPanel.Controls.Add(this.sumpntaxLbl);
            this.dataPanel.Controls.Add(this.sTxtBox);
            this.dataPanel.Controls.Add(this.sLbl);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Size = new System.Drawing.Size(683, 324);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(556, 11);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(617, 10);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(12, 9);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(98, 18);
            this.fioLbl.TabIndex = 5;
            this.fioLbl.Text = "Співробітник";
            // 
            // sTxtBox
            // 
            this.sTxtBox.Location = new System.Drawing.Point(153, 31);
            this.sTxtBox.Name = "sTxtBox";
            this.sTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sTxtBox.TabIndex = 8;
            // 
            // sLbl
            // 
            this.sLbl.AutoSize = true;
            this.sLbl.ForeColor = System.Drawing.Color.DarkBlue;
            this.sLbl.Location = new System.Drawing.Point(12, 34);
            this.sLbl.Name = "sLbl";
            this.sLbl.Size = new System.Drawing.Size(96, 18);
            this.sLbl.TabIndex = 7;
            this.sLbl.Text = "Сума авансу";
            // 
            // sumpntaxTxtBox
            // 
            this.sumpntaxTxtBox.Location = new System.Drawing.Point(153, 106);
            this.sumpntaxTxtBox.Name = "sumpntaxTxtBox";
            this.sumpntaxTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumpntaxTxtBox.TabIndex = 10;
            // 
            // sumpntaxLbl
            // 
            this.sumpntaxLbl.AutoSize = true;
            this.sumpntaxLbl.ForeColor = System.Drawing.Color.Red;
            this.sumpntaxLbl.Location = new System.Drawing.Point(12, 109);
            this.sumpntaxLbl.Name = "sumpntaxLbl";
            this.sumpntaxLbl.Size = new System.Drawing.Size(97, 18);
            this.sumpntaxLbl.TabIndex = 9;
            this.sumpntaxLbl.Text = "Сума ПДФО";
            // 
            // sumesvtaxTxtBox
            // 
            this.sumesvtaxTxtBox.Location = new System.Drawing.Point(153, 81);
            this.sumesvtaxTxtBox.Name = "sumesvtaxTxtBox";
            this.sumesvtaxTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvtaxTxtBox.TabIndex = 12;
            this.sumesvtaxTxtBox.Visible = false;
            // 
            // sumesvtaxLbl
            // 
            this.sumesvtaxLbl.AutoSize = true;
            this.sumesvtaxLbl.ForeColor = System.Drawing.Color.Crimson;
            this.sumesvtaxLbl.Location = new System.Drawing.Point(12, 84);
            this.sumesvtaxLbl.Name = "sumesvtaxLbl";
            this.sumesvtaxLbl.Size = new System.Drawing.Size(91, 18);
            this.sumesvtaxLbl.TabIndex = 11;
            this.sumesvtaxLbl.Text = "Сумма ЕСВ";
            this.sumesvtaxLbl.Visible = false;
            // 
            // sumesvchTxtBox
            // 
            this.sumesvchTxtBox.Location = new System.Drawing.Point(153, 196);
            this.sumesvchTxtBox.Name = "sumesvchTxtBox";
            this.sumesvchTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvchTxtBox.TabIndex = 14;
            // 
            // sumesvchLbl
            // 
            this.sumesvchLbl.AutoSize = true;
            this.sumesvchLbl.ForeColor = System.Drawing.Color.Green;
            this.sumesvchLbl.Location = new System.Drawing.Point(12, 199);
            this.sumesvchLbl.Name = "sumesvchLbl";
            this.sumesvchLbl.Size = new System.Drawing.Size(130, 18);
            this.sumesvchLbl.TabIndex = 13;
            this.sumesvchLbl.Text = "Сума ЄСВ НФЗП";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fioTxtBox.Location = new System.Drawing.Point(152, 4);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(469, 26);
            this.fioTxtBox.TabIndex = 15;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // sforpayTxtBox
            // 
            this.sforpayTxtBox.Location = new System.Drawing.Point(153, 221);
            this.sforpayTxtBox.Name = "sforpayTxtBox";
            this.sforpayTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sforpayTxtBox.TabIndex = 17;
            // 
            // sforpayLbl
            // 
            this.sforpayLbl.AutoSize = true;
            this.sforpayLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sforpayLbl.ForeColor = System.Drawing.Color.DarkBlue;
            this.sforpayLbl.Location = new System.Drawing.Point(12, 224);
            this.sforpayLbl.Name = "sforpayLbl";
            this.sforpayLbl.Size = new System.Drawing.Size(129, 18);
            this.sforpayLbl.TabIndex = 16;
            this.sforpayLbl.Text = "Сума до видачі";
            // 
            // captionesvflLbl
            // 
            this.captionesvflLbl.AutoSize = true;
            this.captionesvflLbl.Location = new System.Drawing.Point(177, 60);
            this.captionesvflLbl.Name = "captionesvflLbl";
            this.captionesvflLbl.Size = new System.Drawing.Size(32, 18);
            this.captionesvflLbl.TabIndex = 18;
            this.captionesvflLbl.Text = "ФЛ";
            this.captionesvflLbl.Visible = false;
            // 
            // sumesvtaxsickLbl
            // 
            this.sumesvtaxsickLbl.AutoSize = true;
            this.sumesvtaxsickLbl.Location = new System.Drawing.Point(277, 60);
            this.sumesvtaxsickLbl.Name = "sumesvtaxsickLbl";
            this.sumesvtaxsickLbl.Size = new System.Drawing.Size(31, 18);
            this.sumesvtaxsickLbl.TabIndex = 20;
            this.sumesvtaxsickLbl.Text = "Б\\л";
            this.sumesvtaxsickLbl.Visible = false;
            // 
            // sumesvtaxsickTxtBox
            // 
            this.sumesvtaxsickTxtBox.Location = new System.Drawing.Point(253, 81);
            this.sumesvtaxsickTxtBox.Name = "sumesvtaxsickTxtBox";
            this.sumesvtaxsickTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvtaxsickTxtBox.TabIndex = 19;
            this.sumesvtaxsickTxtBox.Visible = false;
            // 
            // sumesvtaxgeLbl
            // 
            this.sumesvtaxgeLbl.AutoSize = true;
            this.sumesvtaxgeLbl.Location = new System.Drawing.Point(373, 60);
            this.sumesvtaxgeLbl.Name = "sumesvtaxgeLbl";
            this.sumesvtaxgeLbl.Size = new System.Drawing.Size(59, 18);
            this.sumesvtaxgeLbl.TabIndex = 22;
            this.sumesvtaxgeLbl.Text = "Гос.сл.";
            this.sumesvtaxgeLbl.Visible = false;
            // 
            // sumesvtaxgeTxtBox
            // 
            this.sumesvtaxgeTxtBox.Location = new System.Drawing.Point(353, 81);
            this.sumesvtaxgeTxtBox.Name = "sumesvtaxgeTxtBox";
            this.sumesvtaxgeTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvtaxgeTxtBox.TabIndex = 21;
            this.sumesvtaxgeTxtBox.Visible = false;
            // 
            // sumesvtaxwcLbl
            // 
            this.sumesvtaxwcLbl.AutoSize = true;
            this.sumesvtaxwcLbl.Location = new System.Drawing.Point(477, 60);
            this.sumesvtaxwcLbl.Name = "sumesvtaxwcLbl";
            this.sumesvtaxwcLbl.Size = new System.Drawing.Size(40, 18);
            this.sumesvtaxwcLbl.TabIndex = 24;
            this.sumesvtaxwcLbl.Text = "ЦПХ";
            this.sumesvtaxwcLbl.Visible = false;
            // 
            // sumesvtaxwcTxtBox
            // 
            this.sumesvtaxwcTxtBox.Location = new System.Drawing.Point(453, 81);
            this.sumesvtaxwcTxtBox.Name = "sumesvtaxwcTxtBox";
            this.sumesvtaxwcTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvtaxwcTxtBox.TabIndex = 23;
            this.sumesvtaxwcTxtBox.Visible = false;
            // 
            // sumesvtaxmeLbl
            // 
            this.sumesvtaxmeLbl.AutoSize = true;
            this.sumesvtaxmeLbl.Location = new System.Drawing.Point(571, 60);
            this.sumesvtaxmeLbl.Name = "sumesvtaxmeLbl";
            this.sumesvtaxmeLbl.Size = new System.Drawing.Size(71, 18);
            this.sumesvtaxmeLbl.TabIndex = 26;
            this.sumesvtaxmeLbl.Text = "Атт.сост.";
            this.sumesvtaxmeLbl.Visible = false;
            // 
            // sumesvtaxmeTxtBox
            // 
            this.sumesvtaxmeTxtBox.Location = new System.Drawing.Point(553, 81);
            this.sumesvtaxmeTxtBox.Name = "sumesvtaxmeTxtBox";
            this.sumesvtaxmeTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvtaxmeTxtBox.TabIndex = 25;
            this.sumesvtaxmeTxtBox.Visible = false;
            // 
            // smesvchmeLbl
            // 
            this.smesvchmeLbl.AutoSize = true;
            this.smesvchmeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smesvchmeLbl.ForeColor = System.Drawing.Color.Green;
            this.smesvchmeLbl.Location = new System.Drawing.Point(556, 180);
            this.smesvchmeLbl.Name = "smesvchmeLbl";
            this.smesvchmeLbl.Size = new System.Drawing.Size(54, 13);
            this.smesvchmeLbl.TabIndex = 32;
            this.smesvchmeLbl.Text = "Військові";
            // 
            // smesvchmeTxtBox
            // 
            this.smesvchmeTxtBox.Location = new System.Drawing.Point(553, 196);
            this.smesvchmeTxtBox.Name = "smesvchmeTxtBox";
            this.smesvchmeTxtBox.Size = new System.Drawing.Size(98, 24);
            this.smesvchmeTxtBox.TabIndex = 31;
            // 
            // sumesvchwcLbl
            // 
            this.sumesvchwcLbl.AutoSize = true;
            this.sumesvchwcLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sumesvchwcLbl.ForeColor = System.Drawing.Color.Green;
            this.sumesvchwcLbl.Location = new System.Drawing.Point(460, 180);
            this.sumesvchwcLbl.Name = "sumesvchwcLbl";
            this.sumesvchwcLbl.Size = new System.Drawing.Size(30, 13);
            this.sumesvchwcLbl.TabIndex = 30;
            this.sumesvchwcLbl.Text = "ЦПХ";
            // 
            // sumesvchwcTxtBox
            // 
            this.sumesvchwcTxtBox.Location = new System.Drawing.Point(453, 196);
            this.sumesvchwcTxtBox.Name = "sumesvchwcTxtBox";
            this.sumesvchwcTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvchwcTxtBox.TabIndex = 29;
            // 
            // sumesvchsickLbl
            // 
            this.sumesvchsickLbl.AutoSize = true;
            this.sumesvchsickLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sumesvchsickLbl.ForeColor = System.Drawing.Color.Green;
            this.sumesvchsickLbl.Location = new System.Drawing.Point(357, 180);
            this.sumesvchsickLbl.Name = "sumesvchsickLbl";
            this.sumesvchsickLbl.Size = new System.Drawing.Size(65, 13);
            this.sumesvchsickLbl.TabIndex = 28;
            this.sumesvchsickLbl.Text = "Лікарняний";
            // 
            // sumesvchsickTxtBox
            // 
            this.sumesvchsickTxtBox.Location = new System.Drawing.Point(353, 196);
            this.sumesvchsickTxtBox.Name = "sumesvchsickTxtBox";
            this.sumesvchsickTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvchsickTxtBox.TabIndex = 27;
            // 
            // captionesvchfl
            // 
            this.captionesvchfl.AutoSize = true;
            this.captionesvchfl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.captionesvchfl.ForeColor = System.Drawing.Color.Green;
            this.captionesvchfl.Location = new System.Drawing.Point(156, 180);
            this.captionesvchfl.Name = "captionesvchfl";
            this.captionesvchfl.Size = new System.Drawing.Size(59, 13);
            this.captionesvchfl.TabIndex = 33;
            this.captionesvchfl.Text = "Службовці";
            // 
            // sumesvchdisabledLbl
            // 
            this.sumesvchdisabledLbl.AutoSize = true;
            this.sumesvchdisabledLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sumesvchdisabledLbl.ForeColor = System.Drawing.Color.Green;
            this.sumesvchdisabledLbl.Location = new System.Drawing.Point(257, 180);
            this.sumesvchdisabledLbl.Name = "sumesvchdisabledLbl";
            this.sumesvchdisabledLbl.Size = new System.Drawing.Size(48, 13);
            this.sumesvchdisabledLbl.TabIndex = 35;
            this.sumesvchdisabledLbl.Text = "Інваліди";
            // 
            // sumesvchdisabledTxtBox
            // 
            this.sumesvchdisabledTxtBox.Location = new System.Drawing.Point(253, 196);
            this.sumesvchdisabledTxtBox.Name = "sumesvchdisabledTxtBox";
            this.sumesvchdisabledTxtBox.Size = new System.Drawing.Size(98, 24);
            this.sumesvchdisabledTxtBox.TabIndex = 34;
            // 
            // wtaxTxtBox
            // 
            this.wtaxTxtBox.Location = new System.Drawing.Point(405, 106);
            this.wtaxTxtBox.Name = "wtaxTxtBox";
            this.wtaxTxtBox.Size = new System.Drawing.Size(98, 24);
            this.wtaxTxtBox.TabIndex = 37;
            // 
            // wtaxLbl
            // 
            this.wtaxLbl.AutoSize = true;
            this.wtaxLbl.ForeColor = System.Drawing.Color.Red;
            this.wtaxLbl.Location = new System.Drawing.Point(257, 109);
            this.wtaxLbl.Name = "wtaxLbl";
            this.wtaxLbl.Size = new System.Drawing.Size(143, 18);
            this.wtaxLbl.TabIndex = 36;
            this.wtaxLbl.Text = "Сума Військ. сбору";
            // 
            // proftaxTxtBox
            // 
            this.proftaxTxtBox.Location = new System.Drawing.Point(405, 133);
            this.proftaxTxtBox.Name = "proftaxTxtBox";
            this.proftaxTxtBox.Size = new System.Drawing.Size(98, 24);
            this.proftaxTxtBox.TabIndex = 39;
            // 
            // proftaxLbl
            // 
            this.proftaxLbl.AutoSize = true;
            this.proftaxLbl.ForeColor = System.Drawing.Color.Red;
            this.proftaxLbl.Location = new System.Drawing.Point(257, 136);
            this.proftaxLbl.Name = "proftaxLbl";
            this.proftaxLbl.Size = new System.Drawing.Size(146, 18);
            this.proftaxLbl.TabIndex = 38;
            this.proftaxLbl.Text = "Сума Проф. внески";
            // 
            // PrepaymentdetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 324);
            this.Name = "PrepaymentdetAddEditForm";
            this.Text = "Редагування : Аванс по співробітнику";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        #region Поля
        private TextBox sumesvchTxtBox;
        private Label sumesvchLbl;
        private TextBox sumesvtaxTxtBox;
        private Label sumesvtaxLbl;
        private TextBox sumpntaxTxtBox;
        private Label sumpntaxLbl;
        private TextBox sTxtBox;
        private Label sLbl;
        private Label fioLbl;
        /// <summary>
        /// A custom box with a button; fioTxtBox_Click checks its ReadOnly before opening
        /// selectValue.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private TextBox sforpayTxtBox;
        private Label sforpayLbl;
        private Label sumesvtaxmeLbl;
        private TextBox sumesvtaxmeTxtBox;
        private Label sumesvtaxwcLbl;
        private TextBox sumesvtaxwcTxtBox;
        private Label sumesvtaxgeLbl;
        private TextBox sumesvtaxgeTxtBox;
        private Label sumesvtaxsickLbl;
        private TextBox sumesvtaxsickTxtBox;
        /// <summary>
        /// Column caption over the hidden contribution breakdown; like those boxes it is set
        /// invisible in the designer.
        /// </summary>
        private Label captionesvflLbl;
        private Label captionesvchfl;
        private Label smesvchmeLbl;
        private TextBox smesvchmeTxtBox;
        private Label sumesvchwcLbl;
        private TextBox sumesvchwcTxtBox;
        private Label sumesvchsickLbl;
        private TextBox sumesvchsickTxtBox;
        private Label sumesvchdisabledLbl;
        private TextBox sumesvchdisabledTxtBox;
        private TextBox wtaxTxtBox;
        private Label wtaxLbl;
        private TextBox proftaxTxtBox;
        private Label proftaxLbl;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
