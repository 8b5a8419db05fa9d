/*
 * Collects the inputs for one sick-leave calculation, derives limits and averages through change
 * handlers, and on OK saves a SICKLIST header with its SICKLISTCALC month rows before offering a
 * report and two follow-up saves. Lookup helpers each open a fresh connection from
 * managerCoordination, read only the first row of a parameterised Firebird query, and close the
 * connection and clear its pool in finally. Load fills default codes and salary,
 * getDataFromJournalnakBtn_Click fills both month group boxes and the limits, and okBtn_Click
 * writes the results. The notClose flag links okBtn_Click to FormClosing: it keeps the form open
 * when required dates are missing.
 */
namespace Talnovio.WC.Sotrudnik
{
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerCoordination;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.SimpleReport;
    using Talnovio.SystemFunctions;
    using Talnovio.WC.Sicklist;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Reporting.Components;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public partial class CreateSicklist2015Form : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Saves one SICKLIST row and then its SICKLISTCALC rows. Returns false if any insert
        /// fails; a failed header insert returns at once, so no calc rows are saved without it.
        /// </summary>
        private bool insertDataToVacantion(out string id_onleave)
        {
            // Stays true unless a calc-row insert fails; header failures return false directly.
            bool result = true;
            int codeNU = 0;
            // getIdNU yields 0 when no SNU row matches the typed code, so the header can be saved
            // with a zero reference.
            codeNU = this.getIdNU(this.nu1TxtBox.Text);
            int idSnuSocStrah = 0;
            idSnuSocStrah = this.getIdNU(this.nu2TxtBox.Text);
            int totalDays = 0;
            double totalSum = 0.0;
            // The new row's id is read before saving; it becomes the out value and later the
            // parent key for loading the dependent SICKLISTCALC model.
            DataModel extraStructureValue = base.getEmptyDataModelForTable("SICKLIST");
            int rowIndex = extraStructureValue.InsertEmptyRow();
            DataRow row = extraStructureValue.getRow(rowIndex);
            string idSicklist = row[extraStructureValue.TableIdFieldName].ToString();
            // Assigned before any save, so the caller gets an id even when false is returned;
            // okBtn_Click uses it only on success.
            id_onleave = idSicklist;
            row["ID_SOTRODNIK"] = this.ID_SOTRUDNIK;
            row["BEGINDATESICKLIST"] = this.dataBeginDTxtBox.TextValue;
            row["ENDDATESICKLIST"] = this.datebeginWorkDTxtBox.TextValue;
            row["PROCENTSICKLIST"] = this.procentTxtBox.Text;
            row["PROCENTSICKLIST2"] = this.procentSSTxtBox.Text;
            row["BEGINDATEVIBORKA"] = this.monthForViborDTxtBox.TextValue;
            row["ID_SNURABODATEL"] = codeNU;
            row["ID_SNUSOCSTRAH"] = idSnuSocStrah;
            row["SUMALLFORCALC"] = this.sumFromNakTxtBox.Text;
            row["COUNTMONTH"] = "0";
            row["SUMMEDIUM"] = this.mediumSumTxtBox.Text;
            row["SUMMEDIUM2"] = this.mediumSumSSTxtBox.Text;
            row["SERIALSICKLIST"] = this.sblTxtBox.Text;
            row["NUMBERSICKLIST"] = this.nblTxtBox.Text;
            // Up to six month slots are read from sumVacationFromMonthGBox by control name, with
            // the slot number built into each name.
            for (int i = 1; i <= 6; i++)
            {
                double monthSum = 0.0;
                int monthDays = 0;
                Control ctrl = this.FindControl(this.sumVacationFromMonthGBox, "vm" + i.ToString() + "DTxtBox");
                if (ctrl != null)
                {
                    // An empty month date stops the loop, so later slots leave their columns unset
                    // and add nothing to the totals. A missing vm control does not stop it; the
                    // slot's other fields are still read.
                    if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)ctrl).TextValue))
                    {
                        row["DATEMONTHSICKLIST" + i.ToString()] = ((DateTextBox.DateTextBox)ctrl).TextValue;
                    }
                    else
                    {
                        break;
                    }
                }
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "vmsum" + i.ToString() + "TxtBox");
                if (ctrl != null)
                {
                    // Text that does not parse adds 0 to the total, but the raw text is still
                    // stored in the column.
                    double.TryParse(ctrl.Text, out monthSum);
                    row["SUMMONTHSICKLIST" + i.ToString()] = ctrl.Text;
                    totalSum += monthSum;
                }
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "vmd" + i.ToString() + "TxtBox");
                if (ctrl != null)
                {
                    int.TryParse(ctrl.Text, out monthDays);
                    row["COUNTDAYSMONTHSICKLIST" + i.ToString()] = ctrl.Text;
                    totalDays += monthDays;
                }
                // Missing type, hours and period controls get an empty string or 0, so these
                // columns are always written for slots the loop reaches.
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "t" + i.ToString() + "TxtBox");
                if (ctrl != null)
                {
                    row["TYPESICKLIST" + i.ToString()] = ctrl.Text;
                }
                else
                {
                    row["TYPESICKLIST" + i.ToString()] = string.Empty;
                }
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "wh" + i.ToString());
                if (ctrl != null)
                {
                    double workHours = 0.0;
                    double.TryParse(ctrl.Text, out workHours);
                    row["WH" + i.ToString()] = workHours;
                }
                else
                {
                    row["WH" + i.ToString()] = 0;
                }
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "bd" + i.ToString());
                if (ctrl != null)
                {
                    DateTime beginDate;
                    // A date that does not parse becomes DateTime.MinValue and is stored as that
                    // value's short date string, not as empty text.
                    DateTime.TryParse(((DateTextBox.DateTextBox)ctrl).TextValue, out beginDate);
                    row["BD" + i.ToString()] = beginDate.ToShortDateString();
                }
                else
                {
                    row["BD" + i.ToString()] = string.Empty;
                }
                ctrl = this.FindControl(this.sumVacationFromMonthGBox, "ed" + i.ToString());
                if (ctrl != null)
                {
                    DateTime endDate;
                    DateTime.TryParse(((DateTextBox.DateTextBox)ctrl).TextValue, out endDate);
                    row["ED" + i.ToString()] = endDate.ToShortDateString();
                }
                else
                {
                    row["ED" + i.ToString()] = string.Empty;
                }
            }
            // Totals cover only the slots processed before the first empty month date. Example:
            // slots 1 and 2 with days 10 and 5 and an empty date in slot 3 give "15".
            row["COUNTDAYSSICKLIST"] = totalDays.ToString();
            row["SUMSICKLIST"] = totalSum.ToString();
            row["SUMMONTHOKLAD"] = 0;
            row["SUMMONTHOKLAD"] = this.posadOkladTxtBox.Text;
            row["SUMMAXTARIFSTAVKAFORDAY"] = 0;
            row["USER_ID"] = 1;
            row["MODEL_ID"] = 1;
            row["RECINDICATION"] = '1';
            try
            {
                extraStructureValue.UpdateData(UpdateType.INSERT);
                // UpdateData reports a refused insert itself and leaves the row unsaved (not
                // Unchanged).
                if (row.RowState != DataRowState.Unchanged)
                {
                    return false;
                }
                extraStructureValue.ApplyChanges();
            }
            catch
            {
                return false;
            }
            // Reloads the header by its new id together with SICKLISTCALC, so the calc rows are
            // attached to the saved header.
            List<string> listOfDependedTables = new List<string> {
                "SICKLISTCALC"
            };
            DataModel dataModelWithDependedModelsForTable = base.openSelectFunctions.getDataModelWithDependedModelsForTable("SICKLIST", listOfDependedTables, idSicklist);
            DataModel dependedModel = dataModelWithDependedModelsForTable.getDependedModel("SICKLISTCALC");
            // Twelve accrual months come from nakGBox; a month is saved only if all eight of its
            // named controls exist, and its values are stored as typed.
            for (int j = 1; j <= 12; j++)
            {
                bool allFound = true;
                // allFound starts true on each pass and any missing control clears it, so one
                // missing box skips the whole month.
                Control monthCtrl = this.FindControl(this.nakGBox, "month" + j.ToString() + "DTxtBox");
                if (monthCtrl == null)
                {
                    allFound = false;
                }
                Control sumNakCtrl = this.FindControl(this.nakGBox, "sumnak" + j.ToString() + "TxtBox");
                if (sumNakCtrl == null)
                {
                    allFound = false;
                }
                Control indexCtrl = this.FindControl(this.nakGBox, "k" + j.ToString() + "TxtBox");
                if (indexCtrl == null)
                {
                    allFound = false;
                }
                Control sumCtrl = this.FindControl(this.nakGBox, "sum" + j.ToString() + "TxtBox");
                if (sumCtrl == null)
                {
                    allFound = false;
                }
                Control dayCtrl = this.FindControl(this.nakGBox, "day" + j.ToString() + "TxtBox");
                if (dayCtrl == null)
                {
                    allFound = false;
                }
                Control srCtrl = this.FindControl(this.nakGBox, "sr" + j.ToString() + "TxtBox");
                if (srCtrl == null)
                {
                    allFound = false;
                }
                Control psrCtrl = this.FindControl(this.nakGBox, "psr" + j.ToString() + "TxtBox");
                if (psrCtrl == null)
                {
                    allFound = false;
                }
                Control gdCtrl = this.FindControl(this.nakGBox, "gd" + j.ToString() + "TxtBox");
                if (gdCtrl == null)
                {
                    allFound = false;
                }
                if (allFound)
                {
                    // Each month is inserted and saved on its own. A failure sets result to false,
                    // but the loop goes on, so other months can still be saved.
                    int calcRowIndex = dependedModel.InsertEmptyRow();
                    DataRow calcRow = dependedModel.getRow(calcRowIndex);
                    calcRow["DATENAK"] = ((DateTextBox.DateTextBox)monthCtrl).TextValue;
                    calcRow["SUMNAK"] = sumNakCtrl.Text;
                    calcRow["INDEXATION"] = indexCtrl.Text;
                    calcRow["SUMITOG"] = sumCtrl.Text;
                    calcRow["COUNTWORKDAYS"] = dayCtrl.Text;
                    calcRow["SR"] = srCtrl.Text;
                    calcRow["PSR"] = psrCtrl.Text;
                    calcRow["GD"] = gdCtrl.Text;
                    row["USER_ID"] = 1;
                    row["MODEL_ID"] = 1;
                    try
                    {
                        dependedModel.UpdateData(UpdateType.INSERT);
                        dependedModel.ApplyChanges();
                    }
                    catch
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up ID_SNU for an SNU code. It returns 0 when no row matches, when the id text does
        /// not parse, or after an error message.
        /// </summary>
        private int getIdNU(string codeNU)
        {
            int result = 0;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo valueInfo = new ParamValueInfo("INTEGER", 0, codeNU);
            paramValues.Add("CODESNU", valueInfo);
            // The connections list is local to this call and is not kept.
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            StringBuilder builder = this.createSqlTextForGetIdNU();
            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(conn, builder.ToString(), ref paramValues, out reader) && (reader != null))
                {
                    // Only the first row is used; the loop breaks after one read.
                    while (reader.Read())
                    {
                        int idSnu;
                        string text = reader["ID_SNU"].ToString();
                        int.TryParse(text, out idSnu);
                        result = idSnu;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                // Runs on both success and failure, so every lookup uses a fresh pooled
                // connection.
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        /// <summary>
        /// Returns the first CODESNU in the group whose ntypegroupsnu equals the argument. The
        /// query orders by codesnu, so this is the smallest code. It returns 0 when there is no row
        /// or on error.
        /// </summary>
        private int getCodeNUFromTypeNU(string typecodeNU)
        {
            int result = 0;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo valueInfo = new ParamValueInfo("INTEGER", 0, typecodeNU);
            paramValues.Add("GROUPCODESNU", valueInfo);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            StringBuilder builder = this.createSqlTextForGetCodeNUFromTypeGroup();
            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(conn, builder.ToString(), ref paramValues, out reader) && (reader != null))
                {
                    while (reader.Read())
                    {
                        int code;
                        string text = reader["CODESNU"].ToString();
                        int.TryParse(text, out code);
                        result = code;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        private StringBuilder createSqlTextForGetCodeNUFromTypeGroup()
        {
            // The left join plus a WHERE on tgs drops SNU rows without a group.
            return new StringBuilder(" select s.codesnu from snu s  left join typegroupsnu tgs on tgs.id_typegroupsnu=s.groupsnu  where tgs.ntypegroupsnu=@GROUPCODESNU order by s.codesnu ");
        }

        private StringBuilder createSqlTextForGetIdNU()
        {
            // Selects all columns, but callers read only ID_SNU.
            return new StringBuilder("select s.* from snu s where s.codesnu=@CODESNU");
        }

        private void sumnak1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSumFromMonth(sender);
        }

        private void sum1TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcSum();
        }

        private void day1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // A change in working days refreshes the month sum, the difference sums and the
            // calendar-day total, in that order.
            this.recalcSumFromMonth(sender);
            this.recalcRazNSum(sender);
            this.recalcKalendarDays();
        }

        /// <summary>
        /// Beginnings that belong to the other calculation (here: before the border date) only
        /// trigger a warning. Nothing is blocked. A begin date that does not parse becomes MinValue.
        /// </summary>
        private void dataBeginDTxtBox_Leave(object sender, EventArgs e)
        {
            // The selection date is set before the border-date check, so it updates even when the
            // warning appears.
            this.setDateForViborNak();
            DateTime beginDate;
            DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out beginDate);
            DateTime borderDate;
            // Parsing uses the current culture; if it fails, borderDate stays DateTime.MinValue.
            DateTime.TryParse("04.07.2015", out borderDate);
            if (this.isBeginDateForOtherCalc(beginDate, borderDate))
            {
                MessageBox.Show("Для цього періоду початку лікарняного використовується інших розрахунок!!!");
            }
        }

        private void countkalendardayTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcMediumSum();
        }

        private void monthForViborDTxtBox_Leave(object sender, EventArgs e)
        {
        }

        private void vmd1TxtBox_TextChanged(object sender, EventArgs e)
        {
            // The total of days is recalculated before the slot controls' visibility is updated.
            this.recaclTotalDaysVacation();
            this.setVisibleComponentFrom_sumVacationFromMonthGBox();
        }

        private void mediumSumTxtBox_TextChanged(object sender, EventArgs e)
        {
            // The recalculation is skipped only when both date boxes are empty; one filled date is
            // enough.
            if (!(string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue) && string.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue)))
            {
                this.recalcSumVacationFromMonth();
            }
        }

        private void getDataFromJournalnakBtn_Click(object sender, EventArgs e)
        {
            // Clears the warning and both group boxes first, so values from an earlier selection
            // are not mixed with new ones.
            this.warredLbl.Visible = false;
            this.warredLbl.Text = string.Empty;
            this.setDefaultValueFrom_sumVacationFromMonthGBox();
            this.setNullForNakGbox();
            // The limits are refreshed for the current calculation date before the selection month
            // is checked, so they update even if the selection stops there.
            this.setMaxSumForCalcSickList(this.ID_SOTRUDNIK, this.getCurDateCalZP());
            if (string.IsNullOrEmpty(this.monthForViborDTxtBox.TextValue))
            {
                MessageBox.Show("Не зазначений місяць з якого здійснити вибірку для розрахунку!");
            }
            else
            {
                DateTime beginWork;
                DateTime endWork;
                List<DateTime> monthDates = new List<DateTime>();
                this.getDateBeginEndWorkFromSotrudnik(this.ID_SOTRUDNIK, out beginWork, out endWork);
                // The initial value is always replaced by the out parameter on the next line.
                DateTime beginViborka = DateTime.Now;
                this.setDateFromMohthsForMonthViborka(out beginViborka);
                List<SumNak> naks = new List<SumNak>();
                // Accruals are requested for a twelve-month window starting at beginViborka, with
                // the monthRCalcChBox state passed through.
                this.getNak(this.ID_SOTRUDNIK, beginViborka, beginViborka.AddMonths(12), out naks, beginWork, this.monthRCalcChBox.Checked);
                this.setValuesForControlsFromNak(naks, beginWork, endWork, out monthDates);
                // Capping runs after the averages from the new accruals are in place.
                this.isNormalMediumSum();
            }
        }

        /// <summary>
        /// Caps the average daily sum at the maximum daily rate and warns the user. A rate of 0
        /// (no norm or no maximum salary for the date, or text that does not parse) is no cap.
        /// </summary>
        private void isNormalMediumSum()
        {
            double mediumSum = 0.0;
            double maxTarif = 0.0;
            double.TryParse(this.mediumSumTxtBox.Text, out mediumSum);
            double.TryParse(this.MaxTarifTxtBox.Text, out maxTarif);
            if (maxTarif > 0.0 && mediumSum > maxTarif)
            {
                this.mediumSumTxtBox.Text = maxTarif.ToString("0.00");
                MessageBox.Show("Середньоденна сума більше Максимального середньоденного тарифу !!!");
            }
        }

        /// <summary>
        /// Derives daily rates by dividing the monthly maximum and minimum salary by the schedule
        /// norm, rounded to 2 places. Example: max 30000 and norm 20 give a MaxTarif of 1500.00.
        /// </summary>
        private void setMaxSumForCalcSickList(string ID_SOTR, string date)
        {
            double norma = 0.0;
            double maxOklad = 0.0;
            double maxTarif = 0.0;
            double minOklad = 0.0;
            double minTarif = 0.0;
            DateTime calcDate;
            // A date that does not parse becomes DateTime.MinValue and is used as is in the salary
            // lookups.
            DateTime.TryParse(date, out calcDate);
            double.TryParse(this.normaGraphTxtBox.Text, out norma);
            maxOklad = this.getMaxOkladFormMonth(calcDate);
            minOklad = this.getMinOkladFormMonth(calcDate);
            // A norm of 0 or unparsable text leaves both rates at 0. isNormalMediumSum then treats
            // the zero maximum as no cap.
            if (!(norma == 0.0))
            {
                maxTarif = maxOklad / norma;
                minTarif = minOklad / norma;
                maxTarif = MyFormatFunctions.roundForBuh(maxTarif, 2);
                minTarif = MyFormatFunctions.roundForBuh(minTarif, 2);
            }
            else
            {
                maxTarif = 0.0;
            }
            this.MaxTarifTxtBox.Text = maxTarif.ToString("0.00");
            this.MaxOkladTxtBox.Text = maxOklad.ToString("0.00");
            this.MinOkladTxtBox.Text = minOklad.ToString("0.00");
            this.MinTarifTxtBox.Text = minTarif.ToString("0.00");
            // The employee's own salary for the date is shown next to the limits.
            this.curTarifTxtBox.Text = this.getOkladFromMonthForSotr(calcDate, ID_SOTR).ToString("0.00");
        }

        /// <summary>
        /// Returns STAVKA from the first minzp row whose period contains the date, or 0 when none
        /// matches or on error.
        /// </summary>
        private double getMinOkladFormMonth(DateTime curZp)
        {
            double result = 0.0;
            ParamValues paramValues = new ParamValues();
            // The date is passed as its short date string in the current culture.
            ParamValueInfo valueInfo = new ParamValueInfo("DATE", 0, curZp.ToShortDateString());
            paramValues.Add("CURMONTH", valueInfo);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            StringBuilder builder = this.createSqlTextForGetMinZpForMonth();
            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(conn, builder.ToString(), ref paramValues, out reader) && (reader != null))
                {
                    while (reader.Read())
                    {
                        double stavka;
                        string text = reader["STAVKA"].ToString();
                        double.TryParse(text, out stavka);
                        result = stavka;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("При отриманні Min ZP виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        /// <summary>
        /// Same as getMinOkladFormMonth, but reads the maxzp table.
        /// </summary>
        private double getMaxOkladFormMonth(DateTime curZp)
        {
            double result = 0.0;
            ParamValues paramValues = new ParamValues();
            ParamValueInfo valueInfo = new ParamValueInfo("DATE", 0, curZp.ToShortDateString());
            paramValues.Add("CURMONTH", valueInfo);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            StringBuilder builder = this.createSqlTextForGetMaxZpForMonth();
            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(conn, builder.ToString(), ref paramValues, out reader) && (reader != null))
                {
                    while (reader.Read())
                    {
                        double stavka;
                        string text = reader["STAVKA"].ToString();
                        double.TryParse(text, out stavka);
                        result = stavka;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("При отриманні Max ZP виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        private StringBuilder createSqlTextForGetMaxZpForMonth()
        {
            // Both bounds are inclusive, so a date equal to bdate or edate matches.
            return new StringBuilder("select mz.* from maxzp mz where mz.bdate<=@CURMONTH and mz.edate>=@CURMONTH");
        }

        private StringBuilder createSqlTextForGetMinZpForMonth()
        {
            return new StringBuilder("select mz.* from minzp mz where mz.bdate<=@CURMONTH and mz.edate>=@CURMONTH");
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Cleared first so that a successful pass lets the form close; only the missing-date
            // branch sets it again.
            this.notClose = false;
            // The cap is applied before saving, so the stored average never exceeds a nonzero
            // maximum rate.
            this.isNormalMediumSum();
            // Both the sick-leave begin date and the return-to-work date must be filled. Otherwise
            // nothing is saved.
            if (!string.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue) && !string.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue))
            {
                string id_sicklist;
                if (!this.insertDataToVacantion(out id_sicklist))
                {
                    MessageBox.Show("Розрахунок лікарняного листа не зберігся!");
                }
                else
                {
                    ReportSicklistFilterModel filter = new ReportSicklistFilterModel();
                    ColumValueFilterInfo info = new ColumValueFilterInfo("ID_SICKLIST", "INTEGER", 0) {
                        Value = id_sicklist
                    };
                    filter.Add(info);
                    // The report is filtered by the new header id, so it shows only this sick
                    // list.
                    this.report = new SicklistReport(this.managerCoordination.getManagerConnectionSystem(), filter, "sicklist.rst", this.reportManager, "REPDS", this.reportDataSet, this);
                    this.report.setFilter(filter);
                    this.report.createAndShowReport();
                }
                // This question and the timesheet question below are asked even when the save
                // above failed.
                if (MessageBox.Show("Додати в Разову частину розрахунок?", "Увага!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (!this.insertDataToOncech())
                    {
                        MessageBox.Show("Розрахунок лікарняного листа не зберігся в разову частину!");
                    }
                }
                if (MessageBox.Show("Звіт сформований успішно. Переходити до формування табеля?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (!this.updateDataToTabel())
                    {
                        MessageBox.Show("Розрахунок лікарняного листа не зберігся в табель!");
                    }
                }
            }
            else
            {
                MessageBox.Show("Не заповнення реквізитів для розрахунку лікарняного листа!");
                // Keeps the form open so the user can fill in the missing dates.
                this.notClose = true;
            }
        }

        private void procentTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcMediumSum();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }

        private void gd6TxtBox_TextChanged(object sender, EventArgs e)
        {
            this.recalcRazNSum(sender);
        }

        private void CreateSicklistForm_Load(object sender, EventArgs e)
        {
        }

        private void CreateSicklistForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while notClose is true.
            e.Cancel = this.notClose;
        }

        private void cancelBtn_Click_1(object sender, EventArgs e)
        {
        }

        private void CreateSicklist2015Form_Load(object sender, EventArgs e)
        {
            // Index 3 corresponds to 100 percent in stagCBox_SelectedIndexChanged.
            this.stagCBox.SelectedIndex = 3;
            this.vneskiCBox.SelectedIndex = 0;
            this.posadOkladTxtBox.Text = this.getPosadoviiOklad(this.ID_SOTRUDNIK, this.getCurDateCalZP());
            // The default codes come from group lookups; getCodeNUFromTypeNU returns 0 when a
            // group has no SNU row.
            int codeRabotodatel = this.getCodeNUFromTypeNU("71");
            int codeSocStrah = this.getCodeNUFromTypeNU("72");
            // Fixed fallback codes are used when the lookup returns 0.
            this.nu1TxtBox.Text = (codeRabotodatel > 0) ? codeRabotodatel.ToString() : "6902";
            this.nu2TxtBox.Text = (codeSocStrah > 0) ? codeSocStrah.ToString() : "6901";
        }

        /// <summary>
        /// Returns the employee's constant value in group 1 that is valid on the date, formatted
        /// with two decimals. It returns the literal "0,00" when there is no row or on error.
        /// </summary>
        private string getPosadoviiOklad(string ID_SOTR, string date)
        {
            string result = "0,00";
            ParamValues paramValues = new ParamValues();
            ParamValueInfo valueInfo = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            paramValues.Add("ID_SOTRUDNIK", valueInfo);
            ParamValueInfo dateInfo = new ParamValueInfo("DATE", 0, date);
            paramValues.Add("CALCDATEVALUE", dateInfo);
            ArrayList connections = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref connections);
            StringBuilder builder = this.createSqlTextForGetOklad();
            try
            {
                FbDataReader reader;
                // Only the first matching row is read, even if several group-1 constants cover the
                // date.
                if (DataModel.configReaderForSelect(conn, builder.ToString(), ref paramValues, out reader) && (reader != null))
                {
                    while (reader.Read())
                    {
                        double oklad;
                        string text = reader["SUMAVALUE"].ToString();
                        double.TryParse(text, out oklad);
                        result = oklad.ToString("0.00");
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return result;
        }

        private StringBuilder createSqlTextForGetOklad()
        {
            // begindate and enddate are both inclusive; a constant must cover the calculation date
            // and belong to the given employee.
            return new StringBuilder(" select c.sumavalue from constantch c left join snu s on s.id_snu=c.id_snu  left join typegroupsnu tgs on tgs.id_typegroupsnu=s.groupsnu  where (  (tgs.ntypegroupsnu=1)  and ((c.begindate<=@CALCDATEVALUE) and (c.enddate>=@CALCDATEVALUE))  and (c.id_sotrudnik=@ID_SOTRUDNIK)  ) ");
        }

        private void stagCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the same percentage in both fields. Any index outside 0–3, including -1 when
            // nothing is selected, gives 100.
            switch (this.stagCBox.SelectedIndex)
            {
                case 0:
                    this.procentTxtBox.Text = "50";
                    this.procentSSTxtBox.Text = "50";
                    break;

                case 1:
                    this.procentTxtBox.Text = "60";
                    this.procentSSTxtBox.Text = "60";
                    break;

                case 2:
                    this.procentTxtBox.Text = "70";
                    this.procentSSTxtBox.Text = "70";
                    break;

                case 3:
                    this.procentTxtBox.Text = "100";
                    this.procentSSTxtBox.Text = "100";
                    break;

                default:
                    this.procentTxtBox.Text = "100";
                    this.procentSSTxtBox.Text = "100";
                    break;
            }
        }

        private void lnkUpd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the FileSystemObject only to check that the file exists. Nothing happens
            // when the document is absent.
            Scripting.FileSystemObject objectValue = new Scripting.FileSystemObject();
            // The document is expected in the executable's folder under a fixed name.
            FileInfo info = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            string fileName = info.DirectoryName + @"\rachet_likarnayni.doc";
            if (objectValue.FileExists(fileName))
            {
                Process.Start(fileName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before the base form's own cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
