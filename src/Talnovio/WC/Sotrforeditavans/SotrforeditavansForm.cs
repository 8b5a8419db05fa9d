/*
 * List form for the SOTRFOREDITAVANS table, with a quick filter bar above the grid: a department
 * combo box loaded from DEPARTMANTS and a personnel-number text box. The static createWindow
 * factory builds the SQL engine and DataModel for that table name and opens the form; the base
 * class then calls back into createAddForm for row editing and setConfigColumns for grid setup.
 * Both the apply and clear buttons replace the model's filter model with a fresh
 * DefaultGridFilterModel that wraps the current one. Each then runs applyFilter on the working
 * grid, repeats the column setup and sets the Filtred flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using System.Collections.Generic;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrforeditavans
{
    public class SotrforeditavansForm : Talnovio.OneTableViewBaseForms.ForOneTableViewEditListBaseForm
    {
        /// <summary>
        /// createWindow compares the requested table name against this value to decide whether this
        /// form handles the request.
        /// </summary>
        public static string TABLENAME = "SOTRFOREDITAVANS";

        private TextBox tbTabnum;
        private Button btnClearFilter;
        private Button btnApplyFilter;
        private Label lblTabnum;
        private ComboBox cbDep;
        private Label lblDep;

        private IContainer components = null;


        public SotrforeditavansForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// <para>Конструктор для запуска формы с запущенным менеджером</para>
        /// </summary>
        /// <param name="model">Модель данных таблицы</param>
        /// <param name="state">Состояние формы</param>
        /// <param name="manCoordinationSys">Менеджер координации системы</param>
        public SotrforeditavansForm(DataModels.DataModel model,
                                FormStates state,
                                DataModels.IManagerCoordinationSystem manCoordinationSys)
            :
            base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.PRINTED);
            // This overrides the designer's DropDownList style so a department can be typed, with
            // suggestions drawn from the list items; it works only because it runs after
            // InitializeComponent.
            cbDep.DropDownStyle = ComboBoxStyle.DropDown;
            cbDep.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbDep.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Loading the combo last leaves both filter inputs empty and no department selected.
            fillDepCbox();
        }

        private void fillDepCbox()
        {
            DataModel dm;
            DataTable dt;
            // Builds a model and a table for DEPARTMANTS, then binds them to cbDep through the
            // NAMEDEP and ID_DEPARTMANTS columns.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cbDep, "NAMEDEP", "ID_DEPARTMANTS", dm, dt);
            clearCBoxText();
        }

        private void clearCBoxText()
        {
            tbTabnum.Text = "";
            cbDep.Text = "";
            // Setting SelectedIndex to -1 drops the selected item as well as the text.
            cbDep.SelectedIndex = -1;
        }

        


        /// <summary>
        /// создание формы быстрого фильтра
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // назначаем модели таблицы модель фильтра на основе текущей
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // The fresh filter model, which wraps the current one, is put on dm before the filter
            // form receives dm.
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Создание окна по запуску формы.
        /// </summary>
        /// <param name="param">параметры для запуска окна</param>
        /// <returns>формa для работы с данной таблицей </returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name yields null; a model and a form are built only on a match.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlEngine = new SotrforeditavansSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = null;
                // The model is created with this table's own SqlTxts subclass plus the caller's
                // connection and authorisation objects.
                model = new DataModel(param.nameTable, sqlEngine, param.connection, ref param.autorisationSys);
                return new SotrforeditavansForm(model, param.formStates, param.manCoordSys);
            }
            return null;
        }
        /// <summary>
        /// создание окна по добавлению или редактированию записи в таблице
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            // The dialog receives the same coordination manager as this list.
            return new SotrforeditavansAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// Перегруженная функция настройки столбцов DataGrid по таблице
        /// Закрепляет и делает только для чтения столбцы подразделения,
        /// табельного номера и ФИО, запрещает перестановку столбцов
        /// </summary>
        protected override void setConfigColumns()
        {
            base.setConfigColumns();
            DataGridView dgv = getWorkingDbGrid();
            // The grid must contain columns with these three names; freezing keeps them in view
            // while scrolling, and ReadOnly stops editing them in place.
            dgv.Columns["NAMEDEP"].Frozen = true;
            dgv.Columns["NAMEDEP"].ReadOnly = true;
            dgv.Columns["TABNUMBER"].Frozen = true;
            dgv.Columns["TABNUMBER"].ReadOnly = true;
            dgv.Columns["FIO"].Frozen = true;
            dgv.Columns["FIO"].ReadOnly = true;
            dgv.AllowUserToOrderColumns = false;

        }


        private void SotrforeditavansForm_Load(object sender, EventArgs e)
        {

        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {

            // The department id is read from the ID_DEPARTMANTS value of the selected combo item,
            // while fio holds the combo's visible text.
            string department = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbDep, "ID_DEPARTMANTS");
            string tabnum = tbTabnum.Text;
            string fio = cbDep.Text;

            string filter = null;
            List<string> limitsList = new List<string>();
            Boolean hasMore;


            
            DataGridView dgv;

            // фильтры по полям
            // приводим к нужной структуре
            
            int dep;
            // A department condition is added only when the combo text is non-empty and the id
            // parses as a non-negative integer, so erasing the text removes the department from
            // the filter.
            if (!String.IsNullOrEmpty(fio) && !String.IsNullOrEmpty(department))
                if (Int32.TryParse(department, out dep))
                    if (dep >= 0)
                        limitsList.Add("(ID_DEPARTMANTS=" + department + ")");

            
            int txInt;
            // The personnel number must parse as a non-negative integer, in which case the text as
            // typed goes into the condition; input such as "12a" or "-3" is ignored.
            if (!String.IsNullOrEmpty(tabnum))
                if (Int32.TryParse(tabnum, out txInt))
                    if (txInt >= 0)
                        limitsList.Add("(TABNUMBER=" + tabnum + ")");

            
            

            // все параметры собраны в limitsList
            hasMore = false;
            // Conditions are joined with " and ": department 5 with number 123 gives
            // (ID_DEPARTMANTS=5) and (TABNUMBER=123), and a single condition stands alone.
            foreach (String limit in limitsList)
            {
                
                if (hasMore)
                    filter += " and " + limit;
                else
                {
                    filter = limit;
                    hasMore = true;
                }
            }
            // затем применяем фильтр к таблице
            if (!String.IsNullOrEmpty(filter))
            {
                // With no valid condition, nothing below runs and the grid keeps whatever filter
                // it already had.
                dgv = getCurWorkingDbGrid();
                // Wraps the current filter model in a new DefaultGridFilterModel and installs it
                // before applyFilter runs on the model and the grid.
                FilterModel fm = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
                dataModel.setFilterModel(fm);
                ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, filter);
                // Column setup runs again after filtering, so the frozen read-only columns and the
                // fixed column order hold on the refiltered grid.
                setConfigColumns();
                // Filtred is set on whichever filter model the SqlTxts reports now, and only when
                // that model is a DefaultGridFilterModel.
                DefaultGridFilterModel dgfm = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
                if (dgfm != null)
                {
                    dgfm.Filtred = true;
                }
                 
            }
               
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            // Clears both inputs, then applies an empty filter through the same steps as the apply
            // handler and marks the filter model as not filtered.
            clearCBoxText();
            string filter = "";
            DataGridView dgv = getCurWorkingDbGrid();
            FilterModel fm = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
            dataModel.setFilterModel(fm);
            ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, filter);
            setConfigColumns();
            DefaultGridFilterModel dgfm = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
            if (dgfm != null)
            {
                dgfm.Filtred = false;
            }
        }

        /// <summary>
        /// Очистка ресурсов
        /// </summary>
        /// <param name="disposing">истина если управляемые ресурсы должны быть удалены; иначе ложь.</param>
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbTabnum = new System.Windows.Forms.TextBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.lblTabnum = new System.Windows.Forms.Label();
            this.cbDep = new System.Windows.Forms.ComboBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.tbTabnum);
            this.splitter.Panel1.Controls.Add(this.btnClearFilter);
            this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
            this.splitter.Panel1.Controls.Add(this.lblTabnum);
            this.splitter.Panel1.Controls.Add(this.cbDep);
            this.splitter.Panel1.Controls.Add(this.lblDep);
            this.splitter.Panel1Collapsed = false;
            this.splitter.SplitterDistance = 68;
            // 
            // tbTabnum
            // 
            this.tbTabnum.Location = new System.Drawing.Point(133, 38);
            this.tbTabnum.Name = "tbTabnum";
            this.tbTabnum.Size = new System.Drawing.Size(97, 24);
            this.tbTabnum.TabIndex = 34;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Image = global::Talnovio.WC.Sotrforeditavans.Properties.Resources.filter_clear_321;
            this.btnClearFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearFilter.Location = new System.Drawing.Point(949, 12);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(43, 47);
            this.btnClearFilter.TabIndex = 33;
            this.btnClearFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFilter.Image = global::Talnovio.WC.Sotrforeditavans.Properties.Resources.filter_32;
            this.btnApplyFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApplyFilter.Location = new System.Drawing.Point(903, 12);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(43, 47);
            this.btnApplyFilter.TabIndex = 32;
            this.btnApplyFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblTabnum
            // 
            this.lblTabnum.AutoSize = true;
            this.lblTabnum.Location = new System.Drawing.Point(8, 41);
            this.lblTabnum.Name = "lblTabnum";
            this.lblTabnum.Size = new System.Drawing.Size(78, 18);
            this.lblTabnum.TabIndex = 31;
            this.lblTabnum.Text = "Табель №";
            // 
            // cbDep
            // 
            this.cbDep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbDep.FormattingEnabled = true;
            this.cbDep.Location = new System.Drawing.Point(133, 12);
            this.cbDep.Name = "cbDep";
            this.cbDep.Size = new System.Drawing.Size(753, 23);
            this.cbDep.TabIndex = 30;
            // 
            // lblDep
            // 
            this.lblDep.AutoSize = true;
            this.lblDep.Location = new System.Drawing.Point(8, 14);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(77, 18);
            this.lblDep.TabIndex = 29;
            this.lblDep.Text = "Підрозділ";
            // 
            // SotrforeditavansForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "SotrforeditavansForm";
            this.Text = "Редагуваня списком авансу в картці співробітника";
            this.Load += new System.EventHandler(this.SotrforeditavansForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




    }
}
