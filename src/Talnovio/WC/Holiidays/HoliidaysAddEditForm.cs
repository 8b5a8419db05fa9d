/*
 * Edits one holiday master record (its year) alongside detail rows held in a second DataModel,
 * which is built for table "HOLIDAYSDET" with column "ID_HOLIDAYS" and the master id. The
 * constructor binds the master controls, then builds and loads the detail model on a new
 * connection, and only then creates the FormManager. Overrides make the detail model the working
 * model, so adding a row opens HoliidaysDetailAddEditForm on detail data.
 */
using System.Windows.Forms;
using System.Collections;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

using Talnovio.ManagerConnection;
using DateTextBox;

namespace Talnovio.WC.Holiidays
{
    /// <summary>
    /// Adds nothing to DefaultSqlTxts; the constructor passes the connection system and table name
    /// straight to the base.
    /// </summary>
    public class HoliidaysSqlTxts: DefaultSqlTxts
    {
        public HoliidaysSqlTxts(ManagerConnectionSystem mcs, string nameTable):base(mcs, nameTable){} 
    }

    public partial class HoliidaysAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {

        public HoliidaysAddEditForm():base() { InitializeComponent(); }

        public HoliidaysAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys , idMasterTable) 
        {

            InitializeComponent();             
            activeRowMainTable = activeRow;     

            ArrayList connectionError = new ArrayList();
            SqlTxts sqlTextsDetail = new HoliidaysDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "HOLIDAYSDET");
            AutorisationSystem autorisationSys = dataModel.getAutorisationSystem();
            setFillingAddEditingProperies(activeRow);
            // The detail model gets its own fresh connection and the master model's authorisation
            // system; both arguments go by ref, so connection errors may be collected in
            // connectionError.
            detailDataModel = new DataModel("ID_HOLIDAYS", idMasterTable, "HOLIDAYSDET", sqlTextsDetail, mCoordSys.getManagerConnectionSystem().getNewConnection(ref connectionError), ref autorisationSys);     
            // Detail rows are loaded before the FormManager below is created over the working
            // grid.
            detailDataModel.loadData();
                  
            this.formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.FILTRED); // Задали состояние текущей формы        
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM); // порядок действий до и после изменения состояния формы
        }

        protected override Form createFilterForm(DataModel dm,  DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and installs it on dm before the filter
            // form is built from dm.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
         }
       
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// The dataModel argument is not used: the add form always works on getWorkingDataModel(),
        /// which here is the detail model, and opens at numRow.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new HoliidaysDetailAddEditForm(getWorkingDataModel(), numRow, managerCoordinationSystem);
        }

        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }


        #region 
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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.yearholidaysLbl = new System.Windows.Forms.Label();
            this.yearholidaysTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(319, 16);
            this.myApplyBtn.Size = new System.Drawing.Size(116, 29);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 614);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(860, 68);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.yearholidaysLbl);
            this.splitter.Panel1.Controls.Add(this.yearholidaysTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(860, 589);
            this.splitter.SplitterDistance = 66;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(448, 16);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // yearholidaysLbl
            // 
            this.yearholidaysLbl.AutoSize = true;
            this.yearholidaysLbl.Location = new System.Drawing.Point(10, 13);
            this.yearholidaysLbl.Name = "yearholidaysLbl";
            this.yearholidaysLbl.Size = new System.Drawing.Size(35, 18);
            this.yearholidaysLbl.TabIndex = 0;
            this.yearholidaysLbl.Text = "Год";
            // 
            // yearholidaysTxtBox
            // 
            this.yearholidaysTxtBox.Location = new System.Drawing.Point(42, 10);
            this.yearholidaysTxtBox.Name = "yearholidaysTxtBox";
            this.yearholidaysTxtBox.Size = new System.Drawing.Size(150, 24);
            this.yearholidaysTxtBox.TabIndex = 0;
            // 
            // HoliidaysAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 682);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "HoliidaysAddEditForm";
            this.Text = "Редагування : Святкові та неробочі дні";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label yearholidaysLbl;
        private System.Windows.Forms.TextBox yearholidaysTxtBox;
        private System.ComponentModel.IContainer components = null;
    }
}
