/*
 * Saves a business-trip calculation from the form into the database and keeps the form's derived
 * sums current as boxes are edited. insertDataToBT writes one BUSINESSTRIP row and then up to 12
 * BUSINESSTRIPCALC detail rows, loaded by the new record's ID. insertDataToOncech writes one
 * ONCECHLIST row per filled vacation month. updateDataToTabel marks the trip days with 'К' in each
 * month's TABEL row and opens that timesheet for editing. The six vacation-month slots and twelve
 * accrual slots are found with FindControl by numbered names, so the control names form part of
 * how the data is read. The lookup helpers each take a new Firebird connection from the connection
 * manager, run one parameterized select, and close the connection and clear its pool in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.DOM;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;

using Talnovio.WageCalculator;
using System.Text;
using Talnovio.WC.Onleave;
using PerpetuumSoft.Reporting.Export.Excel.MsExcel2007;
using PerpetuumSoft.Reporting.Export;
using DateTextBox;
using Talnovio.SystemFunctions;
using Talnovio.WC.Report.JournalNakInfo;


namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateBusinessTripForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Fills one new BUSINESSTRIP row from the form and saves it, then adds the accrual detail
        /// rows. id_bt is the key read from the empty row before any save, and it is also used to
        /// load the detail model. The result is false when the header save or any detail save
        /// throws, but the method keeps going after a failure, so a partial save is possible.
        /// </summary>
        private bool insertDataToBT(out string id_bt)
        {
            bool isSaveData = true;
            
            //записати дані
            int id_nu = 0;
            // getIdNU returns 0 when the code in nu1TxtBox is not found or cannot be read, and
            // that 0 is then stored in ID_SNU.
            id_nu = getIdNU(nu1TxtBox.Text);

            int countVacationDays = 0;
            Double sumVacationToBT = 0;

            DataModel curModel = this.getEmptyDataModelForTable("BUSINESSTRIP");
            int curRow = curModel.InsertEmptyRow();
            DataRow curDataRow = curModel.getRow(curRow);
            // The key is taken from the row right after InsertEmptyRow. The detail rows below
            // depend on this value to find the saved header.
            string curID_BT = curDataRow[curModel.TableIdFieldName].ToString();
            id_bt = curID_BT;


            curDataRow["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
            curDataRow["BEGINDATEBT"] = dataBeginDTxtBox.TextValue;
            // ENDDATEBT receives datebeginWorkDTxtBox. updateDataToTabel takes that same box minus
            // one day as the last trip day.
            curDataRow["ENDDATEBT"] = datebeginWorkDTxtBox.TextValue;
            curDataRow["BEGINDATEVIBORKA"] = monthForViborDTxtBox.TextValue;
            curDataRow["ID_SNU"] = id_nu;
            curDataRow["SUMITOGNAK"] = sumFromNakTxtBox.Text;
            curDataRow["COUNTDAYSNAK"] = countkalendardayTxtBox.Text;
            curDataRow["SUMMEDIUM"] = mediumSumTxtBox.Text;
            // The daily-earnings boxes are only stored when filled, since an empty text cannot go
            // into a number or date column; left blank, their columns stay null.
            if (!string.IsNullOrEmpty(mediumSumPerfectZPTxtBox.Text)) curDataRow["SUMMEDIUM2"] = mediumSumPerfectZPTxtBox.Text;
            curDataRow["SUMMEDIUMCALC"] = tarifForCalcTxtBox.Text;
            if (!string.IsNullOrEmpty(SumPerfectZPTxtBox.Text)) curDataRow["SUMZPCALC"] = SumPerfectZPTxtBox.Text;
            if (!string.IsNullOrEmpty(CountWorkDaysPerfectZPTxtBox.Text)) curDataRow["COUNTDAYSZPCALC"] = CountWorkDaysPerfectZPTxtBox.Text;
            if (!string.IsNullOrEmpty(MonthPerfectZPDTxtBox.TextValue)) curDataRow["MONTHZPCALC"] = MonthPerfectZPDTxtBox.TextValue;
            curDataRow["INFOCALCL"] = InfoLbl.Text;
            curDataRow["NNAKAZ"] = nnakazTxtBox.Text;
            if (!string.IsNullOrEmpty(datenakazDTxtBox.TextValue))
            {
                curDataRow["DATENAKAZ"] = datenakazDTxtBox.TextValue;
            }

            //create detal
            for (int numVacation = 1; numVacation <= 6; numVacation++)
            {
                Double curSumVacation = 0;
                int curCountromVacation = 0;
                DateTime tempDatePeriod = DateTime.Now;
                string dateMonthForVacation = string.Empty;
                Control curControlMonthVacation = FindControl(sumVacationFromMonthGBox, "vm" + numVacation.ToString() + "DTxtBox");
                if (curControlMonthVacation != null)
                {
                    if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue))
                    {
                        curDataRow["DATEMONTHBT" + numVacation.ToString()] = ((DateTextBox.DateTextBox)curControlMonthVacation).TextValue;
                    }
                    else break;
                }
                Control curControlSumVacation = FindControl(sumVacationFromMonthGBox, "vmsum" + numVacation.ToString() + "TxtBox");
                if (curControlSumVacation != null)
                {
                    // A sum that does not parse adds 0 to the total, but its raw text is still
                    // stored in SUMMONTHBTn.
                    double.TryParse(curControlSumVacation.Text, out curSumVacation);
                    curDataRow["SUMMONTHBT" + numVacation.ToString()] = curControlSumVacation.Text;
                    sumVacationToBT += curSumVacation;
                }
                Control curControlCountDayVacation = FindControl(sumVacationFromMonthGBox, "vmd" + numVacation.ToString() + "TxtBox");
                if (curControlCountDayVacation != null)
                {
                    int.TryParse(curControlCountDayVacation.Text, out curCountromVacation);
                    curDataRow["COUNTDAYSBT" + numVacation.ToString()] = curControlCountDayVacation.Text;
                    countVacationDays += curCountromVacation;
                }

                Control curControlCountDayVacationSvyat = FindControl(sumVacationFromMonthGBox, "countSvyatDni" + numVacation.ToString() + "TxtBox");
                if (curControlCountDayVacationSvyat != null)
                {
                    curDataRow["COUNTDAYSVACATION" + numVacation.ToString()] = curControlCountDayVacationSvyat.Text;
                }

                Control curControlBDateVacation = FindControl(sumVacationFromMonthGBox, "bd" + numVacation.ToString());
                if (curControlBDateVacation != null)
                {
                    // When TryParse fails, tempDatePeriod is set to DateTime.MinValue, and that
                    // short date is written. When the control is not found, an empty string is
                    // written instead.
                    DateTime.TryParse(((DateTextBox.DateTextBox)curControlBDateVacation).TextValue, out tempDatePeriod);
                    curDataRow["BPERIOD" + numVacation.ToString()] = tempDatePeriod.ToShortDateString();
                }
                else
                {
                    curDataRow["BPERIOD" + numVacation.ToString()] = string.Empty;
                }

                Control curControlEDateVacation = FindControl(sumVacationFromMonthGBox, "ed" + numVacation.ToString());
                if (curControlEDateVacation != null)
                {
                    DateTime.TryParse(((DateTextBox.DateTextBox)curControlEDateVacation).TextValue, out tempDatePeriod);
                    curDataRow["EPERIOD" + numVacation.ToString()] = tempDatePeriod.ToShortDateString();
                }
                else
                {
                    curDataRow["EPERIOD" + numVacation.ToString()] = string.Empty;
                }
            }

            // The totals cover only the slots handled before the loop stopped, and they are
            // written as current-culture text.
            curDataRow["COUNTDAYS"] = countVacationDays.ToString();
            curDataRow["SUMBT"] = sumVacationToBT.ToString();

            curDataRow["USER_ID"] = 1;
            curDataRow["MODEL_ID"] = 1;
            curDataRow["RECINDICATION"] = '1';
            try
            {
                // The header must be saved before the details, because the details are attached by
                // reloading this record by its ID.
                curModel.UpdateData(UpdateType.INSERT);
                curModel.ApplyChanges();
            }
            catch
            {
                isSaveData = false;
            }

            //save details
            List<string> curListModel = new List<string>();
            curListModel.Add("BUSINESSTRIPCALC");
            // Reloads BUSINESSTRIP for curID_BT together with its BUSINESSTRIPCALC model, so the
            // new rows go into the dependent model of the saved record. This runs even if the
            // header save above failed.
            DataModel curBTCalcDM =
                openSelectFunctions.getDataModelWithDependedModelsForTable("BUSINESSTRIP",
                                                                            curListModel,
                                                                            curID_BT);
            DataModel curBTCalcDMDetail = curBTCalcDM.getDependedModel("BUSINESSTRIPCALC");

            // Twelve accrual slots. A slot becomes a detail row only when all eight of its
            // controls are found. Blank values are not skipped, so a found slot with empty boxes
            // still gives a row.
            for (int nak = 1; nak <= 12; nak++)
            {
                bool isControlExist = true;

                //дата накопичень
                Control curNakControlDate = FindControl(nakGBox, "month" + nak.ToString() + "DTxtBox");
                if (curNakControlDate == null) isControlExist = false;

                //сума накопичень
                Control curNakControlSumNak = FindControl(nakGBox, "sumnak" + nak.ToString() + "TxtBox");
                if (curNakControlSumNak == null) isControlExist = false;

                //індекс
                Control curNakControlIndexNak = FindControl(nakGBox, "k" + nak.ToString() + "TxtBox");
                if (curNakControlIndexNak == null) isControlExist = false;

                //сума з накопиченням
                Control curNakControlSumWithNak = FindControl(nakGBox, "sum" + nak.ToString() + "TxtBox");
                if (curNakControlSumWithNak == null) isControlExist = false;

                //дні відпрацьовані за накопичення
                Control curNakControlDayWithNak = FindControl(nakGBox, "day" + nak.ToString() + "TxtBox");
                if (curNakControlDayWithNak == null) isControlExist = false;

                //середньоденна сума
                Control curNakControlSumMedium = FindControl(nakGBox, "sr" + nak.ToString() + "TxtBox");
                if (curNakControlSumMedium == null) isControlExist = false;

                //пересчет средней суммы с учётом индексации
                Control curNakControlSumMediumInd = FindControl(nakGBox, "psr" + nak.ToString() + "TxtBox");
                if (curNakControlSumMediumInd == null) isControlExist = false;

                //сума за календарні дні
                Control curNakControlSumKDay = FindControl(nakGBox, "gd" + nak.ToString() + "TxtBox");
                if (curNakControlSumKDay == null) isControlExist = false;

                if (isControlExist)
                {
                    int curRowNakForBT = curBTCalcDMDetail.InsertEmptyRow();
                    DataRow curDataRowNakFOrBT = curBTCalcDMDetail.getRow(curRowNakForBT);
                    // A month not loaded from the journal stays null.
                    if (!string.IsNullOrEmpty(((DateTextBox.DateTextBox)curNakControlDate).TextValue)) curDataRowNakFOrBT["DATENAK"] = ((DateTextBox.DateTextBox)curNakControlDate).TextValue;
                    // Sums, index and days are stored as the raw box text, with no parsing here.
                    curDataRowNakFOrBT["SUMNAK"] = curNakControlSumNak.Text;
                    curDataRowNakFOrBT["INDEXATION"] = curNakControlIndexNak.Text;
                    curDataRowNakFOrBT["SUMITOG"] = curNakControlSumWithNak.Text;
                    curDataRowNakFOrBT["COUNTWORKDAYS"] = curNakControlDayWithNak.Text;
                    curDataRowNakFOrBT["USER_ID"] = 1;
                    curDataRowNakFOrBT["MODEL_ID"] = 1;

                    try
                    {
                        // The detail model is saved after each added row, one insert per month.
                        curBTCalcDMDetail.UpdateData(UpdateType.INSERT);
                        curBTCalcDMDetail.ApplyChanges();
                    }
                    catch
                    {
                        isSaveData = false;
                    }
                }
            }

            // Stays true only when neither the header save nor any detail save threw.
            return isSaveData;
        }

        /// <summary>
        ///  получить ID типа НУ по его коду
        /// </summary>
        /// <param name="codeNU"></param>
        /// <returns></returns>
        private int getIdNU(string codeNU)
        {
            int id_NU = 0;

            ParamValues curParamValue = new ParamValues();
            ParamValueInfo curParam = new ParamValueInfo("INTEGER", 0, codeNU);
            curParamValue.Add("CODESNU", curParam);

            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            // A new connection is used for each call. The finally block closes it and clears its
            // pool whether or not the query throws.
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);

            StringBuilder sqlText = createSqlTextForGetIdNU();

            try
            {
                FbDataReader curDataReader = null;
                if (DataModel.configReaderForSelect(
                        curConnectionSection,
                        sqlText.ToString(),
                        ref curParamValue,
                        out curDataReader))
                {
                    if (curDataReader != null)
                    {
                        while (curDataReader.Read())
                        {
                            int curIndexId_NU = 0;
                            int.TryParse(curDataReader["ID_SNU"].ToString(), out curIndexId_NU);
                            id_NU = curIndexId_NU;
                            // Only the first row is used, even if several SNU rows share the code.
                            break;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                curConnectionSection.Close();
                FbConnection.ClearPool(curConnectionSection);
            }

            return id_NU;
        }

        /// <summary>
        ///  сохранить данные в ончехи
        /// </summary>
        /// <returns></returns>
        private bool insertDataToOncech()
        {
            bool isSaveData = true;
            int curId_NU = 0;

            curId_NU = getIdNU(nu1TxtBox.Text);

            string strDatePeriodForCalcZP = getCurDateCalZP();

            DateTime curDatePeriodForCalcZP;
            DateTime.TryParse(strDatePeriodForCalcZP, out curDatePeriodForCalcZP);


            DataModel curModel = this.getEmptyDataModelForTable("ONCECHLIST");
            // Unlike insertDataToBT, an empty month here skips only that slot rather than ending
            // the loop. For example, slots 1 and 3 filled give two rows.
            for (int numVacation = 1; numVacation <= 6; numVacation++)
            {
                DateTime curDatePickerOncech = DateTime.Now;
                string curDatePickerOncechText = string.Empty;
                bool isControlExist = true;
                Control curControlMonthVacation = FindControl(sumVacationFromMonthGBox, "vm" + numVacation.ToString() + "DTxtBox");
                if (curControlMonthVacation == null) isControlExist = false;

                Control curControlSumVacation = FindControl(sumVacationFromMonthGBox, "vmsum" + numVacation.ToString() + "TxtBox");
                if (curControlSumVacation == null) isControlExist = false;

                Control curControlVacationDays = FindControl(sumVacationFromMonthGBox, "vmd" + numVacation.ToString() + "TxtBox");
                if (curControlVacationDays == null) isControlExist = false;

                if (!String.IsNullOrEmpty(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue))
                {

                    if (isControlExist)
                    {
                        DateTime curTextDatePickerOncech;
                        DateTime.TryParse(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue, out curTextDatePickerOncech);
                        int curId_nu = curId_NU;
                        int curRowONCECH = curModel.InsertEmptyRow();
                        DataRow curONCECHDataRow = curModel.getRow(curRowONCECH);
                        curONCECHDataRow["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
                        curONCECHDataRow["REGISTRDATE"] = ((DateTextBox.DateTextBox)curControlMonthVacation).TextValue;
                        curONCECHDataRow["ID_SNU"] = curId_nu.ToString();
                        curONCECHDataRow["SUMAVALUE"] = curControlSumVacation.Text;
                        // The same vmd box value goes to WORKDAYS when isCalcFromDays is checked,
                        // and to WORKHOURS otherwise. The other column is left unset.
                        if (isCalcFromDays.Checked)
                        {
                            curONCECHDataRow["WORKDAYS"] = curControlVacationDays.Text;
                        }
                        else
                        {
                            curONCECHDataRow["WORKHOURS"] = curControlVacationDays.Text;
                        }
                        curONCECHDataRow["USER_ID"] = 1;
                        curONCECHDataRow["MODEL_ID"] = 1;

                        try
                        {
                            curModel.UpdateData(UpdateType.INSERT);
                            curModel.ApplyChanges();
                        }
                        catch
                        {
                            isSaveData = false;
                        }
                    }
                }
            }

            return isSaveData;
        }

        /// <summary>
        /// For each filled vacation month, finds or creates that month's TABEL row, writes the 'К'
        /// marks for the trip days, and opens the timesheet modally. Months are handled one dialog
        /// at a time, in slot order. The result is always true.
        /// </summary>
        private bool updateDataToTabel()
        {
            bool isSaveData = true;

            for (int numVacation = 1; numVacation <= 6; numVacation++)
            {
                DateTime curDatePickerOncech = DateTime.Now;
                string curDatePickerOncechText = string.Empty;
                bool isControlExist = true;
                Control curControlMonthVacation = FindControl(sumVacationFromMonthGBox, "vm" + numVacation.ToString() + "DTxtBox");
                if (curControlMonthVacation == null) isControlExist = false;

                Control curControlSumVacation = FindControl(sumVacationFromMonthGBox, "vmsum" + numVacation.ToString() + "TxtBox");
                if (curControlSumVacation == null) isControlExist = false;

                Control curControlVacationDays = FindControl(sumVacationFromMonthGBox, "vmd" + numVacation.ToString() + "TxtBox");
                if (curControlVacationDays == null) isControlExist = false;

                if (!String.IsNullOrEmpty(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue))
                {

                    if (isControlExist)
                    {
                        DateTime curTextDate3month;
                        // The trip runs from dataBeginDTxtBox to the day before
                        // datebeginWorkDTxtBox. For example, a return to work on the 13th makes
                        // the 12th the last marked day. Dates that do not parse become
                        // DateTime.MinValue.
                        DateTime.TryParse(this.dataBeginDTxtBox.TextValue, out curTextDate3month);
                        DateTime curTextDate;
                        DateTime.TryParse(this.datebeginWorkDTxtBox.TextValue, out curTextDate);
                        DateTime curDatePickerOncech2;
                        DateTime.TryParse(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue, out curDatePickerOncech2);
                        curTextDate = curTextDate.AddDays(-1);
                        DateTime.TryParse(((DateTextBox.DateTextBox)curControlMonthVacation).TextValue, out curDatePickerOncech);

                        // The month text is passed as a DATE parameter and must equal
                        // TABEL.dategraph exactly. A result of -1 means no row was found.
                        int id_tabel = getIDTabelFromSotrudnik(ID_SOTRUDNIK, ((DateTextBox.DateTextBox)curControlMonthVacation).TextValue);
                        if (id_tabel > 0)
                        {
                            updateTabelFromIdTabel(id_tabel, curDatePickerOncech2, curTextDate3month, curTextDate);

                            DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
                            // The dependent TABEL model is reloaded so the edit form shows the
                            // marks just written by direct SQL.
                            tabelDM.reLoadData();

                            DataRow curDataRow = tabelDM.findFirstRow(tabelDM.TableIdFieldName, id_tabel.ToString());
                            int curRow = tabelDM.findRow(curDataRow);
                            TabelAddEditForm curTabelForm = new TabelAddEditForm(tabelDM, curRow, managerCoordination);
                            curTabelForm.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show("По співробітнику відсутній табель за " + curDatePickerOncech2.ToShortDateString() + " місяць! Створіть табель!");
                            // Opens the new-timesheet dialog. If the user cancels, or no row is
                            // returned, the result is 0 and this month gets no marks.
                            id_tabel = createTabelForSotrMonth(ID_SOTRUDNIK, curDatePickerOncech2);

                            if (id_tabel > 0)
                            {
                                updateTabelFromIdTabel(id_tabel, curDatePickerOncech2, curTextDate3month, curTextDate);

                                DataModel tabelDM = masterDataModel.getDependedModel("TABEL");
                                tabelDM.reLoadData();

                                DataRow curDataRow = tabelDM.findFirstRow(tabelDM.TableIdFieldName, id_tabel.ToString());
                                int curRow = tabelDM.findRow(curDataRow);
                                TabelAddEditForm curTabelForm = new TabelAddEditForm(tabelDM, curRow, managerCoordination);
                                curTabelForm.ShowDialog();
                            }
                        }
                    }

                }
            }

            return isSaveData;
        }

        /// <summary>
        /// Builds a SET clause for columns d1 to d31, giving 'К' to each day of the month that
        /// falls in the trip period (both ends included), and runs it as one UPDATE on the given
        /// TABEL row. For example, with month on the 1st and a trip from the 10th to the 12th, the
        /// clause is " d10='К' , d11='К' , d12='К'".
        /// </summary>
        private void updateTabelFromIdTabel(int id_tabel_from_sotrudnik, DateTime month, DateTime beginDateBT, DateTime endDateBT)
        {
            int notgeproop = 0;
            int bproop = 0;


            List<string> currentMonth = new List<string>();

            // tempCurrentMonth walks through the days of the month in step with the day counter.
            // It moves forward only when the counter equals its day, so with month on the 1st it
            // holds the date of column dN at each step.
            DateTime tempCurrentMonth = month;

            //получить из графика и дабавить в месяц
            List<string> graficNedd = getGraphFromMonth(month, ID_SOTRUDNIK);

            //получить празники для данного месяца
            List<DateTime> holidaysDates = getHolidaysFromMonth(tempCurrentMonth);


            string currentUpdateString = string.Empty;

            //зделать замену
            for (int day = 1; day <= 31; day++)
            {
                string temp = string.Empty;
                // Dates are compared as whole DateTime values. Dates parsed from date-only text
                // are at midnight, so both ends count as trip days.
                if ((tempCurrentMonth >= beginDateBT) && (tempCurrentMonth <= endDateBT))
                {
                    bproop++;

                    if (string.IsNullOrEmpty(currentUpdateString))
                    {
                        currentUpdateString = currentUpdateString + " d" + (day.ToString()) + "='К'";
                    }
                    else
                    {
                        currentUpdateString = currentUpdateString + " , d" + (day.ToString()) + "='К'";
                    }



                }
                else
                {
                    notgeproop++;
                }

                //увеличить месяц на 1 день

                if (day == tempCurrentMonth.Day)
                {
                    tempCurrentMonth = tempCurrentMonth.AddDays(1);

                }
                else
                {
                    notgeproop--;
                }


            }


            // Only the row ID is a parameter. The day assignments are already part of the SQL
            // text.
            ParamValues curParamValue = new ParamValues();
            ParamValueInfo curParam = new ParamValueInfo("INTEGER", 0, id_tabel_from_sotrudnik.ToString());
            curParamValue.Add("ID_TABEL", curParam);

            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);
            StringBuilder sqlText = createSqlTextForUpdateTabel(currentUpdateString);

            curConnectionSection.Open();
            FbTransaction curSqlTransaction = curConnectionSection.BeginTransaction();

            // The commit runs only when executeModifySql reports success. An exception from Commit
            // is caught and ignored, and the connection is closed after this block either way.
            if (DataModel.executeModifySql(
                    ref curConnectionSection,
                    ref curSqlTransaction,
                    sqlText.ToString(),
                    ref curParamValue))
            {
                try
                {
                    curSqlTransaction.Commit();
                }
                catch
                {
                }
            }

            curConnectionSection.Close();

            FbConnection.ClearPool(curConnectionSection);
        }



        /// <summary>
        /// Puts sqlvalue straight into the SQL text. Here it comes only from
        /// updateTabelFromIdTabel, built from day numbers and the fixed 'К' literal.
        /// </summary>
        private StringBuilder createSqlTextForUpdateTabel(string sqlvalue)
        {
            return new StringBuilder(" update tabel set " + sqlvalue + " where ID_TABEL=@ID_TABEL ");
        }

        /// <summary>
        /// Opens the add-timesheet dialog on the form's TABEL dependent model. After OK, returns
        /// the ID_TABEL of that table's last row, or 0 when the dialog was not confirmed or the
        /// table is empty.
        /// </summary>
        private int createTabelForSotrMonth(string ID_SOTRUDNIK, DateTime curMonth)
        {
            int id_tabel = 0;
            //вызвать добавление табеля для этого месяца если табеля не существовало
            DialogResult curDialogResult = DialogResult.Cancel;

            DataModel curDM = masterDataModel.getDependedModel("TABEL");
            ManagerConnectionSystem curManager = this.managerCoordination.getManagerConnectionSystem();
            curDM.setDataModelId(this.GetHashCode().ToString());
            curDialogResult = createNewTabelFromSotrudnik(ref curDM);

            if (curDialogResult == DialogResult.OK)
            {
                if (curDM.getDataSource().Tables["TABEL"].Rows.Count > 0)
                {
                    // Takes the ID from the new (last) row of the TABEL table once the dialog returns
                    // OK. 0 means none was found.
                    int.TryParse(curDM.getDataSource().Tables["TABEL"].Rows[curDM.getDataSource().Tables["TABEL"].Rows.Count - 1]["ID_TABEL"].ToString(), out id_tabel);
                }
            }

            return id_tabel;
        }

        /// <summary>
        /// Finds the TABEL row for an employee whose dategraph equals month. It returns -1 when no
        /// row matches or the query fails. Because the loop has no break, the last row wins when
        /// several match, and an ID that does not parse gives 0.
        /// </summary>
        private int getIDTabelFromSotrudnik(string ID_SOTR, string month)
        {
            int id_T = -1;

            ParamValues curParamValue = new ParamValues();
            ParamValueInfo curParam = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            ParamValueInfo curParam1 = new ParamValueInfo("DATE", 0, month);
            curParamValue.Add("ID_SOTRUDNIK", curParam);
            curParamValue.Add("MONTH1", curParam1);

            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);

            StringBuilder sqlText = createSqlTextForGetIdFromSotrMonth();

            try
            {
                FbDataReader curDataReader = null;
                if (DataModel.configReaderForSelect(
                        curConnectionSection,
                        sqlText.ToString(),
                        ref curParamValue,
                        out curDataReader))
                {
                    if (curDataReader != null)
                    {
                        while (curDataReader.Read())
                        {
                            int curIndexID_TABEL = 0;
                            int.TryParse(curDataReader["ID_TABEL"].ToString(), out curIndexID_TABEL);
                            id_T = curIndexID_TABEL;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При виконанні вибірки по накопичень виникла помилка!");
            }
            finally
            {
                curConnectionSection.Close();
                FbConnection.ClearPool(curConnectionSection);
            }

            return id_T;
        }

        private StringBuilder createSqlTextForGetIdFromSotrMonth()
        {

            return new StringBuilder("select t.id_tabel from tabel t where t.id_sotrudnik=@ID_SOTRUDNIK and t.dategraph=@MONTH1 ");
        }
        /// <summary>
        /// Создание нового табеля
        /// </summary>
        /// <returns></returns>
        private DialogResult createNewTabelFromSotrudnik(ref DataModel tabelDM)
        {
            int curRow = FormGlobalFunctions.getNumNewRow(tabelDM);
            TabelAddEditForm curForm = new TabelAddEditForm(tabelDM, curRow, this.managerCoordination);
            curForm.ShowDialog();
            // Clears every Firebird connection pool in the process, not only the connections used
            // by this form.
            FbConnection.ClearAllPools();

            return curForm.DialogResult;
        }


        /// <summary>
        /// On load, fills the salary box for the calculation date and picks the SNU code for group
        /// 12. nu1TxtBox is left empty when no code above 0 is found. InfoLbl stays hidden until
        /// setMaxMediumSumForCalc shows it.
        /// </summary>
        private void CreateBusinessTripForm_Load(object sender, EventArgs e)
        {
            posadOkladTxtBox.Text = getPosadoviiOklad(ID_SOTRUDNIK, getCurDateCalZP());
            int NUCode = getCodeNUFromTypeNU("12");
            nu1TxtBox.Text = (NUCode > 0) ? NUCode.ToString() : "";
            InfoLbl.Visible = false;
        }

        /// <summary>
        /// Returns SUMAVALUE from the first constantch row of the employee's group-1 SNU that is
        /// active on date, formatted with two decimals in the current culture. If there is no row
        /// or an error occurs, the literal "0,00" is returned.
        /// </summary>
        private string getPosadoviiOklad(string ID_SOTR, string date)
        {
            string result = "0,00";
            ParamValues curParamValue = new ParamValues();
            ParamValueInfo curParam = new ParamValueInfo("INTEGER", 0, ID_SOTR);
            curParamValue.Add("ID_SOTRUDNIK", curParam);
            ParamValueInfo curParam1 = new ParamValueInfo("DATE", 0, date);
            curParamValue.Add("CALCDATEVALUE", curParam1);

            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);

            StringBuilder sqlText = createSqlTextForGetOklad();

            try
            {
                FbDataReader curDataReader = null;
                if (DataModel.configReaderForSelect(
                        curConnectionSection,
                        sqlText.ToString(),
                        ref curParamValue,
                        out curDataReader))
                {
                    if (curDataReader != null)
                    {
                        while (curDataReader.Read())
                        {
                            Double sumOkaldN = 0;
                            Double.TryParse(curDataReader["SUMAVALUE"].ToString(), out sumOkaldN);
                            result = sumOkaldN.ToString("0.00");

                            break;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                curConnectionSection.Close();
                FbConnection.ClearPool(curConnectionSection);
            }

            return result;
        }

        private StringBuilder createSqlTextForGetOklad()
        {
            // The WHERE test on tgs.ntypegroupsnu drops rows with no matching group, so the left
            // joins behave as inner joins. begindate and enddate both include the date.
            return new StringBuilder(" select c.sumavalue from constantch c left join snu s on s.id_snu=c.id_snu  left join typegroupsnu tgs on tgs.id_typegroupsnu=s.groupsnu  where (  (tgs.ntypegroupsnu=1)  and ((c.begindate<=@CALCDATEVALUE) and (c.enddate>=@CALCDATEVALUE))  and (c.id_sotrudnik=@ID_SOTRUDNIK)  ) ");
        }

        /// <summary>
        /// Returns the first codesnu, in codesnu order, of the SNU group whose ntypegroupsnu equals
        /// typecodeNU. It returns 0 when there is none, the value does not parse, or an error
        /// occurs.
        /// </summary>
        private int getCodeNUFromTypeNU(string typecodeNU)
        {
            int codeNU = 0;

            ParamValues curParamValue = new ParamValues();
            ParamValueInfo curParam = new ParamValueInfo("INTEGER", 0, typecodeNU);
            curParamValue.Add("GROUPCODESNU", curParam);

            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);

            StringBuilder sqlText = createSqlTextForGetCodeNUFromTypeGroup();

            try
            {
                FbDataReader curDataReader = null;
                if (DataModel.configReaderForSelect(
                        curConnectionSection,
                        sqlText.ToString(),
                        ref curParamValue,
                        out curDataReader))
                {
                    if (curDataReader != null)
                    {
                        while (curDataReader.Read())
                        {
                            int codeNUIndex = 0;
                            int.TryParse(curDataReader["CODESNU"].ToString(), out codeNUIndex);
                            codeNU = codeNUIndex;
                            break;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("виникла помилка!");
            }
            finally
            {
                curConnectionSection.Close();
                FbConnection.ClearPool(curConnectionSection);
            }

            return codeNU;
        }

        private StringBuilder createSqlTextForGetCodeNUFromTypeGroup()
        {
            return new StringBuilder(" select s.codesnu from snu s  left join typegroupsnu tgs on tgs.id_typegroupsnu=s.groupsnu  where tgs.ntypegroupsnu=@GROUPCODESNU order by s.codesnu ");

        }

        private StringBuilder createSqlTextForGetIdNU()
        {
            // Selects every column, but getIdNU reads only ID_SNU.
            return new StringBuilder("select s.* from snu s where s.codesnu=@CODESNU");
        }
        /// <summary>
        /// перерасчет суммы ежегодного отпуска
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vmsum1TxtBox_TextChanged(object sender, EventArgs e)
        {
            Double allSumVacations = 0;

            for (int numVacation = 1; numVacation <= 6; numVacation++)
            {
                Control curControlSumVacation = FindControl(sumVacationFromMonthGBox, "vmsum" + numVacation.ToString() + "TxtBox");
                if (curControlSumVacation != null)
                {
                    double curSumVacation = 0;
                    double.TryParse(curControlSumVacation.Text, out curSumVacation);

                    allSumVacations += curSumVacation;
                }
            }

            this.sumItogTxtBox.Text = allSumVacations.ToString("0.00");
        }

        /// <summary>
        ///  получить список НУ, участвующих в данном БТ из справочника
        /// </summary>
        /// <returns></returns>
        private List<string> getNUCalcedInBT()
        {
            List<string> result = new List<string>();
            ParamValues curParamValue = new ParamValues();
            ArrayList arrayConnectionSection = new ArrayList();
            FbConnection curConnectionSection = new FbConnection();
            curConnectionSection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrayConnectionSection);

            StringBuilder sqlText = createSqlTextForGetListNUCalcedBT();

            try
            {
                FbDataReader curDataReader = null;
                if (DataModel.configReaderForSelect(
                        curConnectionSection,
                        sqlText.ToString(),
                        ref curParamValue,
                        out curDataReader))
                {
                    if (curDataReader != null)
                    {
                        while (curDataReader.Read())
                        {
                            result.Add(curDataReader["CODESNU"].ToString());
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При виконанні вибірки по довіднику НУ виникла помилка!");
            }
            finally
            {
                curConnectionSection.Close();
                FbConnection.ClearPool(curConnectionSection);
            }

            return result;
        }

        private StringBuilder createSqlTextForGetListNUCalcedBT()
        {

            return new StringBuilder(" select s.codesnu from snu s where s.bisines_trip=1 ");
        }



        /// <summary>
        /// Skips the recalculation only when both trip dates are empty. If just one date is filled,
        /// recalcSumBTFromMonth still runs.
        /// </summary>
        private void tarifForCalcTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.dataBeginDTxtBox.TextValue) && (String.IsNullOrEmpty(this.datebeginWorkDTxtBox.TextValue)))
            {

                return;
            }

            recalcSumBTFromMonth();
        }

        private void SumPerfectZPTxtBox_TextChanged(object sender, EventArgs e)
        {
            calcMediumSumPerfectZP();
        }

        /// <summary>
        /// Daily rate = SumPerfectZPTxtBox / CountWorkDaysPerfectZPTxtBox, rounded to 2 places by
        /// roundForBuh. For example, 6300 / 21 gives 300.00. Zero days, or a days box that does not
        /// parse, gives 0.00 instead of a division.
        /// </summary>
        private void calcMediumSumPerfectZP()
        {
            double curSumPerfectZP = 0;
            double CountWorkDaysPerfectZP = 0;

            double.TryParse(this.SumPerfectZPTxtBox.Text, out curSumPerfectZP);
            double.TryParse(this.CountWorkDaysPerfectZPTxtBox.Text, out CountWorkDaysPerfectZP);

            double cur_mediumSumPerfectZP = 0;
            if (CountWorkDaysPerfectZP != 0)
            {
                cur_mediumSumPerfectZP =MyFormatFunctions.roundForBuh((curSumPerfectZP / CountWorkDaysPerfectZP), 2);
            }
            else cur_mediumSumPerfectZP = 0;

            // Setting this text raises the box's TextChanged event. Through
            // mediumSumPerfectZPTxtBox_TextChanged, that can lead to setMaxMediumSumForCalc and
            // then to the tariff recalculation.
            this.mediumSumPerfectZPTxtBox.Text =cur_mediumSumPerfectZP.ToString("0.00");
        }

        private void mediumSumPerfectZPTxtBox_TextChanged(object sender, EventArgs e)
        {
            setMaxMediumSumForCalc();
        }

        /// <summary>
        /// Copies the larger of the two daily rates into tarifForCalcTxtBox and explains the choice
        /// in InfoLbl. Both texts are parsed, with unparsable text treated as 0. A tie goes to the
        /// salary-month rate. For example, 350 against 300 picks mediumSumTxtBox, and 300 against
        /// 300 picks mediumSumPerfectZPTxtBox.
        /// </summary>
        private void setMaxMediumSumForCalc()
        {
            double curMediumSum = 0;
            double curMediumPerfectZPSum = 0;

            double.TryParse(this.mediumSumTxtBox.Text, out curMediumSum);
            double.TryParse(this.mediumSumPerfectZPTxtBox.Text, out curMediumPerfectZPSum);

            //если средний заработок больше среднего заработка за прошлый месяц то среднесуточный заработок выбираем его
            if (curMediumSum > curMediumPerfectZPSum)
            {
                // The chosen box's text is copied as it stands, not reformatted. Changing
                // tarifForCalcTxtBox can in turn trigger tarifForCalcTxtBox_TextChanged.
                this.tarifForCalcTxtBox.Text = this.mediumSumTxtBox.Text;
                this.InfoLbl.Text =
                        "Тариф за 2 місяця більше " + "\r\n" + "ніж за місяць розрахунку ЗП. ";
            }
            else
            {
                this.tarifForCalcTxtBox.Text = this.mediumSumPerfectZPTxtBox.Text;

                this.InfoLbl.Text =
                        "Денний тариф за місяць " + "\r\n" + "розрахунку ЗП більше ніж " + "\r\n" + "за 2 місяця. ";
            }

            // The label becomes visible the first time a tariff is chosen and is never hidden
            // again in this code. Its text is also saved to INFOCALCL.
            this.InfoLbl.Visible = true;
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
