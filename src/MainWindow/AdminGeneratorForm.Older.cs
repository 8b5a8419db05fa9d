/*
 * Resets Firebird generators so that new IDs continue after the rows a table already holds. On
 * load the form shows the database path and fills the combo box with the table names listed in
 * SQLFIELDSINFOARRAY. For one table, or for every listed table, it reads max(ID_<table>), adds
 * one, and runs SET GENERATOR GEN_<table>_ID TO that value in its own transaction. Errors from
 * each table are gathered and shown in a single message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerEventsDb;
using Talnovio.ManagerCoordination;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Microsoft.Win32;
using Talnovio.SystemFunctions;

namespace MainWindow
{
    public partial class AdminGeneratorForm : Form
    {
        /// <summary>
        /// Reads column metadata for one table from the Firebird system tables. isnull takes the
        /// column's null flag, falls back to its domain's flag, and becomes 0 when both are
        /// missing.
        /// </summary>
        protected const string sqltext =
                    @" select a.rdb$field_position as indexfield, a.rdb$field_name as fieldname,a.rdb$relation_name as tablename, " 
                    + " coalesce(a.rdb$null_flag,coalesce(fld.rdb$null_flag,0)) as isnull, " 
                    + " b.rdb$field_length as typesize, b.rdb$character_length as charlength,"
                    + "c.rdb$type_name as fieldtypename, "
                    + " fld.rdb$field_type as fieldtypecode " 
                    + " from " 
                    + " rdb$relation_fields a left join rdb$fields b on b.rdb$field_name = a.rdb$field_source " 
                    + " left join rdb$types c on c.rdb$type=b.rdb$field_type and c.rdb$FIELD_NAME = 'RDB$FIELD_TYPE' " 
                    + " left join rdb$fields fld on fld.rdb$field_name = a.RDB$FIELD_SOURCE "
                    + " where a.rdb$relation_name = @TABLENAME ";
        protected const string sqltextForSelectSqls = "select * from SQLFIELDSINFOARRAY where tablename=@TABLENAME order by indexfield";
        /// <summary>
        /// Grouping by tablename returns each name once, however many field rows the table has.
        /// </summary>
        protected const string sqltextForGetAllTable = "select s.tablename from SQLFIELDSINFOARRAY s group by s.tablename";


        ManagerConnectionSystem connektSys;
        ManagerCoordinationSystem coordSys;
        AutorisationSystem aSys;
        ManagerEventsDbSystem medbSys;
        /// <summary>
        /// Passed by ref to every connection call that does not use a local list of its own.
        /// </summary>
        ArrayList error;
        //-- служебные переменные
        protected string programmCode;
        protected string programmPath;
        IOpenSelect openSelectFunctions; //- интерфейс функции, которые открывают справочник и выбирают значения


        public AdminGeneratorForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// AdminGeneratorForm_Load uses connektSys, so the form has to be built with this
        /// constructor before it is shown.
        /// </summary>
        public AdminGeneratorForm(
            ManagerConnectionSystem connektSys,
            ManagerCoordinationSystem coordSys,
            AutorisationSystem aSys,
            ManagerEventsDbSystem medbSys)
        {
            InitializeComponent();
            this.connektSys = connektSys;
            this.coordSys = coordSys;
            this.aSys = aSys;
            this.medbSys = medbSys;
        }

        private void AdminGeneratorForm_Load(object sender, EventArgs e)
        {
            ArrayList error = new ArrayList();
            // The connection is opened only to read the database path for the red label, then
            // closed again.
            FbConnection connect = connektSys.getNewOpenConnection(ref error);
            this.pathDataBaseLbl.Text = connect.Database;
            connect.Close();

            ArrayList l = getListAllTable();
            int i;
            for (i = 0; i < l.Count; i++)
                tableNameCBox.Items.Add(l[i].ToString());
        }

        /// <summary>
        /// Returns one entry per TABLENAME row, with "" where the value is missing, and an empty
        /// list when no reader is produced.
        /// </summary>
        private ArrayList getListAllTable()
        {
            ArrayList listTable = new ArrayList();

            ParamValues pvSqls = new ParamValues();
            FbConnection connect = connektSys.getNewConnection(ref error);
            FbDataReader reader = null;
            try
            {
                DataModel.configReaderForSelect(connect, sqltextForGetAllTable, ref pvSqls, out reader);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        listTable.Add(DefaultSqlTxts.getValue(reader, "TABLENAME", ""));
                    }

                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    connect.Close();
                }
            }

            return listTable;
        }

        
        private void tableNameCBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The one-table button reads the text box, not the combo box, so a name can also be
            // typed in directly, up to 40 characters.
            tableNameTxtBox.Text = tableNameCBox.Items[tableNameCBox.SelectedIndex].ToString();
        }

        private void btnOneTblCalc_Click(object sender, EventArgs e)
        {
            IList<string> errors;
            // Upper-casing matches how Firebird stores unquoted identifiers, so the ID_ column and
            // GEN_ generator names resolve.
            optimizationGeneratorTableSqls(tableNameTxtBox.Text.ToUpper(), out errors);

            StringBuilder strBr = new StringBuilder();
            // The header line is always written, and any errors from updateRow are listed under
            // it.
            strBr.AppendLine( "Генераторы Таблицы " + tableNameTxtBox.Text.ToUpper() + " установлены." );
            if( errors!=null && errors.Count > 0 )
            {
                strBr.AppendLine("Всего ошибок " + errors.Count + " :");
                foreach( string txt in errors)
                {
                    strBr.AppendLine(txt );
                }
            }

            MessageBox.Show(strBr.ToString());
        }

        private void optimizationGeneratorTableSqls(string tablename, out IList<string> errors)
        {
            FbConnection connect = connektSys.getNewConnection(ref error);

            string maxVal = getMaxValueIdForTable(tablename);

            updateRow(connect, tablename, maxVal, out errors);

        }

        /// <summary>
        /// Table names are pasted into SQL text because identifiers cannot be parameters. Only
        /// letters, digits, '_' and '$' are allowed, so "ORDERS" passes and "A B" or "" fails.
        /// </summary>
        private static bool isValidTableName(string tablename)
        {
            if (string.IsNullOrEmpty(tablename))
                return false;
            foreach (char ch in tablename)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '$')
                    return false;
            }
            return true;
        }

        private string getMaxValueIdForTable(string tablename)
        {
            // If the name is invalid, no query runs and "10000" goes on to parsing, which gives
            // 10001.
            string val = "10000";
            ParamValues pv = new ParamValues();
            FbConnection connect = connektSys.getNewConnection(ref error);
            if (isValidTableName(tablename))
                DataModel.configReaderForScalar(connect, "select max(ID_"+tablename+") from  " + tablename, ref pv, out val);

            // Text that does not parse as an int leaves vali at 0, so the generator is set to 1. A
            // maximum of 57 gives "58".
            int vali = 0;
            int.TryParse(val, out vali);
            vali++;

            val = vali.ToString();
            return val;
        }


        private static void updateRow(FbConnection connect, string tablename, string newGenValue, out IList<string> errors)
        {

            // The list is created before any check, so callers can always read Count and AddRange
            // it.
            errors = new List<string>();

            if (!isValidTableName(tablename))
            {
                errors.Add("Недопустимое имя таблицы: " + tablename);
                return;
            }

            StringBuilder sbsql = new StringBuilder();
            // For tablename ORDERS and value 58 this builds "SET GENERATOR GEN_ORDERS_ID TO 58".
            sbsql.Append("SET GENERATOR GEN_" + tablename + "_ID TO " + newGenValue );

            FbCommand comm = new FbCommand();
            connect.Open();
            // Each table's statement is committed or rolled back on its own, so a failure on one
            // table does not undo the others.
            FbTransaction transact = connect.BeginTransaction(IsolationLevel.RepeatableRead);
            comm.Connection = connect;
            comm.Transaction = transact;
            comm.CommandText = sbsql.ToString();

            try
            {
                comm.ExecuteNonQuery();
                transact.Commit();
            }
            catch (Exception ex)
            {
                // The exception text goes into errors rather than being thrown, so the calling
                // loop keeps going through the remaining tables.
                errors.Add(ex.Message);
                transact.Rollback();
            }
            finally
            {
                connect.Close();
            }

        }

        private void btnAllTblsCalc_Click(object sender, EventArgs e)
        {
            IList<string> errors = null;
            List<string> allErrors = new List<string>();
            ArrayList l = getListAllTable();
            FbConnection connect; 
            string maxVal;
            for (int i = 0; i < l.Count; i++)
            {
                // Each table gets a new connection, which updateRow opens and then closes in its
                // finally block.
                connect = connektSys.getNewConnection(ref error);
                maxVal = getMaxValueIdForTable(l[i].ToString().ToUpper());
                updateRow(connect, l[i].ToString().ToUpper(), maxVal, out errors);
                // updateRow always assigns a non-null list, so AddRange is given a list on every
                // iteration.
                allErrors.AddRange(errors);
            }


            StringBuilder strBr = new StringBuilder();
            // The count is the number of listed tables, whether or not their generators were set
            // without error.
            strBr.AppendLine("Все генераторы всех таблицы установлены (обработано "+ l.Count +" таблиц).");
            if (allErrors.Count > 0)
            {
                strBr.AppendLine("Всего ошибок " + allErrors.Count + " :");
                foreach (string txt in allErrors)
                {
                    strBr.AppendLine(txt);
                }
            }

            MessageBox.Show(strBr.ToString());

        }
    }
}
