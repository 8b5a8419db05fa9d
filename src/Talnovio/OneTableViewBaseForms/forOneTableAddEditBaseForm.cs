using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using System.Data;

using Talnovio.DataModels;
using Talnovio.SimpleReport;
using System.Windows.Forms.VisualStyles;
using Talnovio.OneTableViewBaseForms.Properties;
using Talnovio.SystemFunctions;
using Talnovio.ManagerMainWindow;
using Talnovio.ManagerConnection;

namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// Провайдер для работы с интерфейсами реализующих работу
    /// просмотра и редактирования одной таблице.
    /// Предоставляет основные функции обеспечивающие взаимодействи
    /// Gui и DataModel.
    /// </summary>
    public class forOneTableAddEditBaseForm :Form,IOpenSelect,IFillingSelected,IAddEdit,IforOneTableAddEditBaseForm
    {
        /// <summary>
        /// Read-only view of the coordination manager. The public field below can still be
        /// reassigned directly.
        /// </summary>
        public IManagerCoordinationSystem CurrentManagerCoordinationSystem { get { return managerCoordinationSystem; } }
        public IManagerCoordinationSystem managerCoordinationSystem;

        #region IOpenSelect
        /// <summary>
        /// Set by setFillingProperties. All the IFillingSelected and IOpenSelect methods below cast
        /// this field and will fail while it is null.
        /// </summary>
        protected IFillingOpenSelected openSelectFunctions;
        #endregion

        #region IAddEdit
        /// <summary>
        /// Set by setAddEditProperties. Most IAddEdit members below forward to it without a null
        /// check.
        /// </summary>
        protected IAddEdit addEdit;
        #endregion


        #region IFillingOpenSelected
        public IFillingOpenSelected getOpenSelectFunctions()
        {
            return openSelectFunctions;
        }
        #endregion

        #region IforOneTableAddEditBaseForm
     
        /// <summary>
        /// Создание шаблона заполнения формы.
        /// </summary>
        /// <returns></returns>
        public virtual string createShablon()
        {
            // The base form has no template and returns null. Derived forms override this.
            return null;
        }
        public void setCodeInComponent(DataModel dm, int numRow, DataModel.ShablonPosition shablonPosition)
        {
            addEdit.setCodeInComponent(dm, numRow, shablonPosition);
        }
        public virtual void storeControlsValues()
        {
        }
        
        public virtual void restoreControlsValues()
        {
        }
        #endregion


        #region обработкиа связи компонентов с именами полей

        /// <summary>
        /// Подготавливает массив arrayLinks для связывания компонентов с полями.
        /// Переупределяется производными классами, если массив не заполнен.
        /// </summary>
        protected virtual void fillArrayLinks()
        {
            // An empty array, not null, so loops over arrayLinks such as the one in
            // saveSqlsBtn_Click run zero times instead of failing.
            arrayLinks = new LinkComponentField[0];
        }


        /// <summary>
        /// Осуществляет дозаполнение массива ArrayLinks, который используется
        /// для связи имен полей и компонентов, сведениями о таблицах используегых
        /// при выборе значении из других полей.
        /// </summary>
        /// <param name="childForm">Дочернее окно, если данное окно связано с дочерним.</param>
        public void fillArrayLinksFromDB(Form childForm)
        {
            // childForm is passed on to the helper unchanged.
            addEdit.fillArrayLinksFromDB(childForm);
            arrayLinks = addEdit.getFillingArrayLinks();
        }

        /// <summary>
        /// Возвращает ссылку на массив ArrayLinks
        /// </summary>
        /// <returns>ссылку на массив, запонленный методами этого класса</returns>
        public LinkComponentField[] getFillingArrayLinks()
        {
            return addEdit.getFillingArrayLinks();
        }
           
        /// <summary>
        /// Возвращает ссылку на компонента по его имени. Ищет в коллекции принимаемой в качестве
        /// первого парамертра
        /// </summary> 
        /// <param name="formsControl">Коллекция в котрой выполняется поиск. Как правило панели, содержащие компоненты</param>
        /// <param name="nameComponent">Имя компонента</param>
        /// <returns>Ссылка на компонент или null, если ссылка не найдена</returns>
        public Control getComponentFromForm(Control.ControlCollection formsControl,string nameComponent)
        {
            return addEdit.getComponentFromForm(formsControl,nameComponent);
            
        }

        public void setBidingComponentsWithRow(int activeRow)
        {
            addEdit.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Есть ли такое имя таблицы.
        /// </summary>
        /// <param name="fieldNameForFind">Имя поля,для которого ищем match</param>
        /// <param name="arrayLinks">Массив связи компонетов с именем полей из баз данных</param>
        /// <param name="nameForeignField">Имя внешнего поля из базы данных для данного поля</param>
        /// <returns>Есть ли таблица</returns>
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
        public void setValidator(ref Control control, ref SqlFieldInfo fi,
                                      bool isForeignFieldValidate,
                                      ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setValidator(ref control, ref fi, isForeignFieldValidate, ref bindingKeyEventCreater);
        }
        
        public void setTextLength(Control control,SqlFieldInfo inputFieldInfo)
        {
            addEdit.setTextLength(control, inputFieldInfo);
        }
        
        public void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setTabIndex(ref control,ref inputFieldInfo,ref bindingKeyEventCreater);
        }

        public void setFocusNext(Control component)
        {
            addEdit.setFocusNext(component);
        }

        public void setFocusPred(Control component)
        {
            addEdit.setFocusPred(component);
        }

        /// <summary>
        /// Установка фокуса на компонент на форме, имеющий минимальный индекс.
        /// </summary>
        public void setActiveFirstComponent()
        {
            // The null check allows this call before setFillingAddEditingProperies has created
            // addEdit, for example from the Shown handler. Other delegating members here have no
            // such check and need addEdit to be set.
            if (addEdit != null)  addEdit.setActiveFirstComponent();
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

       /// <summary>
       /// Установить привязку к полю компонента данных
       /// </summary>
       /// <param name="component">Компонет, для которого делается привязка</param>
       /// <param name="bs">Источник данных для привязки</param>
        /// <param name="fieldName">Имя поля, с которым делается привязка</param>
        public void setBindingForComponent(ref Control component, ref BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
        {
            addEdit.setBindingForComponent(ref component, ref bs, fieldName, ref bindingKeyEventCreater);
        }
   
        
        public  LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result)
        {
            return addEdit.findLinkComponentInfo(arrayLinks, fieldName, out result);
        }

        #endregion

        #region функции взаимодействия с ManagerFilling

        /// <summary>
        /// The cast requires the object behind openSelectFunctions to also implement
        /// IFillingSelected.
        /// </summary>
        public void fillForeignFields(string nameField, ref DataRow row)
        {
            ((IFillingSelected)openSelectFunctions).fillForeignFields(nameField, ref row);
        }

        

        /// <summary>
        /// Очистка полей относящихся к имени поля,привязанного ко внешней таблице
        /// </summary>
        /// <param name="nameField"></param>
        /// <param name="cancelFocus"></param>
        public void clearForeignFields(string nameField, bool cancelFocus)
        {
            ((IFillingSelected)openSelectFunctions).clearForeignFields(nameField, cancelFocus);
        }

        /// <summary>
        /// Очиска значения поля с заданным именем 
        /// </summary>
        public void clearField(string fieldName)
        {
            ((IFillingSelected)openSelectFunctions).clearField(fieldName);
        }

       
        public void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable)
        {
            ((IFillingSelected)openSelectFunctions).selectValue(tableName, linkedFieldName, out rowFromForeignTable);
        }
        /// <summary>
        /// Осуществляет поиск локализует внешний поле и заполняем связанными поля названием визуализируемым полем,
        /// осуществляет установку кода записи, путем поска значений в таблице, имя которой передается первым параметром
        /// если находит запись значение некоторым из полей, которых совпадает с данным.
        /// </summary>
        /// <param name="tableName">Имя таблицы, где ищем запись</param>
        /// <param name="fieldName">Имя поля, которое приняется в качестве первичного ключа</param>
        public void selectValue(string tableName,string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable)
        {
            ((IFillingSelected)openSelectFunctions).selectValue(tableName,fillingFieldName,fieldNameFromForeignTable, out rowFromForeignTable);
        }

        /// <summary>
        /// /// Осуществляет поиск локализует внешний поле и заполняем связанными поля названием визуализируемым полем,
        /// осуществляет установку кода записи, путем поска значений в таблице, имя которой передается первым параметром
        /// если находит запись значение некоторым из полей, которых совпадает с данным.
        /// </summary>
        /// <param name="tableName">Имя таблицы, где ищем запись</param>
        /// <param name="fieldName">Имя поля, которое приняется в качестве первичного ключа</param>
        public void selectValue(string tableName, string linkedFieldName)
        {
            ((IFillingSelected)openSelectFunctions).selectValue(tableName, linkedFieldName);
        }

        public void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow)
        {
            ((IFillingSelected)openSelectFunctions).selectValueFromForignFields(presentFieldName, foreignFieldName, ref sourceRow);
        }
        /// <summary>
        /// Заполняет, заполняемые поля, при помощи полей по строке с кодом, 
        /// которых была выбрана в форме, вызываемой для выбора кода.
        /// </summary>
        /// <param name="tableName">Таблица у строку заполнения, которого взято</param>
        /// <param name="fillingFieldName">Поле, подлежащее связанное значение</param>
        /// <param name="fieldNameFromForeignTable">Поле, со строки контейнера
        /// с которым связано данное поля</param>
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable)
        {
            ((IFillingSelected)openSelectFunctions).selectValue(tableName, fillingFieldName, fieldNameFromForeignTable);
        }


        /// <summary>
        /// Открывает окно позволяющее выбрать данные  из заданной таблицы и позволяющее
        /// отредактировать их.
        /// </summary>
        /// <param name="nameTable">Имя таблицы из которой выбираем запись</param>
        /// <returns>Результат открытия окна и в случае согласия набор параметров
        /// необходимый связанного окна для заполнения полей</SendQueryParam></returns>
        public SendQueryParam openSelectedWindowToEdit(string nameTable)
        {
            // The cast requires the object behind openSelectFunctions to also implement
            // IOpenSelect.
            return ((IOpenSelect)openSelectFunctions).openSelectedWindowToEdit(nameTable);
        }

        /// <summary>
        /// Открывает окно позволяющее выбрать данные  из заданной таблицы и позволяющее
        /// отредактировать их в качестве дочернего.
        /// </summary>
        /// <param name="nameTable">Имя таблицы из которой выбираем запись</param>
        /// <returns>Результат открытия окна и в случае согласия набор параметров
        /// необходимый связанного окна для заполнения полей</SendQueryParam></returns>
        public SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
        {
            return ((IOpenSelect)openSelectFunctions).openSelectedWindowAsChildToEdit(nameTable);
        }

        public SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
        {
            return ((IOpenSelect)openSelectFunctions).openSelectedWindowWithFilterModelToEdit(nameTable, ref filterModel);
        }
        /// <summary>
        /// Открывает окно позволяющее выбрать данные  из заданной таблицы.
        /// </summary>
        /// <param name="nameTable">Имя таблицы из которой выбираем запись</param>
        /// <returns>Результат открытия окна и в случае согласия набор параметров
        /// необходимый связанного окна для заполнения полей</SendQueryParam></returns>
        public SendQueryParam openSelectedWindow(string nameTable)
        {
            return ((IOpenSelect)openSelectFunctions).openSelectedWindow(nameTable);
        }

       


        public DataModel getDataModelForTable(string tableName)
        {
            return ((IOpenSelect)openSelectFunctions).getDataModelForTable(tableName);
        }

        public DataModel getDataModelForTableIgnorePreloadTables(string tableName)
        {
            return ((IOpenSelect)openSelectFunctions).getDataModelForTableIgnorePreloadTables(tableName);
        }
      

        /// <summary>
        /// Создает пустой датамодель для заданной таблицы
        /// </summary>
        /// <param name="tableName">Имя таблицы, для которой создается датамодел</param>
        /// <returns>Датамодель не содержащий информации</returns>
        public DataModel getEmptyDataModelForTable(string tableName)
        {
            return ((IOpenSelect)openSelectFunctions).getEmptyDataModelForTable(tableName);
        }

        
        public DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels,string selectedIdInMainTable)
        {
            return ((IOpenSelect)openSelectFunctions).getDataModelWithDependedModelsForTable(tableName, dependedModels,selectedIdInMainTable);
        }

        public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable)
        {
            ((IOpenSelect)openSelectFunctions).fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels, selectedIdInMainTable);
        }

        public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels)
        {
            ((IOpenSelect)openSelectFunctions).fillDependedDataModelsForDataModel(ref mainDataModel,dependedModels);
        }
        
        /// <summary>
        /// Открывает окно позволяющее выбрать данные  из заданной таблицы.
        /// </summary>
        /// <param name="nameTable">Имя таблицы из которой выбираем запись</param>
        /// <returns>Результат открытия окна и в случае согласия набор параметров
        /// необходимый связанного окна для заполнения полей</SendQueryParam></returns>
        public SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
        {
            return ((IOpenSelect)openSelectFunctions).openSelectedWindowWithFilterModel(nameTable, ref filterModel);
        }

        public DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel)
        {

            return ((IOpenSelect)openSelectFunctions).getDataModelWithFilterModelForTable(tableName, ref filterModel);
        }
