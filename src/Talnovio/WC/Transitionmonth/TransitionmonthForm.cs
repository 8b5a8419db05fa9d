/*
 * Closes the current payroll calculation month and moves the database to the next one. Clicking OK
 * reads the stored calculation date and adds one month. It asks for confirmation, copies the
 * database, then warns about any positive credit balance and about work-time graphs with no norms
 * for the new month. After that it runs a fixed chain of stored procedures and date updates, each
 * on its own connection and transaction. Progress is reported through the shared progressBar and
 * infoLbl, and the process then restarts itself. createWindow is the entry point that builds the
 * form when the requested report name matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Components;


namespace Talnovio.WC.Transitionmonth
{
    /// <summary>
    /// Filter base form reused as a one-button wizard: the OK button starts the month transition,
    /// and the work panel only shows a picture plus progress controls.
    /// </summary>
    public class TransitionmonthForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Key that createWindow compares against the requested report name, using an exact,
        /// case-sensitive string comparison.
        /// </summary>
        public static string REPORTNAME = "REPORT_TRANSITIONMONTH";

        /// <summary>
        /// Built in the main constructor from reportManager and reportDataSet, so it depends on
        /// InitializeComponent having created both first.
        /// </summary>
        private ReportTransitionmonthFormPrivinixForm report;

        /// <summary>
        /// Created in InitializeComponent with the name "repDS" and handed to the report object
        /// under the data source name "REPDS".
        /// </summary>
        public DataSet reportDataSet;

        private ReportManager reportManager;
        private FileReportSlot fileReportSlot1;
        /// <summary>
        /// progressBar and infoLbl are hidden until closeCurPeriodCalcZP shows them; they are the
        /// only progress feedback during the transition.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        private Label infoLbl;
        private PictureBox pictureBox1;

        /// <summary>
        /// Returns a configured form with a fresh filter model when param.reportName equals
        /// REPORTNAME, and null for any other name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel filtermodel = null;
                filtermodel = new TransitionmonthFormFilterModel();
                return new TransitionmonthForm(filtermodel, param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }

        /// <summary>
        /// The order matters: the controls must exist before binding and before the report object
        /// receives reportManager and reportDataSet.
        /// </summary>
        public TransitionmonthForm(FilterModel fdm, IManagerCoordinationSystem mcs, ManagerAutorisation.AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            ///особый кейс для этой формы
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            report = new ReportTransitionmonthFormPrivinixForm(currentConnectionSystem(), fdm, "TransitionmonthForm.rst", this.reportManager, "REPDS", this.reportDataSet, this);
            progressBar.Visible = false;
            infoLbl.Visible = false;
        }

        /// <summary>
        /// Builds only the controls; it sets up no form manager, binding or report object.
        /// </summary>
        public TransitionmonthForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The only entry into the transition. Declining the first prompt changes nothing.
        /// Declining a later prompt still leaves the database copy made by createCopyDB behind.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // For example, a stored calculation date on the 1st of a month gives the 1st of the
            // following month here.
            DateTime dt = getDateNexMonth();
            if (MessageBox.Show("Перехід на новий розрахунковий місяць заробітної плати: " + dt.ToShortDateString() + ". Продовжити?", "Увага!!!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The copy is taken before the balance and norm checks, so it exists even if the
                // user later cancels.
                createCopyDB();
                //Читаем данные из сальдо если есть записи замечание иначе перейти
                if (!getIsNullSaldoForPay(dt))
                {
                    if (MessageBox.Show("Існують невиплачені кошти по співробітникам. Продовжити перехід?", "Увага!!!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        fixGraphForClosePeriodCalcZP(dt);
                    }
                }
                else fixGraphForClosePeriodCalcZP(dt);
            }
        }

        /// <summary>
        /// The second gate before the transition: it lists the graph names lacking norms for the
        /// new date and lets the user continue or stop.
        /// </summary>
        private void fixGraphForClosePeriodCalcZP(DateTime nexDateCalcZp)
        {
            List<string> graphs = getGraphIsNotCreateForNewMonth(nexDateCalcZp);
            if (graphs.Count > 0)
            {
                string strgraph = String.Empty;
                foreach (string str in graphs)
                {
                    // For the names "A" and "B" this builds "A\nB\n", one name per line inside the
                    // prompt.
                    strgraph = strgraph + str + "\n";
                }
                if (MessageBox.Show("Існують нестворені норми робочого часу на місяць, на який ви переходите: \n " + strgraph + " Продовжити перехід?", "Увага!!!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    closeCurPeriodCalcZP(nexDateCalcZp);
                }
            }
            else closeCurPeriodCalcZP(nexDateCalcZp);
        }

        /// <summary>
        /// Переход на новый расчетный период
        /// </summary>
        private void closeCurPeriodCalcZP(DateTime nexDateCalcZp)
        {
            // All steps run synchronously on the UI thread, so each label change is followed by
            // explicit Refresh calls; without them the text would not repaint until the handler
            // returns.
            progressBar.Visible = true;
            infoLbl.Visible = true;
            //Устанавливаем прогрессбар
            progressBar.Minimum = 1;
            // Seven PerformStep calls follow on a 1..7 range starting at 1. The value reaches 7
            // after the sixth call, and PerformStep stops at Maximum, so the seventh call leaves
            // it at 7.
            progressBar.Maximum = 7;
            progressBar.Value = 1;
            progressBar.Step = 1;
            infoLbl.Text = "Получение текущей даты расчета ЗП";
            infoLbl.Refresh();
            this.Refresh();
            // Each step below opens its own connection and commits its own transaction. If a later
            // step fails, the earlier ones stay committed. If executeModifySql returns false, that
            // step is not committed and the sequence still goes on, except for the journal copy,
            // whose failure stops the sequence.
            progressBar.PerformStep();

            infoLbl.Text = "Копирование данных из Журнала расчетов в Журнал наколений";
            infoLbl.Refresh();
            this.Refresh();
            try
            {
                // The journal copy has to succeed before the journal is cleared. Only the
                // InvalidOperationException thrown by addDataJcToJn is caught here, and returning
                // skips every later step.
                addDataJcToJn();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("При выполнении возникла ошибка.");
                return;
            }
            progressBar.PerformStep();

            infoLbl.Text = "Очистка Журнала расчетов";
            infoLbl.Refresh();
            this.Refresh();
            // This runs only after the copy has been committed, so the calculation journal is
            // emptied only once its rows have been moved.
            clearDataJc();
            progressBar.PerformStep();

            infoLbl.Text = "Очистка Разовой части";
            infoLbl.Refresh();
            this.Refresh();
            clearDataOncech();            
            progressBar.PerformStep();

            infoLbl.Text = "Обработка уволенных сотрудников";
            infoLbl.Refresh();
            this.Refresh();
            // Each step below receives the new date as a short date string in the current culture,
            // which is also what setCurDateDoc parses back.
            addSotrundniksToArhiv(nexDateCalcZp.ToShortDateString());
            progressBar.PerformStep();

            infoLbl.Text = "Создание Табелей по сотрудникам";
            infoLbl.Refresh();
            this.Refresh();
            createTabelFromDate(nexDateCalcZp.ToShortDateString());
            progressBar.PerformStep();

            infoLbl.Text = "Изменение текущей даты расчета ЗП";
            infoLbl.Refresh();
            this.Refresh();
            // The calculation date is switched before the document period, and both come after the
            // timesheets for the new month have been created.
            setCurDateCalcZp(nexDateCalcZp.ToShortDateString());
            setCurDateDoc(nexDateCalcZp.ToShortDateString());
            progressBar.PerformStep();
            
            infoLbl.Text = "Переход произведен.";
            infoLbl.Refresh();
            this.Refresh();
            MessageBox.Show("Перехід на новий розрахунковий місяць виконано! Перезапуск програми!!!");
            // A new instance starts and this process ends. Mono's Application.Restart first closes and
            // disposes every window (Application.Exit), which throws while this dialog is open over the
            // main window and its list windows, and then starts nothing.
            System.Diagnostics.Process.Start(Application.ExecutablePath);
            // Exits with code 0 straight after starting the new instance, without closing this
            // form or returning from the click handler.
            Environment.Exit(0);
        }

        /// <summary>
        /// Поиск графиков работы для сотрудников которые используются в расчетном месяце для которых не сформированы нормы
        /// согласно переданной даты
        /// </summary>
        /// <param name="curdatecalc">Дата расчетного месяца для которого необходимо сформировать Ноомы</param>
        /// <returns></returns>
        private List<string> getGraphIsNotCreateForNewMonth(DateTime curdatecalc)
        {
            // Entries from both lists have the form "id$name". The result holds the names of
            // graphs in use whose id has no norm row for the date, each name listed once. For
            // example, in use "5$Shift","7$Day" and normed "5$Shift" gives ["Day"].
            List<string> graph = new List<string>();
            List<string> graphInUse = getIdGraphInUse(curdatecalc);
            List<string> graphInNorma = getIdGraphInNorma(curdatecalc);
            foreach (string graphInUseEntry in graphInUse)
            {
                // The split is limited to two parts, so a graph name containing '$' is kept whole.
                string[] inUse = graphInUseEntry.Split(new char[] { '$' }, 2);
                string idGraph = inUse[0];
                string nameInUse = inUse.Length >= 2 ? inUse[1] : string.Empty;
                bool isInNorma = false;
                string idgraphnorma = string.Empty;
                string namegraph = string.Empty;
                foreach (string str in graphInNorma)
                {
                    string[] strs = str.Split('$');
                    // getIdGraphInNorma always adds a '$', so this check holds for its entries,
                    // and only the id part is compared below.
                    if (strs.Length >= 2)
                    {
                        idgraphnorma = strs[0];
                        namegraph = strs[1];
                    }
                    if (idGraph==idgraphnorma)
                    {
                        isInNorma = true;
                        break;
                    }
                }
                if (!isInNorma)
                {
                    namegraph = nameInUse;
                    bool isInlist = true;
                    // Duplicates are detected by name, so two different ids sharing one name are
                    // reported once. A missing name (from the left join) shows up as an empty
                    // line.
                    foreach (string name in graph)
                    {
                        if (name == namegraph)
                            isInlist = false;
                    }
                    if (isInlist)
                        graph.Add(namegraph);
                }
            }
            return graph;
        }

        /// <summary>
        /// Returns "id$name" for every graph row dated exactly on curdatecalc. On a query error it
        /// shows a message and returns what was read, possibly nothing, which makes every used
        /// graph look unnormed.
        /// </summary>
        private List<string> getIdGraphInNorma(DateTime curdatecalc)
        {
            List<string> graph = new List<string>();
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = @" select g.id_typegraph, tg.nametypegraph from graph g "+
            @" left join typegraph tg on tg.id_typegraph=g.id_typegraph where g.datagraph=@DATAGRAPH";
            FbDataReader dr;
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv = new ParamValueInfo("DATE", 0, curdatecalc.ToShortDateString());
            paramvalues.Add("DATAGRAPH", pv);
            try
            {
                // Rows are read only when configReaderForSelect reports success and supplies a
                // reader.
                if (DataModel.configReaderForSelect(conn, sql.ToString(), ref paramvalues, out dr))
                {
                    if (dr != null)
                        while (dr.Read())
                        {
                            graph.Add(dr["id_typegraph"].ToString()+"$"+dr["NAMETYPEGRAPH"].ToString());
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // ClearPool discards the pooled connections for this connection string, so the
                // physical connection is dropped rather than reused.
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return graph;
        }

        /// <summary>
        /// Поиск гарфиков работ которые используются для сотрудников в расчетном месяце
        /// </summary>
        /// <param name="curdatecalc"></param>
        /// <returns></returns>
        private List<string> getIdGraphInUse(DateTime curdatecalc)
        {
            // Combines graphs assigned directly to employees with recindication other than '1' and
            // graphs from constantch whose begin/end period covers the date. UNION removes
            // repeated id/name pairs.
            List<string> graph = new List<string>();
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = @" select distinct s.id_graph, tg.nametypegraph from sotrudnik s left join typegraph tg on tg.id_typegraph=s.id_graph where s.recindication <>'1' and s.id_graph is not null " +
            @" union " +
            @" select distinct c.id_graph, tgc.nametypegraph from constantch c " +
            @" left join sotrudnik ss on ss.id_sotrudnik=c.id_sotrudnik and ss.recindication<>'1' " +
            @" left join typegraph tgc on tgc.id_typegraph=c.id_graph " +
            @" where c.id_graph is not null and c.begindate<=@BEGINDATE and c.enddate>=@ENDDATE";
            FbDataReader dr;
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv1 = new ParamValueInfo("DATE", 0, curdatecalc.ToShortDateString());
            // Both parameters carry the same date, so the second query keeps rows with begindate ≤
            // date ≤ enddate.
            ParamValueInfo pv2 = new ParamValueInfo("DATE", 0, curdatecalc.ToShortDateString());
            paramvalues.Add("BEGINDATE", pv1);
            paramvalues.Add("ENDDATE", pv2);
            try
            {
                if (DataModel.configReaderForSelect(conn, sql.ToString(), ref paramvalues, out dr))
                {
                    if (dr != null)
                        while (dr.Read())
                        {
                            graph.Add(dr["ID_GRAPH"].ToString() + "$" + dr["NAMETYPEGRAPH"].ToString());
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return graph;
        }

        /// <summary>
        /// Получение незакрытых сладьо за текущий месяц
        /// true - если нет снов
        /// </summary>
        /// <param name="curDateCalcZP"></param>
        /// <returns></returns>
        private bool getIsNullSaldoForPay(DateTime curDateCalcZP)
        {
            // Returns true unless the sum of sumkre for the date is positive. With no rows the SUM
            // is null, ToString gives "", TryParse fails and saldo stays 0, so the result is true.
            // A query error also returns true.
            bool isnullsaldo = true;
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = "select sum(s.sumkre) as sumkre from saldo s where s.ondatesaldo=@ONDATESALDO";
            FbDataReader dr;
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv = new ParamValueInfo("DATE", 0, curDateCalcZP.ToShortDateString());
            paramvalues.Add("ONDATESALDO", pv);
            try
            {
                if (DataModel.configReaderForSelect(conn, sql.ToString(), ref paramvalues, out dr))
                {
                    if (dr != null)
                        while (dr.Read())
                        {
                            double saldo=0;
                            double.TryParse(dr["SUMKRE"].ToString(), out saldo);
                            // Only a strictly positive total counts as unpaid; a sum of 1250.50
                            // makes this false, while 0 or a negative sum keep it true.
                            if (saldo>0)
                                isnullsaldo = false;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return isnullsaldo;
        }

        /// <summary>
        /// Makes the database copy with a progress window owned by this form, using the connection
        /// system's Inspector.
        /// </summary>
        private void createCopyDB()
        {
            ProgressBar.ProgressBar progressbar = new ProgressBar.ProgressBar(this);
            DataModel.MakeCopyDataBase(progressbar, managerCoordination.getManagerConnectionSystem().Inspector);
        }

        /// <summary>
        /// Starts from the current clock time and overwrites it with each parsed DCURDATECALCZP, so
        /// the last row wins. With no rows the result is one month from now; if parsing fails,
        /// TryParse sets DateTime.MinValue. AddMonths clamps the day, so day 31 becomes the last
        /// day of a shorter month.
        /// </summary>
        private DateTime getDateNexMonth()
        {
            DateTime dt = new DateTime();
            dt = System.DateTime.Now;
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet dataset = dm.getDataSource();
            foreach (DataRow row in dataset.Tables["CURDATECALCZP"].Select())
            {
                DateTime.TryParse(row["DCURDATECALCZP"].ToString(), out dt);
            }
            dt = dt.AddMonths(1);
            return dt;
        }

        /// <summary>
        /// Runs SET_CURDATECALCZP with the new date and commits only when executeModifySql returns
        /// true.
        /// </summary>
        private void setCurDateCalcZp(string date)
        {
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv = new ParamValueInfo("DATE", 0, date);
            paramvalues.Add("DATETABEL", pv);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure SET_CURDATECALCZP @DATETABEL ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Заполнение даты с/по на документа
        /// </summary>
        /// <param name="date"></param>
        private void setCurDateDoc(string date)
        {
            // Derives the period end as start plus one month minus one day. A start on the 1st
            // gives the month's last day, and a start on the 15th gives the 14th of the next
            // month.
            DateTime edate;
            DateTime.TryParse(date, out edate);
            edate=edate.AddMonths(1).AddDays(-1);
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv1 = new ParamValueInfo("DATE", 0, date);
            ParamValueInfo pv2 = new ParamValueInfo("DATE", 0, edate.ToShortDateString());
            paramvalues.Add("BCURDATEDOC", pv1);
            paramvalues.Add("ECURDATEDOC", pv2);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            // The update has no WHERE clause, so every row of CURDATEDOC receives the same range.
            string sql = " update CURDATEDOC set BCURDATEDOC=@BCURDATEDOC, ECURDATEDOC=@ECURDATEDOC ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Runs CREATE_TABEL_FROM_DATE for the new month in its own transaction, committed only
        /// when executeModifySql returns true.
        /// </summary>
        private void createTabelFromDate(string date)
        {
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv = new ParamValueInfo("DATE", 0, date);
            paramvalues.Add("DATETABEL", pv);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure CREATE_TABEL_FROM_DATE @DATETABEL ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Runs ADD_SOTR_TO_ARHIV with the new date in its own transaction, following the same
        /// commit-on-true pattern.
        /// </summary>
        private void addSotrundniksToArhiv(string date)
        {
            ParamValues paramvalues = new ParamValues();
            ParamValueInfo pv = new ParamValueInfo("DATE", 0, date);
            paramvalues.Add("DATETABEL", pv);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure ADD_SOTR_TO_ARHIV @DATETABEL ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Runs CLEAR_DATA_ONCECH without parameters and commits only on success.
        /// </summary>
        private void clearDataOncech()
        {
            ParamValues paramvalues = new ParamValues();
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure CLEAR_DATA_ONCECH ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// очистка данных журнала расчета
        /// </summary>
        private void clearDataJc()
        {
            // Runs CLEAR_DATA_JC; closeCurPeriodCalcZP calls it only after addDataJcToJn has
            // committed.
            ParamValues paramvalues = new ParamValues();
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure CLEAR_DATA_JC ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Перенос данных из журнала расчетов в журнал наколений
        /// </summary>
        private void addDataJcToJn()
        {
            // The only step that signals failure to its caller: on a false result it closes the
            // connection and clears the pool before throwing, so the connection is not left open.
            ParamValues paramvalues = new ParamValues();
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            string sql = " execute procedure add_data_jc_to_jn ";
            conn.Open();
            FbTransaction tr = conn.BeginTransaction();
            if (DataModel.executeModifySql(ref conn, ref tr, sql.ToString(), ref paramvalues))
            {
                tr.Commit();
            }
            else
            {
                conn.Close();
                FbConnection.ClearPool(conn);
                throw new InvalidOperationException("add_data_jc_to_jn");
            }
            conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// reportManager and fileReportSlot1 are registered in components, so disposing the
        /// container also disposes them before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out the picture, progress bar and label inside workPanel and wires okBtn to
        /// okBtn_Click. progressBar and infoLbl start hidden, and reportManager gets
        /// fileReportSlot1 as its only report slot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.infoLbl = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 414);
            this.buttonsPanel.Size = new System.Drawing.Size(551, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.pictureBox1);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.infoLbl);
            this.workPanel.Size = new System.Drawing.Size(551, 414);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(492, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(430, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 12);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(794, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 28;
            this.progressBar.Visible = false;
            // 
            // infoLbl
            // 
            this.infoLbl.AutoSize = true;
            this.infoLbl.Location = new System.Drawing.Point(16, 38);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new System.Drawing.Size(40, 18);
            this.infoLbl.TabIndex = 27;
            this.infoLbl.Text = "____";
            this.infoLbl.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Talnovio.WC.Transitionmonth.Properties.Resources.change_calendar_date;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(551, 414);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            
            // 
            // TransitionmonthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 482);
            this.Name = "TransitionmonthForm";
            this.Text = "Закриття поточного періоду розрахунку зарабітної плати";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
