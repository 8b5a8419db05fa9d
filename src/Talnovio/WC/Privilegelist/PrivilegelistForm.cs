/*
 * Shows the privilege list in a grid and lets the user narrow it by department, personnel number
 * and a begin/end date range. The static createWindow builds the data model with
 * PrivilegelistSqlTxts and returns this form only for the PRIVILEGELIST table name. The apply
 * handler turns the filled fields into conditions joined with "and" and passes them to
 * ForOneTableViewFilterBaseForm.applyFilter. The clear handler empties the fields and applies an
 * empty condition. After each filter run, setConfigColumns marks the joined columns read-only
 * again, and the Filtred flag on the current DefaultGridFilterModel records whether a filter is
 * active.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Privilegelist
{
    public class PrivilegelistForm : ForOneTableViewEditListBaseForm
    {
        /// <summary>
        /// Table name that createWindow compares against; any other name makes it return null.
        /// </summary>
        public static string PRIVILEGELIST = "PRIVILEGELIST";

        private System.Windows.Forms.Label edateLbl;
        private System.Windows.Forms.Label bdateLbl;
        private System.Windows.Forms.TextBox tbTabnum;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Label lblTabnum;
        private System.Windows.Forms.ComboBox cbDep;
        private System.Windows.Forms.Label lblDep;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private DateTextBox.DateTextBox edateDTxtBox;

        /// <summary>
        /// Always allows the delete action for this list.
        /// </summary>
        protected override bool canDelActionExecute()
        {
            return true;
        }
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls; no data model is attached and the department list is not
        /// filled.
        /// </summary>
        public PrivilegelistForm()
        {
            InitializeComponent();
        }

        public PrivilegelistForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);

            // Set after InitializeComponent, so these replace the DropDownList style set there and
            // let the user type a department name with suggestions drawn from the loaded items.
            cbDep.DropDownStyle = ComboBoxStyle.DropDown;
            cbDep.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbDep.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Must run after InitializeComponent, because it binds cbDep and then clears all
            // filter fields.
            fillDepCbox();
        }


        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
			// Wraps the current filter model in a new DefaultGridFilterModel and sets it on the
			// model before the filter form is opened on it.
			FilterModel fMod = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fMod);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// Генерация окна заданного типа
        /// </summary>
        /// <param name="param">Контейнер входящих параметров</param>
        /// <returns>Созданое окно</returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == PRIVILEGELIST)
            {
                SqlTxts sTxt = new PrivilegelistSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dataMod = null;

				dataMod = new DataModel(param.nameTable, sTxt, param.connection, ref param.autorisationSys);

                return new PrivilegelistForm(dataMod, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new PrivilegelistAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            clearCBoxText();

            // An empty condition is passed to applyFilter to drop the active filter.
            String query = "";
            DataGridView dgv = getCurWorkingDbGrid();

            FilterModel fMod = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
            dataModel.setFilterModel(fMod);

            ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, query);
            // Run again after filtering so the joined columns stay read-only.
            setConfigColumns();

            // Filtred is reset only when the current filter model is a DefaultGridFilterModel;
            // other model types are left as they are.
            if (dataModel.getSqlTxts().getCurrentFilterModel() is DefaultGridFilterModel)
            {
                ((DefaultGridFilterModel)dataModel.getSqlTxts().getCurrentFilterModel()).Filtred = false;
            }
        }
        /// <summary>
        /// Функция очистки всех боксов
        /// </summary>
        private void clearCBoxText()
        {
            tbTabnum.Text = "";
            cbDep.Text = "";
            // Clearing SelectedIndex as well as Text leaves no department selected, so a later
            // apply finds no id and adds no department condition.
            cbDep.SelectedIndex = -1;
            bdateDTxtBox.TextValue = "";
            edateDTxtBox.TextValue = "";
            
        }
        /// <summary>
        /// Функция заполнения комбобокса подразделениями
        /// </summary>
        private void fillDepCbox()
        {
            DataModel dm;
            DataTable DataSourceTable;

            // Loads the DEPARTMANTS table and binds it to cbDep, showing NAMEDEP and using
            // ID_DEPARTMANTS as the value.
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "DEPARTMANTS", out dm, out DataSourceTable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref this.cbDep, "NAMEDEP", "ID_DEPARTMANTS", dm, DataSourceTable);
            // Clearing after binding opens the form with no department chosen and empty filter
            // fields.
            clearCBoxText();
 
        }
        /// <summary>
        /// Функция фильтрации
        /// </summary>
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            String dep = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.cbDep, "ID_DEPARTMANTS");
            String tabnum = tbTabnum.Text;
            String depName = cbDep.Text;
            String bdate = bdateDTxtBox.TextValue;
            String edate = edateDTxtBox.TextValue;

            Int32 id_dep;
            Int32 tab_num;
            DateTime start_dat;
            DateTime end_dat;

            String query = null;
            List<String> querySteps = new List<string>();
            //фильтр для отдела
            if ((!String.IsNullOrEmpty(depName)) && (!String.IsNullOrEmpty(dep)))
            {
                // Applied only when both the combo text and the selected id are non-empty and the
                // id parses to a non-negative integer; in any other case the department adds no
                // condition and no error is shown.
                if (Int32.TryParse(dep, out id_dep))
                {
                    if (id_dep >= 0)
                    {
                        querySteps.Add("(ID_DEPARTMANTS=" + dep + ")");
                    }
                }
            }
            //фильтр для таб номера
            if (!String.IsNullOrEmpty(tabnum))
            {
                // Text that is not a non-negative integer, such as "12a" or "-5", adds no
                // condition rather than raising an error.
                if (Int32.TryParse(tabnum, out tab_num))
                {
                    if (tab_num >= 0)
                    {
                        querySteps.Add("(TABNUMBER=" + tabnum + ")");
                    }
                }
            }
            //фильтр для даты конца
            if (!String.IsNullOrEmpty(edate))
            {
                // Parsing uses the current culture and ToShortDateString writes the value back in
                // that culture's short date format, so the SQL literal follows the machine's date
                // settings.
                if (DateTime.TryParse(edate, out end_dat))
                {
                    if ((end_dat > DateTime.MinValue) && (end_dat < DateTime.MaxValue))
                    {
                        // Keeps only entries that ended on or before the given date.
                        querySteps.Add("(ENDDATE <= '" + end_dat.ToShortDateString() + "')");
                    }
                }
            }
            //фильтр для даты начала
            if (!String.IsNullOrEmpty(bdate))
            {
                if (DateTime.TryParse(bdate, out start_dat))
                {
                    if ((start_dat > DateTime.MinValue) && (start_dat < DateTime.MaxValue))
                    {
                        // Unlike the end date, this condition uses >=, so it keeps entries that
                        // began on or after the given date.
                        querySteps.Add("(BEGINDATE >= '" + start_dat.ToShortDateString() + "')");
                    }
                }
            }
            
            //подготовка итоговой фразы
            Boolean flagFirst = false;
            // Joins the conditions with " and " in the order dep, tab number, end date, begin
            // date. For example, department 7 and tab number 15 give "(ID_DEPARTMANTS=7) and
            // (TABNUMBER=15)".
            foreach (String str in querySteps)
            {
                if (flagFirst)
                {
                    query = query + " and " + str;
                }
                else
                {
                    query = str;
                    flagFirst = true;
                }
            }
            //запуск фильтрации
            if (!String.IsNullOrEmpty(query))
            {
                // Reached only when at least one field produced a condition; if none did, query
                // stays null, nothing is applied and the current filter remains.
                DataGridView dgv = getCurWorkingDbGrid();
                FilterModel fMod = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
                dataModel.setFilterModel(fMod);     
                ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, query);
                setConfigColumns();

                if (dataModel.getSqlTxts().getCurrentFilterModel() is DefaultGridFilterModel)
                {
                    ((DefaultGridFilterModel)dataModel.getSqlTxts().getCurrentFilterModel()).Filtred = true;
                }
            }
        }
       
        /// <summary>
        /// Подогнать столбцы в датагрид под нужный формат
        /// </summary>
        protected override void setConfigColumns()
        {
            // Base configuration runs first, then these columns are locked. Each named column must
            // exist in the grid, otherwise the name lookup returns null and setting ReadOnly
            // throws.
            base.setConfigColumns();
            DataGridView dgv = getWorkingDbGrid();
            dgv.Columns["CODEDEP"].ReadOnly = true;
            dgv.Columns["NAMEDEP"].ReadOnly = true;
            dgv.Columns["TABNUMBER"].ReadOnly = true;
            dgv.Columns["FIO"].ReadOnly = true;
            dgv.Columns["BEGINDATE"].ReadOnly = true;
            dgv.Columns["ENDDATE"].ReadOnly = true;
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.edateLbl = new System.Windows.Forms.Label();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.tbTabnum = new System.Windows.Forms.TextBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.lblTabnum = new System.Windows.Forms.Label();
            this.cbDep = new System.Windows.Forms.ComboBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 433);
            this.buttonsPanel.Size = new System.Drawing.Size(931, 65);
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Panel1.Controls.Add(this.edateLbl);
            this.splitter.Panel1.Controls.Add(this.bdateLbl);
            this.splitter.Panel1.Controls.Add(this.tbTabnum);
            this.splitter.Panel1.Controls.Add(this.btnClearFilter);
            this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
            this.splitter.Panel1.Controls.Add(this.lblTabnum);
            this.splitter.Panel1.Controls.Add(this.cbDep);
            this.splitter.Panel1.Controls.Add(this.lblDep);
            this.splitter.Panel1.Controls.Add(this.bdateDTxtBox);
            this.splitter.Panel1.Controls.Add(this.edateDTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(931, 408);
            this.splitter.SplitterDistance = 57;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(763, 20);
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(234, 30);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(75, 18);
            this.edateLbl.TabIndex = 43;
            this.edateLbl.Text = "Дата зав.";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(3, 30);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(96, 18);
            this.bdateLbl.TabIndex = 41;
            this.bdateLbl.Text = "Дата начала";
            // 
            // tbTabnum
            // 
            this.tbTabnum.Location = new System.Drawing.Point(506, 2);
            this.tbTabnum.Name = "tbTabnum";
            this.tbTabnum.Size = new System.Drawing.Size(75, 24);
            this.tbTabnum.TabIndex = 40;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Location = new System.Drawing.Point(827, 4);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(81, 23);
            this.btnClearFilter.TabIndex = 39;
            this.btnClearFilter.Text = "Очистить";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFilter.Location = new System.Drawing.Point(699, 4);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(122, 23);
            this.btnApplyFilter.TabIndex = 38;
            this.btnApplyFilter.Text = "Задать фильтр";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblTabnum
            // 
            this.lblTabnum.AutoSize = true;
            this.lblTabnum.Location = new System.Drawing.Point(422, 5);
            this.lblTabnum.Name = "lblTabnum";
            this.lblTabnum.Size = new System.Drawing.Size(78, 18);
            this.lblTabnum.TabIndex = 37;
            this.lblTabnum.Text = "Табель №";
            // 
            // cbDep
            // 
            this.cbDep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbDep.FormattingEnabled = true;
            this.cbDep.Location = new System.Drawing.Point(128, 4);
            this.cbDep.Name = "cbDep";
            this.cbDep.Size = new System.Drawing.Size(288, 23);
            this.cbDep.TabIndex = 36;
            // 
            // lblDep
            // 
            this.lblDep.AutoSize = true;
            this.lblDep.Location = new System.Drawing.Point(3, 6);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(119, 18);
            this.lblDep.TabIndex = 35;
            this.lblDep.Text = "Подразделение";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(124, 22);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bdateDTxtBox.TabIndex = 42;
            this.bdateDTxtBox.TextValue = "";
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(317, 22);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.edateDTxtBox.TabIndex = 44;
            this.edateDTxtBox.TextValue = "";
            // 
            // PrivilegelistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 498);
            this.Name = "PrivilegelistForm";
            this.Text = "Редактированием списком Соц.льгот";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
    }
}
