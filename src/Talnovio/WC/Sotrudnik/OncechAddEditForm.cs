/*
 * A WinForms dialog that adds or edits one table row, built on forOneTableAddEditBaseForm, which
 * supplies the panels, the OK and Cancel buttons and the data helpers. The data constructor builds
 * the controls first. It then loads the lookup lists, sets the base properties and binds the
 * controls to the active row, in that order. Lookup fields call base.selectValue with a table name
 * and key column, and clear buttons call base.clearForeignFields with a key column. Picking an
 * item in codeSnuCbox copies that row's NAMESNU value into lblSnuName. OncechSqlTxts reuses the
 * default command texts unchanged.
 */
using System ;
using System.ComponentModel ;
using System.Data ;
using System.Drawing ;
using System.Windows.Forms ;
using Talnovio.DataModels ;
using Talnovio.ManagerCoordination ;
using Talnovio.OneTableViewBaseForms ;

namespace Talnovio.WC.Sotrudnik
{
	/// <summary>
	/// Окончательный расчет с сотрудником
	/// </summary>
	public class OncechAddEditForm : forOneTableAddEditBaseForm
	{
		private Label		codeLbl ;
		private TextBox		workhoursTxtBox ;
		private Label		workhoursLbl ;
		private TextBox		workdaysTxtBox ;
		private Label		workdaysLbl ;
		private Label		registrdateLbl ;
		private TextBox		sumaTxtBox ;
		private Label		sumaLbl ;
		private TextBox		procentTxtBox ;
		private Label		procentLbl ;
		private DateTextBox.DateTextBox		registrdateDTxtBox ;
		private Label		sourceLbl ;
		private Label kekvLbl;
		private TextBoxWithButton.TextBoxWithButton kekvTxtBox;
		/// <summary>
		/// Hidden and read-only, yet its Click is still wired to the same SNU selection as
		/// codeSnuCbox.
		/// </summary>
		private TextBoxWithButton.TextBoxWithButton codeTxtBox;
		/// <summary>
		/// Hidden, with no event handlers attached in InitializeComponent.
		/// </summary>
		private ComboBox codeSnuCbox2;
		/// <summary>
		/// The visible SNU picker; its SelectedIndexChanged handler keeps lblSnuName in step with
		/// the chosen row.
		/// </summary>
		private ExtendedComboBox.ExtendedComboBox codeSnuCbox;
		private Label namehosoperationLbl;
        private ComboBox namehosoperationCBox;
        private ComboBox sourceCBox;
        private Button hosoperationCLearBtn;
        private Button sourceCLearBtn;
        private TextBoxWithButton.TextBoxWithButton namedepTxtBox;
        private Label namedepLbl;
        /// <summary>
        /// Starts with empty text and zero size; codeSnuCbox_SelectedIndexChanged is the only code
        /// here that sets its Text.
        /// </summary>
        private Label lblSnuName;
        private Label remitteeLbl;
        private ExtendedComboBox.ExtendedComboBox remitteeCBox;
        private ComboBox temaCBox;
        private Label lblTema;
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This constructor only builds the controls. Nothing is bound to a data row, so it serves
		/// the designer, not real editing.
		/// </summary>
		public OncechAddEditForm ( )
		{
		    InitializeComponent ( ) ;
		}

		/// <summary>
		/// Создание нового объекта формы
		/// </summary>
		/// <param name="dm">Ссылка на экземпляр DataModel для работы с таблицей</param>
		/// <param name="activeRow">Количество активных строк</param>
		/// <param name="mCoordSys">Ссылка на объект диспетчера расположения окон</param>
		public OncechAddEditForm ( DataModel dm , int activeRow , IManagerCoordinationSystem mCoordSys ) : base ( dm , activeRow , mCoordSys )
		{
			InitializeComponent ( ) ;
		    // Must follow InitializeComponent, because it binds and fills the controls that call
		    // creates.
		    setFillingAddEditingProperies ( activeRow ) ;
		}

