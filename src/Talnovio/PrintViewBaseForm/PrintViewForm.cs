/*
 * Shows a data model's table in a grid, lets the user sort it by up to three clicked columns, and
 * prints the filtered, sorted rows through a report. Header clicks fill or toggle slots in the
 * inherited columnsForSort array. createSortExplession turns those slots into a DataView sort
 * string, and applySort pushes it back into the grid. Printing copies the rows that match the
 * working view's row filter into reportDataSet, applies the grid's sort, and hands that data set
 * to a report built on reportManager, where InitializeComponent registered it under the name
 * REPDS. Column layout comes from the model's field descriptions, and storeGrid writes the grid's
 * layout back into them.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export;


namespace Talnovio.PrintViewBaseForm
{
    public class PrintViewForm: Talnovio.PrintViewBaseForm.ForPrintViewBaseForm
    {
        /// <summary>
        /// Index of the next empty slot in columnsForSort; it grows only when a column not yet
        /// listed is clicked, and it returns to 0 when the slots overflow.
        /// </summary>
        protected int clickCounter = 0;
        /// <summary>
        /// Holds the single table handed to the report; reportManager is given this object once,
        /// and it is refilled in place before each print rather than replaced.
        /// </summary>
        private DataSet reportDataSet;
         private FileReportSlot fileReportSlot1;
        private IContainer components = null;
        protected PrintViewForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the default FormStates value to the base form along with the model and the
        /// coordination system.
        /// </summary>
        protected PrintViewForm(Talnovio.DataModels.DataModel model,  IManagerCoordinationSystem manCoordinationSys)
            : base(model, default(FormStates), manCoordinationSys)
        {
          InitializeComponent();
        }
        
        /// <summary>
        /// Cycles the clicked column through the sort slots: a listed column flips between
        /// descending and ascending, a new column takes the next free slot as descending, and a new
        /// column arriving when all slots are full clears every slot instead of being added. For
        /// example, clicking Name, Name, Date leaves Name ASC and Date DESC, so the grid sorts by
        /// "Name ASC ,Date DESC ".
        /// </summary>
        protected override void columnHeaderForSortClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
             DataGridViewColumn 
             needleColumn = firstDbGrid.Columns[e.ColumnIndex];
            int num;
            bool find = findColumnInSelectedForSort(needleColumn, out num);
            if (find)
            {
                if (columnsForSort[num].SortDirection == ListSortDirection.Ascending)
                    columnsForSort[num] = new ColumnInfoForGridSort(needleColumn.Name, ListSortDirection.Descending);
                else
                    columnsForSort[num] = new ColumnInfoForGridSort(needleColumn.Name, ListSortDirection.Ascending);
            }
            else
            {
                // Slots 0 to 2 are addressed directly, so the array holds three entries; a fourth
                // new column falls into the else branch and leaves the sort empty.
                if (clickCounter <= columnsForSort.Length - 1)
                {
                    columnsForSort[clickCounter] = new ColumnInfoForGridSort(needleColumn.Name, ListSortDirection.Descending);
                    clickCounter++;
                }
                else
                {
                    clickCounter = 0;
                    columnsForSort[0] = null;
                    columnsForSort[1] = null;
                    columnsForSort[2] = null;
                }
            }
            StringBuilder sortExpr = createSortExplession();
            applySort(sortExpr);
        }
        /// <summary>
        /// Linear search for a non-null slot whose column name matches; num stays -1 when none
        /// does.
        /// </summary>
        private bool findColumnInSelectedForSort(DataGridViewColumn newColumn, out int num)
        {
            bool find = false;
            num = -1;
            int i = 0;
            foreach (ColumnInfoForGridSort col in columnsForSort)
            {
                if (col != null) if (col.NameColumn == newColumn.Name)
                    {
                        find = true;
                        num = i;
                        break;
                    }
                i++;
            }
            return find;
        }
        /// <summary>
        /// Joins the filled slots in order as "name ASC " or "name DESC ", separated by commas.
        /// Slots fill from index 0 and are cleared together, so a filled later slot always follows
        /// a filled earlier one and no leading comma appears. With all slots empty the result is an
        /// empty string.
        /// </summary>
        private StringBuilder createSortExplession()
        {
            
            StringBuilder sortExpr = new StringBuilder();
            if (columnsForSort[0] != null)
            {
                sortExpr.Append(columnsForSort[0].NameColumn);
                if (columnsForSort[0].SortDirection == ListSortDirection.Ascending)
                {
                    sortExpr.Append(" ASC ");
                }
                else
                {
                    sortExpr.Append(" DESC ");
                }
            }
            if (columnsForSort[1] != null)
            {
                sortExpr.Append(",");
                sortExpr.Append(columnsForSort[1].NameColumn);
                if (columnsForSort[1].SortDirection == ListSortDirection.Ascending)
                {
                    sortExpr.Append(" ASC ");
                }
                else
                {
                    sortExpr.Append(" DESC ");
                }
            }
            if (columnsForSort[2] != null)
            {
                sortExpr.Append(",");
                sortExpr.Append(columnsForSort[2].NameColumn);
                if (columnsForSort[2].SortDirection == ListSortDirection.Ascending)
                {
                    sortExpr.Append(" ASC ");
                }
                else
		        {
			sortExpr.Append(" DESC ");
		        }
	        }

	        return sortExpr;
	
        }
        /// <summary>
        /// Sets the sort on the working model's view and rebinds the grid to it through a new
        /// BindingSource; an empty expression removes any ordering.
        /// </summary>
        private void applySort(StringBuilder sortExpr)
        {
            DataView dv = getCurWorkingDataModel().getWorkView();
            dv.Sort = sortExpr.ToString();
            BindingSource Bs = new BindingSource();
            Bs.DataSource = dv;
            firstDbGrid.DataSource = Bs;
        }
        //сохранение настроек грида
        protected override void storeGrid()
        {
            //изменение модели в соответствии с отображаемой табл(конфигурация полей видимости и т.п)
            DataModel dmod = getWorkingDataModel();
            DataGridView dataGrid = getWorkingDbGrid();
            // Columns are looked up by field name, so every field in the model needs a grid column
            // with the same name.
            for (int i = 0; i < dmod.fieldsModel.Length; i++)
            {
                dmod.fieldsModel[i].columnDisplayInfo.width = dataGrid.Columns[dmod.fieldsModel[i].name].Width;
                dmod.fieldsModel[i].columnDisplayInfo.index = dataGrid.Columns[dmod.fieldsModel[i].name].DisplayIndex;
                dmod.fieldsModel[i].columnDisplayInfo.visible = dataGrid.Columns[dmod.fieldsModel[i].name].Visible;
            }
        }
        /// <summary>
        /// Overrides the base answer with a constant false for this form.
        /// </summary>
        protected override bool canStoreGrid()
        {
            return false;
        }
        //установка конфигурации колонок
        
        protected override void setConfigColumns()
        {
            // Every column is hidden first, so only columns that have a matching field and are
            // marked visible or useInPrint reappear; data source columns without a field stay
            // hidden.
            DataModel dm = getWorkingDataModel();
            DataGridView dgv = getWorkingDbGrid();
            
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            
            //содержит соответствие номера видимых столбцов и текущего порядка индексов видимых столбцов
             ArrayList dColIndex = new ArrayList();
            //нужно для того, чтобы показанные столбцы занимали всю свободную ширину грида (временный способ)
             dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
             for (int i = 0; i < dgv.ColumnCount; i++)
             {
                 dgv.Columns[i].Visible = false;
             }
             for (int i = 0; i < dm.fieldsModel.Length; i++)
            {

                dgv.Columns[dm.fieldsModel[i].name].HeaderText = dm.fieldsModel[i].columnDisplayInfo.caption;
                // A column shows if its field is visible for display or flagged useInPrint.
                dgv.Columns[dm.fieldsModel[i].name].Visible = dm.fieldsModel[i].columnDisplayInfo.visible || dm.fieldsModel[i].useInPrint ;
                dgv.Columns[dm.fieldsModel[i].name].DisplayIndex = dm.fieldsModel[i].columnDisplayInfo.index;
                dgv.Columns[dm.fieldsModel[i].name].Width = dm.fieldsModel[i].columnDisplayInfo.width;
                dgv.Columns[dm.fieldsModel[i].name].DefaultCellStyle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                //текст в ячейках одной строчкой
                dgv.Columns[dm.fieldsModel[i].name].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.Columns[dm.fieldsModel[i].name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

                // Records the field's position in fieldsModel, not its DisplayIndex, so the column
                // chosen below is the last visible one in model order.
                if (dgv.Columns[dm.fieldsModel[i].name].Visible) dColIndex.Add(i);
             }
            
             //заполняем последним столбцом, видимым пользователю, всю свободную ширину грида (временный способ)
            int lastVisibledColumn = (int)dColIndex[dColIndex.Count - 1];
            // At least one field must end up visible; with an empty list the lookup at index -1
            // throws.
            dgv.Columns[dm.fieldsModel[lastVisibledColumn].name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            //минимальное количество последней колонки, видимой пользователю берем из модели
            dgv.Columns[dm.fieldsModel[lastVisibledColumn].name].MinimumWidth = dm.fieldsModel[lastVisibledColumn].columnDisplayInfo.width;
            
        }
        /// <summary>
        /// Opens a new Firebird connection through the coordination system, builds a model for the
        /// table on that connection, loads its data and wraps the model in a form; the user list is
        /// created empty and is not used after the call.
        /// </summary>
        public static new PrintViewForm Create(String tableName, Talnovio.DataModels.SqlTxtsDefaultReleaseForFrintViewForm sqls,
      IManagerCoordinationSystem manCoordinationSys, ref AutorisationSystem auSys)
        {
            ArrayList user = new ArrayList();
            FirebirdSql.Data.FirebirdClient.FbConnection conn = manCoordinationSys.getManagerConnectionSystem().getNewConnection(ref user);
            Talnovio.DataModels.DataModel model = new Talnovio.DataModels.DataModel(tableName, sqls, conn, ref auSys);
            model.loadData();
            return new PrintViewForm(model, manCoordinationSys);
        }

        //загрузка таблицы которая уже изначально была откртыта
        public static new PrintViewForm Create(Talnovio.DataModels.DataModel dm, IManagerCoordinationSystem manCoordinationSys)
        {
           // Reuses an already loaded model without reloading its data.
           return new PrintViewForm(dm, manCoordinationSys);
        }

        //создает форму фильтра, выбранной таблицы
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Builds a grid filter from the model's current filter description and installs it on
            // the model before the filter form, which gets the same model, is created.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override  void printAction()
        {
            // The data set must be refilled before the report is built, because the report reads
            // it through the REPDS data source.
            createDataSet(ref reportDataSet);   //вызываем создание хлама для печати
            DataGridView workingDbGrid = getCurWorkingDbGrid();
            //отчет по умолчанию для таблицы
            DefaultPrintReport dpr = new DefaultPrintReport("FORMP50.rst", reportManager, "REPDS", reportDataSet,
                this, workingDbGrid.Columns, dataModel, dataModel.TableName);
            dpr.prepareToRender();

            dpr.createAndShowReport();
 
        }

        /// <summary>
        /// Leaves reportDataSet with exactly one table: either the rows of the model's source table
        /// that pass the working view's RowFilter, or a full copy when there is no filter. That
        /// table is ordered through its DefaultView by the grid's current sort expression.
        /// </summary>
        private void createDataSet(ref DataSet reportDataSet)
        {
            reportDataSet.Tables.Clear();
            //выбор записей относящихся к таблице
            DataTable dt = new DataTable();
            String filter = getCurWorkingDataModel().getWorkView().RowFilter;
            if (!String.IsNullOrEmpty(filter))
            {
            // Select evaluates the view's filter string directly on the source table; Clone copies
            // only the schema, and ImportRow then adds each matching row with its values.
            DataRow[] rows = dataModel.getDataSource().Tables[dataModel.TableName].Select(filter);
            dt = dataModel.getDataSource().Tables[dataModel.TableName].Clone();
            foreach (DataRow row in rows)
            {
                dt.ImportRow(row);
            }
            }
            else
            {
                dt = dataModel.getDataSource().Tables[dataModel.TableName].Copy();
            }
            reportDataSet.Tables.Add(dt);
            DataGridView dgv = getCurWorkingDbGrid();
            String sortRule = forOneTableViewBaseForm.getDBGridSortExpression(dgv);
            if (!String.IsNullOrEmpty(sortRule))
            reportDataSet.Tables[0].DefaultView.Sort = sortRule;
               
        }

        /// <summary>
        /// Disposes the designer container, which owns fileReportSlot1, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers reportDataSet with reportManager under the name REPDS, adds the file report
        /// slot, then sets the form's size and title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\QM\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // PrintViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "PrintViewForm";
            this.Text = "Просмотр данных";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
