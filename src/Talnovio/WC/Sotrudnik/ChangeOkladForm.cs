/*
 * Replaces an employee's active CONSTANTCH record with a new one through a dialog. The constructor
 * loads SNU codes into the combo box. It then looks up the record that is active today and whose
 * ID_SNU belongs to SNU group "1", preselects that code and keeps the record's id. On OK the
 * inputs are validated. Then one Firebird transaction closes the old record the day before the new
 * start date and inserts a replacement that stays open until DateTime.MaxValue. The id passed in
 * and the old record's id are set once in the constructor and read later by the OK handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.SystemFunctions;
using DateTextBox;
using FirebirdSql.Data.FirebirdClient;
using TextBoxWithButton;
using ExtendedComboBox;
using System.Text;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    public class ChangeOkladForm : ForOneTableViewFilterBaseForm 
    {
        /// <summary>
        /// ID_SOTRUDNIK is the id given to the constructor and used both for the lookup and for the
        /// new row. id_constantch_FromOldOklad stays empty when no active group-1 record is found.
        /// </summary>
        string ID_SOTRUDNIK,id_constantch_FromOldOklad;
        /// <summary>
        /// Only meaningful after okBtn_Click re-parses the date box. After construction it holds
        /// DateTime.MinValue if the box could not be parsed.
        /// </summary>
        DateTime beginDateNewOklad;
        #region designer

        private System.ComponentModel.IContainer components = null;
        private TextBox newSumaTxtBox;
        private ExtendedComboBox.ExtendedComboBox codeNUCBox;
        private DateTextBox.DateTextBox dataBeginDTxtBox;
        private Label codeNULbl;
        private Label dataBeginLbl;
        private Label newProcentLbl;
        private TextBox newProcentTxtBox;
        private Label newSumaLbl;

        #endregion

        /// <summary>
        /// Builds the controls only. No data is bound and ID_SOTRUDNIK stays null.
        /// </summary>
        public ChangeOkladForm()
        {
            InitializeComponent();
        }

        public ChangeOkladForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, String id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            components = null;
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            codeNUCBox.TextValueCursorEnable = true;
            ComboBox ctmpBox = codeNUCBox.getComboBox();
            DataModel snuDM = null;
            DataTable snuDT = null;
            // Binds the combo to SNU rows, showing CODESNU and using ID_SNU as the value, so
            // SelectedValue and the value read in okBtn_Click are ID_SNU keys.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out snuDM, out snuDT);
            DefaultIAddEditRelease.setDataSourceToCBox(ref ctmpBox, "CODESNU", "ID_SNU", snuDM, snuDT);
            codeNUCBox.Text = null;

            ID_SOTRUDNIK = id_sotrudnik;
            string id_constant_from_oklad = String.Empty;
            // Returns an empty string when no matching record is active today. The combo is then
            // left without a selection and the old-record id stays empty.
            string id_NU = getID_NU_FromSotrudnik(ID_SOTRUDNIK, ref id_constant_from_oklad);
            if (!String.IsNullOrEmpty(id_NU))
            {
                codeNUCBox.SelectedValue = id_NU;
            }
            id_constantch_FromOldOklad = id_constant_from_oklad;
            beginDateNewOklad = DateTime.Now;
            // A failed TryParse replaces the DateTime.Now assigned above with DateTime.MinValue,
            // because the out value is reset on failure.
            DateTime.TryParse(dataBeginDTxtBox.TextValue, out beginDateNewOklad);
        }

        #region designer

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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {

            this.dataBeginLbl = new System.Windows.Forms.Label();
            this.dataBeginDTxtBox = new DateTextBox.DateTextBox();
            this.codeNUCBox = new ExtendedComboBox.ExtendedComboBox();
            this.codeNULbl = new System.Windows.Forms.Label();
            this.newSumaTxtBox = new System.Windows.Forms.TextBox();
            this.newSumaLbl = new System.Windows.Forms.Label();
            this.newProcentLbl = new System.Windows.Forms.Label();
            this.newProcentTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 59);
            this.buttonsPanel.TabIndex = 1;
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.newProcentLbl);
            this.workPanel.Controls.Add(this.newProcentTxtBox);
            this.workPanel.Controls.Add(this.newSumaLbl);
            this.workPanel.Controls.Add(this.newSumaTxtBox);
            this.workPanel.Controls.Add(this.codeNUCBox);
            this.workPanel.Controls.Add(this.dataBeginDTxtBox);
            this.workPanel.Controls.Add(this.codeNULbl);
            this.workPanel.Controls.Add(this.dataBeginLbl);
            this.workPanel.Size = new System.Drawing.Size(832, 59);
            this.workPanel.TabIndex = 0;
            // 
            // clearBtn
            // 
            this.clearBtn.TabIndex = 100;
            // 
            // okBtn
            // 
            this.okBtn.TabIndex = 4;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // dataBeginLbl
            // 
            this.dataBeginLbl.AutoSize = true;
            this.dataBeginLbl.Location = new System.Drawing.Point(16, 18);
            this.dataBeginLbl.Name = "dataBeginLbl";
            this.dataBeginLbl.Size = new System.Drawing.Size(58, 18);
            this.dataBeginLbl.TabIndex = 0;
            this.dataBeginLbl.Text = "С даты";
            // 
            // dataBeginDTxtBox
            // 
            this.dataBeginDTxtBox.AutoSize = true;
            this.dataBeginDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataBeginDTxtBox.Location = new System.Drawing.Point(81, 11);
            this.dataBeginDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataBeginDTxtBox.Name = "dataBeginDTxtBox";
            this.dataBeginDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dataBeginDTxtBox.TabIndex = 0;
            this.dataBeginDTxtBox.TextValue = "";
            // 
            // codeNUCBox
            // 
            this.codeNUCBox.DataSource = null;
            this.codeNUCBox.DisplayMember = "";
            this.codeNUCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeNUCBox.Location = new System.Drawing.Point(270, 14);
            this.codeNUCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codeNUCBox.Name = "codeNUCBox";
            this.codeNUCBox.SelectedItem = null;
            this.codeNUCBox.SelectedValue = null;
            this.codeNUCBox.ShowAddBtn = false;
            this.codeNUCBox.Size = new System.Drawing.Size(136, 26);
            this.codeNUCBox.TabIndex = 1;
            this.codeNUCBox.ValueMember = "";
            // 
            // codeNULbl
            // 
            this.codeNULbl.AutoSize = true;
            this.codeNULbl.Location = new System.Drawing.Point(201, 18);
            this.codeNULbl.Name = "codeNULbl";
            this.codeNULbl.Size = new System.Drawing.Size(60, 18);
            this.codeNULbl.TabIndex = 43;
            this.codeNULbl.Text = "Вид НУ";
            // 
            // newSumaTxtBox
            // 
            this.newSumaTxtBox.Location = new System.Drawing.Point(477, 15);
            this.newSumaTxtBox.Name = "newSumaTxtBox";
            this.newSumaTxtBox.Size = new System.Drawing.Size(100, 24);
            this.newSumaTxtBox.TabIndex = 2;
            // 
            // newSumaLbl
            // 
            this.newSumaLbl.AutoSize = true;
            this.newSumaLbl.Location = new System.Drawing.Point(410, 16);
            this.newSumaLbl.Name = "newSumaLbl";
            this.newSumaLbl.Size = new System.Drawing.Size(56, 18);
            this.newSumaLbl.TabIndex = 44;
            this.newSumaLbl.Text = "Сумма";
            // 
            // newProcentLbl
            // 
            this.newProcentLbl.AutoSize = true;
            this.newProcentLbl.Location = new System.Drawing.Point(583, 16);
            this.newProcentLbl.Name = "newProcentLbl";
            this.newProcentLbl.Size = new System.Drawing.Size(21, 18);
            this.newProcentLbl.TabIndex = 46;
            this.newProcentLbl.Text = "%";
            // 
            // newProcentTxtBox
            // 
            this.newProcentTxtBox.Location = new System.Drawing.Point(610, 16);
            this.newProcentTxtBox.Name = "newProcentTxtBox";
            this.newProcentTxtBox.Size = new System.Drawing.Size(34, 24);
            this.newProcentTxtBox.TabIndex = 3;
            this.newProcentTxtBox.Text = "100";
            // 
            // ChangeOkladForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 127);
            this.Name = "ChangeOkladForm";
            this.Text = "Изменить оклад";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// получаем списочек ID_snu для кода группы
        /// </summary>
        private List<string> getID_SNU_FromSnuForGroupNU(String codegruop)
        {
            
            // Collects the ID_SNU of every SNU row whose GROUPSNU equals codegruop, in the order
            // the rows are returned. The list is empty when the group has no rows.
            List<string> snu_list=new List<string>();
            DataModel qDM = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet currDataSet = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref currDataSet, "SNU", "SNU", qDM);
            DataModel emptyDM = getEmptyDataModelForTable("SNU");
            FilterModel fmEmpty = emptyDM.getSqlTxts().createEmptyFilterModel();
            
            // The filter becomes GROUPSNU = codegruop on the SNU alias, so the query already
            // restricts the rows.
            fmEmpty["GROUPSNU"].ALiaseTableName = "SNU";
            ((ColumnValueInfo)fmEmpty["GROUPSNU"]).Value = codegruop;
            fmEmpty["GROUPSNU"].SqlOperation = SqlOperations.EQUAL;

            emptyDM = getDataModelWithFilterModelForTable(emptyDM.TableName, ref fmEmpty);
            currDataSet = emptyDM.getDataSource();
            // Select() with no expression returns every row already fetched by the filtered query.
            DataRow[] rowArr = currDataSet.Tables["SNU"].Select();
            foreach (DataRow snuRow in rowArr)
            {
                snu_list.Add(snuRow["ID_SNU"].ToString());
            }

            return snu_list;
        }

        /// <summary>
        /// Returns the ID_SNU of the first matching row and writes that row's ID_CONSTANTCHLIST
        /// into id_constant_from_oklad. When nothing matches, the return value is empty and the ref
        /// argument keeps its value.
        /// </summary>
        private string getID_NU_FromSotrudnik(string ID_SOTRUDNIK, ref string id_constant_from_oklad)
        {
            String ID_SNU = String.Empty;

            // список из SNU со значением кода GROUPNU=1, по ключу
            List<string> id_snu_list = getID_SNU_FromSnuForGroupNU("1");


            //получаем записи из constantch таблицы, где определен Sotrudnik, 
            //и SNU_GROUPNU=1, т.е. id_SNU лежит в списке id_snu_list
            DataModel qDM = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet currDataSet = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref currDataSet,
                "CONSTANTCHLIST", "CONSTANTCHLIST", qDM);
            DataModel emptyDM = getEmptyDataModelForTable("CONSTANTCHLIST");
            FilterModel fmEmpty = emptyDM.getSqlTxts().createEmptyFilterModel();
            String where_string = string.Empty;
            // Builds an OR expression for DataTable.Select. For ids 3 and 7 it gives " (ID_SNU=3)
            // or (ID_SNU=7) ". With an empty list the string stays empty, and the Select below
            // applies no ID_SNU restriction.
            foreach(string id_snu in id_snu_list)
            {
                if (string.IsNullOrEmpty(where_string))
                {
                    where_string = " (ID_SNU=" + id_snu + ") ";
                }
                else
                {
                    where_string = where_string + " or (ID_SNU=" + id_snu + ") ";
                }
            }
            // The three conditions keep only this id's records whose period contains today, with
            // both ends inclusive: BEGINDATE <= today <= ENDDATE.
            fmEmpty["ID_SOTRUDNIK"].ALiaseTableName = "CONSTANTCHLIST";
            ((ColumnValueInfo)fmEmpty["ID_SOTRUDNIK"]).Value = ID_SOTRUDNIK;
            fmEmpty["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;
            fmEmpty["BEGINDATE"].ALiaseTableName = "CONSTANTCHLIST";
            ((ColumnValueInfo)fmEmpty["BEGINDATE"]).Value = DateTime.Now.ToShortDateString();
            fmEmpty["BEGINDATE"].SqlOperation = SqlOperations.LESSOREQUAL;
            fmEmpty["ENDDATE"].ALiaseTableName = "CONSTANTCHLIST";
            ((ColumnValueInfo)fmEmpty["ENDDATE"]).Value = DateTime.Now.ToShortDateString();
            fmEmpty["ENDDATE"].SqlOperation = SqlOperations.GREATEOREQUAL;

            emptyDM = getDataModelWithFilterModelForTable(emptyDM.TableName, ref fmEmpty);
            currDataSet = emptyDM.getDataSource();
            // The group restriction is applied in memory to the rows the query returned, not in
            // the SQL.
            DataRow[] rowArr = currDataSet.Tables["CONSTANTCHLIST"].Select(where_string);
            foreach (DataRow constantchRow in rowArr)
            {
                id_constant_from_oklad = constantchRow["ID_CONSTANTCHLIST"].ToString();
                ID_SNU = constantchRow["ID_SNU"].ToString();
                break;  // нам достаточно 1 строчки, где совпадает ide_constant
            }
            
            return ID_SNU;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates all three checks; the percentage box is not
            // checked, and the start date is checked to be parseable below.
            if (!String.IsNullOrEmpty(dataBeginDTxtBox.TextValue) 
                & !String.IsNullOrEmpty(newSumaTxtBox.Text) 
                & !String.IsNullOrEmpty(codeNUCBox.Text))
            {
                ComboBox cb = codeNUCBox.getComboBox();
                // The ID_SNU comes from the selected data row rather than from the displayed code
                // text.
                string id_selected = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cb, "ID_SNU");
                // If the text does not parse, the input is reported as incorrect and nothing is
                // saved.
                if (!DateTime.TryParse(dataBeginDTxtBox.TextValue, out beginDateNewOklad))
                {
                    MessageBox.Show("Данные введены некорректно!");
                    return;
                }

                // The old record must be closed first and ends the day before the new one starts,
                // so the two periods never overlap: a start of 01.03 gives the old record an end
                // date of 28.02. Both run in one transaction, committed only when both succeed; a
                // failed statement rolls it back, so the old record stays open.
                ArrayList connectInfo = new ArrayList();
                FbConnection conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connectInfo);
                conn.Open();
                FbTransaction objFBT = conn.BeginTransaction();
                // The id read from ID_CONSTANTCHLIST is the value matched against ID_CONSTANTCH in
                // the update.
                if (setEndDateOldNU(ref conn, ref objFBT, id_constantch_FromOldOklad, beginDateNewOklad.AddDays(-1))
                    && insertNewOklad(ref conn, ref objFBT
                    , ID_SOTRUDNIK
                    , beginDateNewOklad
                    , newSumaTxtBox.Text
                    , newProcentTxtBox.Text
                    , id_selected))
                {
                    objFBT.Commit();
                    MessageBox.Show("Оклад изменен.");
                }
                else
                {
                    MessageBox.Show("Оклад не изменен!");
                }
                // The connection is closed and its pool cleared after either outcome. Commit is
                // only called on the success branch.
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            else
            {
                MessageBox.Show("Данные введены некорректно!");
            }
        }

        /// <summary>
        /// Adds a CONSTANTCH row that starts on beginDateNewOklad and ends on DateTime.MaxValue's
        /// date (31.12.9999), so it stays active for any later lookup by today's date.
        /// </summary>
        private bool insertNewOklad(ref FbConnection conn, ref FbTransaction objFBT, String ID_SOTR, DateTime beginDateNewOklad, String sum, String procent, String id_snu)
        {
            ParamValues inpVals = new ParamValues();

            ParamValueInfo pviID_SOTR = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            ParamValueInfo pviIDSNU = new ParamValueInfo("INTEGER", 0, id_snu);
            // Dates travel as ToShortDateString text, so their format follows the current culture.
            ParamValueInfo pviBeginDate = new ParamValueInfo("DATE", 0, beginDateNewOklad.ToShortDateString());
            ParamValueInfo pviEndDate = new ParamValueInfo("DATE", 0, DateTime.MaxValue.ToShortDateString());
            // Commas are turned into points before the DOUBLE parameters are built, so "1500,50"
            // is sent as "1500.50". The same applies to the percentage, which defaults to "100".
            ParamValueInfo pviSumaValue = new ParamValueInfo("DOUBLE", 0, sum.Replace(",", "."));
            ParamValueInfo pviProcentValue = new ParamValueInfo("DOUBLE", 0, procent.Replace(",", "."));
            // USER_ID and MODEL_ID are always sent as 1.
            ParamValueInfo pviUSER_ID = new ParamValueInfo("INTEGER", 0, "1");
            ParamValueInfo pviMODEL_ID = new ParamValueInfo("INTEGER", 0, "1");

            // Each key names one @ placeholder in the insert statement built below.
            inpVals.Add("ID_SOTRUDNIK", pviID_SOTR);
            inpVals.Add("ID_SNU", pviIDSNU);
            inpVals.Add("ENDDATE", pviEndDate);
            inpVals.Add("BEGINDATE", pviBeginDate);
            inpVals.Add("SUMAVALUE", pviSumaValue);
            inpVals.Add("PROCENTVALUE", pviProcentValue);
            inpVals.Add("USER_ID", pviUSER_ID);
            inpVals.Add("MODEL_ID", pviMODEL_ID);

            StringBuilder sqlText = createSqlTextForInsertToConstantch();

            // Runs in the caller's transaction; on failure executeModifySql rolls it back and
            // closes the connection.
            return DataModel.executeModifySql(ref conn, ref objFBT, sqlText.ToString(), ref inpVals);
        }

        private System.Text.StringBuilder createSqlTextForInsertToConstantch()
        {
            // Has eight named parameters. ID_CONSTANTCH is not in the column list.
            return new StringBuilder(
                "insert into CONSTANTCH " +
                " ( ID_SOTRUDNIK, ID_SNU, ENDDATE, BEGINDATE, SUMAVALUE, PROCENTVALUE, USER_ID, MODEL_ID) " +
                " values " +
                " ( @ID_SOTRUDNIK, @ID_SNU, @ENDDATE, @BEGINDATE, @SUMAVALUE, @PROCENTVALUE, @USER_ID, @MODEL_ID)");
        }


        /// <summary>
        /// Closes the CONSTANTCH record with the given id by setting its ENDDATE, in the caller's
        /// transaction; an empty id leaves no row matched.
        /// </summary>
        private bool setEndDateOldNU(ref FbConnection conn, ref FbTransaction objFBT, string id_constant, DateTime endDate)
        {
            ParamValues inpVals = new ParamValues();

            // An empty id_constant is passed through unchanged as the INTEGER parameter value.
            ParamValueInfo pviID_CONSTANTCH = new ParamValueInfo("INTEGER", 0, id_constant);
            ParamValueInfo pviEndDate = new ParamValueInfo("DATE", 0, endDate.ToShortDateString());
          
            inpVals.Add("ID_CONSTANTCH", pviID_CONSTANTCH);
            inpVals.Add("ENDDATE", pviEndDate);

            StringBuilder sqlText = createSqlTextForUpdateEndDateToConstantch();

            return DataModel.executeModifySql(ref conn, ref objFBT, sqlText.ToString(), ref inpVals);
        }
        /// <summary>
        /// Changes only ENDDATE and selects the row by ID_CONSTANTCH.
        /// </summary>
        private System.Text.StringBuilder createSqlTextForUpdateEndDateToConstantch()
        {
            return new StringBuilder(
                "update CONSTANTCH set ENDDATE=@ENDDATE where ID_CONSTANTCH=@ID_CONSTANTCH ");
        }



    }
}
