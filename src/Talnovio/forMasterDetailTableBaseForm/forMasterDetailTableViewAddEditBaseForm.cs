/*
 * Base add/edit form for a master-detail pair that hands nearly all input-binding, validation and
 * foreign-field lookup work to two helper objects, addEdit and fillingFunctions, created by
 * setFillingAddEditingProperies. Most interface members simply forward to those helpers, so they
 * can only be called after that setup has run. On closing, a cancel with pending changes asks the
 * user whether to discard them; otherwise the close goes ahead only if the helper reports complete
 * input and checkAction accepts the database year. Subclasses plug in through empty virtual hooks
 * for printing, saving before close and storing control values. A hidden button exports the
 * model's field metadata and generated SQL texts into two other tables.
 */
namespace Talnovio.forMasterDetailTableBaseForm
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    using Talnovio.DataModels;
    using Talnovio.OneTableViewBaseForms;

    public partial class forMasterDetailTableViewAddEditBaseForm : forOneTableViewBaseForm, IFillingSelected,IAddEdit,IforMasterDetailTableViewAddEditBaseForm
    {
        protected List<FieldValueForID> fieldValueForId;

        /// <summary>
        /// Helper objects that do the real work behind the IFillingSelected and IAddEdit members.
        /// Both stay null until setFillingProperties and setAddEditProperties run.
        /// </summary>
        protected IFillingSelected fillingFunctions;
        protected IAddEdit addEdit;
        /// <summary>
        /// Passed by ref to the add/edit helper together with arrayLinks.
        /// </summary>
        protected List<Control> controlForInput = new List<Control>();

        /// <summary>
        /// Model returned by getWorkingDataModel, so the base view form works on it instead of the
        /// master dataModel.
        /// </summary>
        protected DataModel detailDataModel;
        protected int activeRowMainTable;

        /// <summary>
        /// Describes, per field, its input control and foreign-table details. saveSqlsBtn_Click
        /// reads its Length, so it must be non-null by then.
        /// </summary>
        protected LinkComponentField[] arrayLinks;

        public Button myApplyBtn;
        public System.Windows.Forms.Button printBtn;
        private Button saveSqlsBtn;

        /// <summary>
        /// Designer path: after the layout is built, arrayLinks gets its default (empty, unless a
        /// subclass overrides fillArrayLinks).
        /// </summary>
        protected forMasterDetailTableViewAddEditBaseForm()
        {
            InitializeComponent();
            fillArrayLinks();
        }

        /// <summary>
        /// This path does not call fillArrayLinks, so arrayLinks stays null until something assigns
        /// it. The base constructor receives FormStates.SELECT_EDIT.
        /// </summary>
        public forMasterDetailTableViewAddEditBaseForm(DataModel dm, int activeRow,IManagerCoordinationSystem manCoordinationSys, string idMaster)
            : base(dm,FormStates.SELECT_EDIT,manCoordinationSys)
        {
            InitializeComponent();
            // Kept in this class's fields because checkAction, the helper setup and the SQL export
            // read them.
            dataModel = dm;
            activeRowMainTable = activeRow;
            managerCoordinationSystem = manCoordinationSys;
        }


        /// <summary>
        /// Each of these six overrides returns false, so every base feature gated on them (search,
        /// grid preview, column visibility config) stays off for this form.
        /// </summary>
        protected override bool canSetEnableSearchBtn()
        {
            return false;
        }

        protected override bool canShowSearchBtn()
        {
            return false;
        }

        protected override bool canExecuteGridPreView()
        {
            return false;
        }

        protected override bool canShowGridPreViewBtn()
        {
            return false;
        }

        protected override bool canConfigColumnsVisible()
        {
            return false;
        }

        protected override bool canShowConfigColumnsVisibleBtn()
        {
            return false;
        }
      
        #region Для реализации интерфейса IAddEdit

        /// <summary>
        /// Forwards to addEdit, so it throws if setAddEditProperties has not run.
        /// </summary>
        public virtual string createShablon()
        {
            return addEdit.createShablon();
        }

        public void setCodeInComponent(DataModel dm,int numRow,DataModel.ShablonPosition shablonPosition)
        {
            addEdit.setCodeInComponent(dm, numRow, shablonPosition);
        }

        /// <summary>
        /// Empty overridable hooks for subclasses.
        /// </summary>
        public virtual void storeControlsValues() { }
        public virtual void restoreControlsValues() { }

        public virtual void setValueFieldsForIdMasterTable(List<FieldValueForID> fieldValueForId) { }
        #endregion

        /// <summary>
        /// Creates both helpers, filling first; activeRow is not used here.
        /// </summary>
        protected virtual void setFillingAddEditingProperies(int activeRow)
        {
            setFillingProperties();
            setAddEditProperties();
        }

        #region Установка свойств заполнения формы и добавлении/редактировании

        protected void setAddEditProperties()
        {
            // The helper receives this form as its IAddEdit host along with the shared link array
            // and input-control list.
            addEdit = new DefaultIAddEditRelease(this, openSelectFunctions, dataModel, managerCoordinationSystem, ref arrayLinks, ref controlForInput);
        }

        protected void setFillingProperties()
        {
            fillingFunctions = new DefaultIFillingSelectedRelease(openSelectFunctions, dataModel, ref arrayLinks);
        }

        #endregion

        /// <summary>
        /// Returns detailDataModel, which stays null unless a subclass assigns it.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return detailDataModel;
        }

        private void forMasterDetailTableViewAddEditBaseForm_Load(object sender, EventArgs e)
        {
            // Replaces the caption the designer put on closeBtn at load time.
            closeBtn.Text = "Закрыть";
        }

        protected virtual void fillArrayLinks()
        {
            // Default is an empty array, so loops over links run zero times rather than failing.
            arrayLinks = new LinkComponentField[0];
        }

        #region Реализация методов интерфейса AddEdit

        public void fillArrayLinksFromDB(Form childForm)
        {
            addEdit.fillArrayLinksFromDB(childForm);
            // The helper may build a new array, so the form's own field is refreshed from it to
            // stay in step.
            arrayLinks = addEdit.getFillingArrayLinks();
        }

        public LinkComponentField[] getFillingArrayLinks()
        {
            return addEdit.getFillingArrayLinks();
        }

        public Control getComponentFromForm(Control.ControlCollection formsControl, string nameComponent)
        {
            return addEdit.getComponentFromForm(formsControl, nameComponent);
        }

        public void setBidingComponentsWithRow(int activeRow)
        {
            addEdit.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// The arrayLinks parameter hides the field, so the caller's array is searched, not
        /// necessarily this form's.
        /// </summary>
        public bool findForeignFieldNameForWithField(string fieldNameForFind, ref LinkComponentField[] arrayLinks, out string nameForeignField)
        {
            return addEdit.findForeignFieldNameForWithField(fieldNameForFind, ref arrayLinks, out nameForeignField);
        }

        public bool isFillInputFieldInfo(InputFieldInfo fi)
        {
            return addEdit.isFillInputFieldInfo(fi);
        }

        public void delValidator(Control control)
        {
            addEdit.delValidator(control);
        }

        public void setValidator(ref Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setValidator(ref control, ref fi, isForeignFieldValidate, ref bindingKeyEventCreater);
        }

        public void setTextLength(Control control, SqlFieldInfo inputFieldInfo)
        {
            addEdit.setTextLength(control, inputFieldInfo);
        }

        public void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setTabIndex(ref control, ref inputFieldInfo, ref bindingKeyEventCreater);
        }

        public void setFocusNext(Control component)
        {
            addEdit.setFocusNext(component);
        }

        public void setActiveFirstComponent()
        {
            // Unlike the other forwards this tolerates a null helper, because the Shown handler
            // calls it whether or not setup has run.
            if (addEdit != null)
                addEdit.setActiveFirstComponent();
        }

        public void setFocusPred(Control component)
        {
            addEdit.setFocusPred(component);
        }

        public SqlFieldInfo findFieldsInfo(SqlFieldInfo[] sqlFieldInfo, string fieldName)
        {
            return addEdit.findFieldsInfo(sqlFieldInfo, fieldName);
        }

        public void strValueToBoolean(object sender, ConvertEventArgs cevent)
        {
            addEdit.strValueToBoolean(sender, cevent);
        }

        public void boolaenValueToString(object sender, ConvertEventArgs cevent)
        {
            addEdit.boolaenValueToString(sender, cevent);
        }

        //Привязка к компоненту bs и запись тэга

        public void setBindingForComponent(ref Control component, ref BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setBindingForComponent(ref component, ref bs, fieldName, ref bindingKeyEventCreater);
        }

        //Определение типа компонента связанного с полем и его полного имени

        public LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result)
        {
            return addEdit.findLinkComponentInfo(arrayLinks, fieldName, out result);
        }

        /// <summary>
        /// Forwards to fillingFunctions and needs setFillingProperties to have run first.
        /// </summary>
        public void fillForeignFields(string nameField, ref DataRow row)
        {
            fillingFunctions.fillForeignFields(nameField, ref row);
        }

        public void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow)
        {
            fillingFunctions.selectValueFromForignFields(presentFieldName, foreignFieldName, ref sourceRow);
        }

        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable)
        {
            fillingFunctions.selectValue(tableName, fillingFieldName, fieldNameFromForeignTable);
        }
        public void selectValue(string tableName, string linkedFieldName)
        {
            fillingFunctions.selectValue(tableName, linkedFieldName);
        }
        public void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable)
        {
            fillingFunctions.selectValue(tableName, linkedFieldName, out rowFromForeignTable);
        }
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable)
        {
            fillingFunctions.selectValue(tableName, fillingFieldName, fieldNameFromForeignTable, out rowFromForeignTable);
        }


        public void clearForeignFields(string nameField, bool cancelFocus)
        {
            fillingFunctions.clearForeignFields(nameField, cancelFocus);
        }

        public void clearField(string fieldName)
        {
            fillingFunctions.clearField(fieldName);
        }
        #endregion

        protected override bool checkAction()
        {
            if (this.ManagerCoordinationSys == null) return false;
            // Accepts the action only when the connection system exists and either its database
            // does not depend on the year or its year matches the program date.
            var managerConnectionSystem=this.managerCoordinationSystem.getManagerConnectionSystem();
            if (managerConnectionSystem == null) return false;
            else if (managerConnectionSystem.DataBaseNotDependedFromYear()) return true;
            else
            {
                var tmpBaseDm = this.dataModel;
                if (tmpBaseDm == null) return false;
                else if (tmpBaseDm.getAutorisationSystem() == null) return false;
                else
                {
                    // Example: a database for year N with a current program date in year N+1 gives
                    // false, so isAllInput fails and the form refuses to close with OK.
                    var progYear = tmpBaseDm.getAutorisationSystem().getCurProgDate().Year;
                    if ( (managerConnectionSystem.DataBaseYear==progYear)) return true;
                    else
                        return false;
                }
            }
               

        }

        public virtual bool isAllInput()
        {
            // Short-circuits: checkAction runs only once the helper reports that all input is
            // complete.
            return addEdit.isAllInput()&&checkAction();
        }

        private void forMasterDetailTableViewAddEditBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Focus moves to the apply button first, so the control being edited loses focus and
            // WinForms raises its validation events before the changes are inspected.
            myApplyBtn.Focus();
            if (this.DialogResult == DialogResult.Cancel)
            {
                // Only the first table of the change set is counted.
                DataSet changes = this.getLeadingDataModel().getDataSource().GetChanges();
                if (changes != null && changes.Tables.Count > 0 && changes.Tables[0].Rows.Count > 0)
                {
                    // Any answer other than Yes switches the close to OK, which keeps the edits
                    // and subjects them to the input check below.
                    if (MessageBox.Show("Отменить последнние изменения данных?", "Изменения данных", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                        this.DialogResult = DialogResult.OK;
                }
            }
            // The action status (set to ALLWAYS_SAVE by printing) may replace the dialog result
            // before the close is decided.
            this.DialogResult=FormGlobalFunctions.castApplyInsertUpdateActionToDialogResult(insertUpdateActionStatus,this.DialogResult);
            bool cancelClose = this.DialogResult == DialogResult.Cancel;
            // Evaluated before the test, so it runs even on a cancel and needs addEdit to exist.
            bool isAll = isAllInput();
            // A cancel or complete input lets the close go on through doBeforeCloseAction;
            // otherwise e.Cancel keeps the form open.
            if (cancelClose||isAll)
            {
                doBeforeCloseAction();
            }
            else { e.Cancel = true;}
        }

        /// <summary>
        /// Empty hook, called only when the close is allowed to proceed.
        /// </summary>
        public virtual void doBeforeCloseAction() { }

        private void printBtn_Click(object sender, EventArgs e)
        {
            if (isAllInput())
            {
                // Printing disables closeBtn and marks the action as always-save, so a later close
                // is cast through that status.
                this.closeBtn.Enabled = false;
                setInserUpdateActionStatus(InserUpdateActionStatus.ALLWAYS_SAVE);
                doPrintAction();
            }
        }
        virtual protected void doPrintAction() { }

        /// <summary>
        /// Writes one SQLFIELDSINFOARRAY row per field of the model's SQL field info, then one
        /// QUERYFORSQLTXTS row holding the generated SQL texts.
        /// </summary>
        private void saveSqlsBtn_Click(object sender, EventArgs e)
        {
            var dmSql = openSelectFunctions.getDataModelForTable("SQLFIELDSINFOARRAY");
            if (dmSql != null)
            {
                // Names and types are upper-cased and flags become "1"/"0". Example: a field "id"
                // that is not null and hidden gives NAME "ID", NOTNULL "1", VISIBLE "0".
                for (int curField = 0; curField < dataModel.getSqlTxts().sqlFieldsInfoArray.Length; curField++)
                {
                    var row = dmSql.getNewRow();
                    row["TABLENAME"].Value = dataModel.TableName.ToUpper();
                    row["NAME"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].name.ToUpper();
                    row["SIZEFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].size.ToString();
                    if (dataModel.getSqlTxts().sqlFieldsInfoArray[curField].inputFieldInfo.notnull)
                    {
                        row["NOTNULL"].Value = "1";
                    }
                    else
                    {
                        row["NOTNULL"].Value = "0";
                    }
                    row["TYPEFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].type.ToString().ToUpper();
                    row["INDEXFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].columnDisplayInfo.index.ToString();
                    row["TABINDEX"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].inputFieldInfo.tabIndex.ToString();
                    row["WIDTH"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].columnDisplayInfo.width.ToString();
                    if (dataModel.getSqlTxts().sqlFieldsInfoArray[curField].columnDisplayInfo.visible)
                    {
                        row["VISIBLE"].Value = "1";
                    }
                    else
                    {
                        row["VISIBLE"].Value = "0";
                    }
                    row["CAPTION"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[curField].columnDisplayInfo.caption;
                    // Matching upper-cases both names, and the break stops at the first match. A
                    // field with no link leaves COMPONENT and the foreign columns unset.
                    for (int curArrLinks = 0; curArrLinks < this.arrayLinks.Length; curArrLinks++)
                        if (dataModel.getSqlTxts().sqlFieldsInfoArray[curField].name.ToUpper() == this.arrayLinks[curArrLinks].fieldName.ToUpper())
                        {
                            row["COMPONENT"].Value = arrayLinks[curArrLinks].component.Name;
                            if (arrayLinks[curArrLinks].isNotForeignField)
                            {
                                row["ISNOTFOREIGNFIELD"].Value = "1";
                            }
                            else
                            {
                                row["ISNOTFOREIGNFIELD"].Value = "0";
                            }
                            // Empty optional link names are skipped, leaving the row's existing
                            // value in those columns.
                            if (!string.IsNullOrEmpty(arrayLinks[curArrLinks].nameForeignTable)) row["NAMEFOREIGNTABLE"].Value = arrayLinks[curArrLinks].nameForeignTable.ToUpper();
                            if (!string.IsNullOrEmpty(arrayLinks[curArrLinks].nameForeignField)) row["NAMEFOREIGNFIELD"].Value = arrayLinks[curArrLinks].nameForeignField.ToUpper();
                            if (!string.IsNullOrEmpty(arrayLinks[curArrLinks].nameVisualisationField)) row["NAMEVISUALISATIONFIELD"].Value = arrayLinks[curArrLinks].nameVisualisationField.ToUpper();
                            if (!string.IsNullOrEmpty(arrayLinks[curArrLinks].foreignFieldForVisualisation)) row["FOREIGNFIELDFORVISUALISATION"].Value = arrayLinks[curArrLinks].foreignFieldForVisualisation.ToUpper();
                            break;
                        };
                    // When the row is rejected, one message box is shown per reported column
                    // error, worded by its error type.
                    if (!row.Added())
                    {
                        foreach (var er in row.getErrors())
                        {
                            string s = "Ошибка в значении для столбца " + er.ColumName;
                            if (er.ErrorType == ErrorDescript.ErrorTypes.NotFillNotNull) s += ". Столбец не может быть пустым";
                            else if (er.ErrorType == ErrorDescript.ErrorTypes.NotCorrectValueForType) s += ". Столбец содержит значение не совместимого с типом столбца типа";
                            else if (er.ErrorType == ErrorDescript.ErrorTypes.CurrentLegthGreaterMaxLength) s += ". Введенная длина превышает допустимую";
                            MessageBox.Show(s);
                        }// foreach (var er in row.getErrors())
                    }// if (!row.Added())
                }// for (int curField = 0; curField < dataModel.getSqlTxts().sqlFieldsInfoArray.Length; curField++)
            }// if (dmSql != null)

            var dm = openSelectFunctions.getDataModelForTable("QUERYFORSQLTXTS");
            if (dm != null)
            {
                var row = dm.getNewRow();
                row["SELECTTXT"].Value = dataModel.getSqlTxts().getSelectSql(true);
                row["DELETETXT"].Value = dataModel.getSqlTxts().getDeleteSql();
                row["INSERTTXT"].Value = dataModel.getSqlTxts().getInsertSql();
                row["UPDATETXT"].Value = dataModel.getSqlTxts().getUpdateSql();
                row["IDTXT"].Value = dataModel.getSqlTxts().getIdSql();
                row["SELECTMODIFYRECFROMLOGTXT"].Value = dataModel.getSqlTxts().getSelectModifyRecFromLogTxt();
                row["SELECTTXTWITHID"].Value = dataModel.getSqlTxts().getSelectSqlWithId();
                row["TABLENAME"].Value = dataModel.TableName.ToUpper();
                // The result of Added is not checked for this row.
                row.Added();
            }
            // Shown in every case, even if neither table's model was found.
            MessageBox.Show("Выполнено.");
        }

        private void forMasterDetailTableViewAddEditBaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handed to the form manager only when it reports a master-detail form.
            if(formManager.FormType==FormTypes.MASTERDETAIL_FORM)
            formManager.forOneTableViewBaseForm_KeyDown(sender, e);
        }

        private void forMasterDetailTableViewAddEditBaseForm_Shown(object sender, EventArgs e)
        {
            // Puts focus on the first input component once the form is visible.
            setActiveFirstComponent();
        }
    }
}
