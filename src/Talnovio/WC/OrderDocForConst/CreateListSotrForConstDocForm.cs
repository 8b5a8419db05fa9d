/*
 * Builds the detail rows of an order document, one per employee of a chosen department and
 * position. The constructor binds the department, SNU and position pickers and starts in
 * sum/percent mode. On OK, the existing detail rows of the document can be deleted first. The
 * employees are then loaded through a filter model and walked one by one. Each gets a row with
 * either the typed sum and percent, or values looked up in CONSTANTCHLIST for the month and SNU
 * code, multiplied by the coefficient and rounded. One handler keeps the two mode checkboxes
 * opposite.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DataSources;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.View;

using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;


using FirebirdSql.Data.FirebirdClient;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.OrderDocForConst
{
    public partial class CreateListSotrForConstDocForm : ForOneTableViewFilterBaseForm
    {
        #region Объявление переменных
        /// <summary>
        /// Document id passed by the caller; stored but not read by any method here.
        /// </summary>
        private String ID_Doc;
        /// <summary>
        /// Detail model passed in by ref from the caller; every generated row is inserted into it,
        /// and its IdMainTable identifies the document whose rows are deleted and written.
        /// </summary>
        private DataModel detaildatamodel = null;
        /// <summary>
        /// Position id set only by the position picker in textBoxWithButton1_Click; stays null
        /// until a position is picked.
        /// </summary>
        private String id_selectpositions;
        #endregion

        /// <summary>
        /// Disposed in the designer part's Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data sources are bound, so the OK path needs the other
        /// constructor.
        /// </summary>
        public CreateListSotrForConstDocForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The SNU and position combos are filled the same way as the department combo: a data
        /// source built from the named table, shown by its name column and valued by its id column.
        /// </summary>
        public CreateListSotrForConstDocForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_doc, ref DataModel dmdet)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            #region Инициализация дополнительных ComboBox-ов
            nameDepCBox.TextValueCursorEnable = true;
            ComboBox compBox = nameDepCBox.getComboBox();
            DataModel dmodel;
            DataTable dtable;
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "DEPARTMANTS", out dmodel, out dtable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref compBox, "NAMEDEP", "ID_DEPARTMANTS", dmodel, dtable);
            nameDepCBox.Text = null;

            codeNUCBox.TextValueCursorEnable = true;
            compBox = codeNUCBox.getComboBox();
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "SNU", out dmodel, out dtable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref compBox, "CODESNU", "ID_SNU", dmodel, dtable);
            codeNUCBox.Text = null;

            cBoxPositions.TextValueCursorEnable = true;
            compBox = cBoxPositions.getComboBox();
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "POSITIONS", out dmodel, out dtable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref compBox, "NAMEPOSITIONS", "ID_POSITIONS", dmodel, dtable);
            cBoxPositions.Text = string.Empty;
            #endregion

            sotrudnikLbl.Visible = false;
            progressBar.Visible = false;
            this.ID_Doc = id_doc;
            this.detaildatamodel = dmdet;

            // Start in sum/percent mode. Unchecking the constant box raises the shared
            // CheckedChanged handler, and the explicit Enabled lines set the same state.
            createFromConstantchChBox.Checked=false;
            createFromProcentSumaChBox.Checked=true;
            createFromConstantcheGBox.Enabled=false;
            createFromProcentSumaGBox.Enabled=true;
        }
        #region Метод получения Id выбранного подразделения
        /// <summary>
        /// Reads the ID_DEPARTMANTS column of the selected combo row; the initial "0" is
        /// overwritten by that lookup.
        /// </summary>
        private String getIdDep()
        {
            String id_dep = "0";
            ComboBox compBox = nameDepCBox.getComboBox();
            id_dep = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref compBox, "ID_DEPARTMANTS");
            return id_dep;
        }
        #endregion
        #region Метод получения Id выбранной позиции

        /// <summary>
        /// Returns the id cached by the position picker rather than reading txtBtnPositions, so
        /// typed text alone selects no id.
        /// </summary>
        private string getIdPositions()
        {
            return id_selectpositions;
        }

        #endregion
        #region Метод удаляет строки из документа
        /// <summary>
        /// Deletes every ORDERDOCDET row of the current document on a new connection in its own
        /// transaction. The transaction is committed only when executeModifySql reports success.
        /// The connection's pool is cleared after closing.
        /// </summary>
        private void deleteDataFromDetail()
        {
            ParamValues dic = new ParamValues();

            ParamValueInfo pvi;

            pvi = new ParamValueInfo("INTEGER", 0, this.detaildatamodel.IdMainTable);
            dic.Add("ID_ORDERDOCFORCONST", pvi);


            ArrayList cc = new ArrayList();
            FbConnection connect = new FbConnection();
            connect = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref cc);

            string sql_str = " delete from ORDERDOCDET where ID_ORDERDOCFORCONST = @ID_ORDERDOCFORCONST ";
            connect.Open();
            FbTransaction ft = connect.BeginTransaction();

            if (DataModel.executeModifySql(ref connect, ref ft, sql_str.ToString(), ref dic))
                ft.Commit();
            connect.Close();
            FbConnection.ClearPool(connect);
        }
        #endregion
        #region Действие при выборе Ok
        /// <summary>
        /// Reads the inputs, optionally clears old rows, loads the filtered employees and inserts
        /// one detail row per employee, stepping the progress bar.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            Double sumPlus = 0, procentPlus = 0;
            // TryParse uses the current culture and leaves 0 on empty or unparsable text, so a
            // blank sum or percent inserts zeros.
            Double.TryParse(this.sumTxtBox.Text.ToString(), out sumPlus);
            Double.TryParse(this.procentTxtBox.Text.ToString(), out procentPlus);

            // Deletion runs before any insert, so with the box checked the list is rebuilt rather
            // than appended to.
            if (this.deleteOldDataChBox.Checked == true)
            {
                // Удалить данные из докумю
                deleteDataFromDetail();
            }

            string id_dep = "", id_positions = string.Empty;

            // An empty department text leaves id_dep empty, and no department condition is added
            // below.
            if (nameDepCBox.Text != "")
            {
                id_dep = getIdDep();
            }

            if (!string.IsNullOrEmpty(txtBtnPositions.Text))
                id_positions = getIdPositions();
            

            DataModel dmodelSOTRUDNIK = base.getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet dsSOTRUDNIK = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref dsSOTRUDNIK, "SOTRUDNIK", "SOTRUDNIK", dmodelSOTRUDNIK);

            DataSetStructManager.createStructureForTableInDataSet(ref dsSOTRUDNIK, "DEPARTMANTS", "DEPARTMANTS", dmodelSOTRUDNIK);

            DataModel dmodel1 = base.getEmptyDataModelForTable("SOTRUDNIK");

            DataModel dmodelDEPARTMANTS = base.getDataModelForTable("DEPARTMANTS");

            // Starts from an empty filter; only the fields set below restrict the employee query.
            FilterModel fm = dmodel1.getSqlTxts().createEmptyFilterModel();
            // Выбираем подразделение
            if (id_dep.Length > 0)
            {
                fm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                fm["ID_DEPARTMANTS"].Value = id_dep;
                fm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }

            // выбираем позицию
            if (id_positions.Length > 0)
            {
                fm["ID_POSITIONS"].ALiaseTableName = "SOTRUDNIK";
                fm["ID_POSITIONS"].Value = id_positions;
                fm["ID_POSITIONS"].SqlOperation = SqlOperations.EQUAL;
            }

            // Replaces dsSOTRUDNIK with the filtered employee data. A copy of DEPARTMANTS is added
            // because a DataTable can belong to only one DataSet, and the loop looks departments
            // up by id.
            dmodel1 = base.getDataModelWithFilterModelForTable(dmodel1.TableName, ref fm);
            dsSOTRUDNIK = dmodel1.getDataSource();
            dsSOTRUDNIK.Tables.Add(dmodelDEPARTMANTS.getDataSource().Tables["DEPARTMANTS"].Copy());

            DateTime dateBegin = new DateTime();
            dateBegin = System.DateTime.Now;

            // On a parse failure TryParse sets dateBegin to DateTime.MinValue.
            DateTime.TryParse(monthDTxtBox.TextValue, out dateBegin);

            double koef = 0;
            // An unparsable coefficient gives 0, which makes every constant-based sum 0.
            double.TryParse(this.koefcientTxtBox.Text, out koef);

            string id_snu = "0";

            ComboBox cbnu = codeNUCBox.getComboBox();

            id_snu = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbnu, "ID_SNU");

            int roundInt = 0;

            // Rounding digits for constant-based sums; the designer default text is "2".
            int.TryParse(this.roundTxtBox.Text, out roundInt);

            this.sotrudnikLbl.Visible = true;
            this.progressBar.Visible = true;
            this.progressBar.Minimum = 1;
            // Math.Max keeps Maximum at least 1 for an empty employee list. With 5 employees the
            // range is 1..5; each of the 5 inserts steps once, and PerformStep clamps the value at
            // 5.
            this.progressBar.Maximum = Math.Max(this.progressBar.Minimum, dsSOTRUDNIK.Tables["SOTRUDNIK"].Rows.Count);
            this.progressBar.Value = 1;
            this.progressBar.Step = 1;
            foreach (DataRow row in dsSOTRUDNIK.Tables["SOTRUDNIK"].Rows)
            {
                DataRow[] ss;
                // Each employee's department is looked up by id in the copied DEPARTMANTS table.
                // An employee without a department, or with one missing from DEPARTMANTS, is shown
                // with an empty department part.
                ss = row["ID_DEPARTMANTS"] == DBNull.Value ? new DataRow[0] : dsSOTRUDNIK.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS = " + row["ID_DEPARTMANTS"].ToString());
                string depText = ss.Length > 0 ? ss[0]["CODEDEP"].ToString() + "   " + ss[0]["NAMEDEP"] : string.Empty;

                // The label and form are refreshed explicitly because the loop runs on the UI
                // thread and would otherwise not repaint until it ends.
                this.sotrudnikLbl.Text = "Отдел : " + depText + "    Таб.№ : " + row["TABNUMBER"].ToString() + "   " + row["FIO"].ToString(); ;
                this.sotrudnikLbl.Refresh();
                this.Refresh();

                // Sum/percent mode is checked first; constant mode is used only when that box is
                // unchecked.
                if (createFromProcentSumaChBox.Checked == true)
                {
                    //Заносим в документ
                    InsertRecToDetail(sumPlus, procentPlus, row);
                }
                else if (createFromConstantchChBox.Checked == true)
                {
                    #region Формируем список из Постоянной части
                    double sum = 0, procent = 0;

                    if (getInfoFromConstantchForSotrudnikForNoForMonth(dateBegin, id_snu, row["ID_SOTRUDNIK"].ToString(), out sum, out procent) == true)
                    {
                        try
                        {
                            // Example: sum 1234.56 with koef 0.5 gives 617.28, passed to
                            // roundForBuh with roundInt digits. An exception for one employee
                            // shows a message and the loop moves on.
                            InsertRecToDetail(MyFormatFunctions.roundForBuh((sum * koef), roundInt), procent, row);
                        }
                        catch
                        {
                            MessageBox.Show("Ошибка! При создании записи по сотруднику - " + row["FIO"].ToString());
                        }
                    }
                    else
                    {
                        // An employee with no matching constant record still gets a detail row,
                        // with amount and percent 0.
                        InsertRecToDetail(0, 0, row);
                    }
                    #endregion
                }
            }

            FbConnection.ClearAllPools();

        }
        #endregion

        #region Метод выбора данных из постоянной части по сотруднику, месяцу и посоянной Нацеленности

        /// <summary>
        /// Finds the CONSTANTCHLIST record of one employee and SNU code whose period contains the
        /// given date (BEGINDATE &lt;= date &lt;= ENDDATE). Returns false with both outs 0 when
        /// none matches.
        /// </summary>
        private bool getInfoFromConstantchForSotrudnikForNoForMonth(DateTime monthDateTime, string id_nu, string id_sotr, out double sum, out double proc)
        {
            bool ret = false;

            sum = 0; proc = 0 ;

            DataModel dmodel = base.getDataModelForTable("SQLFIELDSINFOARRAY");

            DataSet ds = new DataSet();

            DataSetStructManager.createStructureForTableInDataSet(ref ds, "CONSTANTCHLIST", "CONSTANTCHLIST", dmodel);

            DataModel dataM = base.getEmptyDataModelForTable("CONSTANTCHLIST");

            FilterModel fModel = dataM.getSqlTxts().createEmptyFilterModel();

            fModel["ID_SNU"].ALiaseTableName = "CONSTANTCHLIST";
            fModel["ID_SNU"].Value = id_nu;
            fModel["ID_SNU"].SqlOperation = SqlOperations.EQUAL;

            fModel["ID_SOTRUDNIK"].ALiaseTableName = "CONSTANTCHLIST";
            fModel["ID_SOTRUDNIK"].Value = id_sotr;
            fModel["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;

            fModel["BEGINDATE"].ALiaseTableName = "CONSTANTCHLIST";
            // The date goes into the filter as a short date string formatted with the current
            // culture.
            fModel["BEGINDATE"].Value = monthDateTime.ToShortDateString();
            fModel["BEGINDATE"].SqlOperation = SqlOperations.LESSOREQUAL;

            fModel["ENDDATE"].ALiaseTableName = "CONSTANTCHLIST";
            fModel["ENDDATE"].Value = monthDateTime.ToShortDateString();
            fModel["ENDDATE"].SqlOperation = SqlOperations.GREATEOREQUAL;


            dataM = base.getDataModelWithFilterModelForTable(dataM.TableName, ref fModel);
            ds = dataM.getDataSource();

            DataRow row;

            // Only the first returned row is used; the loop breaks after it, so with several
            // matching periods the first in table order wins.
            DataRow[] rows = ds.Tables["CONSTANTCHLIST"].Select();

            for (int i = 0; i < rows.Length; i++)
            {
                row = rows[i];

                // DBNull or unparsable values parse to 0; both values are then rounded to 2
                // digits.
                Double.TryParse(row["SUMAVALUE"].ToString(), out sum);
                Double.TryParse(row["PROCENTVALUE"].ToString(), out proc);

                sum = MyFormatFunctions.roundForBuh(sum, 2);
                proc = MyFormatFunctions.roundForBuh(proc, 2);

                ret = true;
                break;
            }

            return ret;
        }
        #endregion

        #region Метод разноса сотрудника

        /// <summary>
        /// Adds one detail row for an employee with the given amount and percent, pushes it through
        /// UpdateData with INSERT and ApplyChanges, and advances the progress bar. The model is
        /// reloaded after each row, so rows are written one at a time.
        /// </summary>
        private void InsertRecToDetail( Double summa, Double procent, DataRow curRowSotrunik)
        {
            // The model id is set from the form's hash code before each insert.
            this.detaildatamodel.setDataModelId(this.GetHashCode().ToString());
            int cur = this.detaildatamodel.InsertEmptyRow();
            DataRow tRow = this.detaildatamodel.getRow(cur);

            tRow["ID_ORDERDOCFORCONST"] = this.detaildatamodel.IdMainTable;
            tRow["ID_SOTRUDNIK"] = curRowSotrunik["ID_SOTRUDNIK"];
            tRow["AMOUNT"] = summa;
            tRow["PROCENTAMOUNT"] = procent;
            // USER_ID and MODEL_ID are always written as "1".
            tRow["USER_ID"] = "1";
            tRow["MODEL_ID"] = "1";

            this.detaildatamodel.UpdateData(UpdateType.INSERT);
            this.detaildatamodel.ApplyChanges();
            
            progressBar.PerformStep();
            this.detaildatamodel.reLoadData();
        }

        #endregion

        /// <summary>
        /// Wired as the form's Load handler in the designer; all setup is in the constructor.
        /// </summary>
        private void CreateListSotrForConstDocForm_Load(object sender, EventArgs e)
        {

        }

        private void procentLbl_Click(object sender, EventArgs e)
        {

        }

        private void procentTxtBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void sumTxtBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void sumLbl_Click(object sender, EventArgs e)
        {

        }

        private void createFromProcentSumaGBox_Enter(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by both mode checkboxes, but it decides from the sum/percent box alone. It sets
        /// the constant box to the opposite value and enables only the matching group. Setting
        /// Checked here raises CheckedChanged again when the value changes.
        /// </summary>
        private void createFromProcentSumaChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.createFromProcentSumaChBox.Checked == true)
            {
                createFromConstantchChBox.Checked = false;
                this.createFromConstantcheGBox.Enabled = false;
                this.createFromProcentSumaGBox.Enabled = true;
            }
            else
            {
                createFromConstantchChBox.Checked = true;
                this.createFromConstantcheGBox.Enabled = true;
                this.createFromProcentSumaGBox.Enabled = false;
            }
        }

        private void dateTextBox1_Load(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void nameDepCBox_Click(object sender, EventArgs e)
        {

        }

        private void textBoxWithButton1_Click(object sender, EventArgs e)
        {
            // Opens the POSITIONS selection window. When a row comes back, its name is shown and
            // its id cached for getIdPositions; a null result keeps the previous choice.
            DataRow newRow = this.openSelectedWindow("POSITIONS").fillingRow;
            if (newRow != null)
            {
                this.txtBtnPositions.Text = newRow["NAMEPOSITIONS"].ToString();
                id_selectpositions = newRow["ID_POSITIONS"].ToString();
            }

        }
    }
}
