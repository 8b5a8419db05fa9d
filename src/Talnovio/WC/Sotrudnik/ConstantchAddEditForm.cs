/*
 * Edits one data-model row through WinForms controls, with the base form doing binding, lookups
 * and saving. The data constructor runs the base setup, collects table links, fills properties and
 * binds the row. It then ties a hidden combo box to a label that shows the SNU name. Lookup clicks
 * open pickers by table and key column, and the X buttons drop foreign fields. Leaving the SNU
 * code box writes NAMESNU and NTYPEGROUPSNU into the bound row. The red "!?" button queries
 * journalnak for the selected employee and SNU over the payroll year and shows grouped sums.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using System.Text;
using System.Data;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using System.Drawing;

using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Конечное Окно для редактирования и добавления записей в таблицу Constantch
    /// </summary>
    public class ConstantchAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {

        /// <summary>
        /// Класс для связывания компонентов с лэйблами
        /// </summary>
        private Talnovio.OneTableViewBaseForms.ComponentWithLabelManager componentWithLabelManager;
        
        private System.Windows.Forms.Label enddateLbl;
        private System.Windows.Forms.Label begindateLbl;
        private System.Windows.Forms.TextBox sumaTxtBox;
        private System.Windows.Forms.Label sumaLbl;
        private System.Windows.Forms.TextBox procentTxtBox;
        private System.Windows.Forms.Label procentLbl;
        private System.Windows.Forms.Label codeLbl;
        private System.Windows.Forms.TextBox arifmeticatTxtBox;
        private System.Windows.Forms.Label arifmeticatLbl;
        private System.Windows.Forms.TextBox arifmeticafterTxtBox;
        private System.Windows.Forms.Label arifmeticafterLbl;
        private System.Windows.Forms.Label stagLbl;
        private System.Windows.Forms.Label sourceLbl;
        private System.Windows.Forms.Label graphLbl;
        private System.Windows.Forms.Label kekvLbl;
        private DateTextBox.DateTextBox begindateDTxtBox;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private System.Windows.Forms.Label kontragentLbl;
        /// <summary>
        /// Hidden at design time, together with stagLbl.
        /// </summary>
        private DateTextBox.DateTextBox stagDTxtBox;
        /// <summary>
        /// Has no text at design time; componentWithLabelManager fills it from the hidden
        /// codeSnuCbox2.
        /// </summary>
        private System.Windows.Forms.Label lblNameSnu;
        /// <summary>
        /// Visible SNU code box. Its Click opens the SNU picker, its ClearClick clears ID_SNU
        /// fields, and its Validated handler copies the name and group type into the row.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codeSnuCbox;
        /// <summary>
        /// Set Visible = false in InitializeComponent; it serves only as the source that the label
        /// manager reads.
        /// </summary>
        private System.Windows.Forms.ComboBox codeSnuCbox2;
        /// <summary>
        /// Its Click opens the KEKV picker.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton kekvTxtBox;
        /// <summary>
        /// Its Click opens the REMITTEE picker.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton kontragentTxtBox;
        private Label namehosoperationLbl;

        private Button hosoperationCLearBtn;
        private Button sourceCLearBtn;
        /// <summary>
        /// Drop-down list; its X button clears ID_HOSOPERATION only when an item is selected.
        /// </summary>
        private ComboBox namehosoperationCBox;
        private ComboBox sourceCBox;
        private Button typegraphCLearBtn;
        private ComboBox graphCBox;
        /// <summary>
        /// Its Click opens the DEPARTMANTS picker, written to the ID_DEP column.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton namedepTxtBox;
        private Label namedepLbl;
        /// <summary>
        /// Red bold "!?" button that shows the yearly journal sums for the current employee and
        /// SNU.
        /// </summary>
        private Button isCalcedCurNuFromCurYearBtn;
        private TextBox tTxtBox;
        private Label tLbl;
        private ComboBox temaCBox;
        private Label lblTema;
        /// <summary>
        /// Its label asks for 1 to mean yes.
        /// </summary>
        private TextBox isMainSnuForDayTxtBox;
        private Label isMainSnuForDayLbl;



        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The parameterless constructor only builds the controls and binds no data.
        /// </summary>
        public ConstantchAddEditForm()
        {
            // setFillingAddEditingProperies is not called here, so no row is bound and
            // componentWithLabelManager stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public ConstantchAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
            // Keeps components null, so Dispose only runs the base disposal.
            components = null;
            // Controls must exist before binding and link collection, which both look at this
            // form.
            InitializeComponent();
           
           
            // Binding runs before the label manager is built, so the hidden codeSnuCbox2 already
            // holds its bound value when it is linked to lblNameSnu.
            setFillingAddEditingProperies(activeRow);

            // Keeps lblNameSnu showing the NAMESNU of the value in the hidden codeSnuCbox2.
            componentWithLabelManager = new Talnovio.OneTableViewBaseForms.ComponentWithLabelManager(ref this.codeSnuCbox2, ref this.lblNameSnu, "NAMESNU");
            
        }

        /// <summary>
        /// Called once, from the data constructor, with the same row index that was given to the
        /// base constructor.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)  
        {
            // The base setup runs first, then the table links are filled; both must exist before
            // properties are filled and components are bound to the row.
            base.setFillingAddEditingProperies(activeRow);
            // fillArrayLinks is overridden below to collect links from this form's own controls.
            fillArrayLinks();

            base.setFillingProperties();
            // Binds the controls to the record at activeRow, so any values loaded earlier are
            // shown in the form.
            base.setBidingComponentsWithRow(activeRow);
            
           
            
        }


        // заполняет список ссылок на таблицы из данного компонента
        protected override void fillArrayLinks()
        {
            // Collects the table links from this form's own controls.
            base.fillArrayLinksFromDB(this);
        }


        /// <summary>
        /// Attached to codeSnuCbox.Click in InitializeComponent; there is no separate select
        /// button.
        /// </summary>
        private void selectSnuBtn_Click(object sender, EventArgs e)
        {
            // Clicking the code box opens the SNU picker rather than dropping down a list.
            base.selectValue("SNU", "ID_SNU");
        }

        private void kekvBtn_Click(object sender, EventArgs e)
        {
            // Attached to kekvTxtBox.Click; the arguments are the lookup table and its key column,
            // as in the other two-argument pickers.
            base.selectValue("KEKV", "ID_KEKV");
        }

        private void sourceBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("SOURCEFINANCE", "ID_SOURCEFINANCE");
        }

        private void graphBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("TYPEGRAPH", "ID_TYPEGRAPH");
        }

        private void kontragentBtn_Click(object sender, EventArgs e)
        {

            // Attached to kontragentTxtBox.Click.
            base.selectValue("REMITTEE", "ID_REMITTEE");
        }



        private void procentTxtBox_TextChanged(object sender, EventArgs e)
        {
            
        }


       

        private void codeSnuCbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Attached to the ClearClick event of the extended combo box, not to a plain button.
        /// </summary>
        private void codeSnuCbox_ClearClick(object sender, EventArgs e)
        {
            
            // Clearing the SNU code clears the foreign fields tied to ID_SNU.
            base.clearForeignFields("ID_SNU", false);
            
            
        }

        private void codeSnuCbox_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void codeSnuCbox_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox k = sender as System.Windows.Forms.ComboBox;
            if (k != null)
            {
            }
        }

        private void codeSnuCbox_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void namehosoperationCBox_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_HOSOPERATION", false);
        }

        private void sourceCLearBtn_Click(object sender, EventArgs e)
        {
            // Clears only when something is selected, so pressing X on an empty list does nothing.
            if (sourceCBox.SelectedIndex != -1)
            {
                base.clearForeignFields("ID_SOURCE", false);
            }
        }

        /// <summary>
        /// Same guard as the source clear button: SelectedIndex -1 means nothing is chosen, so
        /// there is nothing to clear.
        /// </summary>
        private void hosoperationCLearBtn_Click(object sender, EventArgs e)
        {
            if (namehosoperationCBox.SelectedIndex != -1)
            {
                base.clearForeignFields("ID_HOSOPERATION", false);
            }
        }

        /// <summary>
        /// Guards the graph clear in the same way; the flag false is passed as in every clear call
        /// in this form.
        /// </summary>
        private void typegraphCLearBtn_Click(object sender, EventArgs e)
        {
            if (graphCBox.SelectedIndex != -1)
            {
                base.clearForeignFields("ID_GRAPH", false);
            }
        }

        private void namedepTxtBox_Click(object sender, EventArgs e)
        {
            // Unlike the other pickers, this one passes the form column ID_DEP separately from the
            // lookup table's key ID_DEPARTMANTS.
            base.selectValue("DEPARTMANTS", "ID_DEP", "ID_DEPARTMANTS");
        }

        /// <summary>
        /// When the SNU code box loses focus, copies the chosen SNU's name and its group's
        /// NTYPEGROUPSNU into the current binding row so both are saved with the record.
        /// </summary>
        private void codeSnuCbox_Validated(object sender, EventArgs e)
        {
            ExtendedComboBox.ExtendedComboBox extendedCbox = this.codeSnuCbox;

            // The helper reads data-set values through a plain ComboBox passed by ref, so the
            // inner box of the extended control is taken.
            var combobx = extendedCbox.getComboBox();

            // Reads GROUPSNU from the data-set row behind the current selection; null means there
            // is no selection.
            string groupValue = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref combobx, "GROUPSNU");
            // Mono validates the box when the window opens or closes, before a code is chosen.
            if (groupValue == null) return;

            int groupValueInt = -1;
            
            int.TryParse(groupValue, out groupValueInt);

            

            // NAMESNU of the same selected row; it is written to the bound row at the end, with
            // the length 30 passed alongside.
            string nameSnu = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref combobx, "NAMESNU"); 

            var tableNameTypeGroupSnu = "TYPEGROUPSNU";
            

            var filterName = "ID_TYPEGROUPSNU";
            DataModel modelTypeGroupSnu = this.getDataModelForTable(tableNameTypeGroupSnu);
            // The filter starts with no conditions; only ID_TYPEGROUPSNU gets a value and an EQUAL
            // operation.
            FilterModel filModel = modelTypeGroupSnu.getSqlTxts().createEmptyFilterModel();
            // The filter is given the raw GROUPSNU string from the combo box's data set, not the
            // parsed integer.
            filModel[filterName].Value = groupValue;
            filModel[filterName].SqlOperation = SqlOperations.EQUAL;

            // The result is read below from this returned model's TYPEGROUPSNU table, not from the
            // form's own dataModel.
            DataModel modelTypeGroup = this.getDataModelWithFilterModelForTable(tableNameTypeGroupSnu, ref filModel);

            // Takes the first row only; the lookup expects the group code chosen for the SNU to
            // match a TYPEGROUPSNU row.
            if (modelTypeGroup.getDataSource().Tables[tableNameTypeGroupSnu].Rows.Count == 0)
            {
                // With no matching group, neither NTYPEGROUPSNU nor NAMESNU is written, so the
                // bound row keeps its previous values.
                return;
            }
            var typeGroupSnuRow = modelTypeGroup.getDataSource().Tables[tableNameTypeGroupSnu].Rows[0];

            // A DBNull value becomes an empty string here, which then fails to parse.
            var nTypeGroupSnu = typeGroupSnuRow["NTYPEGROUPSNU"].ToString();

            int nTypeGroupSnuInt = -1;
            
            int.TryParse(nTypeGroupSnu, out nTypeGroupSnuInt);


            // If the type-group value does not parse, TryParse resets nTypeGroupSnuInt to 0, not
            // -1, so 0 is what gets written to NTYPEGROUPSNU.
            DataModel.fillCurrentBindingRowFromValueForInteger(ref  dataModel, nTypeGroupSnuInt, "NTYPEGROUPSNU");
            // Both values go into the current binding row of dataModel, passed by ref; NAMESNU is
            // written after NTYPEGROUPSNU.
            DataModel.fillCurrentBindingRowFromValueForString(ref dataModel, nameSnu, 30, "NAMESNU");
        }


        // Диалоговое окно с начислениями, считающимися в текущем году, и в текущий год попадающих.
        private void isCalcedCurNuFromCurYearBtn_Click(object sender, EventArgs e)
        {
            // Collects one line per reader row; it stays empty when there are no rows or the query
            // fails before the first row.
            string result = string.Empty;
            // Stays 0 if the row's ID_SNU does not parse, and the query then searches for SNU 0.
            int id_snu = 0;

            DateTime curDate;
            // If no current payroll date is found, getCurDateCalZP returns "0", parsing fails and
            // curDate stays DateTime.MinValue, so the search runs over year 1.
            DateTime.TryParse(this.getCurDateCalZP(), out curDate);

            DateTime beginDate;
            // Parsing "01.01." plus the year relies on a day-first date format in the current
            // culture. A payroll date in year Y gives 1 January Y here and 1 January Y+1 below.
            DateTime.TryParse("01.01." + curDate.Year.ToString(), out beginDate);

            // The range is half-open: the query uses dateu >= BEGDATE and dateu < ENDDATE, so the
            // next year's 1 January is excluded.
            DateTime endDate = beginDate.AddYears(1);



            // Both the employee and the SNU come from the data model's selected row.
            var selRow = this.dataModel.getSelectedRow();
            bool isFirst = false;

            int idSotrudnik;
            // An empty or non-numeric ID_SOTRUDNIK gives 0, and the condition then matches
            // s.ID_SOTRUDNIK=0.
            int.TryParse(selRow["ID_SOTRUDNIK"].ToString(), out idSotrudnik);

            StringBuilder strSotr = new StringBuilder();
            
            // Builds the employee condition that createSqlTextForSelectSotr wraps in "and ( ...
            // )"; with one employee only the first branch produces text.
            if (isFirst == false)
            {
                isFirst = true;
                // For employee 42 this appends " (s.ID_SOTRUDNIK=42 ) ".
                strSotr.Append(" (s.ID_SOTRUDNIK=" + idSotrudnik.ToString() + " ) ");
            }
            else
            {
                strSotr.Append(" or (s.ID_SOTRUDNIK=" + idSotrudnik.ToString() + " ) ");
            }

            // ID_SNU comes from the selected row, so the search uses the SNU saved in the row, not
            // necessarily one just picked and not yet written back.
            int.TryParse(selRow["ID_SNU"].ToString(), out id_snu);

            ParamValues pars = new ParamValues();
            ParamValueInfo id_snuString = new ParamValueInfo("INTEGER", 0, id_snu.ToString());
            // Dates go in as culture-dependent short date strings, typed as DATE for the
            // parameter.
            ParamValueInfo beginDateString = new ParamValueInfo("DATE", 0, beginDate.ToShortDateString());
            ParamValueInfo endDateString = new ParamValueInfo("DATE", 0, endDate.ToShortDateString());


            // Keys match the @ID_SNU, @ENDDATE and @BEGDATE placeholders in the query text built
            // by createSqlTextForSelectSotr.
            pars.Add("ID_SNU", id_snuString);
            pars.Add("ENDDATE", endDateString);
            pars.Add("BEGDATE", beginDateString);

            var managerConnSystem = this.managerCoordinationSystem.getManagerConnectionSystem();

            ArrayList errStr = new ArrayList();
            FbConnection con = new FbConnection();
            // The connection created above is replaced by a fresh one from the connection manager;
            // this method owns it and must close it.
            con = managerConnSystem.getNewConnection(ref errStr);

            StringBuilder sqlText = new StringBuilder();

            // Replaces the empty builder above with the complete query, including the employee
            // condition.
            sqlText = createSqlTextForSelectSotr(strSotr);
           
            FbDataReader reader;

            try
            {

                // Returns whether a reader was set up. False or a null reader skips the loop and
                // leaves result empty.
                bool flagRead = DataModel.configReaderForSelect(con, sqlText.ToString(), ref pars, out reader);

                if (flagRead && reader != null)
                {
                    while (reader.Read())
                    {
                        DateTime createdDate;
                        DateTime cancellationDate;


                        // Unparsable or null dates leave DateTime.MinValue, which is then printed
                        // as a date.
                        DateTime.TryParse(reader["DATER"].ToString(), out createdDate);
                        DateTime.TryParse(reader["DATEU"].ToString(), out cancellationDate);

                        // One tab-separated line per group: creation date, cancellation date and
                        // the summed amount. Firebird names the unaliased sum(j.s) column SUM.
                        var line = createdDate.ToShortDateString() + "  \t" + cancellationDate.ToShortDateString() + "  \t" 
                            + reader["SUM"].ToString() + "\r";

                        // The query also returns codedep, tabnumber and fio, but only the two
                        // dates and the sum go into the line.
                        result += line;
                    }
                    
                }
            }
            catch
            {
                // Any exception from setting up or reading the query lands here. Lines already
                // appended stay in result and are still shown afterwards.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // Closing and then clearing the pool drops the physical connection, so repeated
                // clicks do not keep pooled connections open.
                con.Close();
                FbConnection.ClearPool(con);
            }
            // An empty result also follows a failed query, so the "no accruals" message can appear
            // after the error message.
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("По данному сотруднику отсутвуют начисления в этом году по указанному НУ.");
            }
            else
            {
                // All collected lines are shown at once in a single message box.
                MessageBox.Show(result);
            }
        }

        /// <summary>
        /// The caller's condition is appended only when non-empty; the date range and SNU filter
        /// always apply.
        /// </summary>
        private StringBuilder createSqlTextForSelectSotr(StringBuilder str)
        {
            StringBuilder select = new StringBuilder();
            // distinct plus group by over the same five columns leaves one row per group, with
            // sum(j.s) over that group.
            select.Append(" select distinct d.codedep, s.tabnumber, s.fio, j.dater, j.dateu, sum(j.s) ");
            select.Append(" from journalnak j ");
            // Left joins keep journal rows whose employee or department is missing, with null
            // codedep, tabnumber or fio.
            select.Append(" left join sotrudnik s on s.id_sotrudnik=j.id_sotrudnik ");
            select.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            // Only the cancellation date dateu is filtered; dater can fall in any year.
            select.Append(" where j.dateu>=@BEGDATE and j.dateu<@ENDDATE and j.id_snu=@ID_SNU ");
            if (str.Length > 0)
            {
                // With " (s.ID_SOTRUDNIK=42 ) " this clause becomes " and (  (s.ID_SOTRUDNIK=42 )
                // ) ".
                select.Append(" and ( ");
                select.Append(str);
                select.Append(" ) ");
            }

            // Grouping by creation and cancellation dates gives one summed line per pair of dates
            // for each employee.
            select.Append(" group by d.codedep, s.tabnumber, s.fio, j.dater, j.dateu ");
            // Rows are ordered by department, then tab number, then creation and cancellation
            // date; this is the order of lines in the message.
            select.Append(" order by d.codedep, s.tabnumber, j.dater, j.dateu ");

            return select;
        }


        /// <summary>
        /// Returns DCURDATECALCZP from the first CURDATECALCZP row as text, or "0" with a warning
        /// when the table has no rows.
        /// </summary>
        private string getCurDateCalZP()
        {
            // "0" is the marker for "no row found"; the caller's date parse fails on it.
            string curDateCalZp = "0";
                

            DataModel tempModel;
            // The empty model only supplies the filter model below; tempModel is then replaced by
            // the loaded one.
            tempModel = this.getEmptyDataModelForTable("CURDATECALCZP");

            // No field of this filter model is given a value before loading.
            FilterModel filModel = tempModel.getSqlTxts().createEmptyFilterModel();

            tempModel = this.getDataModelWithFilterModelForTable("CURDATECALCZP", ref filModel);
            var modelDs = tempModel.getDataSource();

            
             // DataTable.Select() with no arguments returns every row of the table.
             var rows = modelDs.Tables["CURDATECALCZP"].Select();
             // Only the first row of CURDATECALCZP is used; any further rows are ignored.
             foreach(var row in rows)
             {
                 curDateCalZp = row["DCURDATECALCZP"].ToString();
                 break;
             }

             // A DBNull DCURDATECALCZP gives an empty string, which skips this warning but still
             // fails to parse in the caller.
             if (curDateCalZp == "0")
             {
                 MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
             }

             return curDateCalZp;
        }

        #region Component Designer generated code

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned a container in this form, so in practice only base
            // disposal runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs last, and for both values of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// использующийся для поддержки конструктора набор обязательных действий
        /// </summary>
        private void InitializeComponent()
        {
            this.sumaTxtBox = new System.Windows.Forms.TextBox();
            this.sumaLbl = new System.Windows.Forms.Label();
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.codeLbl = new System.Windows.Forms.Label();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.sourceLbl = new System.Windows.Forms.Label();
            this.graphLbl = new System.Windows.Forms.Label();
            this.kekvLbl = new System.Windows.Forms.Label();
            this.arifmeticatTxtBox = new System.Windows.Forms.TextBox();
            this.arifmeticatLbl = new System.Windows.Forms.Label();
            this.arifmeticafterTxtBox = new System.Windows.Forms.TextBox();
            this.arifmeticafterLbl = new System.Windows.Forms.Label();
            this.stagLbl = new System.Windows.Forms.Label();
            this.stagDTxtBox = new DateTextBox.DateTextBox();
            this.kontragentLbl = new System.Windows.Forms.Label();
            this.lblNameSnu = new System.Windows.Forms.Label();
            this.codeSnuCbox2 = new System.Windows.Forms.ComboBox();
            this.codeSnuCbox = new ExtendedComboBox.ExtendedComboBox();
            this.kekvTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.kontragentTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.namehosoperationLbl = new System.Windows.Forms.Label();
            this.hosoperationCLearBtn = new System.Windows.Forms.Button();
            this.sourceCLearBtn = new System.Windows.Forms.Button();
            this.namehosoperationCBox = new System.Windows.Forms.ComboBox();
            this.sourceCBox = new System.Windows.Forms.ComboBox();
            this.typegraphCLearBtn = new System.Windows.Forms.Button();
            this.graphCBox = new System.Windows.Forms.ComboBox();
            this.namedepTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.namedepLbl = new System.Windows.Forms.Label();
            this.isCalcedCurNuFromCurYearBtn = new System.Windows.Forms.Button();
            this.tTxtBox = new System.Windows.Forms.TextBox();
            this.tLbl = new System.Windows.Forms.Label();
            this.temaCBox = new System.Windows.Forms.ComboBox();
            this.lblTema = new System.Windows.Forms.Label();
            this.isMainSnuForDayTxtBox = new System.Windows.Forms.TextBox();
            this.isMainSnuForDayLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 365);
            this.buttonsPanel.Size = new System.Drawing.Size(704, 48);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.isMainSnuForDayTxtBox);
            this.dataPanel.Controls.Add(this.isMainSnuForDayLbl);
            this.dataPanel.Controls.Add(this.temaCBox);
            this.dataPanel.Controls.Add(this.lblTema);
            this.dataPanel.Controls.Add(this.tTxtBox);
            this.dataPanel.Controls.Add(this.tLbl);
            this.dataPanel.Controls.Add(this.isCalcedCurNuFromCurYearBtn);
            this.dataPanel.Controls.Add(this.namedepTxtBox);
            this.dataPanel.Controls.Add(this.namedepLbl);
            this.dataPanel.Controls.Add(this.typegraphCLearBtn);
            this.dataPanel.Controls.Add(this.graphCBox);
            this.dataPanel.Controls.Add(this.hosoperationCLearBtn);
            this.dataPanel.Controls.Add(this.sourceCLearBtn);
            this.dataPanel.Controls.Add(this.namehosoperationCBox);
            this.dataPanel.Controls.Add(this.sourceCBox);
            this.dataPanel.Controls.Add(this.namehosoperationLbl);
            this.dataPanel.Controls.Add(this.kontragentTxtBox);
            this.dataPanel.Controls.Add(this.kekvTxtBox);
            this.dataPanel.Controls.Add(this.codeSnuCbox2);
            this.dataPanel.Controls.Add(this.codeSnuCbox);
            this.dataPanel.Controls.Add(this.lblNameSnu);
            this.dataPanel.Controls.Add(this.kontragentLbl);
            this.dataPanel.Controls.Add(this.arifmeticatTxtBox);
            this.dataPanel.Controls.Add(this.arifmeticatLbl);
            this.dataPanel.Controls.Add(this.arifmeticafterTxtBox);
            this.dataPanel.Controls.Add(this.arifmeticafterLbl);
            this.dataPanel.Controls.Add(this.stagLbl);
            this.dataPanel.Controls.Add(this.sourceLbl);
            this.dataPanel.Controls.Add(this.graphLbl);
            this.dataPanel.Controls.Add(this.kekvLbl);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.sumaTxtBox);
            this.dataPanel.Controls.Add(this.sumaLbl);
            this.dataPanel.Controls.Add(this.procentTxtBox);
            this.dataPanel.Controls.Add(this.procentLbl);
            this.dataPanel.Controls.Add(this.codeLbl);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Controls.Add(this.stagDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(704, 413);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(412, 3);
            this.okBtn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.okBtn.Size = new System.Drawing.Size(106, 34);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(525, 2);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.cancelBtn.Size = new System.Drawing.Size(103, 34);
            // 
            // sumaTxtBox
            // 
            this.sumaTxtBox.Location = new System.Drawing.Point(278, 31);
            this.sumaTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sumaTxtBox.Name = "sumaTxtBox";
            this.sumaTxtBox.Size = new System.Drawing.Size(78, 24);
            this.sumaTxtBox.TabIndex = 28;
            // 
            // sumaLbl
            // 
            this.sumaLbl.AutoSize = true;
            this.sumaLbl.Location = new System.Drawing.Point(214, 34);
            this.sumaLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sumaLbl.Name = "sumaLbl";
            this.sumaLbl.Size = new System.Drawing.Size(56, 18);
            this.sumaLbl.TabIndex = 27;
            this.sumaLbl.Text = "Сумма";
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(105, 31);
            this.procentTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(78, 24);
            this.procentTxtBox.TabIndex = 25;
            this.procentTxtBox.TextChanged += new System.EventHandler(this.procentTxtBox_TextChanged);
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(5, 34);
            this.procentLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(67, 18);
            this.procentLbl.TabIndex = 23;
            this.procentLbl.Text = "Процент";
            // 
            // codeLbl
            // 
            this.codeLbl.AutoSize = true;
            this.codeLbl.Location = new System.Drawing.Point(5, 9);
            this.codeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codeLbl.Name = "codeLbl";
            this.codeLbl.Size = new System.Drawing.Size(73, 18);
            this.codeLbl.TabIndex = 22;
            this.codeLbl.Text = "Код Н.\\У.";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(214, 60);
            this.enddateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(121, 18);
            this.enddateLbl.TabIndex = 31;
            this.enddateLbl.Text = "Дата окончания";
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(5, 60);
            this.begindateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(96, 18);
            this.begindateLbl.TabIndex = 29;
            this.begindateLbl.Text = "Дата начала";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(101, 50);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.begindateDTxtBox.TabIndex = 33;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(339, 50);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.enddateDTxtBox.TabIndex = 34;
            this.enddateDTxtBox.TextValue = "";
            // 
            // sourceLbl
            // 
            this.sourceLbl.AutoSize = true;
            this.sourceLbl.Location = new System.Drawing.Point(5, 108);
            this.sourceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sourceLbl.Name = "sourceLbl";
            this.sourceLbl.Size = new System.Drawing.Size(75, 18);
            this.sourceLbl.TabIndex = 41;
            this.sourceLbl.Text = "Источник";
            // 
            // graphLbl
            // 
            this.graphLbl.AutoSize = true;
            this.graphLbl.Location = new System.Drawing.Point(5, 133);
            this.graphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.graphLbl.Name = "graphLbl";
            this.graphLbl.Size = new System.Drawing.Size(62, 18);
            this.graphLbl.TabIndex = 38;
            this.graphLbl.Text = "График";
            // 
            // kekvLbl
            // 
            this.kekvLbl.AutoSize = true;
            this.kekvLbl.Location = new System.Drawing.Point(5, 83);
            this.kekvLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kekvLbl.Name = "kekvLbl";
            this.kekvLbl.Size = new System.Drawing.Size(48, 18);
            this.kekvLbl.TabIndex = 35;
            this.kekvLbl.Text = "КЕКВ";
            // 
            // arifmeticatTxtBox
            // 
            this.arifmeticatTxtBox.Location = new System.Drawing.Point(224, 203);
            this.arifmeticatTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.arifmeticatTxtBox.Name = "arifmeticatTxtBox";
            this.arifmeticatTxtBox.Size = new System.Drawing.Size(26, 24);
            this.arifmeticatTxtBox.TabIndex = 49;
            // 
            // arifmeticatLbl
            // 
            this.arifmeticatLbl.AutoSize = true;
            this.arifmeticatLbl.Location = new System.Drawing.Point(186, 207);
            this.arifmeticatLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.arifmeticatLbl.Name = "arifmeticatLbl";
            this.arifmeticatLbl.Size = new System.Drawing.Size(24, 18);
            this.arifmeticatLbl.TabIndex = 48;
            this.arifmeticatLbl.Text = "на";
            // 
            // arifmeticafterTxtBox
            // 
            this.arifmeticafterTxtBox.Location = new System.Drawing.Point(149, 203);
            this.arifmeticafterTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.arifmeticafterTxtBox.Name = "arifmeticafterTxtBox";
            this.arifmeticafterTxtBox.Size = new System.Drawing.Size(26, 24);
            this.arifmeticafterTxtBox.TabIndex = 47;
            // 
            // arifmeticafterLbl
            // 
            this.arifmeticafterLbl.AutoSize = true;
            this.arifmeticafterLbl.Location = new System.Drawing.Point(5, 207);
            this.arifmeticafterLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.arifmeticafterLbl.Name = "arifmeticafterLbl";
            this.arifmeticafterLbl.Size = new System.Drawing.Size(134, 18);
            this.arifmeticafterLbl.TabIndex = 46;
            this.arifmeticafterLbl.Text = "Считать назад за ";
            // 
            // stagLbl
            // 
            this.stagLbl.AutoSize = true;
            this.stagLbl.Location = new System.Drawing.Point(5, 157);
            this.stagLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stagLbl.Name = "stagLbl";
            this.stagLbl.Size = new System.Drawing.Size(45, 18);
            this.stagLbl.TabIndex = 44;
            this.stagLbl.Text = "Стаж";
            this.stagLbl.Visible = false;
            // 
            // stagDTxtBox
            // 
            this.stagDTxtBox.AutoSize = true;
            this.stagDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stagDTxtBox.Location = new System.Drawing.Point(101, 150);
            this.stagDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.stagDTxtBox.Name = "stagDTxtBox";
            this.stagDTxtBox.Size = new System.Drawing.Size(103, 36);
            this.stagDTxtBox.TabIndex = 50;
            this.stagDTxtBox.TextValue = "";
            this.stagDTxtBox.Visible = false;
            // 
            // kontragentLbl
            // 
            this.kontragentLbl.AutoSize = true;
            this.kontragentLbl.Location = new System.Drawing.Point(5, 181);
            this.kontragentLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kontragentLbl.Name = "kontragentLbl";
            this.kontragentLbl.Size = new System.Drawing.Size(92, 18);
            this.kontragentLbl.TabIndex = 51;
            this.kontragentLbl.Text = "Получатель";
            // 
            // lblNameSnu
            // 
            this.lblNameSnu.AutoSize = true;
            this.lblNameSnu.Location = new System.Drawing.Point(237, 6);
            this.lblNameSnu.Name = "lblNameSnu";
            this.lblNameSnu.Size = new System.Drawing.Size(0, 18);
            this.lblNameSnu.TabIndex = 57;
            // 
            // codeSnuCbox2
            // 
            this.codeSnuCbox2.FormattingEnabled = true;
            this.codeSnuCbox2.Location = new System.Drawing.Point(454, 0);
            this.codeSnuCbox2.Name = "codeSnuCbox2";
            this.codeSnuCbox2.Size = new System.Drawing.Size(78, 26);
            this.codeSnuCbox2.TabIndex = 59;
            this.codeSnuCbox2.Visible = false;
            // 
            // codeSnuCbox
            // 
            this.codeSnuCbox.DataSource = null;
            this.codeSnuCbox.DisplayMember = "";
            this.codeSnuCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codeSnuCbox.Location = new System.Drawing.Point(105, 2);
            this.codeSnuCbox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.codeSnuCbox.Name = "codeSnuCbox";
            this.codeSnuCbox.SelectedItem = null;
            this.codeSnuCbox.SelectedValue = null;
            this.codeSnuCbox.Size = new System.Drawing.Size(132, 28);
            this.codeSnuCbox.TabIndex = 58;
            this.codeSnuCbox.ValueMember = "";
            this.codeSnuCbox.ClearClick += new System.EventHandler(this.codeSnuCbox_ClearClick);
            this.codeSnuCbox.SelectedIndexChanged += new System.EventHandler(this.codeSnuCbox_SelectedIndexChanged);
            this.codeSnuCbox.SelectedValueChanged += new System.EventHandler(this.codeSnuCbox_SelectedValueChanged);
            this.codeSnuCbox.SelectionChangeCommitted += new System.EventHandler(this.codeSnuCbox_SelectionChangeCommitted);
            this.codeSnuCbox.Validated += new System.EventHandler(this.codeSnuCbox_Validated);
            this.codeSnuCbox.TextChanged += new System.EventHandler(this.codeSnuCbox_TextChanged);
            this.codeSnuCbox.Click += new System.EventHandler(this.selectSnuBtn_Click);
            // 
            // kekvTxtBox
            // 
            this.kekvTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kekvTxtBox.Location = new System.Drawing.Point(104, 78);
            this.kekvTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kekvTxtBox.Name = "kekvTxtBox";
            this.kekvTxtBox.ReadOnly = false;
            this.kekvTxtBox.Size = new System.Drawing.Size(119, 26);
            this.kekvTxtBox.TabIndex = 60;
            this.kekvTxtBox.TextValue = "";
            this.kekvTxtBox.Click += new System.EventHandler(this.kekvBtn_Click);
            // 
            // kontragentTxtBox
            // 
            this.kontragentTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kontragentTxtBox.Location = new System.Drawing.Point(104, 177);
            this.kontragentTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kontragentTxtBox.Name = "kontragentTxtBox";
            this.kontragentTxtBox.ReadOnly = false;
            this.kontragentTxtBox.Size = new System.Drawing.Size(427, 26);
            this.kontragentTxtBox.TabIndex = 63;
            this.kontragentTxtBox.TextValue = "";
            this.kontragentTxtBox.Click += new System.EventHandler(this.kontragentBtn_Click);
            // 
            // namehosoperationLbl
            // 
            this.namehosoperationLbl.AutoSize = true;
            this.namehosoperationLbl.Location = new System.Drawing.Point(5, 234);
            this.namehosoperationLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namehosoperationLbl.Name = "namehosoperationLbl";
            this.namehosoperationLbl.Size = new System.Drawing.Size(76, 18);
            this.namehosoperationLbl.TabIndex = 64;
            this.namehosoperationLbl.Text = "Хоз.опер.";
            // 
            // hosoperationCLearBtn
            // 
            this.hosoperationCLearBtn.Location = new System.Drawing.Point(462, 231);
            this.hosoperationCLearBtn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.hosoperationCLearBtn.Name = "hosoperationCLearBtn";
            this.hosoperationCLearBtn.Size = new System.Drawing.Size(25, 26);
            this.hosoperationCLearBtn.TabIndex = 81;
            this.hosoperationCLearBtn.Text = "X";
            this.hosoperationCLearBtn.UseVisualStyleBackColor = true;
            this.hosoperationCLearBtn.Click += new System.EventHandler(this.hosoperationCLearBtn_Click);
            // 
            // sourceCLearBtn
            // 
            this.sourceCLearBtn.Location = new System.Drawing.Point(206, 103);
            this.sourceCLearBtn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sourceCLearBtn.Name = "sourceCLearBtn";
            this.sourceCLearBtn.Size = new System.Drawing.Size(25, 26);
            this.sourceCLearBtn.TabIndex = 80;
            this.sourceCLearBtn.Text = "X";
            this.sourceCLearBtn.UseVisualStyleBackColor = true;
            this.sourceCLearBtn.Click += new System.EventHandler(this.sourceCLearBtn_Click);
            // 
            // namehosoperationCBox
            // 
            this.namehosoperationCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.namehosoperationCBox.FormattingEnabled = true;
            this.namehosoperationCBox.Location = new System.Drawing.Point(105, 231);
            this.namehosoperationCBox.Name = "namehosoperationCBox";
            this.namehosoperationCBox.Size = new System.Drawing.Size(356, 26);
            this.namehosoperationCBox.TabIndex = 79;
            // 
            // sourceCBox
            // 
            this.sourceCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceCBox.FormattingEnabled = true;
            this.sourceCBox.Location = new System.Drawing.Point(105, 103);
            this.sourceCBox.Name = "sourceCBox";
            this.sourceCBox.Size = new System.Drawing.Size(99, 26);
            this.sourceCBox.TabIndex = 78;
            // 
            // typegraphCLearBtn
            // 
            this.typegraphCLearBtn.Location = new System.Drawing.Point(206, 129);
            this.typegraphCLearBtn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.typegraphCLearBtn.Name = "typegraphCLearBtn";
            this.typegraphCLearBtn.Size = new System.Drawing.Size(25, 26);
            this.typegraphCLearBtn.TabIndex = 83;
            this.typegraphCLearBtn.Text = "X";
            this.typegraphCLearBtn.UseVisualStyleBackColor = true;
            this.typegraphCLearBtn.Click += new System.EventHandler(this.typegraphCLearBtn_Click);
            // 
            // graphCBox
            // 
            this.graphCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.graphCBox.FormattingEnabled = true;
            this.graphCBox.Location = new System.Drawing.Point(105, 129);
            this.graphCBox.Name = "graphCBox";
            this.graphCBox.Size = new System.Drawing.Size(99, 26);
            this.graphCBox.TabIndex = 82;
            // 
            // namedepTxtBox
            // 
            this.namedepTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.namedepTxtBox.Location = new System.Drawing.Point(104, 260);
            this.namedepTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.namedepTxtBox.Name = "namedepTxtBox";
            this.namedepTxtBox.ReadOnly = false;
            this.namedepTxtBox.Size = new System.Drawing.Size(427, 26);
            this.namedepTxtBox.TabIndex = 85;
            this.namedepTxtBox.TextValue = "";
            this.namedepTxtBox.Click += new System.EventHandler(this.namedepTxtBox_Click);
            // 
            // namedepLbl
            // 
            this.namedepLbl.AutoSize = true;
            this.namedepLbl.Location = new System.Drawing.Point(5, 265);
            this.namedepLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namedepLbl.Name = "namedepLbl";
            this.namedepLbl.Size = new System.Drawing.Size(97, 18);
            this.namedepLbl.TabIndex = 84;
            this.namedepLbl.Text = "Отдел совм.";
            // 
            // isCalcedCurNuFromCurYearBtn
            // 
            this.isCalcedCurNuFromCurYearBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.isCalcedCurNuFromCurYearBtn.ForeColor = System.Drawing.Color.Red;
            this.isCalcedCurNuFromCurYearBtn.Location = new System.Drawing.Point(490, 3);
            this.isCalcedCurNuFromCurYearBtn.Name = "isCalcedCurNuFromCurYearBtn";
            this.isCalcedCurNuFromCurYearBtn.Size = new System.Drawing.Size(51, 36);
            this.isCalcedCurNuFromCurYearBtn.TabIndex = 86;
            this.isCalcedCurNuFromCurYearBtn.Text = "!?";
            this.isCalcedCurNuFromCurYearBtn.UseVisualStyleBackColor = true;
            this.isCalcedCurNuFromCurYearBtn.Click += new System.EventHandler(this.isCalcedCurNuFromCurYearBtn_Click);
            // 
            // tTxtBox
            // 
            this.tTxtBox.Location = new System.Drawing.Point(105, 302);
            this.tTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tTxtBox.Name = "tTxtBox";
            this.tTxtBox.Size = new System.Drawing.Size(78, 24);
            this.tTxtBox.TabIndex = 88;
            // 
            // tLbl
            // 
            this.tLbl.AutoSize = true;
            this.tLbl.Location = new System.Drawing.Point(5, 305);
            this.tLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tLbl.Name = "tLbl";
            this.tLbl.Size = new System.Drawing.Size(17, 18);
            this.tLbl.TabIndex = 87;
            this.tLbl.Text = "T";
            // 
            // temaCBox
            // 
            this.temaCBox.FormattingEnabled = true;
            this.temaCBox.Location = new System.Drawing.Point(263, 302);
            this.temaCBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.temaCBox.Name = "temaCBox";
            this.temaCBox.Size = new System.Drawing.Size(269, 26);
            this.temaCBox.TabIndex = 94;
            // 
            // lblTema
            // 
            this.lblTema.AutoSize = true;
            this.lblTema.Location = new System.Drawing.Point(212, 304);
            this.lblTema.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTema.Name = "lblTema";
            this.lblTema.Size = new System.Drawing.Size(44, 18);
            this.lblTema.TabIndex = 93;
            this.lblTema.Text = "Тема";
            // 
            // isMainSnuForDayTxtBox
            // 
            this.isMainSnuForDayTxtBox.Location = new System.Drawing.Point(158, 327);
            this.isMainSnuForDayTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.isMainSnuForDayTxtBox.Name = "isMainSnuForDayTxtBox";
            this.isMainSnuForDayTxtBox.Size = new System.Drawing.Size(26, 24);
            this.isMainSnuForDayTxtBox.TabIndex = 96;
            // 
            // isMainSnuForDayLbl
            // 
            this.isMainSnuForDayLbl.AutoSize = true;
            this.isMainSnuForDayLbl.Location = new System.Drawing.Point(5, 330);
            this.isMainSnuForDayLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.isMainSnuForDayLbl.Name = "isMainSnuForDayLbl";
            this.isMainSnuForDayLbl.Size = new System.Drawing.Size(154, 18);
            this.isMainSnuForDayLbl.TabIndex = 95;
            this.isMainSnuForDayLbl.Text = "Учет. раб. дни (1-Да)";
            // 
            // ConstantchAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 413);
            this.Name = "ConstantchAddEditForm";
            this.Text = "Редактирование : Постоянные Н\\У";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion



    }
}
