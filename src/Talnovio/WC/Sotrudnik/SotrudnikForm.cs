/*
 * Shows the SOTRUDNIK table in a grid and adds a filter strip with a department combo box and a
 * tab-number text box. The static createWindow factory builds the SotrudnikSqlTxts, the DataModel
 * and the form for that table name only. The model constructor fills the department list from
 * DEPARTMANTS and leaves it unselected. The Apply button turns the inputs into a filter string and
 * pushes it through a fresh DefaultGridFilterModel into the shared dataModel and the current grid.
 * The Clear button runs the same path with an empty string, and each path sets or resets the
 * model's Filtred flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerCoordination;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    public class SotrudnikForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares the requested table name with this value to decide whether it
        /// builds this form.
        /// </summary>
        public static string TABLENAME = "SOTRUDNIK";

        /// <summary>
        /// Builds only the controls: no model is bound and the department list stays empty.
        /// </summary>
        public SotrudnikForm()
        {
            InitializeComponent();
        }

        public SotrudnikForm(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The form state is switched to FILTRED before the department list is loaded.
            formManager.changeState(FormManagerStates.FILTRED);
            // The designer makes cbDep a DropDownList; switching it to DropDown lets the user type
            // a department name, with suggestions drawn from the loaded items.
            cbDep.DropDownStyle = ComboBoxStyle.DropDown;
            cbDep.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbDep.AutoCompleteSource = AutoCompleteSource.ListItems;
            fillDepCbox();
            

        }


        #region Проверка разрешений

        //нельзя удалить 
        protected override bool canDelActionExecute()
        {
            // Deleting is never allowed from this form, whatever the row or state.
            return false;
        }
        #endregion


        private System.ComponentModel.IContainer components = null;

        #region Методы для создания окна
        /// <summary>
        /// Создает само окно, для работы с таблицей SOTRUDNIK
        /// </summary>
        /// <param name="param"></param>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name returns null and builds nothing.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new SotrudnikSqlTxts(
                                param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlTxts,
                                param.connection, ref param.autorisationSys);

                return new SotrudnikForm(dataModel, param.formStates, param.manCoordSys);
            }

            return null;
        }
        

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(
            DataModel dataModel, int numRow, string idMasterTable)
        {
			// The final false argument and idMasterTable are passed on unchanged to the add/edit
			// form.
			return new SotrudnikAddEditForm(dataModel, numRow,
					managerCoordinationSystem, idMasterTable, false);
        }
        #endregion


        protected override Form createAddEditForm(Talnovio.DataModels.DataModel dm, int numRow)
        {
            // The id of row numRow, read from the model's id column, is passed as idMasterTable.
            IforMasterDetailTableViewAddEditBaseForm addForm = createAddForm(
                dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            
            return ((Form)addForm);
        }

        protected override Form createFilterForm(Talnovio.DataModels.DataModel dm, DataGridView dgv,
            IManagerCoordinationSystem mcs)
        {
            // The current filter model is wrapped in a new DefaultGridFilterModel and set on the
            // model before the filter form is created.
            FilterModel fm = new DefaultGridFilterModel(
                dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }


        ///Сводит три метода (составление запроса на получение данных
        ///установка источника данных и т.д.) в один метод,
        ///заполняет выпадающий список Подразделений
        private void fillDepCbox()
        {
            DataModel dataModel = null;
            DataTable depTable = null;
            // Loads DEPARTMANTS into its own model and table, then binds NAMEDEP as the shown text
            // and ID_DEPARTMANTS as the value.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions,
               "DEPARTMANTS", out dataModel, out depTable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cbDep,
                "NAMEDEP", "ID_DEPARTMANTS", dataModel, depTable);

            // Clears the text and selection so that no department starts out chosen.
            clearCBoxText();
        }


        //Вызывается по нажатию на кнопку Задать фильтр
        //Устанавливает фильтры
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // A typed name that matches no list item can leave idDep empty, so the department
            // counts only when both the id and the text are present.
            string idDep
                = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(
                ref cbDep, "ID_DEPARTMANTS");
            string tabNumber = tbTabnum.Text;
            string depName = cbDep.Text;

            int intNumDep, intNumTab;
            string filterString = null;

            DataGridView dgv;
            FilterModel filterModel;
            DefaultGridFilterModel defaultFilterModel;


            //Выберем вариант фильтра: И или ИЛИ
            if ((!string.IsNullOrEmpty(tabNumber)) &&
                (!string.IsNullOrEmpty(depName)) && (!string.IsNullOrEmpty(idDep)))
            {   //Если все поля не пусты, то фильтруем по принципу И
                // With all three inputs present, both values must parse as non-negative integers,
                // or nothing is applied; there is no fallback to a single field. For example, id 3
                // and tab 15 give "(ID_DEPARTMANTS=3)and(TABNUMBER=15)".
                if (int.TryParse(idDep, out intNumDep) &&
                    int.TryParse(tabNumber, out intNumTab))
                {
                    if ((intNumDep >= 0) && (intNumTab >= 0))
                    {
                        filterString = "(ID_DEPARTMANTS="+idDep+
                            ")and(TABNUMBER="+tabNumber+")";
                    }
                }
            }
            else
            {   //Иначе фильтруем по одному заданному полю
                // Reached when any input is empty. A department with no tab number gives
                // "(ID_DEPARTMANTS=3)".
                if ((!string.IsNullOrEmpty(idDep)) && (!string.IsNullOrEmpty(depName)))
                {
                    if (int.TryParse(idDep, out intNumDep))
                    {
                        if (intNumDep >= 0)
                        {
                            filterString = "(ID_DEPARTMANTS=" + idDep + ")";
                        }
                    }
                }

                // A tab number without a matched department gives, for example, "(TABNUMBER=15)".
                // A value such as "-2" or "abc" leaves filterString null.
                if ((!string.IsNullOrEmpty(tabNumber)))
                {
                    if (int.TryParse(tabNumber, out intNumTab))
                    {
                        if (intNumTab >= 0)
                        {
                            filterString = "(TABNUMBER=" + tabNumber + ")";
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(filterString))
            {
                ////фильтр устанавливается только, если задан хотя бы один параметр,
                ////и, если задано целое неотрицательное число

                dgv = getCurWorkingDbGrid();           //Выбираем текущий грид

                //Выбираем текущий FilterModel
                filterModel = new DefaultGridFilterModel(
                dataModel.getSqlTxts().getCurrentFilterModel());
                // A new filter model is installed on every apply, so the shared dataModel gets a
                // fresh one each time.
                dataModel.setFilterModel(filterModel);
                //Задается фильтр для датасета и обновляются данные в dataModel
                ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv,
                    filterString);
                //Устанавливаются конфигурации для грида
                setConfigColumns();

                // The Filtred flag is set on the model returned after the filter is applied; any
                // other model type is left unflagged.
                defaultFilterModel = dataModel.getSqlTxts().getCurrentFilterModel()
                    as DefaultGridFilterModel;
                if (defaultFilterModel != null)
                {
                    defaultFilterModel.Filtred = true;
                }
            }
        }


        ////Вызывается по нажатию кнопки Очистить
        ////Отменяет наложенный фильтр
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            // The inputs are cleared first, so the strip and the unfiltered grid agree.
            clearCBoxText();

            string filterString = "";         //Когда отсутствует фильтрационная 
                                      //строка, тогда снимается фильтр
            DataGridView dgv = getCurWorkingDbGrid();//Выбираем текущий грид

            //Выбираем текущий FilterModel
            FilterModel filterModel
                = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
            dataModel.setFilterModel(filterModel);
            //Задается фильтр для датасета и обновляются данные в dataModel
            ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, filterString);
            //Устанавливаются конфигурации для грида
            setConfigColumns();

            DefaultGridFilterModel defaultFilterModel
                = dataModel.getSqlTxts().getCurrentFilterModel()
                    as DefaultGridFilterModel;
            if (defaultFilterModel != null)
            {
                // Resets the flag that the Apply button sets.
                defaultFilterModel.Filtred = false;
            }
        }


        ///Очищает поля выбора данных для фильтра
        private void clearCBoxText()
        {
            tbTabnum.Text = "";
            cbDep.Text    = "";
            // Setting SelectedIndex to -1 clears the selection as well as the typed text.
            cbDep.SelectedIndex = -1;
        }



        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and managed disposal is requested.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.lblTabnum = new System.Windows.Forms.Label();
            this.cbDep = new System.Windows.Forms.ComboBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.tbTabnum = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Panel1.Controls.Add(this.tbTabnum);
            this.splitter.Panel1.Controls.Add(this.btnClearFilter);
            this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
            this.splitter.Panel1.Controls.Add(this.lblTabnum);
            this.splitter.Panel1.Controls.Add(this.cbDep);
            this.splitter.Panel1.Controls.Add(this.lblDep);
            this.splitter.Panel1Collapsed = false;
            this.splitter.SplitterDistance = 36;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Location = new System.Drawing.Point(704, 8);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(81, 23);
            this.btnClearFilter.TabIndex = 11;
            this.btnClearFilter.Text = "Очистить";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFilter.Location = new System.Drawing.Point(576, 8);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(122, 23);
            this.btnApplyFilter.TabIndex = 10;
            this.btnApplyFilter.Text = "Задать фильтр";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblTabnum
            // 
            this.lblTabnum.AutoSize = true;
            this.lblTabnum.Location = new System.Drawing.Point(400, 9);
            this.lblTabnum.Name = "lblTabnum";
            this.lblTabnum.Size = new System.Drawing.Size(78, 18);
            this.lblTabnum.TabIndex = 8;
            this.lblTabnum.Text = "Табель №";
            // 
            // cbDep
            // 
            this.cbDep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbDep.FormattingEnabled = true;
            this.cbDep.Location = new System.Drawing.Point(134, 8);
            this.cbDep.Name = "cbDep";
            this.cbDep.Size = new System.Drawing.Size(260, 23);
            this.cbDep.TabIndex = 7;
            // 
            // lblDep
            // 
            this.lblDep.AutoSize = true;
            this.lblDep.Location = new System.Drawing.Point(9, 10);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(119, 18);
            this.lblDep.TabIndex = 6;
            this.lblDep.Text = "Подразделение";
            // 
            // tbTabnum
            // 
            this.tbTabnum.Location = new System.Drawing.Point(484, 6);
            this.tbTabnum.Name = "tbTabnum";
            this.tbTabnum.Size = new System.Drawing.Size(75, 24);
            this.tbTabnum.TabIndex = 12;
            // 
            // SotrudnikForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "SotrudnikForm";
            this.Text = "Сотрудники";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// These filter-strip controls are created in InitializeComponent and placed in
        /// splitter.Panel1.
        /// </summary>
        private System.Windows.Forms.TextBox tbTabnum;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Label lblTabnum;
        private System.Windows.Forms.ComboBox cbDep;
        private System.Windows.Forms.Label lblDep;
    }
}
