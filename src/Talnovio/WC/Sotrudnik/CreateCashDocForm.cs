/*
 * A dialog that records a payment for one employee. On OK it checks that all fields are filled,
 * then parses the dates, the amount and the selected code and type ids. It saves a CASHDOC row
 * through a data model, then reloads that document with its CASHDOCDET model and adds one detail
 * row for the employee. When the posting checkbox is ticked, it inserts an ONCECH row through
 * parameterized SQL on a separate connection and writes RECINDICATION back to CASHDOC. The
 * constructor must bind the two combo boxes first, because the ids are read from their selected
 * data rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Only the create-new-document mode is handled; the add-to-existing radio button and its group
    /// box are created disabled in InitializeComponent.
    /// </summary>
    public class CreateCashDocForm : ForOneTableViewFilterBaseForm
    {   
        /// <summary>
        /// Employee id from the constructor, written to CASHDOCDET.ID_SOTRUDNIK and
        /// ONCECH.ID_SOTRUDNIK; it is null after the parameterless constructor.
        /// </summary>
        private string ID_SOTRUDNIK;
        private DataModel masterDataModel;

        
        /// <summary>
        /// Builds the controls only: no combo data sources, no formManager and no employee id, so
        /// okBtn_Click cannot read ids from the combos.
        /// </summary>
        public CreateCashDocForm()
        {
            InitializeComponent();
        }

        public CreateCashDocForm(DataModel masterDataModel,
            FilterModel fdm,
            IManagerCoordinationSystem mcs,
            AutorisationSystem aSys,
            string id_sotrudnik)
            : base (fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            this.masterDataModel = masterDataModel;

            // Runs before ID_SOTRUDNIK is assigned; it fills only controls and does not read that
            // field, so this order is harmless.
            setDufaultValueFrimControls();
            ID_SOTRUDNIK = id_sotrudnik;
        }

        private void setDufaultValueFrimControls()
        {
            isCreateNewCashDocRBtn.Checked = true;
            isAddSumInCashDocRBtn.Checked = false;

            /*датасорс для кодов Н/У*/
            ComboBox comboBox = codesnuCBox.getComboBox();
            
            DataModel entityDM;
            DataTable entityDataTable;            

            // Loads the SNU table into a model and table pair, then binds it so CODESNU is shown
            // and ID_SNU is the value that getIdSnu reads back.
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions,
                "SNU",out entityDM, out entityDataTable);
            
            DefaultIAddEditRelease.setDataSourceToCBox(ref comboBox,
                                    "CODESNU",
                                    "ID_SNU",
                                    entityDM,
                                    entityDataTable);

            // Starts the box blank, so okBtn_Click refuses to save until a code is chosen.
            codesnuCBox.Text = null;


            /*датасорс для типов платежей*/
            ComboBox comboBox1 = nametypecashdocCBox.getComboBox();
            
            DataModel entityDM1;
            DataTable entityDataTable1;            

            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions,
                "TYPECASHDOC",out entityDM1, out entityDataTable1);
            
            DefaultIAddEditRelease.setDataSourceToCBox(ref comboBox1,
                                    "NAMETYPECASHDOC",
                                    "ID_TYPECASHDOC",
                                    entityDM1,
                                    entityDataTable1);

            nametypecashdocCBox.Text = null;
            
            // Both dates default to today in the current culture's short format; okBtn_Click
            // parses them back with DateTime.TryParse under the same culture.
            datecashdocDTxtBox.TextValue = DateTime.Now.ToShortDateString();
            datepayDTxtBox.TextValue = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Checks that fields are filled, then parses and saves. A missing field, a failed parse or
        /// a failed save each ends in a message box; the form is not closed here.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            /*переменные для проведения документа*/
            double suma = 0; 
            DateTime dateDoc = DateTime.Now;
            DateTime datePay = DateTime.Now;
            string NDoc = string.Empty;
            int id_snu = 0; 
            // Overwritten by getIdTypeDoc whenever the filled-field check passes; outside that
            // branch it is never read.
            int typeDoc = 2;  
            string aboutDoc = string.Empty;

            string infoFromCreateDoc = string.Empty;
            bool isCorrectParse = true;
            /*парсим сумму */
            bool isTryParseSuma = double.TryParse(sumaTxtBox.Text, out suma);
            
            if (!string.IsNullOrEmpty(datepayDTxtBox.TextValue) &&
                !string.IsNullOrEmpty(datecashdocDTxtBox.TextValue) &&
                !string.IsNullOrEmpty(codesnuCBox.Text) &&
                !string.IsNullOrEmpty(ncashdocTxtBox.Text) &&
                !string.IsNullOrEmpty(aboutcashdocTxtBox.Text) &&
                !string.IsNullOrEmpty(nametypecashdocCBox.Text))
            {

                // The &= operator does not short-circuit, so every parse runs and every out value
                // is assigned; the flag stays true only if all succeed.
                isCorrectParse = DateTime.TryParse(datecashdocDTxtBox.TextValue, out dateDoc);
                isCorrectParse &= DateTime.TryParse(datepayDTxtBox.TextValue, out datePay);
                isCorrectParse &= getIdSnu(ref  codesnuCBox, out id_snu);
                isCorrectParse &= getIdTypeDoc(ref nametypecashdocCBox, out typeDoc);
                // This cannot fail here, because ncashdocTxtBox was already checked to be
                // non-empty.
                isCorrectParse &= getNDoc(ncashdocTxtBox.Text, out NDoc);
                aboutDoc = aboutcashdocTxtBox.Text;




                if (isTryParseSuma && isCorrectParse)
                {
                    string createDocFromCashDoc = string.Empty;
                    string id_paycashdoc = string.Empty;

                    // A true result means the CASHDOC and CASHDOCDET rows were saved; whether the
                    // posting succeeded shows only in infoFromCreateDoc.
                    if (!insertDataToCashDoc(suma, dateDoc, datePay, NDoc, id_snu,
                        aboutDoc, typeDoc, out id_paycashdoc, 
                        ref infoFromCreateDoc))
                    { MessageBox.Show("Документ не сохранился!"); }
                    else
                    {
                        // For example, sum "100" with posting ticked and successful shows
                        // "Документ на сумму 100  Сохранен  и проведен .".
                        MessageBox.Show("Документ на сумму "+sumaTxtBox.Text+" "+infoFromCreateDoc+".");
                    }

                }
                else
                {
                    infoFromCreateDoc = infoFromCreateDoc + " Некорректно введена сумма! ";
                    MessageBox.Show ("Введите корректно сумму или некорректно заполнены реквизиты Документа!");
                }

            }
            else
            { MessageBox.Show("Не заполненены реквизиты Документа!"); }

        }

        /// <summary>
        /// Copies a non-empty value and returns true; for null or "" it returns false with an empty
        /// number.
        /// </summary>
        private bool getNDoc(string value, out string nDoc)
        {
            bool resultOperation = true;
            if (!string.IsNullOrEmpty(value))
            {
                nDoc = value;
                resultOperation = true;
            }
            else
            {
                nDoc = string.Empty;
                resultOperation = false;
            }
            return resultOperation;
        }

        /// <summary>
        /// Reads the selected row's ID_TYPECASHDOC as text and parses it. Only ids above zero count
        /// as success: "3" gives true and 3, while "" or "0" gives false and 0. The TryParse result
        /// is replaced by the &gt; 0 test.
        /// </summary>
        private bool getIdTypeDoc(ref ExtendedComboBox.ExtendedComboBox nametypecashdocCBox, out int typeDoc)
        {
            bool resultOperation = true;
            int type = 0;
            ComboBox comboBox = nametypecashdocCBox.getComboBox();
            resultOperation = int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox, 
                                            "ID_TYPECASHDOC"), out type);
            if (type > 0) { resultOperation = true; }
            else { resultOperation = false; }
            typeDoc = type;
            return resultOperation;
        }

        /// <summary>
        /// Same rule as getIdTypeDoc, applied to the ID_SNU column of the code combo box.
        /// </summary>
        private bool getIdSnu(ref ExtendedComboBox.ExtendedComboBox codesnuCBox, out int id_snu)
        {
            bool resultOperation = true;
            int id_code_snu = 0;
            ComboBox comboBox = codesnuCBox.getComboBox();
            resultOperation = int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox, 
                                            "ID_SNU"), out id_code_snu);
            if(id_code_snu >0) { resultOperation = true; }
            else { resultOperation = false; }
            id_snu = id_code_snu;
            return resultOperation;
        }

        /*метод добавляет в кассовый документ и в строку кассового документа 
         реквизиты для платежа */
        private bool insertDataToCashDoc(double suma, DateTime dateDoc, DateTime datePay,
            string Ndoc, int id_snu, string aboutDoc, int typeDoc,
            out string id_paycashdoc, ref string infoFromCreateDoc)
        {
            // Each stage below runs only if the previous one succeeded: a failed CASHDOC save
            // skips the detail row, and a failed detail save skips posting.
            bool resultOperation = true;
            int id_snu_foCashDocDet = 0;
            ComboBox comboBox = codesnuCBox.getComboBox();
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref comboBox, 
                                            "ID_SNU"), out id_snu_foCashDocDet);

            // The new row's id is read before saving; the reload, the detail row, the ONCECH row
            // and the RECINDICATION update all use this value as the document key.
            DataModel dmForCashDoc = base.getEmptyDataModelForTable("CASHDOC");
            int rowPositionCashDoc = dmForCashDoc.InsertEmptyRow();
            DataRow rowForCashDoc = dmForCashDoc.getRow(rowPositionCashDoc);
            string id_docCashDoc = rowForCashDoc[dmForCashDoc.TableIdFieldName].ToString();
            id_paycashdoc = id_docCashDoc;

            // Dates are written as short-date strings in the current culture, not as DateTime
            // values.
            rowForCashDoc["DATECASHDOC"] = dateDoc.ToShortDateString();
            rowForCashDoc["DATEPAY"] = datePay.ToShortDateString();
            rowForCashDoc["NCASHDOC"] = Ndoc;
            rowForCashDoc["ID_SNU"] = id_snu;
            rowForCashDoc["ABOUTCASHDOC"] = aboutDoc;
            rowForCashDoc["ID_TYPECASHDOC"] = typeDoc;
            // USER_ID and MODEL_ID are fixed at 1. RECINDICATION starts at "0" and is set to "1"
            // by setStateHoldingCashDoc only after a successful posting.
            rowForCashDoc["USER_ID"] = 1;
            rowForCashDoc["MODEL_ID"] = 1;
            rowForCashDoc["RECINDICATION"] = "0";

            try
            {
                // Any exception in the insert or apply step is discarded; only the flag and the
                // appended message record the failure.
                dmForCashDoc.UpdateData(UpdateType.INSERT);
                dmForCashDoc.ApplyChanges();
                infoFromCreateDoc = " Сохранен ";
            }
            catch { resultOperation = false; infoFromCreateDoc = infoFromCreateDoc + " Не сохранен "; }

            if (resultOperation)
            {

                List<string> nameDependedModels = new List<string>();
                nameDependedModels.Add("CASHDOCDET");

                // Reloads the saved document by its id together with CASHDOCDET, so the detail row
                // is created inside that dependent model.
                DataModel data = this.openSelectFunctions.getDataModelWithDependedModelsForTable("CASHDOC",
                    nameDependedModels, id_docCashDoc);

                DataModel cashDocDet = data.getDependedModel("CASHDOCDET");

                int rowPositionInCashDocDet = cashDocDet.InsertEmptyRow();
                DataRow rowForCashDocDet = cashDocDet.getRow(rowPositionInCashDocDet);

             
                rowForCashDocDet["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
                // The amount is converted with the current culture's separator here, while
                // holdingPay swaps a comma for a dot.
                rowForCashDocDet["AMOUNT"] = suma.ToString();
                rowForCashDocDet["USER_ID"] = 1;
                rowForCashDocDet["MODEL_ID"] = 1;

                try
                {
                    cashDocDet.UpdateData(UpdateType.INSERT);
                    cashDocDet.ApplyChanges();
                }
                catch { resultOperation = false; infoFromCreateDoc = infoFromCreateDoc + " Не сохранен "; }
                
                if (resultOperation)
                {
                    // Posting runs only when the checkbox is ticked. Its outcome changes only the
                    // message, not resultOperation, so the document is still reported as saved.
                    if (isHoldingPay.Checked)
                    {
                        if (holdingPay(id_paycashdoc, suma, id_snu, datePay))
                        { 
                            setStateHoldingCashDoc(id_paycashdoc, "1");
                            infoFromCreateDoc = infoFromCreateDoc + " и проведен "; 
                        }
                        else
                        {
                            setStateHoldingCashDoc(id_paycashdoc, "0");
                            infoFromCreateDoc = infoFromCreateDoc + " и Не проведен ";
                        }
                    }
                }


            }

            return resultOperation;
        }

        /// <summary>
        /// Writes RECINDICATION for one CASHDOC row on its own new connection and transaction,
        /// separate from the data models used above.
        /// </summary>
        private void setStateHoldingCashDoc(string id_paycashdoc,string setValue)
        {   
            ParamValues pv = new ParamValues();
            ParamValueInfo id_docparam = new ParamValueInfo("INTEGER", 0, id_paycashdoc);
            ParamValueInfo idUst = new ParamValueInfo("VARCHAR", 1, setValue);

            pv.Add("ID_DOC", id_docparam);
            pv.Add("RECINDICATION", idUst);

            System.Collections.ArrayList listConnect = new System.Collections.ArrayList();
            FbConnection fbConnectionConnect = new FbConnection();
            fbConnectionConnect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listConnect);

            StringBuilder sqlText = createSqlTextForSetHoldingFromCashdoc();

            // Open and BeginTransaction sit outside the try, so their exceptions reach the caller.
            // Inside the try, a false result or an exception leaves the update uncommitted, and
            // the caller is not told.
            fbConnectionConnect.Open();
            FbTransaction transaction = fbConnectionConnect.BeginTransaction();
            try
            {
                if (DataModel.executeModifySql(ref fbConnectionConnect, ref transaction,
                    sqlText.ToString(), ref pv))
                {
                    transaction.Commit();
                }

            }
            catch
            {
            }
            fbConnectionConnect.Close();
            // Close returns the connection to the pool, and ClearPool then empties that
            // connection's pool.
            FbConnection.ClearPool(fbConnectionConnect);
        }

        /// <summary>
        /// The parameter names here must match the keys ID_DOC and RECINDICATION added in
        /// setStateHoldingCashDoc.
        /// </summary>
        private StringBuilder createSqlTextForSetHoldingFromCashdoc()
        {
            return new StringBuilder(
                @" update CASHDOC " +
                @" set " +
                @" RECINDICATION=@RECINDICATION" +
                @" where ID_CASHDOC=@ID_DOC ");
        }

        /// <summary>
        /// Posts the payment as a one-off accrual row in ONCECH, linked back through ID_DOC and
        /// ID_TYPEDOC. Returns false when an exception is thrown or executeModifySql reports
        /// failure; nothing is committed in either case.
        /// </summary>
        private bool holdingPay(string id_paycashdoc, double suma, int id_snu,DateTime datePay)
        {
            // Uses the same pattern as setStateHoldingCashDoc: a new connection and transaction,
            // with a commit only when executeModifySql returns true.
            bool resultOperation = true;
            /*проведение платежа*/
           
            ParamValues sqlPV = new ParamValues();
            ParamValueInfo id_docparam = new ParamValueInfo("INTEGER", 0, id_paycashdoc);
            // ID_TYPEDOC is always sent as 2, whatever typeDoc the user picked.
            ParamValueInfo id_typedocparam = new ParamValueInfo("INTEGER",0, "2");
            ParamValueInfo id_snuparam = new ParamValueInfo("INTEGER", 0, id_snu.ToString());
            // Example: in a comma-decimal culture, 1500.5 becomes "1500,5" and then "1500.5"
            // before it is passed as the DOUBLE parameter.
            ParamValueInfo sumavparam = new ParamValueInfo("DOUBLE",0, suma.ToString().Replace(",","."));
            ParamValueInfo regdateparam = new ParamValueInfo("DATE", 0,datePay.ToShortDateString());
            ParamValueInfo user_idparam = new ParamValueInfo("INTEGER", 0, "1");
            // MODEL_ID comes from this form instance's GetHashCode, not the fixed 1 used for the
            // CASHDOC and CASHDOCDET rows.
            ParamValueInfo model_idparam = new ParamValueInfo("INTEGER", 0, this.GetHashCode().ToString());
            ParamValueInfo id_sotrudnikparam = new ParamValueInfo("INTEGER", 0, this.ID_SOTRUDNIK);

            // The ONCECH row is written with RECINDICATION "1", while the CASHDOC row was written
            // with "0".
            ParamValueInfo id_recindicationoncechparam = new ParamValueInfo("VARCHAR", 1, "1");

            // Keys must match the @names in createSqlTextForAddDataToOncechFromCashdoc; a missing
            // or misspelled key leaves its placeholder unbound.
            sqlPV.Add("ID_DOC", id_docparam);
            sqlPV.Add("ID_TYPEDOC", id_typedocparam);
            sqlPV.Add("ID_SNU", id_snuparam);
            sqlPV.Add("SUMAVALUE", sumavparam);
            sqlPV.Add("REGISTRDATE", regdateparam);
            sqlPV.Add("USER_ID", user_idparam);
            sqlPV.Add("MODEL_ID", model_idparam);
            sqlPV.Add("ID_SOTRUDNIK", id_sotrudnikparam);
            sqlPV.Add("RECINDICATION", id_recindicationoncechparam);
             
            
            System.Collections.ArrayList listConnect = new System.Collections.ArrayList();
            FbConnection fbConnectionConnect = new FbConnection();
            fbConnectionConnect = managerCoordination.getManagerConnectionSystem().getNewConnection(ref listConnect);

            StringBuilder sqlText = createSqlTextForAddDataToOncechFromCashdoc();

            // As in setStateHoldingCashDoc, exceptions from Open or BeginTransaction are not
            // caught and propagate up through insertDataToCashDoc to okBtn_Click.
            fbConnectionConnect.Open();
            FbTransaction transaction = fbConnectionConnect.BeginTransaction();
            try
            {
                if (DataModel.executeModifySql(ref fbConnectionConnect, ref transaction,
                    sqlText.ToString(), ref sqlPV))
                {
                    transaction.Commit();
                    resultOperation = true;
                }
                else { resultOperation = false; }

            }
            catch { resultOperation = false; }
            // The connection is closed on both success and failure; a transaction that was not
            // committed is never committed.
            fbConnectionConnect.Close();
            FbConnection.ClearPool(fbConnectionConnect);
            return resultOperation;

        }

        /// <summary>
        /// Columns and values are matched by position; the nine names in each list must stay in the
        /// same order.
        /// </summary>
        private StringBuilder createSqlTextForAddDataToOncechFromCashdoc()
        {
            return new StringBuilder(
                @"insert into ONCECH " +
                @" (ID_SOTRUDNIK, ID_SNU, SUMAVALUE, REGISTRDATE, " +
                @"  RECINDICATION, USER_ID, MODEL_ID, " +
                @"  ID_DOC, ID_TYPEDOC " +
                @" ) " +
                @" values " +
                @" ( @ID_SOTRUDNIK, @ID_SNU, @SUMAVALUE, @REGISTRDATE, " +
                @" @RECINDICATION, @USER_ID, @MODEL_ID, " +
                @" @ID_DOC, @ID_TYPEDOC )"
                );

        }

        /// <summary>
        /// Frees the designer container's components before the base form releases its own
        /// resources.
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
        /// Designer layout. buttonsPanel, workPanel and okBtn come from the base form. The only
        /// event wired here is okBtn.Click to okBtn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.sumaLbl = new System.Windows.Forms.Label();
            this.sumaTxtBox = new System.Windows.Forms.TextBox();
            this.newDocOptionsGBox = new System.Windows.Forms.GroupBox();
            this.aboutcashdocTxtBox = new System.Windows.Forms.TextBox();
            this.asgmtLbl = new System.Windows.Forms.Label();
            this.ncashdocTxtBox = new System.Windows.Forms.TextBox();
            this.datecashdocDTxtBox = new DateTextBox.DateTextBox();
            this.datepayDTxtBox = new DateTextBox.DateTextBox();
            this.typeDocPayLbl = new System.Windows.Forms.Label();
            this.codeNUPayLbl = new System.Windows.Forms.Label();
            this.datePayLbl = new System.Windows.Forms.Label();
            this.dateDocLbl = new System.Windows.Forms.Label();
            this.nDocLbl = new System.Windows.Forms.Label();
            this.isCreateNewCashDocRBtn = new System.Windows.Forms.RadioButton();
            this.isAddSumInCashDocRBtn = new System.Windows.Forms.RadioButton();
            this.oldDocOptionsGBox = new System.Windows.Forms.GroupBox();
            this.nOldDocLbl = new System.Windows.Forms.Label();
            this.nOldDocBTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.isHoldingPay = new System.Windows.Forms.CheckBox();
            this.codesnuCBox = new ExtendedComboBox.ExtendedComboBox();
            this.nametypecashdocCBox = new ExtendedComboBox.ExtendedComboBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.newDocOptionsGBox.SuspendLayout();
            this.oldDocOptionsGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.oldDocOptionsGBox);
            this.workPanel.Controls.Add(this.isAddSumInCashDocRBtn);
            this.workPanel.Controls.Add(this.isCreateNewCashDocRBtn);
            this.workPanel.Controls.Add(this.newDocOptionsGBox);
            this.workPanel.Controls.Add(this.sumaTxtBox);
            this.workPanel.Controls.Add(this.sumaLbl);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // sumaLbl
            // 
            this.sumaLbl.AutoSize = true;
            this.sumaLbl.Location = new System.Drawing.Point(16, 9);
            this.sumaLbl.Name = "sumaLbl";
            this.sumaLbl.Size = new System.Drawing.Size(56, 18);
            this.sumaLbl.TabIndex = 0;
            this.sumaLbl.Text = "Сумма";
            // 
            // sumaTxtBox
            // 
            this.sumaTxtBox.Location = new System.Drawing.Point(87, 6);
            this.sumaTxtBox.Name = "sumaTxtBox";
            this.sumaTxtBox.Size = new System.Drawing.Size(100, 24);
            this.sumaTxtBox.TabIndex = 1;
            // 
            // newDocOptionsGBox
            // 
            this.newDocOptionsGBox.Controls.Add(this.nametypecashdocCBox);
            this.newDocOptionsGBox.Controls.Add(this.codesnuCBox);
            this.newDocOptionsGBox.Controls.Add(this.isHoldingPay);
            this.newDocOptionsGBox.Controls.Add(this.aboutcashdocTxtBox);
            this.newDocOptionsGBox.Controls.Add(this.asgmtLbl);
            this.newDocOptionsGBox.Controls.Add(this.ncashdocTxtBox);
            this.newDocOptionsGBox.Controls.Add(this.datecashdocDTxtBox);
            this.newDocOptionsGBox.Controls.Add(this.datepayDTxtBox);
            this.newDocOptionsGBox.Controls.Add(this.typeDocPayLbl);
            this.newDocOptionsGBox.Controls.Add(this.codeNUPayLbl);
            this.newDocOptionsGBox.Controls.Add(this.datePayLbl);
            this.newDocOptionsGBox.Controls.Add(this.dateDocLbl);
            this.newDocOptionsGBox.Controls.Add(this.nDocLbl);
            this.newDocOptionsGBox.Location = new System.Drawing.Point(12, 64);
            this.newDocOptionsGBox.Name = "newDocOptionsGBox";
            this.newDocOptionsGBox.Size = new System.Drawing.Size(483, 209);
            this.newDocOptionsGBox.TabIndex = 3;
            this.newDocOptionsGBox.TabStop = false;
            this.newDocOptionsGBox.Text = "Реквизиты платежного документа";
            // 
            // aboutcashdocTxtBox
            // 
            this.aboutcashdocTxtBox.Location = new System.Drawing.Point(215, 127);
            this.aboutcashdocTxtBox.Name = "aboutcashdocTxtBox";
            this.aboutcashdocTxtBox.Size = new System.Drawing.Size(259, 24);
            this.aboutcashdocTxtBox.TabIndex = 39;
            // 
            // asgmtLbl
            // 
            this.asgmtLbl.AutoSize = true;
            this.asgmtLbl.Location = new System.Drawing.Point(10, 130);
            this.asgmtLbl.Name = "asgmtLbl";
            this.asgmtLbl.Size = new System.Drawing.Size(154, 18);
            this.asgmtLbl.TabIndex = 38;
            this.asgmtLbl.Text = "Назначение платежа";
            // 
            // ncashdocTxtBox
            // 
            this.ncashdocTxtBox.Location = new System.Drawing.Point(135, 20);
            this.ncashdocTxtBox.Name = "ncashdocTxtBox";
            this.ncashdocTxtBox.Size = new System.Drawing.Size(99, 24);
            this.ncashdocTxtBox.TabIndex = 37;
            // 
            // datecashdocDTxtBox
            // 
            this.datecashdocDTxtBox.AutoSize = true;
            this.datecashdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datecashdocDTxtBox.Location = new System.Drawing.Point(131, 42);
            this.datecashdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datecashdocDTxtBox.Name = "datecashdocDTxtBox";
            this.datecashdocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datecashdocDTxtBox.TabIndex = 36;
            this.datecashdocDTxtBox.TextValue = "";
            // 
            // datepayDTxtBox
            // 
            this.datepayDTxtBox.AutoSize = true;
            this.datepayDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datepayDTxtBox.Location = new System.Drawing.Point(131, 68);
            this.datepayDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datepayDTxtBox.Name = "datepayDTxtBox";
            this.datepayDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datepayDTxtBox.TabIndex = 35;
            this.datepayDTxtBox.TextValue = "";
            // 
            // typeDocPayLbl
            // 
            this.typeDocPayLbl.AutoSize = true;
            this.typeDocPayLbl.Location = new System.Drawing.Point(10, 157);
            this.typeDocPayLbl.Name = "typeDocPayLbl";
            this.typeDocPayLbl.Size = new System.Drawing.Size(199, 18);
            this.typeDocPayLbl.TabIndex = 32;
            this.typeDocPayLbl.Text = "Тип платежного документа";
            // 
            // codeNUPayLbl
            // 
            this.codeNUPayLbl.AutoSize = true;
            this.codeNUPayLbl.Location = new System.Drawing.Point(10, 104);
            this.codeNUPayLbl.Name = "codeNUPayLbl";
            this.codeNUPayLbl.Size = new System.Drawing.Size(63, 18);
            this.codeNUPayLbl.TabIndex = 31;
            this.codeNUPayLbl.Text = "код Н/У";
            // 
            // datePayLbl
            // 
            this.datePayLbl.AutoSize = true;
            this.datePayLbl.Location = new System.Drawing.Point(10, 75);
            this.datePayLbl.Name = "datePayLbl";
            this.datePayLbl.Size = new System.Drawing.Size(109, 18);
            this.datePayLbl.TabIndex = 30;
            this.datePayLbl.Text = "Дата выплаты";
            // 
            // dateDocLbl
            // 
            this.dateDocLbl.AutoSize = true;
            this.dateDocLbl.Location = new System.Drawing.Point(10, 50);
            this.dateDocLbl.Name = "dateDocLbl";
            this.dateDocLbl.Size = new System.Drawing.Size(122, 18);
            this.dateDocLbl.TabIndex = 29;
            this.dateDocLbl.Text = "Дата документа";
            // 
            // nDocLbl
            // 
            this.nDocLbl.AutoSize = true;
            this.nDocLbl.Location = new System.Drawing.Point(10, 20);
            this.nDocLbl.Name = "nDocLbl";
            this.nDocLbl.Size = new System.Drawing.Size(105, 18);
            this.nDocLbl.TabIndex = 28;
            this.nDocLbl.Text = "№ Документа";
            // 
            // isCreateNewCashDocRBtn
            // 
            this.isCreateNewCashDocRBtn.AutoSize = true;
            this.isCreateNewCashDocRBtn.Checked = true;
            this.isCreateNewCashDocRBtn.Location = new System.Drawing.Point(19, 41);
            this.isCreateNewCashDocRBtn.Name = "isCreateNewCashDocRBtn";
            this.isCreateNewCashDocRBtn.Size = new System.Drawing.Size(205, 22);
            this.isCreateNewCashDocRBtn.TabIndex = 4;
            this.isCreateNewCashDocRBtn.TabStop = true;
            this.isCreateNewCashDocRBtn.Text = "Создать новый документ";
            this.isCreateNewCashDocRBtn.UseVisualStyleBackColor = true;
            // 
            // isAddSumInCashDocRBtn
            // 
            this.isAddSumInCashDocRBtn.AutoSize = true;
            this.isAddSumInCashDocRBtn.Enabled = false;
            this.isAddSumInCashDocRBtn.Location = new System.Drawing.Point(511, 41);
            this.isAddSumInCashDocRBtn.Name = "isAddSumInCashDocRBtn";
            this.isAddSumInCashDocRBtn.Size = new System.Drawing.Size(226, 22);
            this.isAddSumInCashDocRBtn.TabIndex = 5;
            this.isAddSumInCashDocRBtn.Text = "Добавить сумму в документ";
            this.isAddSumInCashDocRBtn.UseVisualStyleBackColor = true;
            // 
            // oldDocOptionsGBox
            // 
            this.oldDocOptionsGBox.Controls.Add(this.nOldDocBTxtBox);
            this.oldDocOptionsGBox.Controls.Add(this.nOldDocLbl);
            this.oldDocOptionsGBox.Enabled = false;
            this.oldDocOptionsGBox.Location = new System.Drawing.Point(504, 64);
            this.oldDocOptionsGBox.Name = "oldDocOptionsGBox";
            this.oldDocOptionsGBox.Size = new System.Drawing.Size(316, 209);
            this.oldDocOptionsGBox.TabIndex = 6;
            this.oldDocOptionsGBox.TabStop = false;
            this.oldDocOptionsGBox.Text = "Реквизиты платежного документа";
            // 
            // nOldDocLbl
            // 
            this.nOldDocLbl.AutoSize = true;
            this.nOldDocLbl.Location = new System.Drawing.Point(6, 26);
            this.nOldDocLbl.Name = "nOldDocLbl";
            this.nOldDocLbl.Size = new System.Drawing.Size(105, 18);
            this.nOldDocLbl.TabIndex = 38;
            this.nOldDocLbl.Text = "№ Документа";
            // 
            // nOldDocBTxtBox
            // 
            this.nOldDocBTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nOldDocBTxtBox.Location = new System.Drawing.Point(113, 23);
            this.nOldDocBTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nOldDocBTxtBox.Name = "nOldDocBTxtBox";
            this.nOldDocBTxtBox.ReadOnly = false;
            this.nOldDocBTxtBox.Size = new System.Drawing.Size(189, 26);
            this.nOldDocBTxtBox.TabIndex = 39;
            this.nOldDocBTxtBox.TextValue = "";
            // 
            // isHoldingPay
            // 
            this.isHoldingPay.AutoSize = true;
            this.isHoldingPay.Location = new System.Drawing.Point(13, 181);
            this.isHoldingPay.Name = "isHoldingPay";
            this.isHoldingPay.Size = new System.Drawing.Size(156, 22);
            this.isHoldingPay.TabIndex = 40;
            this.isHoldingPay.Text = "Провести выплату";
            this.isHoldingPay.UseVisualStyleBackColor = true;
            // 
            // codesnuCBox
            // 
            this.codesnuCBox.DataSource = null;
            this.codesnuCBox.DisplayMember = "";
            this.codesnuCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesnuCBox.Location = new System.Drawing.Point(135, 98);
            this.codesnuCBox.Margin = new System.Windows.Forms.Padding(4);
            this.codesnuCBox.Name = "codesnuCBox";
            this.codesnuCBox.SelectedItem = null;
            this.codesnuCBox.SelectedValue = null;
            this.codesnuCBox.ShowAddBtn = false;
            this.codesnuCBox.Size = new System.Drawing.Size(136, 26);
            this.codesnuCBox.TabIndex = 54;
            this.codesnuCBox.ValueMember = "";
            // 
            // nametypecashdocCBox
            // 
            this.nametypecashdocCBox.DataSource = null;
            this.nametypecashdocCBox.DisplayMember = "";
            this.nametypecashdocCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nametypecashdocCBox.Location = new System.Drawing.Point(215, 152);
            this.nametypecashdocCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypecashdocCBox.Name = "nametypecashdocCBox";
            this.nametypecashdocCBox.SelectedItem = null;
            this.nametypecashdocCBox.SelectedValue = null;
            this.nametypecashdocCBox.ShowAddBtn = false;
            this.nametypecashdocCBox.Size = new System.Drawing.Size(259, 26);
            this.nametypecashdocCBox.TabIndex = 55;
            this.nametypecashdocCBox.ValueMember = "";
            // 
            // CreateCashDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "CreateCashDocForm";
            this.Text = "Провести выплату";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.newDocOptionsGBox.ResumeLayout(false);
            this.newDocOptionsGBox.PerformLayout();
            this.oldDocOptionsGBox.ResumeLayout(false);
            this.oldDocOptionsGBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The controls below are created and placed in InitializeComponent.
        /// </summary>
        private Label sumaLbl;
        private TextBox sumaTxtBox;
        private GroupBox newDocOptionsGBox;
        private TextBox aboutcashdocTxtBox;
        private Label asgmtLbl;
        private TextBox ncashdocTxtBox;
        private DateTextBox.DateTextBox datecashdocDTxtBox;
        private DateTextBox.DateTextBox datepayDTxtBox;
        private Label typeDocPayLbl;
        private Label codeNUPayLbl;
        private Label datePayLbl;
        private Label dateDocLbl;
        private Label nDocLbl;
        private RadioButton isCreateNewCashDocRBtn;
        private RadioButton isAddSumInCashDocRBtn;
        private GroupBox oldDocOptionsGBox;
        private TextBoxWithButton.TextBoxWithButton nOldDocBTxtBox;
        private Label nOldDocLbl;
        /// <summary>
        /// Read only in insertDataToCashDoc, where it decides whether the payment is posted to
        /// ONCECH.
        /// </summary>
        private CheckBox isHoldingPay;
        /// <summary>
        /// Bound to SNU in setDufaultValueFrimControls; its selected ID_SNU is read by getIdSnu and
        /// insertDataToCashDoc.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox codesnuCBox;
        /// <summary>
        /// Bound to TYPECASHDOC; its selected ID_TYPECASHDOC becomes CASHDOC.ID_TYPECASHDOC but not
        /// ONCECH.ID_TYPEDOC.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox nametypecashdocCBox;

        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion
    }
}
