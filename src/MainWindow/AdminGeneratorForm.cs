/*
 * Resets Firebird generators so that each table's next generated ID is one past the highest ID
 * already stored. On load, the form shows the path of the connected database and fills the combo
 * box with table names read from SQLFIELDSINFOARRAY. Choosing a name copies it into the text box.
 * The single-table button processes the text box name, and the all-tables button loops over the
 * same name list. For each table, getMaxValueIdForTable computes the next value and updateRow
 * applies it in its own transaction; collected error messages are then shown in a message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;

namespace MainWindow
{
    public partial class AdminGeneratorForm :Form
  {
        protected const string sqltext = " select a.rdb$field_position as indexfield, a.rdb$field_name as fieldname,a.rdb$relation_name as tablename,  coalesce(a.rdb$null_flag,coalesce(fld.rdb$null_flag,0)) as isnull,  b.rdb$field_length as typesize, b.rdb$character_length as charlength,c.rdb$type_name as fieldtypename,  fld.rdb$field_type as fieldtypecode  from  rdb$relation_fields a left join rdb$fields b on b.rdb$field_name = a.rdb$field_source  left join rdb$types c on c.rdb$type=b.rdb$field_type and c.rdb$FIELD_NAME = 'RDB$FIELD_TYPE'  left join rdb$fields fld on fld.rdb$field_name = a.RDB$FIELD_SOURCE  where a.rdb$relation_name = @TABLENAME ";
        /// <summary>
        /// Returns the stored rows for one table, ordered by column position.
        /// </summary>
        protected const string sqltextForSelectSqls = "select * from SQLFIELDSINFOARRAY where tablename=@TABLENAME order by indexfield";
        /// <summary>
        /// The group by yields each table name once; this list feeds both the combo box and the
        /// all-tables run.
        /// </summary>
        protected const string sqltextForGetAllTable = "select s.tablename from SQLFIELDSINFOARRAY s group by s.tablename";

        private ManagerConnectionSystem connektSys;
        private IManagerCoordinationSystem coordSys;
        private AutorisationSystem aSys;
        private ManagerEventsDbSystem medbSys;
        /// <summary>
        /// Passed by ref to the getNewConnection calls in this class.
        /// </summary>
        private ArrayList error;
        protected string programmCode;
        protected string programmPath;
        private IOpenSelect openSelectFunctions;

    #region Constructors (2) 

        /// <summary>
        /// Builds the controls only; the managers stay unset.
        /// </summary>
        public AdminGeneratorForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// connektSys is the source of every database connection the form uses.
        /// </summary>
        public AdminGeneratorForm(ManagerConnectionSystem connektSys, IManagerCoordinationSystem coordSys,
                                 AutorisationSystem aSys,ManagerEventsDbSystem medbSys)
      {
        this.InitializeComponent();
        this.connektSys = connektSys;
        this.coordSys = coordSys;
        this.aSys = aSys;
        this.medbSys = medbSys;
      }

    #endregion Constructors 

    #region Methods (10) 

      /// <summary>
      /// Opens a connection only to read its Database path for the red label, closes it, then lists
      /// the tables.
      /// </summary>
      private void AdminGeneratorForm_Load(object sender, EventArgs e)
      {
          ArrayList errors = new ArrayList();
                FbConnection connSys = connektSys.getNewOpenConnection(ref errors);
                pathDataBaseLbl.Text = connSys.Database;
                connSys.Close();

                ArrayList allTables = getListAllTable();
                for (int i = 0; i < allTables.Count; i++)
                {
                    tableNameCBox.Items.Add(allTables[i].ToString());
                }
      }

        /// <summary>
        /// Returns table names as strings, using the TABLENAME column with "" as the default; the
        /// list is empty when no reader was created.
        /// </summary>
        private ArrayList getListAllTable()
        {
            ArrayList list = new ArrayList();
            ParamValues pv = new ParamValues();
            FbConnection conn = connektSys.getNewConnection(ref error);
            FbDataReader fdr = null;
            try
            {
                DataModel.configReaderForSelect(conn, sqltextForGetAllTable, ref pv, out fdr);
                if (fdr != null)//то делать все если не нулл, если он нулл то возвращать пустой лист.
                {
                    while (fdr.Read())
                    {
                        list.Add(DefaultSqlTxts.getValue(fdr, "TABLENAME", ""));
                    }
                }
            }
            finally
            {
                if (fdr != null)
                {
                    fdr.Close();
                    conn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// SelectionChangeCommitted fires on a user choice, not on changes made in code; the text
        /// box stays editable afterwards.
        /// </summary>
        private void tableNameCBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            tableNameTxtBox.Text = tableNameCBox.Items[tableNameCBox.SelectedIndex].ToString();
        }

        /// <summary>
        /// The name is uppercased because isValidTableName accepts only uppercase, so "staff"
        /// becomes "STAFF". The headline is printed in every case, followed by the error count and
        /// messages when there are any.
        /// </summary>
        private void btnOneTblCalc_Click(object sender, EventArgs e)
        {
            IList<string> errs ;
            optimizationGeneratorTableSqls(tableNameTxtBox.Text.ToUpper(), out errs);
            StringBuilder helpstr = new StringBuilder();
            helpstr.AppendLine("Генераторы Таблицы " + tableNameTxtBox.Text.ToUpper() + " установлены.");
            if ((errs != null)&&(errs.Count>0))
            {
                helpstr.AppendLine("Всего ошибок " + errs.Count.ToString() + " :");
                foreach (string errel in errs)
                {
                    helpstr.AppendLine(errel);
                }
            }
            MessageBox.Show(helpstr.ToString());
        }

        /// <summary>
        /// The new connection goes to updateRow, which opens and closes it; the max lookup uses a
        /// connection of its own.
        /// </summary>
        private void optimizationGeneratorTableSqls(string tablename, out IList<string> errors)
        {
            FbConnection conn = connektSys.getNewConnection(ref error);
            string maxVal=getMaxValueIdForTable(tablename);
            updateRow(conn, tablename, maxVal, out errors);
        }

        /// <summary>
        /// The name must start with an uppercase letter followed by letters, digits, _ or $.
        /// "PERSONS_2" passes, while "2X" and "persons" fail. This keeps names that are
        /// concatenated into SQL shaped like identifiers.
        /// </summary>
        private static bool isValidTableName(string tablename)
        {
            return !string.IsNullOrEmpty(tablename) && Regex.IsMatch(tablename, "^[A-Z][A-Z0-9_$]*$");
        }

        /// <summary>
        /// Expects the key column to be named ID_&lt;table&gt;. An invalid name returns "10000"
        /// without querying.
        /// </summary>
        private string getMaxValueIdForTable(string tablename)
        {
            string result = "10000";
            if (!isValidTableName(tablename))
            {
                return result;
            }
            ParamValues pv = new ParamValues();
            FbConnection conn = connektSys.getNewConnection(ref error);

            // The scalar is written as a string into result, replacing the "10000" default.
            DataModel.configReaderForScalar(conn, "select max(ID_" + tablename + ") from  " + tablename, ref pv, out result);
                int nextGenValue = 0;
                // If the result is not an int (empty table, null or too large), nextGenValue stays 0 and the
                // value becomes 1. A max of 41 gives "42".
                int.TryParse(result, out nextGenValue);
                nextGenValue++;
                result = nextGenValue.ToString();
            return result;
        }

        /// <summary>
        /// errors is always a new list, never null, so callers can AddRange it directly. An invalid
        /// name adds one message and runs no SQL.
        /// </summary>
        private static void updateRow(FbConnection connect, string tablename, string newGenValue, out IList<string> errors)
        {
            errors = new System.Collections.Generic.List<string>();
            if (!isValidTableName(tablename))
            {
                errors.Add("Недопустимое имя таблицы: " + tablename);
                return;
            }
            StringBuilder sqlText = new StringBuilder();

            // For table STAFF and value "42", this builds SET GENERATOR GEN_STAFF_ID TO 42.
            sqlText.Append("SET GENERATOR GEN_" + tablename + "_ID TO " + newGenValue);
            FbCommand mysqlcmd = new FbCommand();
            // The connection is opened here, so the caller passes it unopened.
            connect.Open();
            FbTransaction mytran = connect.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
            mysqlcmd.Connection = connect;
            mysqlcmd.Transaction = mytran;
            mysqlcmd.CommandText = sqlText.ToString();
            try
            {
                mysqlcmd.ExecuteNonQuery();
                mytran.Commit();
            }
            catch (Exception e)
            {
                // The failure is recorded and rolled back; in the all-tables run, processing
                // continues with the next table.
                errors.Add(e.Message);
                mytran.Rollback();
            }
            finally
            {
                connect.Close();
            }
        }

        /// <summary>
        /// Each table gets a fresh connection and its own error list, and all errors are merged
        /// into allErrs. The reported count is the number of listed tables, including any that
        /// failed.
        /// </summary>
        private void btnAllTblsCalc_Click(object sender, EventArgs e)
        {
            IList<string> errs=null;
            List<string> allErrs = new List<string>();
            ArrayList allTables = getListAllTable();
            for (int i = 0; i < allTables.Count; i++)
            {
                FbConnection conn = connektSys.getNewConnection(ref error);
                string maxVal = getMaxValueIdForTable(allTables[i].ToString().ToUpper());
                updateRow(conn, allTables[i].ToString().ToUpper(), maxVal, out errs);      
                allErrs.AddRange(errs);
            }
            StringBuilder helpstr = new StringBuilder();
            helpstr.AppendLine("Все генераторы всех таблицы установлены (обработано "+allTables.Count.ToString()+" таблиц).");
            if (allErrs.Count > 0)
            {
                helpstr.AppendLine("Всего ошибок " + allErrs.Count.ToString() + " :");
                foreach (string errel in allErrs)
                {
                    helpstr.AppendLine(errel);
                }
            }
            MessageBox.Show(helpstr.ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

    #endregion Methods 
  }
}