		/// <summary>
		/// Инициализируем свойства объекта формы
		/// </summary>
		/// <param name="activeRow">Активная строка</param>
		protected override void setFillingAddEditingProperies ( int activeRow )
		{
			// The base setup runs first, then the lookup lists are loaded, and only after that are
			// properties set and controls bound to the row. Binding before the lookups are filled
			// would leave the combo boxes with no items to match the row's values.
			base.setFillingAddEditingProperies ( activeRow ) ;
			
			// Заполнение связанных массивов формы
			fillArrayLinks ( );

			// Инициализация свойств
			base.setFillingProperties ( ) ;
			
			// Привязывание к данным компонентов формы
			base.setBidingComponentsWithRow( activeRow ) ;
		}

		/// <summary>
		/// Заполнение связанных таблиц
		/// </summary>
		protected override void fillArrayLinks ( )
		{
			// Loads the lookup tables from the database for the controls on this form.
			// setFillingAddEditingProperies calls it before any binding.
			base.fillArrayLinksFromDB ( this ) ;
		}

		

		// Обработчик события нажатия на компонент выбора значения
		private void selectSnuBtn_Click ( object sender , EventArgs e )
		{
			// Both the hidden codeTxtBox and codeSnuCbox's Click open the same selection.
			base.selectValue ( "SNU" , "ID_SNU" )  ;
		}

		/// <summary>
		/// Wired to kekvTxtBox.Click, not to its button event, so clicking anywhere in the box
		/// starts the KEKV selection.
		/// </summary>
		private void kekvBtn_Click(object sender, EventArgs e)
		{
			base.selectValue("KEKV", "ID_KEKV");
		}

		private void sourceBtn_Click(object sender, EventArgs e)
		{
			base.selectValue("SOURCEFINANCE", "ID_SOURCEFINANCE");
		}

		/// <summary>
		/// Raised by the clear control of codeSnuCbox; it resets the ID_SNU foreign field, passing
		/// false as the second argument.
		/// </summary>
		private void codeSnuCbox_ClearClick(object sender, EventArgs e)
		{
			base.clearForeignFields("ID_SNU", false);
			
		}

		private void codeSnuCbox_Click(object sender, EventArgs e)
		{
			base.selectValue("SNU", "ID_SNU");
		}

		private void codeSnuCbox_TextChanged(object sender, EventArgs e)
		{
            ComboBox c = sender as ComboBox;
            if (c != null)
			{
			}
		}

		private void namehosoperationCBox_ClearClick(object sender, EventArgs e)
		{
			base.clearForeignFields("ID_HOSOPERATION", false);
		}

		private void sourceCLearBtn_Click(object sender, EventArgs e)
		{
			// In a DropDownList, -1 means nothing is chosen, so there is no foreign value to
			// clear.
			if (sourceCBox.SelectedIndex != -1)
			{
				base.clearForeignFields("ID_SOURCE", false);
			}
		}

        private void hosoperationCLearBtn_Click(object sender, EventArgs e)
        {
            // Same guard as the funding-source clear: nothing is cleared unless an operation is
            // selected.
            if (namehosoperationCBox.SelectedIndex != -1)
            {
                base.clearForeignFields("ID_HOSOPERATION", false);
            }
        }

        private void namedepTxtBox_BtnClick(object sender, EventArgs e)
        {
            // The department lookup takes a third column name, unlike the other lookups.
            base.selectValue("DEPARTMANTS", "ID_DEP", "ID_DEPARTMANTS");
        }

