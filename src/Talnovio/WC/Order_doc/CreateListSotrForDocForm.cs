/*
 * Fills an order document's detail list with employees, optionally filtered by the department and
 * position picked in two combo boxes. The constructor binds both combo boxes to their lookup
 * tables and keeps the detail data model that new rows go into. On OK, the handler can first
 * delete the document's existing detail rows with a direct Firebird delete in its own transaction.
 * It then loads the filtered employees plus copies of the DEPARTMANTS and ESVTAX tables, and
 * inserts one detail row per employee. Each row is written and the model reloaded before the next,
 * while a label and progress bar show the current employee.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using ExtendedComboBox;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Order_doc
{
    public class CreateListSotrForDocForm : ForOneTableViewFilterBaseForm
    {
        private string ID_Doc;
        private DataModel detaildatamodel;

        private CheckBox deleteOldDataChBox;
        private ExtendedComboBox.ExtendedComboBox nameDepCBox;
        private Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private Label sotrudnikLbl;
        private ExtendedComboBox.ExtendedComboBox cBoxPositions;
        private Label lblPositions;
        private System.ComponentModel.IContainer components = null;

        public CreateListSotrForDocForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// dmdet is the caller's detail model; it is kept in detaildatamodel, and every row the OK
        /// handler inserts goes through it.
        /// </summary>
        public CreateListSotrForDocForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_doc, ref DataModel dmdet)
            :
            base(fdm, mcs, aSys)
        {
            InitializeComponent();

            formManager = new FormManager(this);

            isOkBtnClicked = true;

            // установка параметров для подразделения
            nameDepCBox.TextValueCursorEnable = true;
            ComboBox cBox = nameDepCBox.getComboBox();
            DataModel dm;
            DataTable dt;
            // Loads the DEPARTMANTS table into dm/dt and binds the combo box to show NAMEDEP and
            // return ID_DEPARTMANTS; clearing Text afterwards leaves no department chosen, so by
            // default the OK handler applies no department filter.
            OneTableViewBaseForms.DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBox, "NAMEDEP", "ID_DEPARTMANTS", dm, dt);
            nameDepCBox.Text = string.Empty;


            // установка параметров для должности
            cBoxPositions.TextValueCursorEnable = true;
            ComboBox cBoxPos = cBoxPositions.getComboBox();
            DataModel DM;
            DataTable DT;
            // Same binding for POSITIONS: NAMEPOSITIONS is shown and ID_POSITIONS returned, with
            // no position chosen initially.
            OneTableViewBaseForms.DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "POSITIONS", out DM, out DT);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxPos, "NAMEPOSITIONS", "ID_POSITIONS", DM, DT);
            cBoxPositions.Text = string.Empty;


            sotrudnikLbl.Visible = false;
            progressBar.Visible = false;

            ID_Doc = id_doc;
            detaildatamodel = dmdet;
        }

        /// <summary>
        /// получение id для фильтра
        /// </summary>
        /// <returns></returns>
        private string getIdDep()
        {
            string res = "0";
            // получение id по имени Департамента
            ComboBox cb = nameDepCBox.getComboBox();
            // Reads the ID_DEPARTMANTS value of the selected row; okBtn_Click calls this only when
            // the combo text is not empty.
            res = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cb, "ID_DEPARTMANTS");
            return res;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // удалить старые данные из Подробного документа, если они есть
            if (deleteOldDataChBox.Checked)
            {
                // Deleting comes before loading, so a checked box replaces the whole list;
                // unchecked, the new rows are added next to the ones already in the document.
                deleteDataFromDetail();
            }

            string idd = string.Empty;
            string idp = string.Empty;
            // получение id для Департамента
            if (string.IsNullOrEmpty(nameDepCBox.Text) == false)
            {
                idd = getIdDep();
            }

            // получение id для Должности
            if (string.IsNullOrEmpty(cBoxPositions.Text) == false)
            {
                idp = getIdPositions();
            }

            // загрузка всей нужной инфы для сотрудников
            DataModel List = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet dsList = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref dsList, "SOTRUDNIK", "SOTRUDNIK", List);
            DataSetStructManager.createStructureForTableInDataSet(ref dsList, "DEPARTMANTS", "DEPARTMANTS", List);
            DataSetStructManager.createStructureForTableInDataSet(ref dsList, "ESVTAX", "ESVTAX", List);

            // The empty SOTRUDNIK model is used only as a template for its filter model; the
            // actual employee rows are loaded once the filter fields are set.
            DataModel dewdata = getEmptyDataModelForTable("SOTRUDNIK");
            DataModel deplistdata = getDataModelForTable("DEPARTMANTS");
            DataModel esv = getDataModelForTable("ESVTAX");
            // фильтр условий
            FilterModel sqlFilter = dewdata.getSqlTxts().createEmptyFilterModel();

            // Each chosen id adds an EQUAL condition on the SOTRUDNIK alias; a field left unset
            // adds no condition.
            if (idd.Length > 0)
            {
                sqlFilter["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                sqlFilter["ID_DEPARTMANTS"].Value = idd;
                sqlFilter["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }

            if (idp.Length > 0)
            {
                sqlFilter["ID_POSITIONS"].ALiaseTableName = "SOTRUDNIK";
                sqlFilter["ID_POSITIONS"].Value = idp;
                sqlFilter["ID_POSITIONS"].SqlOperation = SqlOperations.EQUAL;
            }

            dewdata = getDataModelWithFilterModelForTable(dewdata.TableName, ref sqlFilter);
            dsList = dewdata.getDataSource();
            // Copies are added because a DataTable that already belongs to another DataSet cannot
            // be added to a second one.
            dsList.Tables.Add(deplistdata.getDataSource().Tables["DEPARTMANTS"].Copy());
            dsList.Tables.Add(esv.getDataSource().Tables["ESVTAX"].Copy());

            sotrudnikLbl.Visible = true;
            progressBar.Visible = true;

            // The range runs from 1 to the employee count with one step per inserted row; for 5
            // employees Maximum is 5 and Value starts at 1.
            progressBar.Minimum = 1;
            progressBar.Maximum = dsList.Tables["SOTRUDNIK"].Rows.Count;
            if (dsList.Tables["SOTRUDNIK"].Rows.Count > 0)
            {
                progressBar.Value = 1;
            }
            else
            {
                progressBar.Value = 0;
            }
            progressBar.Step = 1;

            foreach (DataRow Row in dsList.Tables["SOTRUDNIK"].Rows)
            {
                // An employee without a department, or with one missing from DEPARTMANTS, is shown
                // with an empty department part.
                DataRow[] dr = Row["ID_DEPARTMANTS"] == DBNull.Value ? new DataRow[0] : dsList.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS = " + Row["ID_DEPARTMANTS"].ToString());
                string depText = dr.Length > 0 ? dr[0]["CODEDEP"].ToString() + "   " + dr[0]["NAMEDEP"] : string.Empty;

                sotrudnikLbl.Text = "Отдел : " + depText + "    Таб.№ : " + Row["TABNUMBER"].ToString()+ "   " + Row["FIO"].ToString();
                // The loop runs on the UI thread without pumping messages, so both the label and
                // the form are repainted explicitly to show the current employee.
                sotrudnikLbl.Refresh();
                Refresh();

                detaildatamodel.setDataModelId(GetHashCode().ToString());
                int newRow = detaildatamodel.InsertEmptyRow();
                DataRow newDataRow = detaildatamodel.getRow(newRow);

                // The document id comes from the detail model's IdMainTable, not from the ID_Doc
                // field.
                newDataRow["ID_ORDER_DOC"] = detaildatamodel.IdMainTable;
                newDataRow["ID_SOTRUDNIK"] = Row["ID_SOTRUDNIK"];
                newDataRow["USER_ID"] = "1";
                newDataRow["MODEL_ID"] = "1";

                // Each row is inserted and applied on its own, then the model is reloaded, so
                // every employee costs one insert and one full reload.
                detaildatamodel.UpdateData(UpdateType.INSERT);
                detaildatamodel.ApplyChanges();
                progressBar.PerformStep();

                detaildatamodel.reLoadData();
            }


            // Empties all Firebird connection pools after the loop.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
        }

        /// <summary>
        /// получение id для фильтра
        /// </summary>
        /// <returns></returns>
        private string getIdPositions()
        {
            string res = string.Empty;
            // получение id по имени Должности
            ComboBox cb = cBoxPositions.getComboBox();
            // Returns the ID_POSITIONS value of the selected row; its empty default matters only
            // if this is called with nothing selected.
            res = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cb, "ID_POSITIONS");
            return res;
        }

        /// <summary>
        /// удалить уже существующие записи из списка документа
        /// </summary>
        private void deleteDataFromDetail()
        {
            ParamValues pValues = new ParamValues();
            // The document id is passed as an INTEGER parameter, so the delete removes every
            // ORDER_DOC_DET row of this document.
            ParamValueInfo piFileWork = new ParamValueInfo("INTEGER", 0, detaildatamodel.IdMainTable);
            pValues.Add("ID_ORDER_DOC", piFileWork);
            ArrayList ErrorArray = new ArrayList();
            FirebirdSql.Data.FirebirdClient.FbConnection dbconn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            dbconn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref ErrorArray);
            string deleteSql = " delete from ORDER_DOC_DET where ID_ORDER_DOC = @ID_ORDER_DOC ";
            dbconn.Open();
            FirebirdSql.Data.FirebirdClient.FbTransaction TR = dbconn.BeginTransaction();

            // выполняем модификацию базы
            if (DataModel.executeModifySql(ref dbconn, ref TR, deleteSql.ToString(), ref pValues))
                TR.Commit();
            dbconn.Close();
            // Closes the connection and clears the pool of this connection.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(dbconn);
        }


        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides placing the controls, it is the only place okBtn_Click is
        /// attached to the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.nameDepCBox = new ExtendedComboBox.ExtendedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.cBoxPositions = new ExtendedComboBox.ExtendedComboBox();
            this.lblPositions = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 164);
            this.buttonsPanel.Size = new System.Drawing.Size(853, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.cBoxPositions);
            this.workPanel.Controls.Add(this.lblPositions);
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.nameDepCBox);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Size = new System.Drawing.Size(853, 164);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(793, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(731, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(575, 8);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(224, 22);
            this.deleteOldDataChBox.TabIndex = 22;
            this.deleteOldDataChBox.Text = "Сформувати список заново";
            this.deleteOldDataChBox.UseVisualStyleBackColor = true;
            // 
            // nameDepCBox
            // 
            this.nameDepCBox.DataSource = null;
            this.nameDepCBox.DisplayMember = "";
            this.nameDepCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nameDepCBox.Location = new System.Drawing.Point(129, 6);
            this.nameDepCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nameDepCBox.Name = "nameDepCBox";
            this.nameDepCBox.SelectedItem = null;
            this.nameDepCBox.SelectedValue = null;
            this.nameDepCBox.ShowAddBtn = false;
            this.nameDepCBox.Size = new System.Drawing.Size(392, 26);
            this.nameDepCBox.TabIndex = 21;
            this.nameDepCBox.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 18);
            this.label1.TabIndex = 20;
            this.label1.Text = "Підрозділ";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(3, 72);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(826, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 26;
            this.progressBar.Visible = false;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(6, 98);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(40, 18);
            this.sotrudnikLbl.TabIndex = 25;
            this.sotrudnikLbl.Text = "____";
            // 
            // cBoxPositions
            // 
            this.cBoxPositions.DataSource = null;
            this.cBoxPositions.DisplayMember = "";
            this.cBoxPositions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cBoxPositions.Location = new System.Drawing.Point(129, 130);
            this.cBoxPositions.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxPositions.Name = "cBoxPositions";
            this.cBoxPositions.SelectedItem = null;
            this.cBoxPositions.SelectedValue = null;
            this.cBoxPositions.ShowAddBtn = false;
            this.cBoxPositions.Size = new System.Drawing.Size(392, 26);
            this.cBoxPositions.TabIndex = 28;
            this.cBoxPositions.ValueMember = "";
            // 
            // lblPositions
            // 
            this.lblPositions.AutoSize = true;
            this.lblPositions.Location = new System.Drawing.Point(3, 133);
            this.lblPositions.Name = "lblPositions";
            this.lblPositions.Size = new System.Drawing.Size(61, 18);
            this.lblPositions.TabIndex = 27;
            this.lblPositions.Text = "Посада";
            // 
            // CreateListSotrForDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 232);
            this.Name = "CreateListSotrForDocForm";
            this.Text = "Створення списку співробітників";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
