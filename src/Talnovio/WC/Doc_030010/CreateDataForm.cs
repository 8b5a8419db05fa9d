/*
 * Lets the user pick a hiring period and fills a notice's detail lines from employee hiring
 * records. The constructor stores the notice id and the shared DataModel, sets the period from the
 * first day of the current month to today, and wires okBtn. On OK, the period is parsed and old
 * lines are deleted if the user asked for that, after which the model is reloaded. Hiring records
 * are then read in name order, and each one inside the period becomes a model row that is inserted
 * and applied. The static deleteDataFromDetail uses its own connection and transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Doc_030010
{
    /// <summary>
    /// Fills the lines (DOC_030010_DET) of a J3001001 notice with the employees hired in a period,
    /// taken from the hiring records that the recruitment window writes to PERSON_INFO_SOTRUDNIK.
    /// </summary>
    public class CreateDataForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// ID_TYPE_PERSON_INFO of the hiring records (PERSON_INFO_VALUE1 begin of work,
        /// PERSON_INFO_VALUE3 order number, PERSON_INFO_VALUE5 order date).
        /// </summary>
        private const string ID_TYPE_PERSON_INFO_HIRING = "1";

        /// <summary>
        /// Id of the notice whose detail lines are deleted when the list is rebuilt.
        /// </summary>
        private string ID_DOC;
        /// <summary>
        /// Model of the detail table. Rows are inserted through it, and its IdMainTable supplies
        /// the parent id written into each line.
        /// </summary>
        private DataModel DM;

        private Label beginDateLbl;
        private DateTextBox.DateTextBox beginDateDTxtBox;
        private Label endDateLbl;
        private DateTextBox.DateTextBox endDateDTxtBox;
        private CheckBox deleteOldDataChBox;
        private Label sotrudnikLbl;
        private System.ComponentModel.IContainer components = null;

        public CreateDataForm()
        {
            InitializeComponent();
        }

        public CreateDataForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys,
                              string id_doc, ref DataModel dm)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            ID_DOC = id_doc;
            DM = dm;

            DateTime today = DateTime.Today;
            // Both bounds are written in the current culture's short date format, so the
            // DateTime.TryParse calls in okBtn_Click can read them back.
            beginDateDTxtBox.TextValue = new DateTime(today.Year, today.Month, 1).ToShortDateString();
            endDateDTxtBox.TextValue = today.ToShortDateString();
            // The handler is attached only in this constructor, so a form built with the
            // parameterless constructor has no generating action on OK.
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            DateTime beginDate;
            DateTime endDate;
            // If either box fails to parse, the run stops before any delete or insert.
            if (!DateTime.TryParse(beginDateDTxtBox.TextValue, out beginDate) ||
                !DateTime.TryParse(endDateDTxtBox.TextValue, out endDate))
            {
                MessageBox.Show("Вкажіть період прийняття на роботу.");
                return;
            }
            ManagerConnection.ManagerConnectionSystem connectSys = managerCoordination.getManagerConnectionSystem();
            // Deleting and then reloading means the model no longer holds the removed lines before
            // new ones are appended.
            if (deleteOldDataChBox.Checked)
            {
                deleteDataFromDetail(ID_DOC, connectSys);
                DM.reLoadData();
            }

            ArrayList errors = new ArrayList();
            FbConnection connection = connectSys.getNewConnection(ref errors);
            ParamValues paramValues = new ParamValues();
            // The query selects only hiring-type records. The period filter is applied in the loop
            // below because the begin-of-work value is read as text from PERSON_INFO_VALUE1.
            paramValues.Add("ID_TYPE_PERSON_INFO", new ParamValueInfo("INTEGER", 0, ID_TYPE_PERSON_INFO_HIRING));
            string sqlText = "select s.ID_SOTRUDNIK, s.FIO, s.IDCODE, p.PERSON_INFO_VALUE1, p.PERSON_INFO_VALUE3, p.PERSON_INFO_VALUE5 " +
                             "from PERSON_INFO_SOTRUDNIK p join SOTRUDNIK s on s.ID_SOTRUDNIK = p.ID_SOTRUDNIK " +
                             "where p.ID_TYPE_PERSON_INFO = @ID_TYPE_PERSON_INFO order by s.FIO";
            FbDataReader reader;
            try
            {
                if (DataModel.configReaderForSelect(connection, sqlText, ref paramValues, out reader) && reader != null)
                {
                    while (reader.Read())
                    {
                        // Both bounds are inclusive, so a begin of work equal to beginDate or
                        // endDate is kept. Values that do not parse as dates are skipped.
                        DateTime beginWork;
                        if (!DateTime.TryParse(reader["PERSON_INFO_VALUE1"].ToString(), out beginWork) ||
                            beginWork < beginDate || beginWork > endDate)
                            continue;
                        sotrudnikLbl.Text = reader["FIO"].ToString();
                        // Refresh repaints the label at once, so the current name shows while the
                        // loop keeps the UI thread busy.
                        sotrudnikLbl.Refresh();

                        string[] fio = reader["FIO"].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // The model id is set to this form's hash code before each insert.
                        DM.setDataModelId(GetHashCode().ToString());
                        int newRow = DM.InsertEmptyRow();
                        DataRow row = DM.getRow(newRow);
                        row["ID_DOC_030010"] = DM.IdMainTable;
                        row["INN_EMPLOYEE"] = reader["IDCODE"].ToString();
                        row["F_EMPLOYEE"] = fio.Length > 0 ? fio[0] : string.Empty;
                        row["I_EMPLOYEE"] = fio.Length > 1 ? fio[1] : string.Empty;
                        row["O_EMPLOYEE"] = fio.Length > 2 ? fio[2] : string.Empty;
                        row["N_NAKAZ"] = reader["PERSON_INFO_VALUE3"].ToString();
                        DateTime dNakaz;
                        // D_NAKAZ is assigned only when the order date parses. Otherwise the field
                        // keeps whatever InsertEmptyRow gave it.
                        if (DateTime.TryParse(reader["PERSON_INFO_VALUE5"].ToString(), out dNakaz))
                            row["D_NAKAZ"] = dNakaz;
                        row["D_BEGIN_WORK"] = beginWork;
                        row["USER_ID"] = "1";
                        row["MODEL_ID"] = "1";
                        // Each matching record is inserted and applied as soon as it is read, not
                        // collected into one batch at the end.
                        DM.UpdateData(UpdateType.INSERT);
                        DM.ApplyChanges();
                    }
                    reader.Close();
                }
            }
            finally
            {
                // This runs even if reading throws. ClearPool then drops the pooled connections
                // that share this connection's string.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
        }

        /// <summary>
        /// Deletes every line of the notice with the given id.
        /// </summary>
        public static void deleteDataFromDetail(string id, ManagerConnection.ManagerConnectionSystem connectSys)
        {
            // The id string is sent as an INTEGER parameter, so it must be numeric text.
            ParamValues paramValues = new ParamValues();
            paramValues.Add("ID_DOC_030010", new ParamValueInfo("INTEGER", 0, id));
            ArrayList errors = new ArrayList();
            FbConnection connection = connectSys.getNewConnection(ref errors);
            connection.Open();
            FbTransaction transaction = connection.BeginTransaction();
            if (DataModel.executeModifySql(ref connection, ref transaction,
                                           "delete from DOC_030010_DET where ID_DOC_030010 = @ID_DOC_030010", ref paramValues))
            {
                // The commit happens only when executeModifySql reports success. Otherwise the
                // transaction is not committed and the connection is closed.
                transaction.Commit();
            }
            connection.Close();
            FbConnection.ClearPool(connection);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.beginDateLbl = new System.Windows.Forms.Label();
            this.beginDateDTxtBox = new DateTextBox.DateTextBox();
            this.endDateLbl = new System.Windows.Forms.Label();
            this.endDateDTxtBox = new DateTextBox.DateTextBox();
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 130);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.beginDateLbl);
            this.workPanel.Controls.Add(this.beginDateDTxtBox);
            this.workPanel.Controls.Add(this.endDateLbl);
            this.workPanel.Controls.Add(this.endDateDTxtBox);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Size = new System.Drawing.Size(832, 130);
            // 
            // beginDateLbl
            // 
            this.beginDateLbl.AutoSize = true;
            this.beginDateLbl.Location = new System.Drawing.Point(12, 16);
            this.beginDateLbl.Name = "beginDateLbl";
            this.beginDateLbl.Text = "Прийняті на роботу з";
            // 
            // beginDateDTxtBox
            // 
            this.beginDateDTxtBox.Location = new System.Drawing.Point(200, 10);
            this.beginDateDTxtBox.Name = "beginDateDTxtBox";
            this.beginDateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginDateDTxtBox.TabIndex = 0;
            // 
            // endDateLbl
            // 
            this.endDateLbl.AutoSize = true;
            this.endDateLbl.Location = new System.Drawing.Point(320, 16);
            this.endDateLbl.Name = "endDateLbl";
            this.endDateLbl.Text = "по";
            // 
            // endDateDTxtBox
            // 
            this.endDateDTxtBox.Location = new System.Drawing.Point(360, 10);
            this.endDateDTxtBox.Name = "endDateDTxtBox";
            this.endDateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endDateDTxtBox.TabIndex = 1;
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(15, 55);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Text = "Сформувати список заново";
            this.deleteOldDataChBox.TabIndex = 2;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(12, 95);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Text = "";
            // 
            // CreateDataForm
            // 
            this.ClientSize = new System.Drawing.Size(832, 190);
            this.Name = "CreateDataForm";
            this.Text = "Створення списку прийнятих працівників";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