#endregion

        /// <summary>
        /// Функция должна решать проблему мерцания грида.
        /// Ниже представлен ее код без комментариев и выпендрежа компилятара.
        /// this.SetStyle(ControlStyles.UserPaint, true);
        /// this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
        /// this.SetStyle(ControlStyles.DoubleBuffer, true);
        /// </summary>
        public void EnableDoubleBuffering()
        {
            // Устанваливает следующие флаги в true:
            //    UserPaint: Контрол окрашивается не операционной системой, а
            //               кодом метода Paint.
            //    AllPaintingInWmPaint: контрол игнорирует сообщение WM_ERASEBKGND
            this.SetStyle(ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
        #region Объявление переменных

        protected DataModel dataModel;

        protected List<Control> controlForInput=new List<Control>();

        protected LinkComponentField[] arrayLinks;
        protected int activeRow;

        protected FormManager formManager;
        #endregion

        #region Создание компонента
        /// <summary>
        /// Конструктор используется при создании нового клиента.
        /// Не заполняет данные.
        /// </summary>
        protected forOneTableAddEditBaseForm()
        {
            InitializeComponent();
            fillArrayLinks();
            formManager = new FormManager(this);
            formManager.setFormType(FormTypes.ADDEDIT_FORM);
        }

        
        /// <summary>
        /// Конструктор используется в случае редактирования данных строки,
        /// с явным указанием строки данных.
        /// </summary>
        /// <param name="dm">Таблица подлежащая созданию</param>
        /// <param name="activeRow">Строка для редактирования</param>
        /// <param name="manCoordinationSys">Менеджер связи компонентов(баз данных, отчетов, соединений</param>
        public forOneTableAddEditBaseForm(DataModel dm, int activeRow, IManagerCoordinationSystem manCoordinationSys)
        {
            // Called before InitializeComponent. The style flags are set on the form itself, not
            // on its child controls.
            this.EnableDoubleBuffering();
            InitializeComponent();         
            dataModel = dm;
            this.activeRow = activeRow;
            this.managerCoordinationSystem = manCoordinationSys;
            formManager = new FormManager(this);
            formManager.setFormType(FormTypes.ADDEDIT_FORM);
        }



        /// <summary>
        /// Осуществляет настройку всех компонентов
        /// </summary>
        protected virtual void setFillingAddEditingProperies(int activeRow)
        {
            setFillingProperties();
            setAddEditProperties();
        }

        protected void setAddEditProperties()
        {       
             // arrayLinks and controlForInput are passed by ref. The helper can therefore assign
             // them, and this form's fields follow those assignments.
             addEdit = new  DefaultIAddEditRelease(this, openSelectFunctions, dataModel, 
                            managerCoordinationSystem, ref arrayLinks, ref controlForInput);    
        }

        /// <summary>
        /// Needs dataModel to be non-null, so this is usable only after the constructor that takes
        /// a DataModel. The protected parameterless constructor leaves dataModel null.
        /// </summary>
        protected void setFillingProperties()
        {
            openSelectFunctions = new DefaultIFillingOpenSelectedRelaese(this, managerCoordinationSystem, dataModel.getAutorisationSystem(), dataModel, ref arrayLinks);
        }

        /// <summary>
        /// Saving is allowed when the database does not depend on a year, or when its year equals
        /// the year of the current program date. For example, a DataBaseYear of 2023 against a
        /// program date in 2024 returns false.
        /// </summary>
        protected bool checkAction()
        {

            ManagerConnectionSystem mc = managerCoordinationSystem.getManagerConnectionSystem();
            int year;

            //не привязано к дате
            if (mc.DataBaseNotDependedFromYear())
                return true;
        
            //берем из модели
           
            year = dataModel.getAutorisationSystem().getCurProgDate().Year;
            if(mc.DataBaseYear == year )
                return true;
            return false;
           
           
        }

        /// <summary>
        /// Получить значение из таблицы options определенной опции программы
        /// </summary>
        /// <param name="nameOption">Имя переменной</param>
        /// <returns>Значение из базы данных для той переменной</returns>
        protected string getOptionValue(string nameOption)
        {

            string options = null;

            // Uses the model the IOpenSelect helper returns for the options table. A null model
            // gives a null result.
            DataModel optionsModel = getDataModelForTable("OPTIONSPROG");
            if (optionsModel != null)
            {
               
                DataRow row = optionsModel.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
                if (row != null)
                {
                    options = row["VALUEOPTIONSPROG"].ToString();

                }

            }
            return options;
        }

        

        /// <summary>
        /// Looks up the report file name in REPORTTYPE by REPORT_CODE. Returns defaultValue when
        /// the model is null, when no row is found, or when NAMEREPFILE is empty.
        /// </summary>
        public string getReportFileNameFromSysTable(string sysRepCode, string defaultValue)
        {

            string fileNameRepfile = null;

            // The empty model only supplies the filter template. It is replaced below by the model
            // loaded with that filter.
            DataModel reportDataModel = getEmptyDataModelForTable("REPORTTYPE");
            FilterModel fm = reportDataModel.getSqlTxts().createEmptyFilterModel();

            //фильтр на код отчета
            ((ColumnValueInfo)fm["REPORT_CODE"]).Value = sysRepCode;
            // Only an exact code match is selected.
            fm["REPORT_CODE"].SqlOperation = SqlOperations.EQUAL;

            //ищем запись в системной таблице, относящейся к даннуму отчету
            reportDataModel = getDataModelWithFilterModelForTable("REPORTTYPE", ref fm);
            if (reportDataModel != null)
            {
                // The search is repeated on the filtered rows so that a missing match yields a
                // null row instead of an arbitrary first row.
                DataRow row = reportDataModel.findFirstRow("REPORT_CODE", sysRepCode, "VARCHAR");

                if (row != null)
                {
                    fileNameRepfile = row["NAMEREPFILE"].ToString();

                }
                //если ничего не нашли по данному коду, то ищем по умолчанию
                if (!string.IsNullOrEmpty(fileNameRepfile))
                {
                    return fileNameRepfile;
                }

            }
            return defaultValue;
            
        }
        #endregion Создание компонента

        /// <summary>
        /// Both checks must hold. Because &amp;&amp; short-circuits, the year check in checkAction
        /// runs only after addEdit reports that every input is filled.
        /// </summary>
        public virtual bool isAllInput()
        {
            return addEdit.isAllInput() && checkAction();
        }

        /// <summary>
        /// Runs on every close, including Cancel. Focusing okBtn first makes the control being
        /// edited lose focus, so its bound value is written back before EndEdit commits the current
        /// row edit.
        /// </summary>
        private void forOneTableAddEditBaseFormFormClosing(object sender, FormClosingEventArgs e)
        {
            okBtn.Focus();
            dataModel.getRow(activeRow).EndEdit();
            // Cancel always closes. Any other result closes only when isAllInput() is true;
            // otherwise e.Cancel keeps the dialog open, so doBeforeCloseAction runs only on a
            // close that is allowed.
            if ((this.DialogResult== DialogResult.Cancel) || isAllInput())
                doBeforeCloseAction();
            else
               e.Cancel = true;
        }
        public virtual void doBeforeCloseAction()
        {
        }



        /// <summary>
        /// Writes one SQLFIELDSINFOARRAY row per field of dataModel, then one QUERYFORSQLTXTS row
        /// with the generated SQL texts. Each part is skipped if its model cannot be loaded.
        /// </summary>
        private void saveSqlsBtn_Click(object sender, EventArgs e)
        {

            DataModel sqlFieldsInfoArrayModel = getDataModelForTable("SQLFIELDSINFOARRAY");
            if (sqlFieldsInfoArrayModel != null)
            {

                // The length of sqlFieldsInfoArray sets how many rows are written, one per field.
                for (int i = 0; i < dataModel.getSqlTxts().sqlFieldsInfoArray.Length; i++)
                {

                    DataModel.NewRow newRow = sqlFieldsInfoArrayModel.getNewRow();
                    // Table, field and type names are stored upper-cased so they can be compared
                    // case-insensitively later.
                    newRow["TABLENAME"].Value = dataModel.TableName.ToUpper();
                    newRow["NAME"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].name.ToUpper();
                    newRow["SIZEFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].size.ToString();

                    // Boolean flags are stored as the strings "1" and "0".
                    if (dataModel.getSqlTxts().sqlFieldsInfoArray[i].inputFieldInfo.notnull)
                    {
                        newRow["NOTNULL"].Value = "1";
                    }
                    else
                    {
                        newRow["NOTNULL"].Value = "0";
                    }

                    newRow["TYPEFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].type.ToString().ToUpper();
                    newRow["INDEXFIELD"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].columnDisplayInfo.index.ToString();
                    newRow["TABINDEX"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].inputFieldInfo.tabIndex.ToString();
                    newRow["WIDTH"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].columnDisplayInfo.width.ToString();

                    if (dataModel.getSqlTxts().sqlFieldsInfoArray[i].columnDisplayInfo.visible)
                    {
                        newRow["VISIBLE"].Value = "1";
                    }
                    else
                    {
                        newRow["VISIBLE"].Value = "0";
                    }
                    newRow["CAPTION"].Value = dataModel.getSqlTxts().sqlFieldsInfoArray[i].columnDisplayInfo.caption;



                    // Only the first arrayLinks entry whose fieldName matches case-insensitively
                    // is used. Fields with no entry are saved without COMPONENT or any
                    // foreign-table columns.
                    for (int j = 0; j < arrayLinks.Length; j++)
                    {
                        if (dataModel.getSqlTxts().sqlFieldsInfoArray[i].name.ToUpper() == arrayLinks[j].fieldName.ToUpper())
                        {

                            newRow["COMPONENT"].Value = arrayLinks[j].component.Name;

                            if (arrayLinks[j].isNotForeignField)
                            {
                                newRow["ISNOTFOREIGNFIELD"].Value = "1";
                            }
                            else
                            {
                                newRow["ISNOTFOREIGNFIELD"].Value = "0";
                            }
                            // Empty foreign-table names are not written, so those columns keep
                            // whatever default the new row has.
                            if (!String.IsNullOrEmpty(arrayLinks[j].nameForeignTable))
                            {
                                newRow["NAMEFOREIGNTABLE"].Value = arrayLinks[j].nameForeignTable.ToUpper();
                            }


                            if (!String.IsNullOrEmpty(arrayLinks[j].nameForeignField))
                            {
                                newRow["NAMEFOREIGNFIELD"].Value = arrayLinks[j].nameForeignField.ToUpper();
                            }


                            if (!string.IsNullOrEmpty(arrayLinks[j].nameVisualisationField))
                            {
                                newRow["NAMEVISUALISATIONFIELD"].Value = arrayLinks[j].nameVisualisationField.ToUpper();

                            }


                            if (!string.IsNullOrEmpty(arrayLinks[j].foreignFieldForVisualisation))
                            {
                                newRow["FOREIGNFIELDFORVISUALISATION"].Value = arrayLinks[j].foreignFieldForVisualisation.ToUpper();
                            }
                            break;
                        }

                    }

                    // Added() returning false means the row was rejected. One message box is shown
                    // per error, and the loop goes on to the next field instead of stopping.
                    if (!newRow.Added())
                    {
                        foreach (ErrorDescript error in newRow.getErrors())
                        {

                            string messageError = "Ошибка в значении для столбца " + error.ColumName;

                            if (error.ErrorType == ErrorDescript.ErrorTypes.NotFillNotNull)
                                messageError += ". Столбец не может быть пустым";
                            else
                                if (error.ErrorType == ErrorDescript.ErrorTypes.NotCorrectValueForType)
                                    messageError += ". Столбец содержит значение не совместимого с типом столбца типа";
                                else
                                    if (error.ErrorType == ErrorDescript.ErrorTypes.CurrentLegthGreaterMaxLength)
                                        messageError += ". Введенная длина превышает допустимую";
                            MessageBox.Show(messageError);
                        }
                    }
                }
            }

            DataModel queryForSqlTxts = getDataModelForTable("QUERYFORSQLTXTS");
            if (queryForSqlTxts != null)
            {
                
                    DataModel.NewRow newRow = queryForSqlTxts.getNewRow();
                    newRow["SELECTTXT"].Value = dataModel.getSqlTxts().getSelectSql(true);
                    newRow["DELETETXT"].Value = dataModel.getSqlTxts().getDeleteSql();
                    newRow["INSERTTXT"].Value = dataModel.getSqlTxts().getInsertSql();
                    newRow["UPDATETXT"].Value = dataModel.getSqlTxts().getUpdateSql();
                    newRow["IDTXT"].Value = dataModel.getSqlTxts().getIdSql();
                    newRow["SELECTMODIFYRECFROMLOGTXT"].Value = dataModel.getSqlTxts().getSelectModifyRecFromLogTxt();
                    newRow["SELECTTXTWITHID"].Value = dataModel.getSqlTxts().getSelectSqlWithId();
                    newRow["TABLENAME"].Value = dataModel.TableName.ToUpper();

                    // Here the result of Added() is ignored, so a rejected row is not reported,
                    // and "Выполнено." is still shown afterwards.
                    newRow.Added();

            }
            
            MessageBox.Show("Выполнено.");
        }

        private void forOneTableAddEditBaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are passed to formManager only while the form type is ADDEDIT_FORM, which both
            // constructors set.
            if (formManager.FormType == FormTypes.ADDEDIT_FORM)
            {
                formManager.forOneTableViewBaseForm_KeyDown(sender,e);
            }


        }

        /// <summary>
        /// Focus is set in Shown rather than in the constructor, because a form's controls can
        /// receive focus only once the form is visible.
        /// </summary>
        private void forOneTableAddEditBaseForm_Shown(object sender, EventArgs e)
        {
            setActiveFirstComponent();
        }
    
       


       
         #region форма
        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel buttonsPanel;
        public System.Windows.Forms.Panel dataPanel;
        public System.Windows.Forms.Button okBtn;
        public System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button saveSqlsBtn;

       /// <summary>
       /// Ниже расположен код созданный дизайнером. Он не подвергался таким модификацим, 
       /// на которые способен дизайнер, поэтому все компоненты добавлены и настроены для благозвучного
       /// сосуществования с дизайнером, лишь одна панель добавленна для ручного подключения Gui компонентов.
       /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(forOneTableAddEditBaseForm));
            this.dataPanel = new System.Windows.Forms.Panel();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.saveSqlsBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 0);
            this.dataPanel.Margin = new System.Windows.Forms.Padding(4);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(544, 292);
            this.dataPanel.TabIndex = 0;
            this.buttonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonsPanel.Controls.Add(this.saveSqlsBtn);
            this.buttonsPanel.Controls.Add(this.cancelBtn);
            this.buttonsPanel.Controls.Add(this.okBtn);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Location = new System.Drawing.Point(0, 229);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(544, 63);
            this.buttonsPanel.TabIndex = 1;
            //
            // saveSqlsBtn
            //
            this.saveSqlsBtn.Location = new System.Drawing.Point(3, 3);
            this.saveSqlsBtn.Name = "saveSqlsBtn";
            this.saveSqlsBtn.Size = new System.Drawing.Size(65, 23);
            this.saveSqlsBtn.TabIndex = 2;
            this.saveSqlsBtn.Text = "Save Sqls";
            this.saveSqlsBtn.UseVisualStyleBackColor = true;
            this.saveSqlsBtn.Visible = false;
            this.saveSqlsBtn.Click += new System.EventHandler(this.saveSqlsBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_cancel;
            this.cancelBtn.Location = new System.Drawing.Point(459, 4);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(53, 46);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.UseVisualStyleBackColor = true;
            //
            // okBtn
            //
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okBtn.Image = global::Talnovio.OneTableViewBaseForms.Properties.Resources.icon_ok;
            this.okBtn.Location = new System.Drawing.Point(402, 4);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(53, 46);
            this.okBtn.TabIndex = 0;
            this.okBtn.UseVisualStyleBackColor = true;
            //
            // forOneTableAddEditBaseForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 292);
            this.ControlBox = false;
            this.Controls.Add(this.buttonsPanel);
            this.Controls.Add(this.dataPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "forOneTableAddEditBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.forOneTableAddEditBaseFormFormClosing);
            this.Shown += new System.EventHandler(this.forOneTableAddEditBaseForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.forOneTableAddEditBaseForm_KeyDown);
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

      #endregion
    }
}