        private void codeSnuCbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the sender is not a ComboBox, nothing runs and lblSnuName keeps its old text.
            var c = sender as ComboBox;
            if (c != null)
            {
                string SnuName = string.Empty;
                string columnName = "NAMESNU";
                // Only a DataTable source is read; any other DataSource leaves SnuName empty,
                // which then blanks the label.
                var dataSrc = c.DataSource as DataTable;
                if (dataSrc != null && !string.IsNullOrEmpty(columnName))
                {
                    // SelectedIndex is used directly as a row index into the DataTable. This
                    // assumes the items keep the same order as the DataSource rows. An index of -1
                    // means nothing is selected, so the name stays empty.
                    int columnIndex = c.SelectedIndex;
                    // For example, picking the third item gives index 2 and reads
                    // Rows[2]["NAMESNU"]. A DBNull value turns into an empty string, and an index
                    // past the last row throws, so the message box is shown.
                    try
                    {
                        if (columnIndex >= 0)
                            SnuName = dataSrc.Rows[columnIndex][columnName].ToString();
                    }
                    catch (Exception error)
                    {
                        // A lookup failure is only reported. The label still gets reset below.
                        MessageBox.Show("Проблема в codeSnuCbox_SelectedIndexChanged : " + error.Message);
                    }
                }
                // Always overwritten, so a cleared or failed selection never leaves the previous
                // name showing.
                lblSnuName.Text = SnuName;
            }
        }
        
        
     	#region Код, автоматически созданный конструктором Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit Dispose; base.Dispose then releases
            // the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeLbl = new System.Windows.Forms.Label();
            this.sumaTxtBox = new System.Windows.Forms.TextBox();
            this.sumaLbl = new System.Windows.Forms.Label();
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.registrdateLbl = new System.Windows.Forms.Label();
            this.registrdateDTxtBox = new DateTextBox.DateTextBox();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.kekvLbl = new System.Windows.Forms.Label();
            this.sourceLbl = new System.Windows.Forms.Label();
            this.codeTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.kekvTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.codeSnuCbox2 = new System.Windows.Forms.ComboBox();
            this.codeSnuCbox = new ExtendedComboBox.ExtendedComboBox();
            this.namehosoperationLbl = new System.Windows.Forms.Label();
            this.sourceCBox = new System.Windows.Forms.ComboBox();
            this.namehosoperationCBox = new System.Windows.Forms.ComboBox();
            this.sourceCLearBtn = new System.Windows.Forms.Button();
            this.hosoperationCLearBtn = new System.Windows.Forms.Button();
            this.namedepTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.namedepLbl = new System.Windows.Forms.Label();
            this.lblSnuName = new System.Windows.Forms.Label();
            this.remitteeLbl = new System.Windows.Forms.Label();
            this.remitteeCBox = new ExtendedComboBox.ExtendedComboBox();
            this.lblTema = new System.Windows.Forms.Label();
            this.temaCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 309);
            this.buttonsPanel.Size = new System.Drawing.Size(542, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.temaCBox);
            this.dataPanel.Controls.Add(this.lblTema);
            this.dataPanel.Controls.Add(this.remitteeLbl);
            this.dataPanel.Controls.Add(this.remitteeCBox);
            this.dataPanel.Controls.Add(this.lblSnuName);
            this.dataPanel.Controls.Add(this.namedepTxtBox);
            this.dataPanel.Controls.Add(this.namedepLbl);
            this.dataPanel.Controls.Add(this.hosoperationCLearBtn);
            this.dataPanel.Controls.Add(this.sourceCLearBtn);
            this.dataPanel.Controls.Add(this.namehosoperationCBox);
            this.dataPanel.Controls.Add(this.sourceCBox);
            this.dataPanel.Controls.Add(this.namehosoperationLbl);
            this.dataPanel.Controls.Add(this.kekvTxtBox);
            this.dataPanel.Controls.Add(this.codeTxtBox);
            this.dataPanel.Controls.Add(this.sourceLbl);
            this.dataPanel.Controls.Add(this.kekvLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.registrdateLbl);
            this.dataPanel.Controls.Add(this.sumaTxtBox);
            this.dataPanel.Controls.Add(this.sumaLbl);
            this.dataPanel.Controls.Add(this.procentTxtBox);
            this.dataPanel.Controls.Add(this.procentLbl);
            this.dataPanel.Controls.Add(this.codeLbl);
            this.dataPanel.Controls.Add(this.registrdateDTxtBox);
            this.dataPanel.Controls.Add(this.codeSnuCbox2);
            this.dataPanel.Controls.Add(this.codeSnuCbox);
            this.dataPanel.Size = new System.Drawing.Size(542, 372);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(256, 9);
            this.okBtn.Size = new System.Drawing.Size(133, 39);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(397, 11);
            this.cancelBtn.Size = new System.Drawing.Size(131, 38);
            // 
            // codeLbl
            // 
            this.codeLbl.AutoSize = true;
            this.codeLbl.Location = new System.Drawing.Point(13, 9);
            this.codeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codeLbl.Name = "codeLbl";
            this.codeLbl.Size = new System.Drawing.Size(73, 18);
            this.codeLbl.TabIndex = 20;
            this.codeLbl.Text = "Код Н.\\У.";
            // 
            // sumaTxtBox
            // 
            this.sumaTxtBox.Location = new System.Drawing.Point(105, 30);
            this.sumaTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sumaTxtBox.Name = "sumaTxtBox";
            this.sumaTxtBox.Size = new System.Drawing.Size(78, 24);
            this.sumaTxtBox.TabIndex = 26;
            // 
            // sumaLbl
            // 
            this.sumaLbl.AutoSize = true;
            this.sumaLbl.Location = new System.Drawing.Point(13, 33);
            this.sumaLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sumaLbl.Name = "sumaLbl";
            this.sumaLbl.Size = new System.Drawing.Size(56, 18);
            this.sumaLbl.TabIndex = 25;
            this.sumaLbl.Text = "Сумма";
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(275, 30);
            this.procentTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(78, 24);
            this.procentTxtBox.TabIndex = 24;
            this.procentTxtBox.Visible = false;
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(203, 33);
            this.procentLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(67, 18);
            this.procentLbl.TabIndex = 23;
            this.procentLbl.Text = "Процент";
            this.procentLbl.Visible = false;
            // 
            // registrdateLbl
            // 
            this.registrdateLbl.AutoSize = true;
            this.registrdateLbl.Location = new System.Drawing.Point(13, 56);
            this.registrdateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.registrdateLbl.Name = "registrdateLbl";
            this.registrdateLbl.Size = new System.Drawing.Size(85, 18);
            this.registrdateLbl.TabIndex = 27;
            this.registrdateLbl.Text = "Дата учета";
            // 
            // registrdateDTxtBox
            // 
            this.registrdateDTxtBox.AutoSize = true;
            this.registrdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.registrdateDTxtBox.Location = new System.Drawing.Point(101, 49);
            this.registrdateDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.registrdateDTxtBox.Name = "registrdateDTxtBox";
            this.registrdateDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.registrdateDTxtBox.TabIndex = 29;
            this.registrdateDTxtBox.TextValue = "";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(259, 78);
            this.workhoursTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(49, 24);
            this.workhoursTxtBox.TabIndex = 33;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(165, 83);
            this.workhoursLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Size = new System.Drawing.Size(85, 18);
            this.workhoursLbl.TabIndex = 32;
            this.workhoursLbl.Text = "К-во часов";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(105, 78);
            this.workdaysTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(37, 24);
            this.workdaysTxtBox.TabIndex = 31;
            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(13, 83);
            this.workdaysLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Size = new System.Drawing.Size(77, 18);
            this.workdaysLbl.TabIndex = 30;
            this.workdaysLbl.Text = "К-во дней";
            // 
            // kekvLbl
            // 
            this.kekvLbl.AutoSize = true;
            this.kekvLbl.Location = new System.Drawing.Point(13, 108);
            this.kekvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kekvLbl.Name = "kekvLbl";
            this.kekvLbl.Size = new System.Drawing.Size(48, 18);
            this.kekvLbl.TabIndex = 34;
            this.kekvLbl.Text = "КЕКВ";
            // 
            // sourceLbl
            // 
            this.sourceLbl.AutoSize = true;
            this.sourceLbl.Location = new System.Drawing.Point(13, 132);
            this.sourceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sourceLbl.Name = "sourceLbl";
            this.sourceLbl.Size = new System.Drawing.Size(75, 18);
            this.sourceLbl.TabIndex = 39;
            this.sourceLbl.Text = "Источник";
            // 
            // codeTxtBox
            // 
            this.codeTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeTxtBox.Location = new System.Drawing.Point(381, 75);
            this.codeTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.codeTxtBox.Name = "codeTxtBox";
            this.codeTxtBox.ReadOnly = true;
            this.codeTxtBox.Size = new System.Drawing.Size(163, 26);
            this.codeTxtBox.TabIndex = 40;
            this.codeTxtBox.TextValue = "";
            this.codeTxtBox.UseWaitCursor = true;
            this.codeTxtBox.Visible = false;
            this.codeTxtBox.Click += new System.EventHandler(this.selectSnuBtn_Click);
            // 
            // kekvTxtBox
            // 
            this.kekvTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kekvTxtBox.Location = new System.Drawing.Point(104, 103);
            this.kekvTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kekvTxtBox.Name = "kekvTxtBox";
            this.kekvTxtBox.ReadOnly = false;
            this.kekvTxtBox.Size = new System.Drawing.Size(163, 26);
            this.kekvTxtBox.TabIndex = 41;
            this.kekvTxtBox.TextValue = "";
            this.kekvTxtBox.Click += new System.EventHandler(this.kekvBtn_Click);
            // 
            // codeSnuCbox2
            // 
            this.codeSnuCbox2.FormattingEnabled = true;
            this.codeSnuCbox2.Location = new System.Drawing.Point(454, 1);
            this.codeSnuCbox2.Name = "codeSnuCbox2";
            this.codeSnuCbox2.Size = new System.Drawing.Size(78, 26);
            this.codeSnuCbox2.TabIndex = 61;
            this.codeSnuCbox2.Visible = false;
            // 
            // codeSnuCbox
            // 
            this.codeSnuCbox.DataSource = null;
            this.codeSnuCbox.DisplayMember = "";
            this.codeSnuCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeSnuCbox.Location = new System.Drawing.Point(105, 3);
            this.codeSnuCbox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.codeSnuCbox.Name = "codeSnuCbox";
            this.codeSnuCbox.SelectedItem = null;
            this.codeSnuCbox.SelectedValue = null;
            this.codeSnuCbox.Size = new System.Drawing.Size(132, 28);
            this.codeSnuCbox.TabIndex = 60;
            this.codeSnuCbox.ValueMember = "";
            this.codeSnuCbox.ClearClick += new System.EventHandler(this.codeSnuCbox_ClearClick);
            this.codeSnuCbox.SelectedIndexChanged += new System.EventHandler(this.codeSnuCbox_SelectedIndexChanged);
            this.codeSnuCbox.TextChanged += new System.EventHandler(this.codeSnuCbox_TextChanged);
            this.codeSnuCbox.Click += new System.EventHandler(this.codeSnuCbox_Click);
            // 
            // namehosoperationLbl
            // 
            this.namehosoperationLbl.AutoSize = true;
            this.namehosoperationLbl.Location = new System.Drawing.Point(13, 167);
            this.namehosoperationLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namehosoperationLbl.Name = "namehosoperationLbl";
            this.namehosoperationLbl.Size = new System.Drawing.Size(76, 18);
            this.namehosoperationLbl.TabIndex = 67;
            this.namehosoperationLbl.Text = "Хоз.опер.";
            // 
            // sourceCBox
            // 
            this.sourceCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceCBox.FormattingEnabled = true;
            this.sourceCBox.Location = new System.Drawing.Point(105, 129);
            this.sourceCBox.Name = "sourceCBox";
            this.sourceCBox.Size = new System.Drawing.Size(99, 26);
            this.sourceCBox.TabIndex = 69;
            // 
            // namehosoperationCBox
            // 
            this.namehosoperationCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.namehosoperationCBox.FormattingEnabled = true;
            this.namehosoperationCBox.Location = new System.Drawing.Point(105, 164);
            this.namehosoperationCBox.Name = "namehosoperationCBox";
            this.namehosoperationCBox.Size = new System.Drawing.Size(356, 26);
            this.namehosoperationCBox.TabIndex = 70;
            // 
            // sourceCLearBtn
            // 
            this.sourceCLearBtn.Location = new System.Drawing.Point(206, 129);
            this.sourceCLearBtn.Margin = new System.Windows.Forms.Padding(2);
            this.sourceCLearBtn.Name = "sourceCLearBtn";
            this.sourceCLearBtn.Size = new System.Drawing.Size(25, 26);
            this.sourceCLearBtn.TabIndex = 76;
            this.sourceCLearBtn.Text = "X";
            this.sourceCLearBtn.UseVisualStyleBackColor = true;
            this.sourceCLearBtn.Click += new System.EventHandler(this.sourceCLearBtn_Click);
            // 
            // hosoperationCLearBtn
            // 
            this.hosoperationCLearBtn.Location = new System.Drawing.Point(462, 164);
            this.hosoperationCLearBtn.Margin = new System.Windows.Forms.Padding(2);
            this.hosoperationCLearBtn.Name = "hosoperationCLearBtn";
            this.hosoperationCLearBtn.Size = new System.Drawing.Size(25, 26);
            this.hosoperationCLearBtn.TabIndex = 77;
            this.hosoperationCLearBtn.Text = "X";
            this.hosoperationCLearBtn.UseVisualStyleBackColor = true;
            this.hosoperationCLearBtn.Click += new System.EventHandler(this.hosoperationCLearBtn_Click);
            // 
            // namedepTxtBox
            // 
            this.namedepTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namedepTxtBox.Location = new System.Drawing.Point(104, 196);
            this.namedepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.namedepTxtBox.Name = "namedepTxtBox";
            this.namedepTxtBox.ReadOnly = false;
            this.namedepTxtBox.Size = new System.Drawing.Size(427, 26);
            this.namedepTxtBox.TabIndex = 87;
            this.namedepTxtBox.TextValue = "";
            this.namedepTxtBox.BtnClick += new System.EventHandler(this.namedepTxtBox_BtnClick);
            // 
            // namedepLbl
            // 
            this.namedepLbl.AutoSize = true;
            this.namedepLbl.Location = new System.Drawing.Point(5, 201);
            this.namedepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namedepLbl.Name = "namedepLbl";
            this.namedepLbl.Size = new System.Drawing.Size(97, 18);
            this.namedepLbl.TabIndex = 86;
            this.namedepLbl.Text = "Отдел совм.";
            // 
            // lblSnuName
            // 
            this.lblSnuName.AutoSize = true;
            this.lblSnuName.Location = new System.Drawing.Point(244, 8);
            this.lblSnuName.Name = "lblSnuName";
            this.lblSnuName.Size = new System.Drawing.Size(0, 18);
            this.lblSnuName.TabIndex = 88;
            // 
            // remitteeLbl
            // 
            this.remitteeLbl.AutoSize = true;
            this.remitteeLbl.Location = new System.Drawing.Point(13, 234);
            this.remitteeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.remitteeLbl.Name = "remitteeLbl";
            this.remitteeLbl.Size = new System.Drawing.Size(137, 18);
            this.remitteeLbl.TabIndex = 89;
            this.remitteeLbl.Text = "Получ. Алиментов";
            // 
            // remitteeCBox
            // 
            this.remitteeCBox.DataSource = null;
            this.remitteeCBox.DisplayMember = "";
            this.remitteeCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.remitteeCBox.Location = new System.Drawing.Point(158, 227);
            this.remitteeCBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.remitteeCBox.Name = "remitteeCBox";
            this.remitteeCBox.SelectedItem = null;
            this.remitteeCBox.SelectedValue = null;
            this.remitteeCBox.Size = new System.Drawing.Size(373, 28);
            this.remitteeCBox.TabIndex = 90;
            this.remitteeCBox.ValueMember = "";
            // 
            // lblTema
            // 
            this.lblTema.AutoSize = true;
            this.lblTema.Location = new System.Drawing.Point(13, 261);
            this.lblTema.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTema.Name = "lblTema";
            this.lblTema.Size = new System.Drawing.Size(44, 18);
            this.lblTema.TabIndex = 91;
            this.lblTema.Text = "Тема";
            // 
            // temaCBox
            // 
            this.temaCBox.FormattingEnabled = true;
            this.temaCBox.Location = new System.Drawing.Point(64, 259);
            this.temaCBox.Margin = new System.Windows.Forms.Padding(2);
            this.temaCBox.Name = "temaCBox";
            this.temaCBox.Size = new System.Drawing.Size(269, 26);
            this.temaCBox.TabIndex = 92;
            // 
            // OncechAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 372);
            this.Name = "OncechAddEditForm";
            this.Text = "Редактирование : Разовые НУ";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

    }

    /// <summary>
    /// Uses the default command texts for the given table unchanged. Any table-specific SQL would
    /// be overridden here.
    /// </summary>
    internal class OncechSqlTxts : DefaultSqlTxts
    {

        /// <summary>
        /// Passes the connection manager and the table name straight to DefaultSqlTxts, which
        /// builds the command texts for that table.
        /// </summary>
        public OncechSqlTxts(ManagerConnection.ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }//OncechSqlTxts

}
