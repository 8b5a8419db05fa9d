/*
 * A Windows Forms dialog that creates one dismissal order for one employee. The constructor with
 * parameters binds the order type combo box to TYPE_ORDERDOC, and Load adds article texts to the
 * article combo box. The OK click checks that all six fields are filled, parses them, and hands
 * them to insertDataToOrder_doc. That method saves the ORDER_DOC row, then the extra details
 * through Order_docAddEditForm, then one ORDER_DOC_DET row for the employee, and deletes the order
 * row again if that last save fails. Every saved row takes MODEL_ID from masterDataModel and
 * USER_ID from the connection manager, and the detail row takes the employee from ID_SOTRUDNIK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using Talnovio.OneTableViewBaseForms;
using DateTextBox;
using ExtendedComboBox;
using Talnovio.DataModels;
using TextBoxWithButton;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;

using Talnovio.WC.Order_doc;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Sotrudnik
{
    public partial class CreateNewOrder_docForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Employee id written to the ORDER_DOC_DET row; set after the defaults are loaded, so
        /// nothing before the end of the constructor may rely on it.
        /// </summary>
        private string ID_SOTRUDNIK;

        #region разработанный дизайн

        /// <summary>
        /// Supplies MODEL_ID for the ORDER_DOC row, the extra details and the ORDER_DOC_DET row;
        /// only the constructor with parameters assigns it.
        /// </summary>
        private Talnovio.DataModels.DataModel masterDataModel;

        private System.Windows.Forms.Label stattyaLbl;
        /// <summary>
        /// Its Text is stored as the article, and its SelectedIndex goes to the extra details as a
        /// string. With the default DropDown style the user can type text that is not in the list,
        /// so SelectedIndex can then be -1.
        /// </summary>
        private System.Windows.Forms.ComboBox stattyaCBox;

        private System.Windows.Forms.Label dateEndWorkLbl;
        /// <summary>
        /// Its text is parsed only to check that it is a date, and the raw TextValue is what goes
        /// to the extra details.
        /// </summary>
        private DateTextBox.DateTextBox dateEndWorkDTxtBox;

        private System.Windows.Forms.Label n_order_docLbl;
        private System.Windows.Forms.TextBox n_order_docTxtBox;

        private System.Windows.Forms.Label date_order_docLbl;
        private DateTextBox.DateTextBox date_order_docDTxtBox;

        private System.Windows.Forms.Label name_type_orderdocLbl;
        private System.Windows.Forms.ComboBox type_orderdocCBox;

        private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;

        /// <summary>
        /// message1 is shown when the save returns false, message2 when any field is blank, and
        /// message3 when a field fails to parse.
        /// </summary>
        private string message1 = "Документ не сохранился!";
        private string message2 = "Не заполненены реквизиты Документа!";
        private string message3 = "Некоректно введені реквізити!";

        /// <summary>
        /// These build the success text sub_message3 + info + ".". After a clean save, info is
        /// sub_message1. If the extra details then throw, info becomes sub_message1 + sub_message2,
        /// and that combined text is still shown.
        /// </summary>
        private string sub_message1 = " Збережений ";
        private string sub_message2 = " НЕ збережений ";
        private string sub_message3 = "Документ ";

        private IContainer components = null;

        #endregion

        /// <summary>
        /// Builds the controls only: the type combo box gets no data source, and masterDataModel
        /// and ID_SOTRUDNIK stay null.
        /// </summary>
        public CreateNewOrder_docForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks the OK button as handled up front and fills the order type combo box from
        /// TYPE_ORDERDOC before the form is shown.
        /// </summary>
        public CreateNewOrder_docForm(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            // Must run before setDufaultValueFromControls, which uses type_orderdocCBox.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            this.masterDataModel = masterDataModel;
            setDufaultValueFromControls();
            ID_SOTRUDNIK = id_sotrudnik; 
        }

        /// <summary>
        /// Binds the type combo box to TYPE_ORDERDOC, showing NAME_TYPE_ORDERDOC; getIdTypeDoc
        /// later reads ID_TYPE_ORDERDOC from this same data set.
        /// </summary>
        private void setDufaultValueFromControls()
        {
            ComboBox comboBox = type_orderdocCBox;
            DataModel dataModelForComboBox;
            DataTable dataTableForComboBox;
            // Loads TYPE_ORDERDOC into a new model and table, and the next call binds these to the
            // combo box. Because ref is given the local copy, only changes made to the control
            // object reach the field, not a reassignment of the variable.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPE_ORDERDOC", out dataModelForComboBox, out dataTableForComboBox);
            DefaultIAddEditRelease.setDataSourceToCBox(ref comboBox, "TYPE_ORDERDOC", "NAME_TYPE_ORDERDOC", dataModelForComboBox, dataTableForComboBox);
        }

        /// <summary>
        /// Appends the article list from Order_docAddEditForm to the entries the designer already
        /// put in the combo box, so both sets appear.
        /// </summary>
        private void CreateNewOrder_docForm_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so these items follow the designer's list instead
            // of replacing it.
            stattyaCBox.Items.AddRange(Order_docAddEditForm.getValuesForComboBoxStattya());
        }

        /// <summary>
        /// Validates all six fields, saves the order and reports the outcome; suma stays 0.0
        /// because the dialog has no amount field.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // These values are placeholders. Each one the save uses is overwritten in the
            // validated branch before insertDataToOrder_doc is called.
            double suma = 0.0;
            DateTime dateDoc = DateTime.Now;
            DateTime datePay = DateTime.Now;
            string Ndoc = string.Empty;
            int typeDoc = 1;
            string aboutDoc = string.Empty;
            string errorMessage = string.Empty;
            bool canInsert = true;
            // Every field must be non-empty before any parsing; a blank field shows message2 and
            // nothing is saved.
            if (!string.IsNullOrEmpty(date_order_docDTxtBox.TextValue) && !string.IsNullOrEmpty(dateEndWorkDTxtBox.TextValue) && !string.IsNullOrEmpty(stattyaCBox.Text) && !string.IsNullOrEmpty(n_order_docTxtBox.Text) && !string.IsNullOrEmpty(aboutTxtBox.Text) && !string.IsNullOrEmpty(type_orderdocCBox.Text))
            {
                // Each check is combined with &=, so all of them run and any single failure blocks
                // the insert with message3.
                canInsert = DateTime.TryParse(date_order_docDTxtBox.TextValue, out dateDoc);
                canInsert &= DateTime.TryParse(dateEndWorkDTxtBox.TextValue, out datePay);
                canInsert &= getIdTypeDoc(ref type_orderdocCBox, out typeDoc);
                canInsert &= getNDoc(n_order_docTxtBox.Text, out Ndoc);
                aboutDoc = aboutTxtBox.Text;

                if (canInsert)
                {
                    string id_doc = string.Empty;
                    string infoFromCreateDoc = string.Empty;
                    // The article text is passed as typed or selected, and it has no further check
                    // beyond being non-empty.
                    if (insertDataToOrder_doc(suma, dateDoc, datePay, Ndoc, stattyaCBox.Text, aboutDoc, typeDoc, out id_doc, ref infoFromCreateDoc))
                    { 
                            // This shows after any true result, including one where the extra
                            // details failed and info holds both sub-messages.
                            MessageBox.Show(sub_message3 + infoFromCreateDoc + ".");
                    }
                    else
                    {
                        MessageBox.Show(message1);
                    }
                }
                else
                {
                    // errorMessage is still empty here, so the box shows message3 alone.
                    errorMessage += message3;
                    MessageBox.Show(errorMessage);
                }
            }
            else
            {
                MessageBox.Show(message2);
            }
        }

        /// <summary>
        /// Succeeds only for a selected type whose id parses to a number above zero; unparsable
        /// text leaves the id at 0, which is rejected.
        /// </summary>
        private bool getIdTypeDoc(ref ComboBox nametypedocCBox, out int typeDoc)
        {
            // The TryParse result is overwritten below, so only the value test decides the result.
            // For example, "3" gives typeDoc 3 and true, while "-2" parses but gives false.
            bool canInsert = true;
            int num_ = 0;
            // A local copy is passed by ref, so a helper that reassigns its argument leaves the
            // caller's combo box unchanged.
            ComboBox nametypedocCBox2 = nametypedocCBox;
            canInsert = int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nametypedocCBox2, "ID_TYPE_ORDERDOC"), out num_);

            if (num_ > 0)
            {
                canInsert = true;
            }
            else 
            {
                canInsert = false;
            }
            // typeDoc is set even on failure, so the caller receives 0 or the rejected value.
            typeDoc = num_;
            return canInsert;
        }

        /// <summary>
        /// Passes the number through unchanged; an empty value yields an empty string and false.
        /// </summary>
        private bool getNDoc(string value, out string nDoc)
        {
            bool canInsert = true;
            if (!string.IsNullOrEmpty(value))
            {
                nDoc = value;
                canInsert = true;
            }
            else
            {
                nDoc = string.Empty;
                canInsert = false;
            }
            return canInsert;
        }

        /// <summary>
        /// Saves the ORDER_DOC row, then its extra details, then one ORDER_DOC_DET row for the
        /// employee; the detail row is attempted only if the first save succeeded.
        /// </summary>
        private bool insertDataToOrder_doc(double suma, DateTime dateDoc, DateTime datePay, string Ndoc, string stattya, string aboutDoc, int typeDoc, out string id_doc, ref string infoFromCreateDoc)
        {
            bool canDo = true;

            // The id is read from the new row before saving and reused for the extra details and
            // to reload the order with its detail table.
            DataModel dm = getEmptyDataModelForTable("ORDER_DOC");

            int newRowIndex = dm.InsertEmptyRow();
            DataRow newRow = dm.getRow(newRowIndex);
            string id = newRow[dm.TableIdFieldName].ToString();
            id_doc = id;

            // The date is stored as short-date text in the current culture, not as a DateTime
            // value.
            newRow["DATE_ORDER_DOC"] = dateDoc.ToShortDateString();
            newRow["N_ORDER_DOC"] = Ndoc;
            newRow["ABOUT"] = aboutDoc;
            newRow["ID_TYPE_ORDERDOC"] = typeDoc;

            // The user id is read again for each row rather than cached, here and in both later
            // saves.
            newRow["USER_ID"] = managerCoordination.getManagerConnectionSystem().getCurrentUserId();
            newRow["MODEL_ID"] = masterDataModel.getModelId();

            // New records are saved with RECINDICATION "0".
            newRow["RECINDICATION"] = "0";

            try
            {
                dm.UpdateData(UpdateType.INSERT);
                dm.ApplyChanges();
                // UpdateData reports a refused insert itself and drops the row (not Unchanged).
                canDo = newRow.RowState == DataRowState.Unchanged;
                infoFromCreateDoc = canDo ? sub_message1 : sub_message2;
            }
            catch
            {
                canDo = false;
                // This appends to the caller's string, which okBtn_Click passes in empty.
                infoFromCreateDoc += sub_message2;
            }

            // Runs in its own try, so a failure here is reported without marking the already
            // applied ORDER_DOC row as not saved.
            if (canDo)
            {
                try
                {
                    // The control names are passed beside their values. SelectedIndex is "-1" for
                    // typed text, and the date values are the raw box texts rather than the parsed
                    // DateTime values.
                    Order_docAddEditForm.SaveAdditionalInfoForOrder_doc(dateEndWorkDTxtBox.TextValue, dateEndWorkDTxtBox.Name, stattyaCBox.SelectedIndex.ToString(), stattyaCBox.Text, stattyaCBox.Name, id_doc.ToString(), managerCoordination.getManagerConnectionSystem().getCurrentUserId(), masterDataModel.getModelId(), n_order_docTxtBox.Text, date_order_docDTxtBox.TextValue, managerCoordination.getManagerConnectionSystem());
                }
                catch
                {
                    infoFromCreateDoc += sub_message2;
                }
            }

            if (canDo)
            {
                // Only ORDER_DOC_DET is requested, so getDependedModel below has exactly one
                // dependent model to return.
                List<string> dependedTables = new List<string>();
                dependedTables.Add("ORDER_DOC_DET");

                // Reloads the order by its new id so the employee row is added under the
                // ORDER_DOC_DET model tied to it.
                DataModel dmpers = openSelectFunctions.getDataModelWithDependedModelsForTable("ORDER_DOC", dependedTables, id);
                // It is reloaded by id so that the new detail row belongs to the order that was
                // just saved, not to the unsaved dm instance.
                DataModel persDm = dmpers.getDependedModel("ORDER_DOC_DET");

                int newRowPersIndex = persDm.InsertEmptyRow();
                DataRow personRow = persDm.getRow(newRowPersIndex);

                // This is null if the form was built with the parameterless constructor.
                personRow["ID_SOTRUDNIK"] = ID_SOTRUDNIK;
                personRow["USER_ID"] = managerCoordination.getManagerConnectionSystem().getCurrentUserId();
                personRow["MODEL_ID"] = masterDataModel.getModelId();
                // If this save fails (thrown, or refused and reported by UpdateData), the order row
                // is deleted again, so no order without its employee stays saved.
                try
                {
                    persDm.UpdateData(UpdateType.INSERT);
                    persDm.ApplyChanges();
                    canDo = personRow.RowState == DataRowState.Unchanged;
                }

                catch
                {
                    canDo = false;
                    infoFromCreateDoc += sub_message2;
                }
                // Because of short-circuit evaluation, deleteRow runs only on failure, and the
                // DELETE update runs only if deleteRow returns true. Only the ORDER_DOC row is
                // removed here, while the extra details saved earlier are not touched by this
                // method.
                if (!canDo && dm.deleteRow(newRowIndex, true))
                    dm.UpdateData(UpdateType.DELETE);
            }
            // False means either the first save failed, with the detail steps skipped, or the
            // detail row failed and removal of the order was attempted.
            return canDo;
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base form
        /// release its own resources.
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
        /// buttonsPanel, workPanel and okBtn belong to the base form. okBtn_Click and the Load
        /// handler are attached only here, so a form that skips this method never saves. One
        /// article text in the list is read from the form's resources rather than written inline.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewOrder_docForm));
            this.stattyaLbl = new System.Windows.Forms.Label();
            this.stattyaCBox = new System.Windows.Forms.ComboBox();
            this.dateEndWorkLbl = new System.Windows.Forms.Label();
            this.dateEndWorkDTxtBox = new DateTextBox.DateTextBox();
            this.n_order_docLbl = new System.Windows.Forms.Label();
            this.n_order_docTxtBox = new System.Windows.Forms.TextBox();
            this.date_order_docLbl = new System.Windows.Forms.Label();
            this.date_order_docDTxtBox = new DateTextBox.DateTextBox();
            this.name_type_orderdocLbl = new System.Windows.Forms.Label();
            this.type_orderdocCBox = new System.Windows.Forms.ComboBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 172);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.stattyaLbl);
            this.workPanel.Controls.Add(this.stattyaCBox);
            this.workPanel.Controls.Add(this.dateEndWorkLbl);
            this.workPanel.Controls.Add(this.dateEndWorkDTxtBox);
            this.workPanel.Controls.Add(this.n_order_docLbl);
            this.workPanel.Controls.Add(this.n_order_docTxtBox);
            this.workPanel.Controls.Add(this.date_order_docLbl);
            this.workPanel.Controls.Add(this.date_order_docDTxtBox);
            this.workPanel.Controls.Add(this.name_type_orderdocLbl);
            this.workPanel.Controls.Add(this.type_orderdocCBox);
            this.workPanel.Controls.Add(this.aboutLbl);
            this.workPanel.Controls.Add(this.aboutTxtBox);
            this.workPanel.Size = new System.Drawing.Size(832, 172);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // stattyaLbl
            // 
            this.stattyaLbl.AutoSize = true;
            this.stattyaLbl.Location = new System.Drawing.Point(252, 121);
            this.stattyaLbl.Name = "stattyaLbl";
            this.stattyaLbl.Size = new System.Drawing.Size(60, 18);
            this.stattyaLbl.TabIndex = 15;
            this.stattyaLbl.Text = "Стаття ";
            // 
            // stattyaCBox
            // 
            this.stattyaCBox.FormattingEnabled = true;
            this.stattyaCBox.Items.AddRange(new object[] {
            "01 ст.28 КЗпПУ За результатами випробування",
            "02 ст.36 п.1 КЗпПУ Звільнння за згодою сторін",
            "03 ст.36 п.2 КЗпПУ (пп.а,г п.2, пп.а п.6 ст.26 ПВОіВС) В зв\'язку із закінченням с" +
                "троку трудового договору (закінчення строку служби (контракту) для військовослу" +
                "жбовців включно)",
            "04 ст.36 п.3 КЗпПУ Призов або вступ працівника на військову службу",
            "05 ст.36 п.5 КЗпПУ (поважн.прич.) Переведення працівника на інше підприємство, на" +
                " виборну посаду (поважна причина)",
            "06 ст.36 п.5 КЗпПУ (неповажн.прич.) Переведення працівника на інше підприємство, " +
                "на виборну посаду (неповажна причина)",
            "07 ст.36 п.6 КЗпПУ Відмова від переведення в іншу місцевість (зміна умов праці)",
            "08 ст.36 п.7 КЗпПУ (пп.в п.3,пп.є п.6, пп.є п.7 ст.26 ПВОіВС) Позбавлення волі або " +
                "інше покарання, яке виключає продовження цієї роботи (для військовослужбовців в" +
                "ключно)",
            resources.GetString("stattyaCBox.Items"),
            "10 ст.38 КЗпПУ (неповажн.прич.) (пп.а п.7 ст.26 ПВОіВС) Розторгнення безстрокового" +
                " трудового договору з ініціативи працівника без поважної причини   (для військо" +
                "вослужбовців включно)",
            "11 ст.37 КЗпПУ Направлення за постановою суду до ЛТП",
            "12 ст.38 КЗпПУ (поважн.прич.) Розторгнення безстрокового трудового договору з ініц" +
                "іативи працівника з поважної причини",
            "13 ст.38 КЗпПУ (неповажн.прич.) Розторгнення безстрокового трудового договору з ін" +
                "іціативи працівника без поважної причини",
            "14 ст.39 КЗпПУ Розторгнення строкового трудового договору з ініціативи працівника",
            "15 ст.40 п.1 КЗпПУ Реорганізація ПОУ",
            "16 ст.40 п.1 КЗпПУ Ліквідація ПОУ",
            "17 ст.40 п.1 КЗпПУ (пп.г п.6, пп. г п.7 ст.26 ПВОіВС) Скорочення чисельності (для в" +
                "ійськовослужбовців включно)",
            "18 ст.40 п.1 КЗпПУ У зв\'язку з достроковим зняттям Чорнобильської АЕС з експлуатац" +
                "ії",
            "19 ст.40 п.1 КЗпПУ У зв\'язку з ліквідацією (закриттям) або консервацією гірничих пі" +
                "дприємств",
            "20 ст.40 п.2 ч.1 КЗпПУ (пп.е,ж п.6, пп.е,ж п.7 ст.26 ПВОіВС) Невідповідність працівн" +
                "ика посаді, яку він займає (службова невідповідність або позбавлення військового" +
                " звання військовослужбовця включно)",
            "21 ст.40 п.2 ч.2 КЗпПУ Професійне захворювання або нещасний випадок на виробництві",
            "22 ст.40 п.3 КЗпПУ (пп.и п.6 ст.26 ПВОіВС) Систематичне невиконання службових обов\'" +
                "язків (невиконання умов контракту військовослужбовцем включно)",
            "23 ст.40 п.4 КЗпПУ Звільнення у випадку прогулу",
            "24 ст.40 п.5 КЗпПУ Тимчасова непрацездатність",
            "25 ст.40 п.6 КЗпПУ Поновлення працівника що виконував цю роботу раніше",
            "26 ст.40 п.7 КЗпПУ Поява на роботі в нетверезому стані",
            "27 ст.40 п.8 КЗпПУ Розкрадання державного або громадського майна",
            "28 ст.41 п.1 КЗпПУ Грубе порушення службових обов\'язків керівником підприємства",
            "29 ст.41 п.2 КЗпПУ Втрата довіри до матеріально-відповідальної особи",
            "30 ст.41 п.3 КЗпПУ Аморальний вчинок особи, що виконує виховальні функції",
            "31 ст.45 КЗпПУ Розторгнення трудового договору за вимогою профспілкового органу",
            "32 Інша Інша",
            "33 ст.42 ЗУпМСвУ В зв\'язку з закінченням строку повноважень сільського, селищного," +
                " міського голови",
            "34 ст.11 ЗУпОСГ У зв\'язку з рішенням членів особистого селянського господарства пр" +
                "о припинення його діяльності",
            "35 ст.11 ЗУпОСГ У зв\'язку з припиненням прав на земельну ділянку згідно із Земель" +
                "ним кодексом України",
            "36 ст.8 ЗУпОСГ Члени особистих селянських господарств, які забезпечують себе робот" +
                "ою самостійно, належать до зайнятого населення за умови що ця робота є основною",
            "37 ст.11 ЗУпП У зв\'язку із скасуванням державної реєстрації субієкта підприємницьк" +
                "ої діяльності і фізичної особи",
            "38 ст.13 ЗУпТПтТС У зв\'язку з припиненням діяльності творчої спілки",
            "39 ст.5 ЗУпТПтТС У зв\'язку з вибуттям із членів творчої спілки",
            "40 ст.846 ЦКУ У зв\'язку з закінченням строку виконання роботи, встановленому в до" +
                "говорі підряду (цивільно-правовій угоді)"});
            this.stattyaCBox.Location = new System.Drawing.Point(313, 118);
            this.stattyaCBox.Name = "stattyaCBox";
            this.stattyaCBox.Size = new System.Drawing.Size(376, 26);
            this.stattyaCBox.TabIndex = 16;
            // 
            // dateEndWorkLbl
            // 
            this.dateEndWorkLbl.AutoSize = true;
            this.dateEndWorkLbl.Location = new System.Drawing.Point(12, 121);
            this.dateEndWorkLbl.Name = "dateEndWorkLbl";
            this.dateEndWorkLbl.Size = new System.Drawing.Size(123, 18);
            this.dateEndWorkLbl.TabIndex = 13;
            this.dateEndWorkLbl.Text = "Дата звільнення";
            // 
            // dateEndWorkDTxtBox
            // 
            this.dateEndWorkDTxtBox.AutoSize = true;
            this.dateEndWorkDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateEndWorkDTxtBox.Location = new System.Drawing.Point(133, 113);
            this.dateEndWorkDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateEndWorkDTxtBox.Name = "dateEndWorkDTxtBox";
            this.dateEndWorkDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateEndWorkDTxtBox.TabIndex = 14;
            this.dateEndWorkDTxtBox.TextValue = "";
            // 
            // n_order_docLbl
            // 
            this.n_order_docLbl.AutoSize = true;
            this.n_order_docLbl.Location = new System.Drawing.Point(12, 9);
            this.n_order_docLbl.Name = "n_order_docLbl";
            this.n_order_docLbl.Size = new System.Drawing.Size(23, 18);
            this.n_order_docLbl.TabIndex = 5;
            this.n_order_docLbl.Text = "№";
            // 
            // n_order_docTxtBox
            // 
            this.n_order_docTxtBox.Location = new System.Drawing.Point(137, 6);
            this.n_order_docTxtBox.Name = "n_order_docTxtBox";
            this.n_order_docTxtBox.Size = new System.Drawing.Size(153, 24);
            this.n_order_docTxtBox.TabIndex = 6;
            // 
            // date_order_docLbl
            // 
            this.date_order_docLbl.AutoSize = true;
            this.date_order_docLbl.Location = new System.Drawing.Point(12, 34);
            this.date_order_docLbl.Name = "date_order_docLbl";
            this.date_order_docLbl.Size = new System.Drawing.Size(43, 18);
            this.date_order_docLbl.TabIndex = 7;
            this.date_order_docLbl.Text = "Дата";
            // 
            // date_order_docDTxtBox
            // 
            this.date_order_docDTxtBox.AutoSize = true;
            this.date_order_docDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.date_order_docDTxtBox.Location = new System.Drawing.Point(133, 26);
            this.date_order_docDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.date_order_docDTxtBox.Name = "date_order_docDTxtBox";
            this.date_order_docDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.date_order_docDTxtBox.TabIndex = 8;
            this.date_order_docDTxtBox.TextValue = "";
            // 
            // name_type_orderdocLbl
            // 
            this.name_type_orderdocLbl.AutoSize = true;
            this.name_type_orderdocLbl.Location = new System.Drawing.Point(12, 61);
            this.name_type_orderdocLbl.Name = "name_type_orderdocLbl";
            this.name_type_orderdocLbl.Size = new System.Drawing.Size(112, 18);
            this.name_type_orderdocLbl.TabIndex = 9;
            this.name_type_orderdocLbl.Text = "Тип документа";
            // 
            // type_orderdocCBox
            // 
            this.type_orderdocCBox.FormattingEnabled = true;
            this.type_orderdocCBox.Location = new System.Drawing.Point(137, 58);
            this.type_orderdocCBox.Name = "type_orderdocCBox";
            this.type_orderdocCBox.Size = new System.Drawing.Size(376, 26);
            this.type_orderdocCBox.TabIndex = 10;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(12, 88);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(112, 18);
            this.aboutLbl.TabIndex = 11;
            this.aboutLbl.Text = "Короткий опис";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(137, 85);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(636, 24);
            this.aboutTxtBox.TabIndex = 12;
            // 
            // CreateNewOrder_docForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 240);
            this.Name = "CreateNewOrder_docForm";
            this.Text = "Створення наказу на звільнення";
            this.Load += new System.EventHandler(this.CreateNewOrder_docForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
