/*
 * Dialog that loads the document date period stored in the Firebird table CURDATEDOC into two date
 * boxes and writes an edited period back. createWindow builds it when asked for REPORTNAME. The
 * constructor binds the controls, builds a report over reportManager and reportDataSet, and fills
 * both boxes through getCurDateDoc. Clicking OK runs doReportWork, which checks and parses both
 * texts, then calls updateCurDateDoc to write them in one transaction with the SQL from
 * createSqlTextForUpdateCurDateDoc. Each database step takes its own new connection from the
 * coordination manager, then closes it and clears its pool.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting;

using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.ChangeCurDateDoc
{
    public class ChangeCurDateDocForm : ForOneTableViewFilterBaseForm
    {

        /// <summary>
        /// Report built in the constructor from CalcZPForm.rst, using reportManager and
        /// reportDataSet under the data source name REPDS.
        /// </summary>
        private ReportCalcZPForm report;
        /// <summary>
        /// Name that createWindow compares against; only this exact text, case included, yields the
        /// form.
        /// </summary>
        public static string REPORTNAME = "CHANGE_CUR_DATE_DOC";

        /// <summary>
        /// End of the period; its text is parsed on OK and written to ECURDATEDOC.
        /// </summary>
        private DateTextBox.DateTextBox ecurdatedocDTxtBox;
        private Label ecurdatedocLbl;


        /// <summary>
        /// Start of the period; its text is parsed on OK and written to BCURDATEDOC.
        /// </summary>
        private DateTextBox.DateTextBox bcurdatedocDTxtBox;
        private Label bcurdatedocLbl;


        public DataSet reportDataSet;
        private ReportManager reportManager;
        private FileReportSlot fileReportSlot1;
        private System.ComponentModel.IContainer components = null;

        public ChangeCurDateDocForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // Controls must exist before they are bound to the filter model and before the stored
            // dates are put into the boxes below.
            this.InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();

            report = new ReportCalcZPForm(this.currentConnectionSystem(), fdm, "CalcZPForm.rst",
                    this.reportManager, "REPDS", this.reportDataSet, this);


            IOpenSelect openSelect = this.OpenSelectFunctions;

            ArrayList aList = new ArrayList();
            FbConnection myConnection = new FbConnection();
            // New connection used only for this read; getCurDateDoc closes it and clears its pool.
            myConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref aList);

            string BCurDateDoc;
            string ECurDateDoc;

            // Whatever texts come back are shown, even when the call reports failure; if no row
            // was read these are the defaults set in getCurDateDoc.
            ChangeCurDateDocForm.getCurDateDoc(out BCurDateDoc, out ECurDateDoc, myConnection);
            bcurdatedocDTxtBox.TextValue = BCurDateDoc;
            ecurdatedocDTxtBox.TextValue = ECurDateDoc;
        }

        /// <summary>
        /// Builds only the controls; no filter binding, report or stored dates are set up, and no
        /// connection is taken.
        /// </summary>
        public ChangeCurDateDocForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads BCURDATEDOC and ECURDATEDOC from CURDATEDOC as text. It shows a message and
        /// returns false when the query throws or when either value is empty. The connection is
        /// closed and its pool cleared in every case, so the caller cannot reuse it.
        /// </summary>
        public static bool getCurDateDoc(out string bCurDateDoc,  out string eCurDateDoc, FbConnection con)
        {
           bool result = true;

           string sqlTxt;
           FbDataReader aReader;

           ParamValues aValues;

           // These defaults remain when no row is read: DateTime.MinValue for the start and
           // DateTime.MaxValue for the end, each as a short date in the current culture, for
           // example 01.01.0001 and 31.12.9999 with a day.month.year format.
           DateTime Dtd = DateTime.MinValue;
           bCurDateDoc = Dtd.ToShortDateString();

           Dtd = DateTime.MaxValue;
           eCurDateDoc = Dtd.ToShortDateString();

           sqlTxt = "select * from CURDATEDOC";
           aValues = new ParamValues();

           try
           {

               if (Talnovio.DataModels.DataModel.configReaderForSelect(con, sqlTxt.ToString(), ref aValues, out aReader))
               {
                   if (aReader != null)
                       while (aReader.Read())
                       {
                           bCurDateDoc = aReader["BCURDATEDOC"].ToString();
                           eCurDateDoc = aReader["ECURDATEDOC"].ToString();
                       }
               }
           }
           catch
           {

               MessageBox.Show("Виникла помилка при отриманні поточної дати Документів!");
               result = false;

           }
           finally
           {
               con.Close();
               FbConnection.ClearPool(con);

           }

           // Also reached after an exception. The defaults are never empty, so an empty value here
           // comes from a NULL column, whose ToString gives an empty string.
           if  (string.IsNullOrEmpty(bCurDateDoc) || string.IsNullOrEmpty(eCurDateDoc))
           {
               MessageBox.Show("Відсутня інформація по поточній даті Документів!");
               result = false;

           }
           return result;

        }


        /// <summary>
        /// For REPORTNAME it builds a new form with a fresh CalcZPFormFilterModel; for any other
        /// name it returns null.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == ChangeCurDateDocForm.REPORTNAME)
            {

                FilterModel fdm = new CalcZPFormFilterModel();
                return new ChangeCurDateDocForm(fdm, param.managerCoordination, param.autorisationSys);

            }
            else
                return null;


        }

        private void okBtn_Click(object sender, EventArgs e)
        {

            doReportWork();
        }

        /// <summary>
        /// Writes the period only when both boxes have text and both texts parse. On success it
        /// shows the saved period and closes the form; otherwise the form stays open for
        /// correction.
        /// </summary>
        public override void doReportWork()
        {
            if (!String.IsNullOrEmpty(this.bcurdatedocDTxtBox.TextValue) && !String.IsNullOrEmpty(this.ecurdatedocDTxtBox.TextValue))
            {

                DateTime BDate;
                DateTime EDate;

                // Parsing uses the current culture. If either text does not parse, the user is
                // asked for the period and nothing is written.
                bool bParsed = DateTime.TryParse(this.bcurdatedocDTxtBox.TextValue, out BDate);
                bool eParsed = DateTime.TryParse(this.ecurdatedocDTxtBox.TextValue, out EDate);
                if (!bParsed || !eParsed)
                {
                    MessageBox.Show("Вкажіть період Документів!");
                    return;
                }

                // If an exception occurred, updateCurDateDoc has already shown its own message;
                // the form stays open on any failure.
                if (updateCurDateDoc(BDate, EDate))
                {

                        // The dates are shown as short dates in the current culture, not as the
                        // user typed them.
                        MessageBox.Show("Дата Документів - з " + BDate.ToShortDateString() + " по " + EDate.ToShortDateString() + "!");
                        this.Close();
                }
            }
            else {
                MessageBox.Show("Вкажіть період Документів!");
            }

        }

        /// <summary>
        /// Writes both dates to every row of CURDATEDOC in one transaction. Returns true only when
        /// the transaction was committed.
        /// </summary>
        private bool updateCurDateDoc(DateTime bDate, DateTime eDate)
        {
            bool result = false;

            ParamValues aValues = new ParamValues();

            // Dates are passed as text from DateTime.ToString, in the current culture and with the
            // time of day. The keys added below match the @ parameter names in the update SQL.
            ParamValueInfo curParamValue = new ParamValueInfo("DATE", 0, bDate.ToString());
            ParamValueInfo eurParamValue = new ParamValueInfo("DATE", 0, eDate.ToString());
            aValues.Add("BCURDATEDOC", curParamValue);
            aValues.Add("ECURDATEDOC", eurParamValue);


            ArrayList aList = new ArrayList();
            FbConnection myConnection = new FbConnection();
            myConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref aList);

            StringBuilder curUpdateSql = this.createSqlTextForUpdateCurDateDoc();

            // The connection has to be open before a transaction can begin on it.
            myConnection.Open();

            FbTransaction trans = myConnection.BeginTransaction();

            try
            {
                // The transaction is committed only on a true result; a false result without an
                // exception leaves result false and nothing committed.
                if (Talnovio.DataModels.DataModel.executeModifySql(ref myConnection, ref trans, curUpdateSql.ToString(), ref aValues))
                {

                    trans.Commit();
                    result = true;
                }
            }
            catch
            {

                MessageBox.Show("При зміні дати Документів виникла помилка!");
                trans.Rollback();
                result = false;

            }
            finally
            {
                myConnection.Close();
                FbConnection.ClearPool(myConnection);
            }

            return result;
        }

        private StringBuilder createSqlTextForUpdateCurDateDoc()
        {
            StringBuilder sqlText = new StringBuilder();


            // No WHERE clause, so every row of CURDATEDOC receives the same pair of dates.
            sqlText.Append(" update CURDATEDOC set BCURDATEDOC=@BCURDATEDOC, ECURDATEDOC=@ECURDATEDOC ");


            return sqlText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bcurdatedocDTxtBox = new DateTextBox.DateTextBox();
            this.bcurdatedocLbl = new System.Windows.Forms.Label();
            this.ecurdatedocDTxtBox = new DateTextBox.DateTextBox();
            this.ecurdatedocLbl = new System.Windows.Forms.Label();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 64);
            this.buttonsPanel.Size = new System.Drawing.Size(475, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.ecurdatedocDTxtBox);
            this.workPanel.Controls.Add(this.ecurdatedocLbl);
            this.workPanel.Controls.Add(this.bcurdatedocDTxtBox);
            this.workPanel.Controls.Add(this.bcurdatedocLbl);
            this.workPanel.Size = new System.Drawing.Size(475, 64);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(343, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(209, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // bcurdatedocDTxtBox
            // 
            this.bcurdatedocDTxtBox.AutoSize = true;
            this.bcurdatedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcurdatedocDTxtBox.Location = new System.Drawing.Point(76, 13);
            this.bcurdatedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bcurdatedocDTxtBox.Name = "bcurdatedocDTxtBox";
            this.bcurdatedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bcurdatedocDTxtBox.TabIndex = 3;
            this.bcurdatedocDTxtBox.TextValue = "";
            // 
            // bcurdatedocLbl
            // 
            this.bcurdatedocLbl.AutoSize = true;
            this.bcurdatedocLbl.Location = new System.Drawing.Point(16, 20);
            this.bcurdatedocLbl.Name = "bcurdatedocLbl";
            this.bcurdatedocLbl.Size = new System.Drawing.Size(58, 18);
            this.bcurdatedocLbl.TabIndex = 2;
            this.bcurdatedocLbl.Text = "С даты";
            // 
            // ecurdatedocDTxtBox
            // 
            this.ecurdatedocDTxtBox.AutoSize = true;
            this.ecurdatedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ecurdatedocDTxtBox.Location = new System.Drawing.Point(218, 13);
            this.ecurdatedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ecurdatedocDTxtBox.Name = "ecurdatedocDTxtBox";
            this.ecurdatedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.ecurdatedocDTxtBox.TabIndex = 5;
            this.ecurdatedocDTxtBox.TextValue = "";
            // 
            // ecurdatedocLbl
            // 
            this.ecurdatedocLbl.AutoSize = true;
            this.ecurdatedocLbl.Location = new System.Drawing.Point(186, 20);
            this.ecurdatedocLbl.Name = "ecurdatedocLbl";
            this.ecurdatedocLbl.Size = new System.Drawing.Size(25, 18);
            this.ecurdatedocLbl.TabIndex = 4;
            this.ecurdatedocLbl.Text = "по";
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\balance.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // ChangeCurDateDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 132);
            this.Name = "ChangeCurDateDocForm";
            this.Text = "Текущая дата Документов";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
