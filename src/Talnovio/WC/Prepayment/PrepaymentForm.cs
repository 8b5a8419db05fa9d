/*
 * Shows the PREPAYMENT table as a list form built on forOneTableViewBaseForm. The static
 * createWindow factory builds the table's SqlTxts, then a DataModel on top of it, then the form
 * itself. The overrides supply a grid filter form and an add/edit form for the selected row. They
 * also block deletion unless the selected row's RECINDICATION value allows it, checked both when
 * enabling the button and when deleting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.WC;

namespace Talnovio.WC.Prepayment
{
    public class PrepaymentForm : forOneTableViewBaseForm
    {
        #region Ctor
        /// <summary>
        /// createWindow compares the requested table name against this value to decide whether to
        /// build this form.
        /// </summary>
        public static string TABLENAME = "PREPAYMENT";
        public PrepaymentForm()
            : base()
        {
            InitializeComponent();
        }
        public PrepaymentForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);
        } 
        #endregion

        #region Переопределенные методы
        //создание расширенной формы filterForm
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SqlTxts' current filter model in a grid filter model and installs it on
            // the data model before DefaultFilterForm is created with that model.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        
        /// <summary>
        /// Returns null for any table name other than TABLENAME; otherwise each step consumes the
        /// one before: SqlTxts, then DataModel, then the form.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                //Создание SqlTxts, ответственного за выполнение запросов к таблице
                SqlTxts sqlTxts = new PrepaymentSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                //Создание DataModel, который содержит основную информацию
                DataModel tmpDM = null;
                    tmpDM = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                //Создание формы PrepaymentForm
                return new PrepaymentForm(tmpDM, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new PrepaymentAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The row's id field, read from the data model at numRow, is passed as idMasterTable.
            var form = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            // The "as" cast gives null if the created object is not a Form.
            return form as Form;
        }

        /// <summary>
        /// Delete is enabled when RECINDICATION contains "0", is empty, or cannot be read (the
        /// exception path). Examples: "1" gives false, while "0" and "10" give true. Because of
        /// &amp;&amp;, the base check runs only when this one passes.
        /// </summary>
        protected override bool canDelActionExecuteForeEnabledButtons()
        {
            bool result = false;
            try
            {
                string recindication = getCurWorkingDataModel().getSelectedRow()["RECINDICATION"].ToString();
                if (!string.IsNullOrEmpty(recindication))
                    result = recindication.Contains("0") == true;
                else
                    result = true;
            }
            catch (Exception)
            {
                result = true;
            }
            return result && base.canDelActionExecuteForeEnabledButtons();
        }
        //Проверка возможности удаления записи, выбранной в гриде
        //Переопределяет предка
        protected override bool canDelActionExecute()
        {
            // Applies the same RECINDICATION rule as the button check. On refusal it warns that
            // deleting an already posted document is forbidden, and the base check is then
            // skipped.
            bool result = false;
            try
            {
                string recindication = getCurWorkingDataModel().getSelectedRow()["RECINDICATION"].ToString();
                if (!string.IsNullOrEmpty(recindication))
                    result = recindication.Contains("0")==true;
                else
                    result = true;
            }
            catch (Exception)
            {
                result = true;
            }
            if(result==false)
            {
                MessageBox.Show("Видалення вже проведеного документу заборонено. Спочатку скауйте \"проведення\" документу", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return result && base.canDelActionExecute();
        }
        #endregion

        #region Дизайнерский код
        /// <summary>
        /// Designer components are released only on explicit disposal, and always before base
        /// disposal.
        /// </summary>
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
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrepaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "PrepaymentForm";
            this.Text = "Документи Аванс";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
