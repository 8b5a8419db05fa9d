/*
 * A dialog that fills the detail rows of an order document with one row per employee, optionally
 * limited to one department and optionally after deleting the rows already there. The constructor
 * binds the department list to the combo box and keeps the detail data model supplied by the
 * caller. On OK the entered amount is parsed, and the old detail rows are removed in their own
 * Firebird transaction if the checkbox is set. Employees are then loaded, with DEPARTMANTS and
 * ESVTAX copied into the same DataSet. Each employee gets a detail row carrying the amount, and
 * that row is inserted and applied before the next one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using ExtendedComboBox;
using FirebirdSql.Data.FirebirdClient;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.OrderDocForOnce
{
    public class CreateListSotrForDocForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        private CheckBox deleteOldDataChBox;
        private ExtendedComboBox.ExtendedComboBox nameDepCBox;
        private Label label1;
        private TextBox sumTxtBox;
        private Label sumLbl;
        private string ID_Doc;
        private System.Windows.Forms.ProgressBar progressBar;
        private Label sotrudnikLbl;
        /// <summary>
        /// Detail model shared with the caller; its IdMainTable links the new rows to their
        /// document and also scopes the deletion of old rows.
        /// </summary>
        private Talnovio.DataModels.DataModel detaildatamodel;

        public CreateListSotrForDocForm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Sets up the form for a document whose detail rows live in dmdet; the department list is
        /// loaded once here and not refreshed later.
        /// </summary>
        public CreateListSotrForDocForm(FilterModel fdm, 
                                        IManagerCoordinationSystem mcs,
                                        AutorisationSystem aSys, string id_doc, ref DataModel dmdet)
        :base(fdm, mcs,aSys)
        {
            //инициализация формы
            components = null;
            InitializeComponent();
            this.formManager = new FormManager(this);


            
            
            isOkBtnClicked = true;

            //настройка компонентов связанных с подразделением
            nameDepCBox.TextValueCursorEnable = true;
            ComboBox depCBox = nameDepCBox.getComboBox();
            // создаём источник данных

            DataModel datamodeldep = null;
            DataTable datatabledep = null;

            
            
                        
            // Builds a data model and table for DEPARTMANTS and binds them to the inner combo box,
            // showing NAMEDEP and using ID_DEPARTMANTS as the value.
            DefaultIAddEditRelease.
            createDataSourceForTable(openSelectFunctions,"DEPARTMANTS",out datamodeldep,out datatabledep);
            // забиваем CBox данными
            
            DefaultIAddEditRelease.
            setDataSourceToCBox(ref depCBox, "NAMEDEP", 
                                "ID_DEPARTMANTS", datamodeldep, datatabledep);

            // Starts with no department chosen; okBtn_Click treats empty text as "no department
            // filter".
            nameDepCBox.Text = null;
            sotrudnikLbl.Visible = false;
            this.progressBar.Visible = false;

            ID_Doc = id_doc;
            //detail данные
            detaildatamodel = dmdet;

        }

        /// <summary>
        /// Returns the ID_DEPARTMANTS of the selected combo row; the initial "0" is always replaced
        /// by the lookup's result.
        /// </summary>
        private string getIdDep()
        {
            string idDep = "0";
            ComboBox cbx = nameDepCBox.getComboBox();
            idDep = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbx, "ID_DEPARTMANTS");
            return idDep;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            //переведенная в число введёная сумма
            double amount = 0;
            // If parsing fails, amount stays 0, so text such as "abc" writes 0 into every row; the
            // decimal separator follows the current culture.
            double.TryParse(this.sumTxtBox.Text.ToString(),out amount);
            // Deleting first makes the run replace the list instead of adding to it, so repeated
            // runs without the checkbox duplicate employees.
            if (deleteOldDataChBox.Checked == true)
            {
                deleteDataFromDetail();   
            }
            
            // формируем список сотрудников
            string filterField = "";
            if (nameDepCBox.Text != "")
            {
                filterField = getIdDep();   
            }

            DataModel datamodelOneTable = this.getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet dSet = new DataSet();

            DataSetStructManager.createStructureForTableInDataSet(ref dSet,
                                                                  "SOTRUDNIK", "SOTRUDNIK",
                                                                  datamodelOneTable);
            DataSetStructManager.createStructureForTableInDataSet(ref dSet,
                                                      "DEPARTMANTS", "DEPARTMANTS",
                                                      datamodelOneTable);
            DataSetStructManager.createStructureForTableInDataSet(ref dSet,
                                                      "ESVTAX", "ESVTAX",
                                                      datamodelOneTable);
            
            DataModel datamd = getEmptyDataModelForTable("SOTRUDNIK");
            DataModel datamodelDep = getDataModelForTable("DEPARTMANTS");
            DataModel datamodelESVTAX = getDataModelForTable("ESVTAX");
            FilterModel fm = datamd.getSqlTxts().createEmptyFilterModel();
           
            // The department condition is set only when a department was chosen; otherwise the
            // filter model stays empty.
            if (filterField.Length > 0)
            {
                fm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                fm["ID_DEPARTMANTS"].Value = filterField;
                fm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }

            datamd = getDataModelWithFilterModelForTable(datamd.TableName, ref  fm);
           
            dSet = datamd.getDataSource();
            
            // Copy is needed because a DataTable can belong to only one DataSet, and adding the
            // model's own table would throw.
            DataTable dtDep = datamodelDep.getDataSource().Tables["DEPARTMANTS"].Copy();
            dSet.Tables.Add(dtDep);
            DataTable dtDepESVTax = datamodelESVTAX.getDataSource().Tables["ESVTAX"].Copy();
            dSet.Tables.Add(dtDepESVTax);
            
            
            this.sotrudnikLbl.Visible = true;
            this.progressBar.Visible = true;
            this.progressBar.Minimum = 1;
            // Math.Max keeps Maximum from falling below Minimum when no employee is found: 0 rows
            // gives Maximum 1, and the loop body never runs.
            this.progressBar.Maximum = Math.Max(1, dSet.Tables["SOTRUDNIK"].Rows.Count);
            this.progressBar.Value = 1;
            this.progressBar.Step = 1;
            
            foreach (DataRow row in dSet.Tables["SOTRUDNIK"].Rows)
            {
                // The employee's department is looked up by id to show its code and name in the
                // progress label. An employee without a department, or with one missing from
                // DEPARTMANTS, is shown with an empty department part.
                DataRow[] dr = row["ID_DEPARTMANTS"] == DBNull.Value ? new DataRow[0] : dSet.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS = " + row["ID_DEPARTMANTS"].ToString());
                string depText = dr.Length > 0 ? dr[0]["CODEDEP"].ToString() + "   " + dr[0]["NAMEDEP"] : string.Empty;
                
                this.sotrudnikLbl.Text = "Отдел : " + depText +
                                         "    Таб.№ : " + row["TABNUMBER"].ToString() + "   " +
                                         row["FIO"].ToString()
                                        ;
                // The loop runs on the UI thread without pumping messages, so explicit Refresh
                // calls are what repaint the label and form between rows.
                this.sotrudnikLbl.Refresh();
                this.Refresh();
                // Tags the detail model with this form's hash code before every insert.
                this.detaildatamodel.setDataModelId(this.GetHashCode().ToString()); 
              
                // InsertEmptyRow returns the new row's position, which getRow uses to fetch the
                // row for filling.
                int new_id_position = detaildatamodel.InsertEmptyRow();
                DataRow newRow = detaildatamodel.getRow(new_id_position);
                
                // Each row points at the document through the model's main id and at the employee
                // by ID_SOTRUDNIK; USER_ID and MODEL_ID are written as fixed "1".
                newRow["ID_ORDERDOCFORONCE"] = detaildatamodel.IdMainTable;
                newRow["ID_SOTRUDNIK"] = row["ID_SOTRUDNIK"];
               
                newRow["AMOUNT"] = amount;
                
                newRow["USER_ID"] = "1";
                newRow["MODEL_ID"] = "1";
                // Every employee is inserted, applied and reloaded on its own, so N employees cost
                // N separate save and reload cycles.
                detaildatamodel.UpdateData(UpdateType.INSERT);
                detaildatamodel.ApplyChanges();
                this.progressBar.PerformStep();

                detaildatamodel.reLoadData();

            }
            
            DateTime dt_end = DateTime.Now;
            // Drops all pooled Firebird connections once the whole list has been written.
            FbConnection.ClearAllPools();
            
           
        }

        /// <summary>
        /// Removes every ORDERONCEDOCDET row of the current document through a fresh connection and
        /// a transaction of its own. The parameter comes from the detail model's IdMainTable.
        /// </summary>
        private void deleteDataFromDetail()
        {
            ParamValues pvs_del = new ParamValues();
            ParamValueInfo id_doc_del = new ParamValueInfo("INTEGER",0,this.detaildatamodel.IdMainTable);
            
            pvs_del.Add("ID_ORDERDOCFORONCE", id_doc_del);

            ArrayList alHostVars_del = new ArrayList();
            FbConnection cnDel = new FbConnection();
            cnDel = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref alHostVars_del);
            string sqlDel = @" delete from ORDERONCEDOCDET where ID_ORDERDOCFORONCE = @ID_ORDERDOCFORONCE ";

            cnDel.Open();
            FbTransaction trnDel = cnDel.BeginTransaction();

            // The commit happens only when executeModifySql reports success; otherwise the
            // connection is closed with the transaction uncommitted.
            bool resultDel = DataModel.executeModifySql(ref cnDel,
                                                                 ref trnDel, sqlDel.ToString(), ref pvs_del);
            if (resultDel == true)
            {
                trnDel.Commit();
            }
            cnDel.Close();
            // Clears this connection's pool after closing, so the connection is not reused.
            FbConnection.ClearPool(cnDel);
        }

        #region Code for CreateListSotrForDocForm
        /// <summary>
        /// Объявление необходимых свойств, переменных и методов
        /// </summary>
        new System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Освобождение задействованных ресурсов
        /// </summary>
        /// <param name="disposing">true, если необходимо освободить
        /// управляемые ресурсы; в противном случае - false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components created for this form are disposed here; the controls are released
            // by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code Windows Form Designer

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не следует
        /// изменять содержимое этого метода
        /// с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteOldDataChBox = new System.Windows.Forms.CheckBox();
            this.nameDepCBox = new ExtendedComboBox.ExtendedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sumTxtBox = new System.Windows.Forms.TextBox();
            this.sumLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 124);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.progressBar);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.sumTxtBox);
            this.workPanel.Controls.Add(this.sumLbl);
            this.workPanel.Controls.Add(this.deleteOldDataChBox);
            this.workPanel.Controls.Add(this.nameDepCBox);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Size = new System.Drawing.Size(832, 124);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // deleteOldDataChBox
            // 
            this.deleteOldDataChBox.AutoSize = true;
            this.deleteOldDataChBox.Location = new System.Drawing.Point(575, 8);
            this.deleteOldDataChBox.Name = "deleteOldDataChBox";
            this.deleteOldDataChBox.Size = new System.Drawing.Size(242, 22);
            this.deleteOldDataChBox.TabIndex = 22;
            this.deleteOldDataChBox.Text = "Сформировать список заново";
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
            this.label1.Size = new System.Drawing.Size(119, 18);
            this.label1.TabIndex = 20;
            this.label1.Text = "Подразделение";
            // 
            // sumTxtBox
            // 
            this.sumTxtBox.Location = new System.Drawing.Point(129, 33);
            this.sumTxtBox.Name = "sumTxtBox";
            this.sumTxtBox.Size = new System.Drawing.Size(83, 24);
            this.sumTxtBox.TabIndex = 24;
            this.sumTxtBox.Text = "0";
            this.sumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sumLbl
            // 
            this.sumLbl.AutoSize = true;
            this.sumLbl.Location = new System.Drawing.Point(3, 37);
            this.sumLbl.Name = "sumLbl";
            this.sumLbl.Size = new System.Drawing.Size(56, 18);
            this.sumLbl.TabIndex = 23;
            this.sumLbl.Text = "Сумма";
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
            this.sotrudnikLbl.Visible = false;
            // 
            // CreateListSotrForDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 192);
            this.Name = "CreateListSotrForDocForm";
            this.Text = "Создание списка сотрудников";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
