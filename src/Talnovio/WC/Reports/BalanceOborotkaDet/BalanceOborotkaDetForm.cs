/*
 * Lets the user pick a period and builds a detailed turnover balance sheet that is shown in a grid
 * dialog. On OK, it reads from the database every account that has entries in the period or any
 * opening balance record, together with its kekv and kekvdet parts. From each account name it
 * derives a chain of parent roll-up accounts. Each account read from the database then gets an
 * opening balance, debit and credit turnover and closing balance from its own queries. Both lists
 * go into one string-only DataTable in which Colums4 names each row's parent, and the roll-up rows
 * are totalled recursively from their children before the table is shown.
 */
namespace Talnovio.WC.Reports.BalanceOborotkaDet
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerCoordination;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.PrintViewBaseForm;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.DOM;
    using PerpetuumSoft.Reporting.Export;
    using PerpetuumSoft.Reporting.Export.Excel;
    using PerpetuumSoft.Reporting.Export.ExcelXml;

    /// <summary>
    /// Filter form of the detailed turnover balance sheet report
    /// </summary>
    public class BalanceOborotkaDetForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Definition of the balance sheet report.
        /// </summary>
        private BalanceOborotkaDetReport report;
        /// <summary>
        /// createWindow compares the requested report name against this key; a form is built only
        /// when they are equal.
        /// </summary>
        public static string REPORTNAME = "REPORT_BALANCE_OBOROTKA_DET";
        private GroupBox groupFromPeriodDate;
        private DateTextBox.DateTextBox endperiodDTxtBox;
        private Label endperiodLbl;
        private DateTextBox.DateTextBox beginperiodDTxtBox;
        private Label beginperiodLbl;
        private ReportManager reportManager;
        private FileReportSlot fileReportSlot1;
        private DataSet reportDataSet;
        private ReportManager reportManagerForPrint;
        private ExcelExportFilter excelExportFilter1;
        private ExcelXmlExportFilter excelXmlExportFilter1;
        private System.ComponentModel.IContainer components = null;

        public BalanceOborotkaDetForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Factory for the report window. It pairs the form with a new
        /// BalanceOborotkaDetFilterModel and returns null for any other report name.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new BalanceOborotkaDetFilterModel();

                return new BalanceOborotkaDetForm(fdm, param.managerCoordination, param.autorisationSys);
            }

            return null;
        }

        /// <summary>
        /// Besides building the controls, this constructor fills both period boxes from the current
        /// balance date stored in the database.
        /// </summary>
        public BalanceOborotkaDetForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            this.InitializeComponent();
            this.formManager = new FormManager(this);

            this.isOkBtnClicked = true;
            DateTime date;
            // If the text does not parse, for example the "0" that getCurDateBalance returns when
            // there is no row, date stays DateTime.MinValue and the boxes show dates in year 1.
            DateTime.TryParse(this.getCurDateBalance(), out date);
            this.beginperiodDTxtBox.TextValue = date.ToShortDateString();
            // The end date is one month later minus one day. A balance date of 01.03 gives 31.03,
            // the last day of that month, while a mid-month date such as 15.03 gives 14.04.
            this.endperiodDTxtBox.TextValue = date.AddMonths(1).AddDays(-1).ToShortDateString();
        }

        /// <summary>
        /// Returns DCURDATEBALANCE from the first row of CURDATEBALANCE as text. If there are no
        /// rows, it shows a message and returns "0".
        /// </summary>
        private string getCurDateBalance()
        {
            string curDateBalance = "0";
            DataModel dm = this.getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = this.getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fm);

            DataSet ds = dm.getDataSource();
            // Only the first row is read; the loop breaks at once.
            foreach (DataRow dr in ds.Tables["CURDATEBALANCE"].Select())
            {
                curDateBalance = dr["DCURDATEBALANCE"].ToString();
                break;
            }
            if (curDateBalance == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса");

            return curDateBalance;
        }

        /// <summary>
        /// Builds the report in a fixed order. Saldo and turnover must be computed before the
        /// roll-up accounts are appended, the table must be filled before parents are linked, and
        /// linking must happen before totalling, because calcDetailSchet follows the Colums4 links.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            List<Schet> listSchetForOborot = new List<Schet>();
            List<Schet> listDetalizSchetForOborot;

            //1 - Найти список счетов для которых будет заполняться оборот из проводок по основному счету и сразу сформировать список субсчетов. Детализация в отдельный список.
            this.getListSchetForOborot(ref listSchetForOborot, this.beginperiodDTxtBox.TextValue, this.endperiodDTxtBox.TextValue,
                                                    out listDetalizSchetForOborot);

            //2 - Для каждого Счета и субсчетов вычислить его Сальдо начальное и Оборот за период.
            this.getSaldoOborotForListSchet(ref listSchetForOborot, this.beginperiodDTxtBox.TextValue, this.endperiodDTxtBox.TextValue);

            // From here on, the list holds the accounts read from the database followed by the
            // roll-up accounts, and the roll-ups still have zero figures.
            this.addDetailizSchet(ref listSchetForOborot, ref listDetalizSchetForOborot);

            //3 - Заполняем сводную таблицу по подсчитанным данным. 
            int countColums = 11, countRows = 0;
            // The table starts with a caption row only, because no blank rows are requested.
            DataTable dataTable = GetTable(countColums, countRows);
            fillDataToTable(ref dataTable, ref listSchetForOborot);

            //4 - Расчитываем основные счета 
            this.setRuleForSchetFromMainSchet(ref dataTable);

            double saldoB = 0, dt = 0, kt = 0, saldoE = 0;
            string nRow = "0";
            // Looks for a root row named "0" whose parent is also "0". If one is found, its
            // sequence number is passed on so the totals can be written to it. If none is found,
            // nRow stays "0", which matches no data row because fillDataToTable numbers rows from
            // 1.
            DataRow[] rows = dataTable.Select("(Colums0 = '0')  and (Colums4 = '0')", "Colums0");
            foreach (DataRow row in rows)
            {
                nRow = row["Colums10"].ToString();
            }
            // Totals every row whose parent is "0", meaning the top-level roll-ups, and recurses
            // down from them. The out totals are not used afterwards; the results live in the
            // table rows.
            this.calcDetailSchet(ref dataTable, out saldoB, out dt, out kt, out saldoE, "0", nRow);

            DataSet ds = new DataSet();
            ds.Tables.Add(dataTable);
            // The table is wrapped in a new DataSet for the grid, with a title built from the two
            // period dates.
            gridForm gF = new gridForm(ref ds, 0, countColums, "Оборотный баланс  за период с " +
                beginperiodDTxtBox.TextValue + " по " + endperiodDTxtBox.TextValue);
            gF.ShowDialog();
        }

        /// <summary>
        /// When a database account row ("False") has the same full name as a roll-up row ("True"),
        /// its parent is set to that name. The account then becomes a child of the roll-up and its
        /// figures are added into it. For example, an account row "361" next to a roll-up "361"
        /// ends up with Colums4 = "361".
        /// </summary>
        private void setRuleForSchetFromMainSchet(ref DataTable dataTable)
        {
            DataRow[] rows = dataTable.Select("Colums9='False'", "Colums0");
            foreach (DataRow row in rows)
            {
                DataRow[] rowsDetalSchet = dataTable.Select("(Colums9='True') and (Colums0='" + row["Colums0"].ToString() + "')", "Colums0");
                if (rowsDetalSchet.Length > 0)
                {
                    // Setting Colums4 to the row's own name does not make the row count itself.
                    // calcDetailSchet only recurses into "True" rows, and it skips the row whose
                    // Colums10 matches.
                    row["Colums4"] = row["Colums0"].ToString();
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Recursive roll-up. It sums the four figures of all children of name_schet, then writes
        /// the sums into the row identified by name_schet and nRow. For example, children with
        /// opening balances 10.00 and 5.50 give 15.50 on the parent. The same totals are also
        /// returned through the out parameters so the caller can add them in.
        /// </summary>
        private void calcDetailSchet(ref DataTable table, out double saldoB, out double dt, out double kt, out double saldoE,
                                        string name_schet, string nRow)
        {
            saldoB = 0; dt = 0; kt = 0; saldoE = 0;

            // Children of a row are the rows whose Colums4 holds its Colums0. Rows with Colums9
            // "True" are roll-ups and are totalled by recursing into them. "False" rows contribute
            // their stored figures. The row being totalled, identified by Colums10, is not taken
            // as its own child.
            DataRow[] rows = table.Select("(Colums4 = '" + name_schet + "') and (Colums10 <> '" + nRow + "')  ", "Colums0 ASC, Colums9 DESC");
            foreach (DataRow row in rows)
            {
                double saldoBChild = 0, dtChild = 0, ktChild = 0, saldoEChild = 0;
                if (row["Colums9"].ToString() == "True")
                {
                    // A roll-up child is first totalled from its own children and written back
                    // before its sums are added here, so the totals build up from the leaves
                    // upward.
                    this.calcDetailSchet(ref table, out saldoBChild, out dtChild, out ktChild, out saldoEChild, row["Colums0"].ToString(), row["Colums10"].ToString());
                }
                else
                {
                    // Stored figures are strings made with ToString("0.00"), so each is already
                    // rounded to two decimals. Both the write and the parse use the current
                    // culture. A text that fails to parse counts as 0.
                    double.TryParse(row["Colums5"].ToString(), out saldoBChild);
                    double.TryParse(row["Colums6"].ToString(), out dtChild);
                    double.TryParse(row["Colums7"].ToString(), out ktChild);
                    double.TryParse(row["Colums8"].ToString(), out saldoEChild);
                }
                saldoB = saldoB + saldoBChild;
                dt = dt + dtChild;
                kt = kt + ktChild;
                saldoE = saldoE + saldoEChild;
            }

            // If no row matches, the totals are only returned and are not stored anywhere.
            DataRow[] rows1 = table.Select("(Colums0 = '" + name_schet + "')  and (Colums10 ='" + nRow + "')", "Colums0");
            foreach (DataRow row in rows1)
            {
                row["Colums5"] = saldoB.ToString("0.00");
                row["Colums6"] = dt.ToString("0.00");
                row["Colums7"] = kt.ToString("0.00");
                row["Colums8"] = saldoE.ToString("0.00");
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Appends the roll-up accounts after the database accounts. fillDataToTable therefore
        /// numbers them after the accounts.
        /// </summary>
        private void addDetailizSchet(ref List<Schet> listSchetForOborot, ref List<Schet> listDetalizSchetForOborot)
        {
            foreach (Schet schet in listDetalizSchetForOborot)
            {
                listSchetForOborot.Add(schet);
            }
        }

        /// <summary>
        /// Sets mainSchet for each account in the list. With a kekvdet, the parent is "name/kekv".
        /// With only a kekv, the parent is the account name. Otherwise the parent is the dotted
        /// prefix: "361.1.2" gives "361.1", and a name without a dot is its own parent.
        /// </summary>
        private void addDetalizationOborotBanalceFromSchet(ref List<Schet> listSchetForOborot)
        {
            List<Schet> listDetaliSchet = new List<Schet>();

            foreach (Schet curSchet in listSchetForOborot)
            {
                string schetName = curSchet.name_schet;

                if (!string.IsNullOrEmpty(curSchet.name_kekvdet))
                {
                    curSchet.mainSchet = curSchet.name_schet + "/" + curSchet.name_kekv;
                }
                else if (!string.IsNullOrEmpty(curSchet.name_kekv))
                {
                    curSchet.mainSchet = curSchet.name_schet;
                }
                else
                {
                    string[] schetParts = schetName.Split('.');
                    if (schetParts.Length > 1)
                    {
                        string mainSchet = string.Empty;
                        for (int i = 0; i < schetParts.Length - 1; i++)
                        {
                            if (string.IsNullOrEmpty(mainSchet))
                            {
                                mainSchet += schetParts[i];
                            }
                            else
                            {
                                mainSchet += ".";
                                mainSchet += schetParts[i];
                            }
                        }
                        curSchet.mainSchet = mainSchet;
                    }
                    else
                    {
                        curSchet.mainSchet = curSchet.name_schet;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one row per account, numbering them 1, 2, 3… in Colums10. The number is the only
        /// per-row identifier that calcDetailSchet can use, because full names can repeat between
        /// an account and a roll-up.
        /// </summary>
        private void fillDataToTable(ref DataTable table, ref List<Schet> listSchetForOborot)
        {
            int nRow = 1;
            foreach (Schet curSchet in listSchetForOborot)
            {
                DataRow row = table.NewRow();
                string fullName = string.Empty;
                // Colums0 is the full name "account/kekv/kekvdet" with empty parts left out, for
                // example "361/2110". This is the same format that getIdDetalizSchet matches and
                // that mainSchet values refer to.
                if (!string.IsNullOrEmpty(curSchet.name_schet))
                {
                    fullName += curSchet.name_schet;
                }
                if (!string.IsNullOrEmpty(curSchet.name_kekv))
                {
                    fullName = fullName + "/" + curSchet.name_kekv;
                }
                if (!string.IsNullOrEmpty(curSchet.name_kekvdet))
                {
                    fullName = fullName + "/" + curSchet.name_kekvdet;
                }

                row[0] = fullName;
                row[1] = curSchet.name_schet;
                row[2] = curSchet.name_kekv;
                row[3] = curSchet.name_kekvdet;
                row[4] = curSchet.mainSchet;
                row[5] = curSchet.saldoB.ToString("0.00");
                row[6] = curSchet.dt.ToString("0.00");
                row[7] = curSchet.kt.ToString("0.00");
                row[8] = curSchet.saldoE.ToString("0.00");
                // bool.ToString() gives "True" or "False". These are the exact texts that the
                // Select filters compare against in Colums9.
                row[9] = curSchet.typeCalc.ToString();
                row[10] = nRow.ToString();


                table.Rows.Add(row);

                table.AcceptChanges();

                nRow++;
            }
        }

        /// <summary>
        /// Builds a table with countColums string columns named Colums0, Colums1 and so on, plus
        /// countRows blank rows. It then adds a caption row as an ordinary data row. The caption
        /// row's Colums9 is neither "True" nor "False", so the roll-up filters pass over it.
        /// </summary>
        public System.Data.DataTable GetTable(int countColums, int CountRows)
        {
            System.Data.DataTable table = new System.Data.DataTable("OBOROTKA");
            Object[] row1 = new Object[countColums];
            //Добавляем колонки
            for (int i = 0; i < countColums; i++)
            {
                // Every column is a string, so all figures are stored as formatted text and parsed
                // again whenever they are summed.
                table.Columns.Add("Colums" + i, typeof(System.String));
                row1[i] = string.Empty;
            }
            //Добавляем строки
            for (int i = 0; i < CountRows; i++)
            {
                table.Rows.Add(row1);
            }

            DataRow row = table.NewRow();
            row[0] = "Счет";
            row[1] = "Счет";
            row[2] = "КЕКВ";
            row[3] = "Аналит";
            row[4] = "Название";
            row[5] = "Сальдо";
            row[6] = "Дт";
            row[7] = "Кт";
            row[8] = "Сальдо";
            row[9] = "Тип";
            row[10] = "№№";

            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// Only accounts read from the database (typeCalc false) get figures here. Roll-ups get
        /// theirs later in calcDetailSchet.
        /// </summary>
        private void getSaldoOborotForListSchet(ref List<Schet> listSchetForOborot, string beginDate, string endDate)
        {
            foreach (Schet curSchet in listSchetForOborot)
            {
                if (curSchet.typeCalc == false)
                {
                    curSchet.saldoB = this.getBeginSaldoForSchet(curSchet, beginDate);
                    curSchet.dt = this.getDtSumOborotForSchet(curSchet, beginDate, endDate, 0);
                    curSchet.kt = this.getDtSumOborotForSchet(curSchet, beginDate, endDate, 1);
                    // Closing balance is opening plus debit minus credit. For example, 100 + 30 −
                    // 20 gives 110.
                    curSchet.saldoE = curSchet.saldoB + curSchet.dt - curSchet.kt;
                }
            }
        }

        /// <summary>
        /// Returns the turnover for one account over the period. typeOborot 0 sums entries where
        /// the account is on the debit side, and 1 sums those where it is on the credit side. Each
        /// call opens its own connection and closes it in finally, so a report makes three
        /// connections for each account.
        /// </summary>
        private Double getDtSumOborotForSchet(Schet curSchet, string beginDate, string endDate, int typeOborot)
        {
            FbDataReader reader = null;
            Double res = 0;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo beginDateParamInfo = new ParamValueInfo("DATE", 0, beginDate);
            paramValues.Add("BEGINDATE", beginDateParamInfo);
            ParamValueInfo endDateParamInfo = new ParamValueInfo("DATE", 0, endDate);
            paramValues.Add("ENDDATE", endDateParamInfo);
            ParamValueInfo id_schetParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_schet.ToString());
            paramValues.Add("ID_SCHET", id_schetParamInfo);
            ParamValueInfo id_kekvParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_kekv.ToString());
            paramValues.Add("ID_KEKV", id_kekvParamInfo);
            ParamValueInfo id_kekvdetParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_kekvdet.ToString());
            paramValues.Add("ID_KEKVDET", id_kekvdetParamInfo);

            ArrayList errors = new ArrayList();
            FbConnection selectConnection = new FbConnection();
            #region 0 - Получаем соединение с БД для выполнения запросов
            selectConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errors);
            #endregion
            StringBuilder sql = new StringBuilder();
            // The SQL depends on whether the kekv and kekvdet ids are set. The parameter values
            // are bound either way.
            sql = this.getSqlForSumOborotFromSchetKekvKekvdet(curSchet.id_kekv, curSchet.id_kekvdet, typeOborot);

            try
            {
                if (DataModel.configReaderForSelect(selectConnection, sql.ToString(), ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        // SUM returns a single row. When no entries match it is NULL, so TryParse
                        // fails and the result stays 0.
                        while (reader.Read())
                        {
                            double sum = 0;
                            double.TryParse(reader["SUMVALUE"].ToString(), out sum);
                            res = sum;
                        }
                    }
                }

            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // The connection is closed and its pool cleared even after an error. An error is
                // reported only by a message box, and the method then returns 0.
                selectConnection.Close();
                FbConnection.ClearPool(selectConnection);
            }
            return res;
        }

        /// <summary>
        /// An id of 0 or less, which is what int.TryParse gives for a NULL id read earlier, selects
        /// the entries with no kekv or kekvdet. A positive id selects the entries with that exact
        /// id. This keeps turnover without a kekv apart from turnover for a particular kekv.
        /// </summary>
        private StringBuilder getSqlForSumOborotFromSchetKekvKekvdet(int id_kekv, int id_kekvdet, int typeOborot)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select sum(b.sumvalue) as SUMVALUE from balance b  ");
            sb.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr  ");
            sb.Append(" left join kekv k on k.id_kekv=b.id_kekv left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet  ");
            sb.Append(" left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance  ");
            sb.Append(" where b.datebalance>=@BEGINDATE and b.datebalance<=@ENDDATE ");
            // The account is matched on the debit-side join for typeOborot 0 and on the
            // credit-side join for any other value.
            if (typeOborot == 0) { sb.Append(" and sd.id_schet=@ID_SCHET "); }
            else { sb.Append(" and sk.id_schet=@ID_SCHET "); }
            if (id_kekv > 0) { sb.Append(" and k.id_kekv=@ID_KEKV   "); }
            else { sb.Append(" and k.id_kekv is null   "); }
            if (id_kekvdet > 0) { sb.Append("  and kd.id_kekvdet=@ID_KEKVDET  "); }
            else { sb.Append("  and kd.id_kekvdet is null  "); }

            return sb;
        }

        /// <summary>
        /// Opening balance is the summed debit minus the summed credit of the saldo records dated
        /// exactly on beginDate. For example, SUMDT 500 and SUMKT 200 give 300. If there is no
        /// record for that exact date, the result is 0.
        /// </summary>
        private Double getBeginSaldoForSchet(Schet curSchet, string beginDate)
        {
            FbDataReader reader = null;
            Double res = 0;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo beginDateParamInfo = new ParamValueInfo("DATE", 0, beginDate);
            paramValues.Add("BEGINDATE", beginDateParamInfo);
            ParamValueInfo id_schetParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_schet.ToString());
            paramValues.Add("ID_SCHET", id_schetParamInfo);
            ParamValueInfo id_kekvParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_kekv.ToString());
            paramValues.Add("ID_KEKV", id_kekvParamInfo);
            ParamValueInfo id_kekvdetParamInfo = new ParamValueInfo("INTEGER", 0, curSchet.id_kekvdet.ToString());
            paramValues.Add("ID_KEKVDET", id_kekvdetParamInfo);

            ArrayList errors = new ArrayList();
            FbConnection selectConnection = new FbConnection();
            #region 0 - Получаем соединение с БД для выполнения запросов
            selectConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errors);
            #endregion
            StringBuilder sql = new StringBuilder();
            // Uses the same kekv and kekvdet rules as the turnover query: a positive id is matched
            // exactly, and otherwise only NULL matches.
            sql = this.getSqlForBeginSaldoFromSchetKekvKekvdet(curSchet.id_kekv, curSchet.id_kekvdet);
            try
            {
                if (DataModel.configReaderForSelect(selectConnection, sql.ToString(), ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            double sumDt = 0, sumKt = 0;
                            double.TryParse(reader["SUMDT"].ToString(), out sumDt);
                            double.TryParse(reader["SUMKT"].ToString(), out sumKt);
                            // The aliases sumDT and sumKT are unquoted, so Firebird returns them
                            // in upper case as SUMDT and SUMKT, which is how they are read here.
                            res = sumDt - sumKt;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                selectConnection.Close();
                FbConnection.ClearPool(selectConnection);
            }
            return res;
        }

        /// <summary>
        /// Equality on datesaldo means only the saldo snapshot taken on the begin date is used.
        /// Records from earlier dates are not carried forward.
        /// </summary>
        private StringBuilder getSqlForBeginSaldoFromSchetKekvKekvdet(int id_kekv, int id_kekvdet)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select sum(bs.dtsum) as sumDT, sum(bs.ktsum) as sumKT from balancesaldo bs  ");
            sb.Append(" left join schet s on s.id_schet=bs.id_schet  ");
            sb.Append(" left join kekv k on k.id_kekv=bs.id_kekv left join kekvdet kd on kd.id_kekvdet=bs.id_kekvdet  ");
            sb.Append(" left join sourcefinance sf on sf.id_sourcefinance=bs.id_sf  ");
            sb.Append(" where bs.datesaldo=@BEGINDATE and s.id_schet=@ID_SCHET ");
            if (id_kekv > 0) { sb.Append(" and k.id_kekv=@ID_KEKV   "); }
            else { sb.Append(" and k.id_kekv is null   "); }
            if (id_kekvdet > 0) { sb.Append("  and kd.id_kekvdet=@ID_KEKVDET  "); }
            else { sb.Append("  and kd.id_kekvdet is null  "); }

            return sb;
        }

        /// <summary>
        /// Fills the account list from the database. For each account it makes sure that its
        /// parent, and recursively the parent's ancestors, exist in the roll-up list. The roll-up
        /// list is created before the query, so it is empty rather than null if the query fails.
        /// </summary>
        private void getListSchetForOborot(ref List<Schet> nameSchetListForOborot, string beginDate, string endDate,
                                            out List<Schet> listDetalizSchetForOborot)
        {
            FbDataReader reader = null;

            ParamValues paramValues = new ParamValues();
            ParamValueInfo beginDateParamInfo = new ParamValueInfo("DATE", 0, beginDate);
            paramValues.Add("BEGINDATE", beginDateParamInfo);
            ParamValueInfo endDateParamInfo = new ParamValueInfo("DATE", 0, endDate);
            paramValues.Add("ENDDATE", endDateParamInfo);

            ArrayList errors = new ArrayList();
            FbConnection selectConnection = new FbConnection();
            #region 0 - Получаем соединение с БД для выполнения запросов
            selectConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errors);
            #endregion
            StringBuilder sql = new StringBuilder();
            sql = this.getSqlForListSchet(string.Empty);

            listDetalizSchetForOborot = new List<Schet>();
            try
            {
                if (DataModel.configReaderForSelect(selectConnection, sql.ToString(), ref paramValues, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            Schet curSchet = new Schet();

                            // The query uses COALESCE on the kekv and kekvdet codes, so a missing
                            // code arrives as an empty string. The rest of the code treats an
                            // empty string as an absent part.
                            curSchet.name_schet = reader["NAMESCHET"].ToString();
                            curSchet.name_kekv = reader["CODEKEKV"].ToString();
                            curSchet.name_kekvdet = reader["NKEKVDET"].ToString();
                            // A NULL id reads as an empty string and parses to 0. getNameMainSchet
                            // and the SQL builders both treat 0 as meaning no kekv or kekvdet.
                            int.TryParse(reader["ID_SCHET"].ToString(), out curSchet.id_schet);
                            int.TryParse(reader["ID_KEKV"].ToString(), out curSchet.id_kekv);
                            int.TryParse(reader["ID_KEKVDET"].ToString(), out curSchet.id_kekvdet);
                            int.TryParse(reader["CLASSSCHET"].ToString(), out curSchet.nClass);
                            int.TryParse(reader["NSCHET"].ToString(), out curSchet.nFirstSchet);
                            // nSecondSchet is the first three characters of NAMESCHET read as a
                            // number, e.g. "3611" gives 361, while "36.1" fails to parse and gives
                            // 0. A name shorter than three characters also gives 0.
                            string nameSchetForSecond = reader["NAMESCHET"].ToString();
                            int.TryParse(nameSchetForSecond.Length >= 3 ? nameSchetForSecond.Substring(0, 3) : string.Empty,
                                        out curSchet.nSecondSchet);
                            // Sets curSchet.mainSchet to the parent name. The return value, 0 or
                            // 2, is passed on as the parent's typeClass.
                            int resMSch = this.getNameMainSchet(curSchet);
                            // Roll-ups are looked up by full name, so each parent is added only
                            // once no matter how many accounts share it.
                            int resIDMSch = this.getIdDetalizSchet(curSchet.mainSchet, ref listDetalizSchetForOborot);
                            if (resIDMSch < 0)
                            {
                                this.addListDetalizSchet(curSchet.mainSchet, resMSch, ref listDetalizSchetForOborot, curSchet.nClass,
                                                            curSchet.nFirstSchet, curSchet.nSecondSchet, curSchet.name_kekv,
                                                            curSchet.name_kekvdet, curSchet.id_kekv, curSchet.id_kekvdet);
                            }
                            nameSchetListForOborot.Add(curSchet);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                selectConnection.Close();
                FbConnection.ClearPool(selectConnection);
            }
        }

        /// <summary>
        /// Works out the parent name of an account and stores it in mainSchet. With a kekvdet, the
        /// parent is "account/kekv" and the method returns 2. With a kekv only, the parent is the
        /// plain account. Otherwise the parent comes from the dotted or numeric account name.
        /// </summary>
        private int getNameMainSchet(Schet schet)
        {
            int res = 0;

            if (schet.id_kekvdet == 0)
            {
                if (schet.id_kekv == 0)
                {
                    List<string> list;
                    int kolSubSchet = this.getSubSchetForSchet(schet.name_schet, out list);
                    if (kolSubSchet == 0)
                    {
                        // For an undotted name, the parent comes from the numeric prefixes. If the
                        // current parent already equals nSecondSchet, it moves one level up to
                        // nFirstSchet. Otherwise nSecondSchet becomes the parent.
                        if (schet.mainSchet == schet.nSecondSchet.ToString())
                        {
                            schet.mainSchet = schet.nFirstSchet.ToString();
                            res = 0;
                        }
                        else if (schet.nSecondSchet != -1)
                        {
                            schet.mainSchet = schet.nSecondSchet.ToString();
                        }
                    }
                    else
                    {
                        // For a dotted name, the last segment is dropped: "361.1.2" has two dots,
                        // so the first two segments join to "361.1".
                        string mainSchet = string.Empty;
                        int i = 1;
                        foreach (string s in list)
                        {
                            if (i <= kolSubSchet)
                            {
                                if (string.IsNullOrEmpty(mainSchet))
                                {
                                    mainSchet += s;
                                }
                                else
                                {
                                    mainSchet += ".";
                                    mainSchet += s;
                                }
                            }
                            else { break; }
                            i++;
                        }
                        schet.mainSchet = mainSchet;
                        res = 0;
                    }
                }
                else
                {
                    schet.mainSchet = schet.name_schet;
                    res = 0;
                }
            }
            else
            {
                // For example, an account "361" with kekv "2110" and some kekvdet gets the parent
                // "361/2110". getIdDetalizSchet then finds it under that same full name.
                schet.mainSchet = schet.name_schet + "/" + schet.name_kekv;
                res = 2;
            }
            return res;
        }

        /// <summary>
        /// Builds one roll-up account from a full name such as "361/2110" and recursively adds its
        /// missing ancestors first. Ancestors are therefore always earlier in the list than their
        /// descendants. The recursion ends at a class-level account, whose parent is "0", or at a
        /// parent that is already in the list.
        /// </summary>
        private void addListDetalizSchet(string name_schet, int typeClass, ref List<Schet> listDetalizSchet,
                                            int nClass, int nFirstSchet, int nSecondSchet, string name_kekv,
                                            string name_kekvdet, int id_kekv, int id_kekvdet)
        {
            Schet curSchet = new Schet();
            // A name with up to two slashes is split into account, kekv and kekvdet. A name
            // without a slash is used whole as the account.
            string[] nameParts = name_schet.Split('/');
            string name = name_schet;
            string kekv = string.Empty;
            string kekvdet = string.Empty;
            if (nameParts.Length > 1)
            {
                name = nameParts[0];
                kekv = nameParts[1];

                if (nameParts.Length > 2)
                {
                    kekvdet = nameParts[2];
                }
            }

            curSchet.name_schet = name;
            curSchet.name_kekv = kekv;
            curSchet.name_kekvdet = kekvdet;

            // The numeric prefixes are copied only when the name is long enough to contain them.
            // "36" gets nClass and nFirstSchet but not nSecondSchet, and "3" gets neither.
            if (name_schet.Length > 1)
            {
                curSchet.nClass = nClass;
            }
            if (name_schet.Length > 2)
            {
                curSchet.nFirstSchet = nFirstSchet;
            }
            if (name_schet.Length > 3)
            {
                curSchet.nSecondSchet = nSecondSchet;
            }

            // A kekv or kekvdet id is kept only if the name carries that part, so a roll-up "361"
            // does not inherit the kekv id of the account that created it.
            if (!string.IsNullOrEmpty(curSchet.name_kekv))
            {
                curSchet.id_kekv = id_kekv;
            }
            if (!string.IsNullOrEmpty(curSchet.name_kekvdet))
            {
                curSchet.id_kekvdet = id_kekvdet;
            }

            // Compares against the nClass parameter, not the copied field. Trace for "361" with
            // nClass 3, nFirstSchet 36 and nSecondSchet 361: "361" matches nSecondSchet, so its
            // parent is "36". Then "36" matches nFirstSchet, so its parent is "3". Finally "3"
            // equals the class number passed down, so its parent is "0" and the recursion stops.
            if (name_schet == nClass.ToString())
            {
                curSchet.mainSchet = "0";
            }
            else
            {
                // The parent is set to the class number before getNameMainSchet runs, because that
                // method may keep or change mainSchet depending on its current value.
                if (name_schet == nFirstSchet.ToString())
                {
                    curSchet.mainSchet = nClass.ToString();
                    int resMSch = this.getNameMainSchet(curSchet);
                    int resIDMSch = this.getIdDetalizSchet(curSchet.mainSchet, ref listDetalizSchet);
                    if (resIDMSch < 0)
                    {
                        this.addListDetalizSchet(curSchet.mainSchet, resMSch, ref listDetalizSchet, curSchet.nClass,
                                                    curSchet.nFirstSchet, curSchet.nSecondSchet, curSchet.name_kekv,
                                                    curSchet.name_kekvdet, curSchet.id_kekv, curSchet.id_kekvdet);
                    }
                }
                else if (name_schet == nSecondSchet.ToString())
                {
                    // The same step one level lower: the parent is set to nFirstSchet before
                    // getNameMainSchet runs.
                    curSchet.mainSchet = nFirstSchet.ToString();
                    int resMSch = this.getNameMainSchet(curSchet);
                    int resIDMSch = this.getIdDetalizSchet(curSchet.mainSchet, ref listDetalizSchet);
                    if (resIDMSch < 0)
                    {
                        this.addListDetalizSchet(curSchet.mainSchet, resMSch, ref listDetalizSchet, curSchet.nClass,
                                                    curSchet.nFirstSchet, curSchet.nSecondSchet, curSchet.name_kekv,
                                                    curSchet.name_kekvdet, curSchet.id_kekv, curSchet.id_kekvdet);
                    }

                }
                else
                {
                    // Names that match none of the prefixes, such as dotted names or names with a
                    // kekv, get their parent from the general rules in getNameMainSchet.
                    int resMSch = this.getNameMainSchet(curSchet);
                    int resIDMSch = this.getIdDetalizSchet(curSchet.mainSchet, ref listDetalizSchet);
                    if (resIDMSch < 0)
                    {
                        this.addListDetalizSchet(curSchet.mainSchet, resMSch, ref listDetalizSchet, curSchet.nClass,
                                                    curSchet.nFirstSchet, curSchet.nSecondSchet, curSchet.name_kekv,
                                                    curSchet.name_kekvdet, curSchet.id_kekv, curSchet.id_kekvdet);
                    }
                }
            }

            // Marking every roll-up as typeCalc true keeps getSaldoOborotForListSchet from
            // querying it. It also makes calcDetailSchet recurse into it.
            if (typeClass == 0){    curSchet.typeCalc = true; }
            else if (typeClass == 3)
            {
                curSchet.typeCalc = true;
                if (nameParts.Length < 2)
                {
                    curSchet.name_kekv = kekv;
                    curSchet.name_kekvdet = kekvdet;
                    if (!string.IsNullOrEmpty(curSchet.name_kekv))
                    {
                        curSchet.id_kekv = id_kekv;
                    }
                    if (!string.IsNullOrEmpty(curSchet.name_kekvdet))
                    {
                        curSchet.id_kekvdet = id_kekvdet;
                    }
                }
            }
            else if (typeClass == 2)
            {
                curSchet.typeCalc = true;
                if (nameParts.Length < 2)
                {
                    curSchet.name_kekv = kekv;
                    if (!string.IsNullOrEmpty(curSchet.name_kekv))
                    {
                        curSchet.id_kekv = id_kekv;
                    }
                }
            }

            // The roll-up is added after its ancestors, so a later lookup by getIdDetalizSchet
            // finds it and does not add it again.
            listDetalizSchet.Add(curSchet);
        }

        /// <summary>
        /// Linear search of the roll-up list by full name, built as "account[/kekv][/kekvdet]". It
        /// returns the index of the first match, or -1 if there is none.
        /// </summary>
        private int getIdDetalizSchet(string schet_name, ref List<Schet> listDetalizSchet)
        {
            int res = -1;
            int num = 0;
            foreach (Schet schet in listDetalizSchet)
            {
                string sName = schet.name_schet;
                if (!string.IsNullOrEmpty(schet.name_kekv)) { sName += "/"; sName += schet.name_kekv; }
                if (!string.IsNullOrEmpty(schet.name_kekvdet)) { sName += "/"; sName += schet.name_kekvdet; }
                if (schet_name == sName) { res = num; break; }
                num++;
            }
            return res;
        }

        /// <summary>
        /// Splits a dotted account name. It returns the number of dots and lists every segment
        /// except the last. "361.1.2" gives 2 and ["361", "1"], and a name without a dot gives 0
        /// and an empty list.
        /// </summary>
        private int getSubSchetForSchet(string name_schet, out List<string> listSubs)
        {
            listSubs = new List<string>();
            int res = 0;
            string[] schetParts = name_schet.Split('.');
            res = schetParts.Length - 1;

            if (schetParts.Length > 1)
            {
                string mainSchet = string.Empty;
                for (int i = 0; i < schetParts.Length - 1; i++)
                {
                    string s = schetParts[i];
                    listSubs.Add(s);
                }
            }
            return res;
        }

        

        /// <summary>
        /// Three SELECTs joined by UNION, which also removes duplicate rows. The first two take the
        /// debit-side and the credit-side accounts of entries dated in the period. The third takes
        /// every account with any saldo record, with no date filter.
        /// </summary>
        private StringBuilder getSqlForListSchet(string typeOborot)
        {
            StringBuilder sb = new StringBuilder();

            #region Section
            // Each SELECT returns the same eight columns in the same order. UNION requires this,
            // and the reader looks the columns up by name.
            sb.Append(" select distinct sd.nameschet,  COALESCE (k.codekekv, '') as codekekv,  ");
            sb.Append(" COALESCE (kd.nkekvdet, '') as nkekvdet, sd.id_schet, k.id_kekv, kd.id_kekvdet, sd.classschet, sd.nschet  ");
            sb.Append(" from balance b  ");
            sb.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation  ");
            sb.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr  ");
            sb.Append(" left join kekv k on k.id_kekv=b.id_kekv  left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet  ");
            sb.Append(" left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance  ");
            sb.Append(" where b.datebalance>=@BEGINDATE and b.datebalance<=@ENDDATE  ");

            sb.Append(" union  ");

            sb.Append(" select distinct sk.nameschet,  COALESCE (k.codekekv, '') as codekekv, COALESCE (kd.nkekvdet, '') as nkekvdet,  ");
            sb.Append(" sk.id_schet, k.id_kekv, kd.id_kekvdet, sk.classschet, sk.nschet  ");
            sb.Append(" from balance b  ");
            sb.Append(" left join hosoperations h on h.id_hosoperations=b.id_hozoperation  ");
            sb.Append(" left join schet sd on sd.id_schet=h.id_schetdb left join schet sk on sk.id_schet=h.id_schetkr  ");
            sb.Append(" left join kekv k on k.id_kekv=b.id_kekv left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet  ");
            sb.Append(" left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance  ");
            sb.Append(" where b.datebalance>=@BEGINDATE and b.datebalance<=@ENDDATE  ");

            sb.Append(" union  ");

            sb.Append(" select distinct s.nameschet,  COALESCE (k.codekekv, '') as codekekv, COALESCE (kd.nkekvdet, '') as nkekvdet,  ");
            sb.Append(" s.id_schet, k.id_kekv, kd.id_kekvdet, s.classschet, s.nschet  ");
            sb.Append(" from balancesaldo bs  ");
            sb.Append(" left join schet s on s.id_schet=bs.id_schet ");
            sb.Append(" left join kekv k on k.id_kekv=bs.id_kekv left join kekvdet kd on kd.id_kekvdet=bs.id_kekvdet  ");
            sb.Append(" left join sourcefinance sf on sf.id_sourcefinance=bs.id_sf  ");

            // Sorts by account name, then kekv code, then kekvdet code. The list is in this order
            // when the roll-up chain is built.
            sb.Append(" order by 1 , 2 , 3  ");

            return sb;
            #endregion
        }

        /// <summary>
        /// Disposes the designer components container before the base form is disposed.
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
        /// Designer setup of the period boxes and the reporting components. okBtn, workPanel and
        /// buttonsPanel come from the base form, and only the okBtn Click handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.groupFromPeriodDate = new System.Windows.Forms.GroupBox();
            this.endperiodDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodLbl = new System.Windows.Forms.Label();
            this.beginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodLbl = new System.Windows.Forms.Label();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportManagerForPrint = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupFromPeriodDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.groupFromPeriodDate);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // groupFromPeriodDate
            // 
            this.groupFromPeriodDate.Controls.Add(this.endperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.endperiodLbl);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodLbl);
            this.groupFromPeriodDate.Location = new System.Drawing.Point(19, 12);
            this.groupFromPeriodDate.Name = "groupFromPeriodDate";
            this.groupFromPeriodDate.Size = new System.Drawing.Size(313, 63);
            this.groupFromPeriodDate.TabIndex = 4;
            this.groupFromPeriodDate.TabStop = false;
            this.groupFromPeriodDate.Text = "За период";
            // 
            // endperiodDTxtBox
            // 
            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endperiodDTxtBox.Location = new System.Drawing.Point(195, 22);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 3;
            this.endperiodDTxtBox.TextValue = "";
            // 
            // endperiodLbl
            // 
            this.endperiodLbl.AutoSize = true;
            this.endperiodLbl.Location = new System.Drawing.Point(163, 30);
            this.endperiodLbl.Name = "endperiodLbl";
            this.endperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.endperiodLbl.TabIndex = 2;
            this.endperiodLbl.Text = "по";
            // 
            // beginperiodDTxtBox
            // 
            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(42, 22);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 1;
            this.beginperiodDTxtBox.TextValue = "";
            // 
            // beginperiodLbl
            // 
            this.beginperiodLbl.AutoSize = true;
            this.beginperiodLbl.Location = new System.Drawing.Point(10, 30);
            this.beginperiodLbl.Name = "beginperiodLbl";
            this.beginperiodLbl.Size = new System.Drawing.Size(19, 18);
            this.beginperiodLbl.TabIndex = 0;
            this.beginperiodLbl.Text = "С";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // reportManagerForPrint
            // 
            this.reportManagerForPrint.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManagerForPrint.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManagerForPrint.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManagerForPrint.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.Accuracy = 10F;
            this.excelExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Excel.ExportMode.OnePagePerSheet;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            this.excelExportFilter1.KeepAppearance = false;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters2;
            // 
            // BalanceOborotkaDetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "BalanceOborotkaDetForm";
            this.Text = "Оборотная ведомость Баланс";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.groupFromPeriodDate.ResumeLayout(false);
            this.groupFromPeriodDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
