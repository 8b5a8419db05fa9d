/*
 * Builds the "МО № 4" report: it reads the period's turnovers and opening balances from Firebird,
 * works out closing balances, and shows the result in a grid. okBtn_Click runs the steps in a
 * fixed order. getOborotFromMO4 loads turnover rows and registers one column type for each pair of
 * direction and counterpart account. getSaldoFromMO4 then sorts those rows, fills in opening and
 * closing balances, and appends rows that have only a balance. getTable lays out the header and
 * assigns each column type its grid index, and fillTableFromData writes the data rows and total
 * rows using those indices. The row list, the column-type list and the D/K column counts are
 * shared across all four steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using System.Data;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Reports.MO4
{
    public partial class MO4Form : ForOneTableViewFilterBaseForm
    {
        #region CONST
        /// <summary>
        /// Report name that createWindow compares against param.reportName to decide whether this
        /// form handles the request.
        /// </summary>
        public static String REPORTNAME = "REPORT_MO4";
        #endregion

        #region VARIABLES

        MO4Report report;

        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Only builds the controls. Unlike the constructor that takes a filter model, it creates
        /// no form manager and leaves both period fields empty.
        /// </summary>
        public MO4Form()
        {
            InitializeComponent();
        }
        #endregion

        #region PROPERTIES
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// Factory used by report dispatch. It returns a new form with a fresh MO4FilterModel when
        /// the requested report name matches REPORTNAME, and null for any other name, so callers
        /// can try several factories in turn. The coordination manager is cast to the concrete
        /// ManagerCoordinationSystem type.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new MO4FilterModel();

                return new MO4Form(fdm, (ManagerCoordinationSystem)param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }
        #endregion
        #region PUBLIC_METHODS_FOR_DATA

        /// <summary>
        /// Main constructor. It pre-fills the period from the current balance date stored in the
        /// database: the period starts on that date and ends one day before the same day of the
        /// next month.
        /// </summary>
        public MO4Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            DateTime tdate;
            // When getCurDateBalance returns its "0" fallback or any unparsable text, TryParse
            // fails and tdate stays DateTime.MinValue, so both period fields are filled from that
            // minimum date.
            DateTime.TryParse(getCurDateBalance(), out tdate);
            beginperiodDTxtBox.TextValue = tdate.ToShortDateString();
            // One month forward minus one day. Example: a start of 01.03 gives an end of 31.03,
            // and a start of 15.03 gives 14.04.
            endperiodDTxtBox.TextValue = tdate.AddMonths(1).AddDays(-1).ToShortDateString();
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the DCURDATEBALANCE value as text, or "0" when the CURDATEBALANCE table has no
        /// rows.
        /// </summary>
        private String getCurDateBalance()
        {
            String result = "0";
            // An empty filter model is created from the table's SQL texts and passed back in, so
            // the table is loaded through the standard data-model path.
            DataModel fdm = getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel dm = fdm.getSqlTxts().createEmptyFilterModel();
            fdm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref dm);

            DataSet ds = fdm.getDataSource();
            DataRow dr;
            DataRow[] drs = ds.Tables["CURDATEBALANCE"].Select();

            // Every row overwrites result, so when several rows are present the value from the
            // last one wins.
            for (int i = 0; i < drs.Length; i++)
            {
                dr = drs[i];
                result = dr["DCURDATEBALANCE"].ToString();
            }
            // Only warns the user. The caller still receives "0" and has to handle it itself.
            if (result == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса");

            return result;
        }

        /// <summary>
        /// Shows a warning when the box is unchecked. It does not re-check the box.
        /// </summary>
        private void isCalcSaldoChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!isCalcSaldoChBox.Checked)
                MessageBox.Show("Внимание! Формирование по расчитанному сальдо не предусмотрено!");
        }

        /// <summary>
        /// Both branches clear the code field. A cleared field makes the SQL builders leave out the
        /// financing-source condition, so unchecking the box produces a report over all sources.
        /// </summary>
        private void isCreateFromSFChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isCreateFromSFChBox.Checked)
            {
                codeSfLbl.Enabled = true;
                codeSfTxtBox.Enabled = true;
                codeSfTxtBox.Text = String.Empty;
            }
            else
            {
                codeSfTxtBox.Text = String.Empty;
                codeSfLbl.Enabled = false;
                codeSfTxtBox.Enabled = false;
            }
        }

        /// <summary>
        /// Report pipeline. The order matters. getTable must run before fillTableFromData because
        /// it sets nColumnFromGrid on each column type, and fill writes sums into those indices.
        /// getSaldoFromMO4 must also run before fill because it re-sorts listOborotMO, sets the
        /// balance fields on the rows and appends balance-only rows.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // Report number passed to both queries as the NMO parameter, where it is compared with
            // hosoperations.nmo and the accounts' mo_d and mo_k fields.
            String nMO = "4";

            List<oborotiMO> listOborotMO = new List<oborotiMO>();
            List<TypeOborotForSchet> listTypeOborotForSchet = new List<TypeOborotForSchet>();
            getOborotFromMO4(ref listOborotMO, nMO, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, codeSfTxtBox.Text, ref listTypeOborotForSchet);
            
            int countColumnD = 0;
            int countColumnK = 0;
            // The counts fix where the fixed columns after the per-account columns land in the
            // grid, so they must be computed from the same list that getTable later lays out.
            getCountColumsForOborot(ref listTypeOborotForSchet, out countColumnD, out countColumnK);

            ItogMO itogi;
            getSaldoFromMO4(ref listOborotMO, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, nMO, codeSfTxtBox.Text, out itogi);
            
            List<int> widthColumns;
            // 14 fixed columns plus one for each registered column type, and 1 header row.
            DataTable table = getTable(14, 1, countColumnD, countColumnK, ref listTypeOborotForSchet, out widthColumns);
            fillTableFromData(ref table, ref listOborotMO, itogi, countColumnD, countColumnK, ref listTypeOborotForSchet);

            DataSet ds = new DataSet();
            ds.Tables.Add(table);

            gridForm showForm = new gridForm(ref ds, 12, 1, widthColumns, "МО № 4 ");
            showForm.ShowDialog();
        }

        // количество колонок с типом D и К
        public void getCountColumsForOborot(ref List<TypeOborotForSchet> listTypeOborotForSchet, out int countColumnD, out int countColumnK)
        {
            int countD = 0;
            int countK = 0;
            foreach (var type in listTypeOborotForSchet)
            {
                if (type.type_oborot == "D")
                    countD++;
                else
                    countK++;
            }
            countColumnD = countD;
            countColumnK = countK;
        }

        /// <summary>
        /// Builds a table of string columns with countColums plus one column per turnover type,
        /// adds countRows rows of empty strings, and writes the headers into row 0. Every header
        /// added also appends a width to widthColumns. Layout: columns 0–8 are fixed, debit type
        /// columns start at 9, then come "Разом Д" and a second document number, then the credit
        /// type columns, then "Разом К" and the two closing balance columns. Example with 2 debit
        /// and 1 credit types, 17 columns in all: debit at 9 and 10, "Разом Д" at 11, document at
        /// 12, credit at 13, "Разом К" at 14, balances at 15 and 16.
        /// </summary>
        public DataTable getTable(int countColums, int countRows, int countColumnD, int countColumnK, ref List<TypeOborotForSchet> listTypeOborotForSchet, out List<int> widthColumns)
        {
            widthColumns = new List<int>();
            DataTable table = new DataTable("MO4");

            // The same array of empty strings is used as the value list for every initial row, so
            // each column starts with String.Empty instead of DBNull.
            Object[] str = new Object[countColums + listTypeOborotForSchet.Count];

            for (int i = 0; i < countColums + listTypeOborotForSchet.Count; i++)
            {
                table.Columns.Add( "Colums" + i.ToString(), System.Type.GetType( "System.String" ));
                str[i] = String.Empty;
            }

            for (int i = 0; i < countRows; i++)
            {
                table.Rows.Add(str);
            }

            table.Rows[0][0] = "№ з/п";
            widthColumns.Add(40);

            table.Rows[0][1] = "Счет";
            widthColumns.Add(60);

            table.Rows[0][2] = "КЕКВ";
            widthColumns.Add(50);

            table.Rows[0][3] = "Аналитика";
            widthColumns.Add(35);

            table.Rows[0][4] = "Дата";
            widthColumns.Add(90);

            table.Rows[0][5] = "Организация";
            widthColumns.Add(200);

            table.Rows[0][6] = "Сальдо Д";
            widthColumns.Add(80);

            table.Rows[0][7] = "Сальдо К";
            widthColumns.Add(80);

            table.Rows[0][8] = "№ док-та";
            widthColumns.Add(60);

            int startColumn = 8;
            int countCurrentColumD = 0;
            int countCurrentColumnK = 0;
            foreach (var type in listTypeOborotForSchet)
            {
                if (type.type_oborot == "D")
                {
                    countCurrentColumD++;
                    // Debit columns are numbered in list order from 9 upward, and the index is
                    // stored on the type so that rows and totals can find their column later.
                    table.Rows[0][startColumn + countCurrentColumD] = type.name_schet;
                    widthColumns.Add(80);
                    type.nColumnFromGrid = startColumn + countCurrentColumD;
                }
                else
                {
                    countCurrentColumnK++;
                    // Credit columns are placed two columns after the current debit count, leaving
                    // room for "Разом Д" and the second document column. This gives contiguous
                    // positions only if every debit type comes before every credit type in the
                    // list.
                    table.Rows[0][startColumn + countCurrentColumD + 2 + countCurrentColumnK] = type.name_schet;
                    widthColumns.Add(80);
                    type.nColumnFromGrid = startColumn + countCurrentColumD + 2 + countCurrentColumnK;
                }
            }

            table.Rows[0][startColumn + countCurrentColumD + 1] = "Разом Д";
            widthColumns.Add(80);

            table.Rows[0][startColumn + countCurrentColumD + 2] = "№ док-та";
            widthColumns.Add(60);

            // Placed after all credit columns, so the last index used is 13 plus the number of
            // types, which is exactly the final column of a table with 14 plus that many columns.
            table.Rows[0][startColumn + countCurrentColumD + countCurrentColumnK + 3] = "Разом К";
            widthColumns.Add(80);

            table.Rows[0][startColumn + countCurrentColumD + countCurrentColumnK + 4] = "Сальдо Д";
            widthColumns.Add(80);

            table.Rows[0][startColumn + countCurrentColumD + countCurrentColumnK + 5] = "Сальдо К";
            widthColumns.Add(80);

            return table;
        }

        /// <summary>
        /// Appends one data row per turnover row, then the grand total row taken from itogi, then
        /// an empty row, then one total row for each code pair in the order the pairs first appear.
        /// The per-pair totals are summed here from the displayed row values, while the grand
        /// totals come from getSaldoFromMO4. Column positions follow the layout getTable built, so
        /// countColumnD and countColumnK must be the counts used there.
        /// </summary>
        public void fillTableFromData(ref DataTable table, ref List<oborotiMO> listOborotMO, ItogMO itogi, int countColumnD, int countColumnK, ref List<TypeOborotForSchet> listTypeOborotForSchet)
        {
            int startColumn = 8;

            List<saldoEnd> saldo_end = new List<saldoEnd>();

            int nrows = 1;

            foreach (var oborotMO in listOborotMO)
            {
                String current_name_schet = String.Empty;
                if (oborotMO.type_oborot == "D")
                    current_name_schet = oborotMO.nameSchetD;
                else
                    current_name_schet = oborotMO.nameSchetK;

                // Totals are keyed on the kekv and kekvdet pair. A new entry with all sums at zero
                // is added on first sight and then looked up again to get its index, which is the
                // last one.
                int idSaldo = getIdSaldoEndFromKekv(ref saldo_end, oborotMO.kekv, oborotMO.kekvdet, current_name_schet);
                if (idSaldo == -1)
                {
                    saldoEnd sale_e = new saldoEnd();
                    sale_e.kekv = oborotMO.kekv;
                    sale_e.kekvdet = oborotMO.kekvdet;
                    sale_e.schet = current_name_schet;
                    sale_e.sumD = 0.0;
                    sale_e.sumK = 0.0;

                    sale_e.sumSaldoBegD = 0.0;
                    sale_e.sumSaldoBegK = 0.0;

                    sale_e.sumSaldoEndD = 0.0;
                    sale_e.sumSaldoEndK = 0.0;

                    saldo_end.Add(sale_e);

                    idSaldo = getIdSaldoEndFromKekv(ref saldo_end, oborotMO.kekv, oborotMO.kekvdet, current_name_schet);
                }


                DataRow row = table.NewRow();


                row[0] = nrows;
                // The row shows its own side's account: the debit account for a "D" row and the
                // credit account for any other row.
                if (oborotMO.type_oborot == "D")
                    row[1] = oborotMO.nameSchetD;
                else
                    row[1] = oborotMO.nameSchetK;

                row[2] = oborotMO.kekv;
                row[3] = oborotMO.kekvdet;
                // Balance-only rows appended by getSaldoFromMO4 have no posting date, so the date
                // cell keeps its default value.
                if (!oborotMO.isOnlySaldo)
                    row[4] = oborotMO.date.ToShortDateString();

                row[5] = oborotMO.name_org;

                // Zero balances are left blank instead of being printed as 0.00. The same applies
                // to the closing balances and the turnover sums below.
                if (oborotMO.saldoBeginD != 0.0)
                {
                    row[6] = oborotMO.saldoBeginD.ToString("0.00");
                    saldo_end[ idSaldo ].sumSaldoBegD += oborotMO.saldoBeginD;
                }
                if (oborotMO.saldoBeginK != 0.0)
                {
                    row[7] = oborotMO.saldoBeginK.ToString("0.00");
                    saldo_end[idSaldo].sumSaldoBegK += oborotMO.saldoBeginK;
                }

                // Finds the column of the counterpart account for this row's direction. The index
                // is used only when the row's sum is nonzero.
                int idSchet = getIdFromListTypeOborotForSchet(ref listTypeOborotForSchet, oborotMO);

                if (oborotMO.type_oborot == "D")
                {
                    startColumn = 8;
                    row[8] = oborotMO.ndok;

                    // A nonzero debit sum is written to its counterpart column and to "Разом Д".
                    // It is also added to the column type's running sum, which the grand total row
                    // prints, and to the sumD of the row's code pair.
                    if (oborotMO.sum != 0.0)
                    {
                        row[listTypeOborotForSchet[idSchet].nColumnFromGrid] = oborotMO.sum.ToString("0.00");
                        listTypeOborotForSchet[idSchet].sum += oborotMO.sum;
                        row[startColumn + countColumnD + 1] = oborotMO.sum.ToString("0.00");
                        saldo_end[idSaldo].sumD += oborotMO.sum;
                    }
                }
                else
                {
                    // The document number of a credit row goes in the second document column,
                    // which is just after "Разом Д", not in column 8.
                    row[startColumn + countColumnD + 2] = oborotMO.ndok;

                    if (oborotMO.sum != 0.0)
                    {
                        row[listTypeOborotForSchet[idSchet].nColumnFromGrid] = oborotMO.sum.ToString("0.00");
                        listTypeOborotForSchet[idSchet].sum += oborotMO.sum;
                        row[startColumn + countColumnD + countColumnK + 3] = oborotMO.sum.ToString("0.00");
                        saldo_end[idSaldo].sumK += oborotMO.sum;
                    }
                }

                if (oborotMO.saldoEndD != 0.0)
                {
                    row[startColumn + countColumnD + countColumnK + 4] = oborotMO.saldoEndD.ToString("0.00");
                    saldo_end[idSaldo].sumSaldoEndD += oborotMO.saldoEndD;
                }
                if (oborotMO.saldoEndK != 0.0)
                {
                    row[startColumn + countColumnD + countColumnK + 5] = oborotMO.saldoEndK.ToString("0.00");
                    saldo_end[idSaldo].sumSaldoEndK += oborotMO.saldoEndK;
                }


                table.Rows.Add(row);
                table.AcceptChanges();

                nrows++;
            }

            DataRow itogD = table.NewRow();
            // Grand total row. Opening, turnover and closing figures come from itogi, and each
            // counterpart column shows the sum accumulated on its type during the loop above.
            itogD[5] = "Усього";
            itogD[6] = itogi.sumSaldoBegD.ToString("0.00");
            itogD[7] = itogi.sumSaldoBegK.ToString("0.00");
            itogD[startColumn + countColumnD + 1] = itogi.sumD.ToString("0.00");
            itogD[startColumn + countColumnD + countColumnK + 3] = itogi.sumK.ToString("0.00");
            itogD[startColumn + countColumnD + countColumnK + 4] = itogi.sumSaldoEndD.ToString("0.00");
            itogD[startColumn + countColumnD + countColumnK + 5] = itogi.sumSaldoEndK.ToString("0.00");
            foreach (var ltype in listTypeOborotForSchet)
            {
                itogD[ltype.nColumnFromGrid] = ltype.sum.ToString("0.00");
            }
            table.Rows.Add(itogD);
            table.AcceptChanges();

            // A blank separator row between the grand total and the totals for each code pair.
            DataRow emptyRow = table.NewRow();
            table.Rows.Add(emptyRow);
            table.AcceptChanges();

            foreach (var saldo in saldo_end)
            {
                DataRow itogD1 = table.NewRow();
                itogD1[2] = saldo.kekv;
                itogD1[3] = saldo.kekvdet;
                itogD1[5] = "Усього";
                itogD1[6] = saldo.sumSaldoBegD.ToString("0.00");
                itogD1[7] = saldo.sumSaldoBegK.ToString("0.00");
                itogD1[startColumn + countColumnD + 1] = saldo.sumD.ToString("0.00");
                itogD1[startColumn + countColumnD + countColumnK + 3] = saldo.sumK.ToString("0.00");
                itogD1[startColumn + countColumnD + countColumnK + 4] = saldo.sumSaldoEndD.ToString("0.00");
                itogD1[startColumn + countColumnD + countColumnK + 5] = saldo.sumSaldoEndK.ToString("0.00");

                table.Rows.Add(itogD1);
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Matches a turnover row to its column type by direction and counterpart account. A "D"
        /// row matches a "D" type named after the row's credit account, and a "K" row matches a "K"
        /// type named after its debit account. Returns the list index, or -1 when no type matches.
        /// </summary>
        private int getIdFromListTypeOborotForSchet(ref List<TypeOborotForSchet> listTypeOborotForSchet, oborotiMO curOborot)
        {
            int result = -1;
            int i = 0;
            foreach (var list in listTypeOborotForSchet)
            {
                if (list.type_oborot == "D" && curOborot.type_oborot == "D" && list.name_schet == curOborot.nameSchetK)
                {
                    result = i;
                    break;
                }
                if ( list.type_oborot == "K" && curOborot.type_oborot == "K" && list.name_schet == curOborot.nameSchetD )
                {
                    result = i;
                    break;
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// Linear search for the first entry with the same kekv and kekvdet. Returns its index, or
        /// -1 when there is none.
        /// </summary>
        private int getIdSaldoEndFromKekv(ref List<saldoEnd> saldo_end, String kekv, String kekvdet, String name_schet)
        {
            int result = -1;
            int i = 0;
            foreach (var list in saldo_end)
            {
                if (list.kekv == kekv && list.kekvdet == kekvdet)
                {
                    result = i;
                    break;
                }
                i++;
            }
            return result;
        }

        // расчет сальдо
        public void getSaldoFromMO4(ref List<oborotiMO> listOborotMO, String bdate, String edate, String nMO, String id_sf, out ItogMO itogi)
        {
            // Computes opening and closing balances for each key of organization, kekv, kekvdet
            // and own account, writes them onto the turnover rows, and appends balance-only rows
            // for keys that have balances but no turnovers. For each key, the closing balance is
            // the opening debit minus the opening credit plus the debit turnover minus the credit
            // turnover. A positive result goes to saldoEndD, and a zero or negative result goes to
            // saldoEndK as its absolute value.
            itogi = new ItogMO();
            List<saldoMO> listSaldoMO = new List<saldoMO>();
            // The list comes back with isFill set to 0 on every entry. Each entry is consumed at
            // most once, by the first group whose key matches it.
            getSaldoFromDB(bdate, edate, nMO, id_sf, ref listSaldoMO);

            int old_id_org = 0;
            String old_kekv = String.Empty, old_kekvdet = String.Empty, old_name_schet = String.Empty;
            int old_id_schet = 0;
            double suma_d = 0.0, suma_k = 0.0;
            double saldo_d = 0.0, saldo_k = 0.0, saldo_all_d = 0.0, saldo_all_k = 0.0;

            oborotiMO old_oborot = null;

            // расчет сальдо для начала и конца
            double suma_d_all = 0.0, suma_k_all = 0.0;
            double saldo_begin_all_d = 0.0, saldo_begin_all_k = 0.0, saldo_all_end_d = 0.0, saldo_all_end_k = 0.0;
            double suma_d_itog = 0.0, suma_k_itog = 0.0;

            // The rows of one organization, code pair and account are brought together, debit
            // rows before credit rows and each by date as read, so that a key's debit and credit
            // turnovers close into one netted balance.
            listOborotMO = listOborotMO.OrderBy(o => o.id_org).ThenBy(o => o.kekv).ThenBy(o => o.kekvdet)
                .ThenBy(o => o.type_oborot == "D" ? o.nameSchetD : o.nameSchetK).ToList();

            foreach (var om in listOborotMO)
            {
                int id_schet = -1;
                String name_schet = String.Empty;
                if (om.type_oborot == "D")
                {
                    id_schet = om.id_schetD;
                    name_schet = om.nameSchetD;
                }
                else
                {
                    id_schet = om.id_schetK;
                    name_schet = om.nameSchetK;
                }
                // A group is a run of consecutive rows with the same organization, code pair and
                // account; after the sort above each key forms one run.
                if (old_id_org != om.id_org || old_kekv != om.kekv || old_kekvdet != om.kekvdet || old_name_schet != name_schet)
                {
                    // Example: opening D 100 and K 0 with turnovers D 50 and K 30 gives 120,
                    // stored as saldoEndD 120. Opening K 200 with turnover D 50 gives -150, stored
                    // as saldoEndK 150.
                    double saldo_end = saldo_d - saldo_k + suma_d - suma_k;
                    if (old_oborot != null)
                    {
                        if (saldo_end > 0.0)
                        {
                            old_oborot.saldoEndD = saldo_end;
                            saldo_all_end_d += saldo_end;
                        }
                        else
                        {
                            old_oborot.saldoEndK = Math.Abs(saldo_end);
                            saldo_all_end_k += Math.Abs(saldo_end);
                        }
                    }
                    old_id_org = om.id_org;
                    old_kekv = om.kekv;
                    old_kekvdet = om.kekvdet;
                    old_id_schet = id_schet;
                    old_name_schet = name_schet;
                    suma_d = 0.0;
                    suma_k = 0.0;
                    // old_oborot always points at the latest row of the current group, so the
                    // closing balance lands on the group's last row.
                    old_oborot = om;

                    if (om.type_oborot == "D")
                    {
                        suma_d += om.sum;
                        suma_k += 0.0;
                    }
                    else
                    {
                        suma_d += 0.0;
                        suma_k += om.sum;
                    }

                    if (om.type_oborot == "D")
                    {
                        suma_d_all += om.sum;
                    }
                    else
                    {
                        suma_k_all += om.sum;
                    }

                    saldo_d = 0.0;
                    saldo_k = 0.0;
                    for (int i = 0; i < listSaldoMO.Count; i++)
                    {
                        // Every unused balance row with the same code pair, account name and
                        // organization is added to the group's first row. The balance query groups
                        // by financing source as well, so one key can have several balance rows.
                        if (listSaldoMO[i].name_kekv == om.kekv && listSaldoMO[i].name_kekvdet == om.kekvdet && listSaldoMO[i].name_schet == name_schet && listSaldoMO[i].id_org == om.id_org)
                        {
                            if (listSaldoMO[i].isFill == 0)
                            {
                                listSaldoMO[i].isFill = 1;
                                om.saldoBeginD += listSaldoMO[i].sumD;
                                saldo_d += listSaldoMO[i].sumD;

                                om.saldoBeginK += listSaldoMO[i].sumK;
                                saldo_k += listSaldoMO[i].sumK;

                                saldo_begin_all_d += listSaldoMO[i].sumD;
                                saldo_begin_all_k += listSaldoMO[i].sumK;
                            }
                        }
                    }
                }
                else
                {
                    old_oborot = om;

                    if (om.type_oborot == "D")
                    {
                        suma_d += om.sum;
                        suma_k += 0.0;
                    }
                    else
                    {
                        suma_d += 0.0;
                        suma_k += om.sum;
                    }

                    if (om.type_oborot == "D")
                    {
                        suma_d_all += om.sum;
                    }
                    else
                    {
                        suma_k_all += om.sum;
                    }
                }
            }

            // Closes the final group, which no key change after it would otherwise close.
            double saldo_end1 = saldo_d - saldo_k + suma_d - suma_k;
            if (old_oborot != null)
            {
                if (saldo_end1 > 0.0)
                {
                    old_oborot.saldoEndD = saldo_end1;
                    saldo_all_end_d += saldo_end1;
                }
                else
                {
                    old_oborot.saldoEndK = Math.Abs(saldo_end1);
                    saldo_all_end_k += Math.Abs(saldo_end1);
                }
            }

            // Balance rows that matched no turnover key become rows with no turnover, whose
            // closing balance equals their opening balance. They are added after the sort, so they
            // appear at the end of the report, and they count toward both the opening and closing
            // totals.
            foreach (var saldo in listSaldoMO)
            {
                if (saldo.isFill == 0)
                {
                    oborotiMO om = new oborotiMO();
                    om.name_org = saldo.name_org;
                    om.id_schetD = saldo.id_schet;
                    om.id_org = saldo.id_org;
                    om.kekv = saldo.name_kekv;
                    om.kekvdet = saldo.name_kekvdet;
                    om.nameSchetD = saldo.name_schet;
                    om.nameSchetK = saldo.name_schet;
                    om.saldoBeginD = saldo.sumD;
                    om.saldoBeginK = saldo.sumK;
                    om.saldoEndD = saldo.sumD;
                    om.saldoEndK = saldo.sumK;
                    om.isOnlySaldo = true;
                    listOborotMO.Add(om);
                    saldo_all_end_d += om.saldoEndD;
                    saldo_all_end_k += om.saldoEndK;
                    saldo_begin_all_d += om.saldoBeginD;
                    saldo_begin_all_k += om.saldoBeginK;
                }
            }

            itogi.sumD = suma_d_all;
            itogi.sumK = suma_k_all;
            itogi.sumSaldoBegD = saldo_begin_all_d;
            itogi.sumSaldoBegK = saldo_begin_all_k;
            itogi.sumSaldoEndD = saldo_all_end_d;
            itogi.sumSaldoEndK = saldo_all_end_k;
        }

        /// <summary>
        /// Loads the summed opening balances into listSaldoMO. Numeric fields that fail to parse
        /// become 0. Any exception during the read shows a generic message and leaves whatever rows
        /// were already added. The connection is closed and its pool cleared whether or not the
        /// read succeeds.
        /// </summary>
        private void getSaldoFromDB(String bdate, String edate, String nMO, String nsf, ref List<saldoMO> listSaldoMO)
        {
            FbDataReader data = null;
            ParamValues parameters = new ParamValues();
            ParamValueInfo newParam = new ParamValueInfo("DATE", 0, bdate);
            parameters.Add("DATEB", newParam);
            newParam = new ParamValueInfo("DATE", 0, edate);
            parameters.Add("DATEE", newParam);
            newParam = new ParamValueInfo("VARCHAR", 10, nMO);
            parameters.Add("NMO", newParam);
            newParam = new ParamValueInfo("INTEGER", 0, nsf);
            parameters.Add("NSF", newParam);
            ArrayList alter = new ArrayList();
            FbConnection CON = new FbConnection();
            CON = managerCoordination.getManagerConnectionSystem().getNewConnection(ref alter);
            StringBuilder phrase = new StringBuilder();
            phrase = getSqlForGetSaldoFromMO4(nsf);
            try
            {
                if (DataModel.configReaderForSelect(CON, phrase.ToString(), ref parameters, out data))
                {
                    if (data != null)
                    {
                        while (data.Read())
                        {
                            saldoMO sal = new saldoMO();
                            Int32.TryParse(data["ID_SCHET"].ToString(), out sal.id_schet);
                            Int32.TryParse(data["ID_ORGANIZATIONS"].ToString(), out sal.id_org);
                            Int32.TryParse(data["ID_KEKV"].ToString(), out sal.id_kekv);
                            Int32.TryParse(data["ID_KEKVDET"].ToString(), out sal.id_kekvdet);
                            sal.name_kekv = data["CODEKEKV"].ToString();
                            sal.name_kekvdet = data["NKEKVDET"].ToString();
                            sal.name_schet = data["NAMESCHET"].ToString();
                            Double.TryParse(data["SUMD"].ToString(), out sal.sumD);
                            Double.TryParse(data["SUMK"].ToString(), out sal.sumK);
                            sal.name_org = data["NAMEORGANIZATIONS"].ToString();
                            sal.isFill = 0;

                            listSaldoMO.Add(sal);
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
                CON.Close();
                FbConnection.ClearPool(CON);
            }
        }

        private StringBuilder getSqlForGetSaldoFromMO4(String nsf)
        {
            StringBuilder phrase = new StringBuilder();

            phrase.Append(" select bs.id_schet, bs.id_kekv, bs.id_kekvdet, bs.id_organizations, k.codekekv, kd.nkekvdet, s.nameschet, org.nameorganizations, ");
            phrase.Append(" sum(bs.dtsum) as SUMD, sum(bs.ktsum) as SUMK ");

            phrase.Append(" from balancesaldo bs ");

            phrase.Append(" left join schet s on s.id_schet=bs.id_schet left join kekv k on k.id_kekv=bs.id_kekv left join kekvdet kd on kd.id_kekvdet = bs.id_kekvdet ");
            phrase.Append(" left join organizations org on org.id_organizations=bs.id_organizations left join sourcefinance sf on sf.id_sourcefinance=bs.id_sf ");

            phrase.Append(" where bs.datesaldo=@DATEB and s.mo_d=@NMO and s.mo_k=@NMO and s.mo_k=@NMO ");

            if (!String.IsNullOrEmpty(nsf))
            {
                phrase.Append(" and sf.codesource=@NSF ");
            }

            phrase.Append(" group by bs.id_schet, bs.id_kekv, bs.id_kekvdet, sf.id_sourcefinance, bs.id_organizations, k.codekekv, kd.nkekvdet, s.nameschet, org.nameorganizations ");
            phrase.Append(" order by bs.id_schet, k.codekekv, kd.nkekvdet, org.nameorganizations ");

            return phrase;
        }


        // расчет оборотов
        public void getOborotFromMO4(ref List<oborotiMO> listOborotMO, String nMO, String bdate, String edate, String idSF, ref List<TypeOborotForSchet> listTypeOborotForSchet)
        {
            FbDataReader data = null;
            ParamValues parameters = new ParamValues();
            ParamValueInfo newParam = new ParamValueInfo("DATE", 0, bdate);
            parameters.Add("DATEB", newParam);
            newParam = new ParamValueInfo("DATE", 0, edate);
            parameters.Add("DATEE", newParam);
            newParam = new ParamValueInfo("VARCHAR", 10, nMO);
            parameters.Add("NMO", newParam);
            newParam = new ParamValueInfo("INTEGER", 0, idSF);
            parameters.Add("NSF", newParam);
            ArrayList alter = new ArrayList();
            FbConnection CON = new FbConnection();
            CON = managerCoordination.getManagerConnectionSystem().getNewConnection(ref alter);
            StringBuilder phrase = new StringBuilder();
            phrase = getSqlForGetOborotFromMO4(idSF);
            try
            {
                if (DataModel.configReaderForSelect(CON, phrase.ToString(), ref parameters, out data))
                {
                    if (data != null)
                    {
                        while (data.Read())
                        {
                            // d - debit, k - credit
                            oborotiMO om = new oborotiMO();
                            // A date or number that fails to parse becomes DateTime.MinValue or 0.
                            DateTime.TryParse(data["DATEBALANCE"].ToString(), out om.date);
                            om.name_org = data["NAMEORGANIZATIONS"].ToString();
                            Int32.TryParse(data["ID_ORGANIZATIONS"].ToString(), out om.id_org);
                            om.type_oborot = data["TYPEOBOROT"].ToString();
                            Int32.TryParse(data["ID_SCHETD"].ToString(), out om.id_schetD);
                            Int32.TryParse(data["ID_SCHETk"].ToString(), out om.id_schetK);
                            om.nameSchetD = data["NAMESCHETD"].ToString();
                            om.nameSchetK = data["NAMESCHETK"].ToString();
                            om.kekv = data["CODEKEKV"].ToString();
                            Int32.TryParse(data["ID_KEKV"].ToString(), out om.id_kekv);
                            om.kekvdet = data["NKEKVDET"].ToString();
                            Int32.TryParse(data["ID_KEKVDET"].ToString(), out om.id_kekvdet);
                            om.ndok = data["ABOUTDOC"].ToString();
                            Double.TryParse(data["SUMVALUE"].ToString(), out om.sum);
                            om.saldoBeginD = 0.0;
                            om.saldoBeginK = 0.0;
                            om.saldoEndD = 0.0;
                            om.saldoEndK = 0.0;

                            listOborotMO.Add(om);


                            String current_name_schet = String.Empty;
                            if (om.type_oborot == "D")
                                current_name_schet = om.nameSchetK;
                            else
                                current_name_schet = om.nameSchetD;

                            // The lookup by direction and name keeps the column types free of
                            // duplicates. Types are added in the order their rows arrive.
                            int idColumn = getIdFromListTypeOborotForSchet(ref listTypeOborotForSchet, om.type_oborot, current_name_schet);
                            if (idColumn == -1)
                            {
                                TypeOborotForSchet tfs = new TypeOborotForSchet();
                                tfs.type_oborot = om.type_oborot;
                                tfs.name_schet = current_name_schet;
                                listTypeOborotForSchet.Add(tfs);
                            }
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
                CON.Close();
                FbConnection.ClearPool(CON);
            }
 
        }

        /// <summary>
        /// Returns the index of the first type with the given account name and direction, or -1
        /// when there is none.
        /// </summary>
        private int getIdFromListTypeOborotForSchet(ref List<TypeOborotForSchet> listTypeOborotForSchet, String type_oborot, String nameschet_oborot)
        {
            int result = -1;
            int i = 0;
            foreach (var list in listTypeOborotForSchet)
            {
                if (list.name_schet == nameschet_oborot && list.type_oborot == type_oborot)
                {
                    result = i;
                    break;
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// Turnover query for postings dated within the period, with both ends included. The first
        /// half returns operations whose debit account has mo_d equal to the report number and
        /// labels them 'D'. The second half returns operations whose credit account has mo_k equal
        /// to the report number and labels them 'K'. A posting that meets both conditions appears
        /// once in each half. ABOUTDOC comes from GET_INFO_DOC_BALANCE for each balance row.
        /// </summary>
        private StringBuilder getSqlForGetOborotFromMO4(String idSF)
        {
            StringBuilder phrase = new StringBuilder();

            phrase.Append("  select  cast ('D' as VARCHAR(1)) as TYPEOBOROT, b.datebalance,  sd.nameschet as NAMESCHETD, sk.nameschet as NAMESCHETK, ");
            phrase.Append("  sd.id_schet as ID_SCHETD, sk.id_schet as ID_SCHETK,  k.codekekv, kd.nkekvdet, k.id_kekv, kd.id_kekvdet, ");
            phrase.Append("  org.nameorganizations, org.id_organizations,  b.sumvalue as SUMVALUE,");
            phrase.Append("  (select ABOUTDOC  from  GET_INFO_DOC_BALANCE(b.id_balance) ) as ABOUTDOC ");
            phrase.Append("  from balance b ");
            phrase.Append("  left join hosoperations h on h.id_hosoperations=b.id_hozoperation");
            phrase.Append("  left join schet sd on sd.id_schet=h.id_schetdb  left join schet sk on sk.id_schet=h.id_schetkr");
            phrase.Append("  left join kekv k on k.id_kekv=b.id_kekv  left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet ");
            phrase.Append("  left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance  left join organizations org on org.id_organizations=b.id_organizations ");
            phrase.Append("  where h.nmo =@NMO and sd.mo_d=@NMO  and b.datebalance>=@DATEB and b.datebalance<=@DATEE ");
            if (!String.IsNullOrEmpty(idSF))
            {
                phrase.Append(" and sf.codesource=@NSF ");
            }

            // UNION ALL keeps rows that are equal in every selected column, so identical postings
            // stay separate.
            phrase.Append("  union all ");

            phrase.Append("  select  cast ('K' as VARCHAR(1)) as TYPEOBOROT, b.datebalance,  sd.nameschet as NAMESCHETD, sk.nameschet as NAMESCHETK, ");
            phrase.Append("  sd.id_schet as ID_SCHETD, sk.id_schet as ID_SCHETK,  k.codekekv, kd.nkekvdet, k.id_kekv, kd.id_kekvdet, ");
            phrase.Append("  org.nameorganizations, org.id_organizations,  b.sumvalue as SUMVALUE,");
            phrase.Append("  (select ABOUTDOC  from  GET_INFO_DOC_BALANCE(b.id_balance) ) as ABOUTDOC ");
            phrase.Append("  from balance b ");
            phrase.Append("  left join hosoperations h on h.id_hosoperations=b.id_hozoperation");
            phrase.Append("  left join schet sd on sd.id_schet=h.id_schetdb  left join schet sk on sk.id_schet=h.id_schetkr");
            phrase.Append("  left join kekv k on k.id_kekv=b.id_kekv  left join kekvdet kd on kd.id_kekvdet=b.id_kekvdet ");
            phrase.Append("  left join sourcefinance sf on sf.id_sourcefinance=h.id_sourcefinance  left join organizations org on org.id_organizations=b.id_organizations ");
            phrase.Append("  where h.nmo =@NMO and sk.mo_k=@NMO  and b.datebalance>=@DATEB and b.datebalance<=@DATEE ");
            if (!String.IsNullOrEmpty(idSF))
            {
                phrase.Append(" and sf.codesource=@NSF ");
            }

            // Orders by TYPEOBOROT and then date, so all debit rows precede credit rows. The
            // balance grouping keeps this order within each key. Turnover types are also
            // registered debit first, which keeps widthColumns in grid column order.
            phrase.Append("  order by 1, 2 ");

            return phrase;
        }
         #endregion
    }
}
