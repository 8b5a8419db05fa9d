/*
 * Lets the user build a data filter on the columns of one data model. The data constructor creates
 * the controls, sets up a FILTER_FORM form manager, then calls bindingComponentToFilterModel. That
 * method fills the column list from dataModel.fieldsModel and lists the conditions already in the
 * current filter model. On each click of the add button, addFilterBtn_Click checks that the
 * column, operation and value are all filled in. It maps the Russian operation caption to an SQL
 * operator and checks the operation and the value against the column's FbDbType. It then appends a
 * ColumValueFilterInfo to filterModel and a matching line to the checked list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// dataModel, filterModel, formManager, the panels and the ok, cancel and clear buttons are not
    /// declared here, so they come from ForOneTableViewFilterBaseForm.
    /// </summary>
    public class DefaultFilterForm : ForOneTableViewFilterBaseForm
    {
                 //форма привязанная к данным без группировки

        public DefaultFilterForm()
        {
            // Builds only the controls: this constructor neither creates formManager nor loads the
            // column or filter lists.
            InitializeComponent();
        }

        public void addFieldName(string fieldName)
        {
            // The text added here is what addFilterBtn_Click later passes to findNameForCaption to
            // get back the column name.
            fieldNameCBox.Items.Add(fieldName);
        }

        public void addFilterName(string filterName)
        {
            // The second argument marks each new condition line as checked when it is added.
            filterValuesChList.Items.Add(filterName, true);
        }

        public void setFilterChecked(int i)
        {
            // The index must be within the list's item count, or CheckedListBox throws
            // ArgumentOutOfRangeException.
            filterValuesChList.SetItemChecked(i, true);
        }

        /// <summary>
        /// The base constructor receives the data model and grid before the bindings run, because
        /// bindingComponentToFilterModel reads dataModel.
        /// </summary>
        public DefaultFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
            : base(dm, dgv, mcs)
        {
            // Must run before bindingComponentToFilterModel, which adds items to the combo box and
            // list created here.
            InitializeComponent();
            // The FILTER_FORM type is what lets DefaultFilterForm_KeyDown pass key presses on to
            // the manager.
            formManager = new FormManager(this);
            formManager.setFormType(FormTypes.FILTER_FORM);
            bindingComponentToFilterModel();
            
        }
        
        /// <summary>
        /// Fills the column list with the columns that are visible or used in print, showing their
        /// caption when there is one. Then it lists the non-empty, non-autofilled conditions of the
        /// current filter, checked.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            for (int i = 0; i < dataModel.fieldsModel.Length; i++)
            {
                int columnOrder;FbDbType dbType;
                // The array reference is copied into a local because it is passed by ref, so any
                // reassignment by the lookup changes only this local.
                SqlFieldInfo[] fields = dataModel.fieldsModel;
                String name = 
                    SqlTxts.findCaptionForName(ref fields, dataModel.fieldsModel[i].name, out columnOrder, out dbType);
                // Columns that are hidden and also not used in print never appear in the column
                // list.
                if (dataModel.fieldsModel[i].useInPrint || dataModel.fieldsModel[i].columnDisplayInfo.visible)
                {
                    if (name != null && name.Length > 0)
                        addFieldName(name);
                    else
                        addFieldName(dataModel.fieldsModel[i].name);
                }
            }
            // Replaces the filterModel field. When it is null, no conditions are listed, and
            // addFilterBtn_Click refuses every new condition with the incomplete-values message.
            filterModel = this.dataModel.getSqlTxts().getCurrentFilterModel();
            if (filterModel != null)
            {
                // Counts only the rows actually added, so the checked index matches the list
                // position even when some conditions are skipped.
                int filterNameOrder = 0;
                for (int i = 0; i < filterModel.Count; i++)
                {
                    
                        if (filterModel[i].IsAutoFill == false && filterModel[i].Value != null && filterModel[i].Value.Length > 0)
                        {
                            int columnOrder; FbDbType dbType;
                            SqlFieldInfo[] fields = dataModel.fieldsModel;
                            String name =
                                SqlTxts.findCaptionForName(ref fields, filterModel[i].ColumName, out columnOrder, out dbType);
                            // Falls back to the raw column name when the field has no caption.
                            if (name == null || name.Length == 0)
                                name = filterModel[i].ColumName;
                            // The two branches build the text differently. The first condition is
                            // prefixed with its logic operation, and later ones are not.
                            if (i != 0)
                                addFilterName(name + " " + FilterModel.sqlOperationToString(filterModel.getSqlFilterValues[filterModel[i].ColumName].SqlOperation) + " " + filterModel[i].Value);
                            else
                                addFilterName(FilterModel.logicOperationToString(filterModel.getSqlFilterValues[filterModel[i].ColumName].LogicOperation) + " " + name + " " +
                                    filterModel[i].SqlOperation + " " + filterModel[i].Value);
                            setFilterChecked(filterNameOrder);
                            filterNameOrder++;
                        }
                        // Runs on every pass of the loop, so the condition list ends up disabled
                        // whenever the filter is non-null and not empty.
                        setFilterEnabled(false);
                }
            }
        }

        /// <summary>
        /// The parameter is assigned directly to the list's Enabled property.
        /// </summary>
        private void setFilterEnabled(bool p)
        {
            this.filterValuesChList.Enabled = p;
        }

        /// <summary>
        /// An empty value is accepted only when the operation text contains "пусто", which matches
        /// both "пусто" and "не пусто"; every other operation needs a non-empty value.
        /// </summary>
        private void addFilterBtn_Click(object sender, EventArgs e)
        {
            
            // If any of the five conditions fails, the user gets only the generic
            // incomplete-filter message. For example, a filled column and operation with an empty
            // value and "равно" is rejected here.
            if (filterModel != null && dataModel != null && (fieldNameCBox.Text.Length > 0) && (sqlOpCBox.Text.Length > 0) && ((valueTxtBox.Text.Length > 0) || (valueTxtBox.Text.Length == 0 && sqlOpCBox.Text.Contains("пусто"))))
            {
                int columnOrder;FbDbType dbType;
                SqlFieldInfo[] fields = dataModel.fieldsModel;
                // One lookup returns the column name, its columnOrder and its dbType. All three
                // feed the new filter info and the type checks below.
                String name = 
                    SqlTxts.findNameForCaption(ref fields,fieldNameCBox.Text,out columnOrder,out dbType);
                // The type name is the FbDbType enum name, which the type checks below compare
                // against "VARCHAR", "DATE", "DOUBLE" and "INTEGER".
                ColumValueFilterInfo columValueFilter = new ColumValueFilterInfo(name, dbType.ToString(), columnOrder);
                // The value is copied so the date expansion in isCorrectValueForType can rewrite
                // it without touching the text box.
                string operationValue = valueTxtBox.Text;
                // logicOpCBox is hidden in InitializeComponent, but its text is still read and
                // uppercased for the lookup.
                columValueFilter.LogicOperation = FilterModel.getLogicOperationFromName(logicOpCBox.Text.ToUpper());
                // getSqlOpFromCBoxItems turns the caption into a symbol such as ">=", which
                // getSqlOperationFromName then converts to a SqlOperations value.
                columValueFilter.SqlOperation = FilterModel.getSqlOperationFromName(getSqlOpFromCBoxItems());
                
                // The operation is checked against the column type first, then the value. For the
                // "пусто" operations the value check is bypassed, so an empty value is stored as
                // is.
                if(isOperationForColumnTypeApply(dbType.ToString(),columValueFilter.SqlOperation))
                    if (isCorrectValueForType(dbType.ToString(), ref operationValue) || sqlOpCBox.Text.Contains("пусто"))
                    {
                       // operationValue may have been rewritten by the date check (for example
                       // "1985" becomes "01.01.1985"), so the stored value can differ from the raw
                       // text shown in the list.
                       columValueFilter.Value = operationValue;
                        // The condition enters filterModel only after both checks pass, so
                        // rejected input leaves the model and the list unchanged.
                        filterModel.Add(columValueFilter);
                        // The list line is built from the raw control texts, in the same order as
                        // the first loaded condition: logic operation, column caption, operation
                        // caption, value.
                        addFilterName(logicOpCBox.Text + " " + fieldNameCBox.Text + " " + sqlOpCBox.Text + " " + valueTxtBox.Text);
                    }
                    else
                        MessageBox.Show("Введенное значение '"+operationValue + "' не применима к типу столбца '" + fieldNameCBox.Text + "'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                    MessageBox.Show("Выбранная операция '" + sqlOpCBox.Text + "' не применима к типу столбца '" + fieldNameCBox.Text + "'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                MessageBox.Show("Значения фильтра заданы не полностью");
        }

        /// <summary>
        /// Maps the Russian operation caption to its SQL operator, ignoring case. Returns null when
        /// the text matches no caption. sqlOpCBox is a DropDownList, so its text is normally one of
        /// the listed items.
        /// </summary>
        private string getSqlOpFromCBoxItems()
        {
            string sqlOp = null;
            // Comparison is on uppercased text, so "Больше или равно" and "больше или равно" both
            // give ">=".
            if (sqlOpCBox.Text.ToUpper() == "равно".ToUpper()) sqlOp = "=";
            else if (sqlOpCBox.Text.ToUpper() == "не равно".ToUpper()) sqlOp = "<>";
            else if (sqlOpCBox.Text.ToUpper() == "больше".ToUpper()) sqlOp = ">";
            else if (sqlOpCBox.Text.ToUpper() == "меньше".ToUpper()) sqlOp = "<";
            else if (sqlOpCBox.Text.ToUpper() == "больше или равно".ToUpper()) sqlOp = ">=";
            else if (sqlOpCBox.Text.ToUpper() == "меньше или равно".ToUpper()) sqlOp = "<=";
            else if (sqlOpCBox.Text.ToUpper() == "содержит".ToUpper()) sqlOp = "LIKE";
            else if (sqlOpCBox.Text.ToUpper() == "пусто".ToUpper()) sqlOp = "IS NULL";
            else if (sqlOpCBox.Text.ToUpper() == "не пусто".ToUpper()) sqlOp = "IS NOT NULL";
            // Stays null when no caption matched.
            return sqlOp;
        }

        /// <summary>
        /// Validates the typed value for a column type. The value is passed by ref because DATE
        /// values may be expanded into a full date. Any type other than the four named here is
        /// rejected.
        /// </summary>
        private bool isCorrectValueForType(string typeName,ref string value)
        {

            // Any text is accepted for VARCHAR columns, including empty text.
            if (typeName.ToUpper() == "VARCHAR" || typeName.ToUpper() == "VARCHAR")
                return true;
            else
            {
                if (typeName.ToUpper() == "DATE")
                {
                    DateTime d;
                    // DateTime.TryParse uses the current culture; only when it fails is the
                    // bare-year fallback tried.
                    if (DateTime.TryParse(value, out d))
                    {
                        return true;
                    }
                    else
                        if (canCreateDefaultDate(ref value))
                            return true;
                }
                else if (typeName.ToUpper() == "DOUBLE")
                {
                    double d;
                    // double.TryParse also follows the current culture, so the accepted decimal
                    // separator depends on the system settings.
                    if (double.TryParse(value, out d))
                    {
                        return true;
                    }
                }
                else if (typeName.ToUpper() == "INTEGER")
                {
                    int d;
                    // int.TryParse fails for values outside the Int32 range, so "3000000000" is
                    // rejected for an INTEGER column.
                    if (int.TryParse(value, out d))
                    {
                        return true;
                    }
                }
                // Reached when parsing failed or when the type name is none of the four handled
                // types.
                return false;
            }
        }
        /// <summary>
        /// Turns a bare number into January 1st of that year. "1985" becomes "01.01.1985", and "25"
        /// becomes "01.01.1925". A number of any other length is left unchanged but still returns
        /// true.
        /// </summary>
        private bool canCreateDefaultDate(ref string value)
        {
            int i;
            // Text that is not an integer, such as "1985г", makes the date check fail.
            if (int.TryParse(value, out i))
            {
                if (value.Length == 4)
                {
                    value = "01.01." + value;
                }
                else if (value.Length == 2)
                {
                    value = "01.01.19" + value;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// LIKE is allowed only on VARCHAR columns. Every other operation is allowed on any type.
        /// </summary>
        private bool isOperationForColumnTypeApply(string typeName, SqlOperations sqlOperations)
        {
            bool isApplicable = true;
            // For example, "содержит" on an INTEGER column returns false, and the caller shows the
            // operation warning.
            if (sqlOperations == SqlOperations.LIKE)
                if (typeName.ToUpper() != "VARCHAR" || typeName.ToUpper() != "VARCHAR")
                    isApplicable = false;
            return isApplicable;
        }

        /// <summary>
        /// The handler body is empty; its only link to the cancel button is the Click wiring in
        /// InitializeComponent.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {

        }

        private void DefaultFilterForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are forwarded only while the form type is FILTER_FORM.
            if (formManager.FormType == FormTypes.FILTER_FORM)
            {
                formManager.forOneTableViewBaseForm_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Created and positioned in InitializeComponent and placed inside the inherited workPanel.
        /// </summary>
        private System.Windows.Forms.Button addFilterBtn;
        private System.Windows.Forms.TextBox valueTxtBox;
        private System.Windows.Forms.ComboBox sqlOpCBox;
        private System.Windows.Forms.ComboBox fieldNameCBox;
        private System.Windows.Forms.ComboBox logicOpCBox;
        private System.Windows.Forms.Label captionFilterLbl;
        private System.Windows.Forms.CheckedListBox filterValuesChList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Stays null unless assigned, in which case Dispose releases it before the base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whatever the disposing flag, so the base class can free its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, moves the inherited panels and buttons, and hides clearBtn,
        /// logicOpCBox and label1. It wires the add, cancel and KeyDown handlers, with layout
        /// suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultFilterForm));
            this.addFilterBtn = new System.Windows.Forms.Button();
            this.valueTxtBox = new System.Windows.Forms.TextBox();
            this.sqlOpCBox = new System.Windows.Forms.ComboBox();
            this.fieldNameCBox = new System.Windows.Forms.ComboBox();
            this.logicOpCBox = new System.Windows.Forms.ComboBox();
            this.captionFilterLbl = new System.Windows.Forms.Label();
            this.filterValuesChList = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 286);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonsPanel.Size = new System.Drawing.Size(576, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.label5);
            this.workPanel.Controls.Add(this.label4);
            this.workPanel.Controls.Add(this.label3);
            this.workPanel.Controls.Add(this.label2);
            this.workPanel.Controls.Add(this.label1);
            this.workPanel.Controls.Add(this.addFilterBtn);
            this.workPanel.Controls.Add(this.valueTxtBox);
            this.workPanel.Controls.Add(this.sqlOpCBox);
            this.workPanel.Controls.Add(this.fieldNameCBox);
            this.workPanel.Controls.Add(this.logicOpCBox);
            this.workPanel.Controls.Add(this.captionFilterLbl);
            this.workPanel.Controls.Add(this.filterValuesChList);
            this.workPanel.Margin = new System.Windows.Forms.Padding(6);
            this.workPanel.Size = new System.Drawing.Size(576, 286);
            // 
            // clearBtn
            // 
            this.clearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.clearBtn.Location = new System.Drawing.Point(12, 22);
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(444, 22);
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(324, 22);
            // 
            // addFilterBtn
            // 
            this.addFilterBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.addFilterBtn.Location = new System.Drawing.Point(455, 55);
            this.addFilterBtn.Name = "addFilterBtn";
            this.addFilterBtn.Size = new System.Drawing.Size(102, 34);
            this.addFilterBtn.TabIndex = 20;
            this.addFilterBtn.Text = "Добавить\r\nусловие в фильтр";
            this.addFilterBtn.UseVisualStyleBackColor = true;
            this.addFilterBtn.Click += new System.EventHandler(this.addFilterBtn_Click);
            // 
            // valueTxtBox
            // 
            this.valueTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.valueTxtBox.Location = new System.Drawing.Point(314, 64);
            this.valueTxtBox.Name = "valueTxtBox";
            this.valueTxtBox.Size = new System.Drawing.Size(132, 22);
            this.valueTxtBox.TabIndex = 19;
            // 
            // sqlOpCBox
            // 
            this.sqlOpCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sqlOpCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sqlOpCBox.FormattingEnabled = true;
            this.sqlOpCBox.ItemHeight = 16;
            this.sqlOpCBox.Items.AddRange(new object[] {
            "равно",
            "не равно",
            "больше",
            "меньше",
            "меньше или равно",
            "больше или равно",
            "содержит",
            "пусто",
            "не пусто"});
            this.sqlOpCBox.Location = new System.Drawing.Point(164, 64);
            this.sqlOpCBox.Name = "sqlOpCBox";
            this.sqlOpCBox.Size = new System.Drawing.Size(144, 24);
            this.sqlOpCBox.TabIndex = 18;
            // 
            // fieldNameCBox
            // 
            this.fieldNameCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldNameCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fieldNameCBox.FormattingEnabled = true;
            this.fieldNameCBox.Location = new System.Drawing.Point(22, 63);
            this.fieldNameCBox.Name = "fieldNameCBox";
            this.fieldNameCBox.Size = new System.Drawing.Size(136, 24);
            this.fieldNameCBox.TabIndex = 17;
            // 
            // logicOpCBox
            // 
            this.logicOpCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.logicOpCBox.FormattingEnabled = true;
            this.logicOpCBox.Items.AddRange(new object[] {
            "and",
            "or",
            "not"});
            this.logicOpCBox.Location = new System.Drawing.Point(20, 63);
            this.logicOpCBox.Name = "logicOpCBox";
            this.logicOpCBox.Size = new System.Drawing.Size(79, 26);
            this.logicOpCBox.TabIndex = 16;
            this.logicOpCBox.Visible = false;
            // 
            // captionFilterLbl
            // 
            this.captionFilterLbl.AutoSize = true;
            this.captionFilterLbl.Location = new System.Drawing.Point(15, 109);
            this.captionFilterLbl.Name = "captionFilterLbl";
            this.captionFilterLbl.Size = new System.Drawing.Size(410, 18);
            this.captionFilterLbl.TabIndex = 15;
            this.captionFilterLbl.Text = "Заданные значения фильтра (используютя отмеченные):";
            // 
            // filterValuesChList
            // 
            this.filterValuesChList.FormattingEnabled = true;
            this.filterValuesChList.Location = new System.Drawing.Point(19, 133);
            this.filterValuesChList.Name = "filterValuesChList";
            this.filterValuesChList.Size = new System.Drawing.Size(538, 137);
            this.filterValuesChList.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(19, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 26);
            this.label1.TabIndex = 21;
            this.label1.Text = "Операция\r\nобъединения";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(22, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 26);
            this.label2.TabIndex = 22;
            this.label2.Text = "Имя столбца\r\nдля отбора данных";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(165, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 26);
            this.label3.TabIndex = 23;
            this.label3.Text = "операция для\r\nотбора";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(311, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 26);
            this.label4.TabIndex = 24;
            this.label4.Text = "Значение для\r\nотбора";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(226, 18);
            this.label5.TabIndex = 25;
            this.label5.Text = "Задайте условие для фильтра:";
            // 
            // DefaultFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 354);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "DefaultFilterForm";
            this.Text = "Отбор (фильтр) данных";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DefaultFilterForm_KeyDown);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Abstract with only a static member, so it is used through the type name and never
        /// instantiated.
        /// </summary>
        public abstract class FilterFunctions
        {
            /// <summary>
            /// Converts the user's '*' wildcard to the SQL LIKE '%' wildcard, so "ab*" becomes
            /// "ab%". Strings without '*' are returned unchanged.
            /// </summary>
            public static string formatMaskSymbol(string p)
            {
                // A null argument throws here instead of being returned.
                if (p.Contains('*'))
                {
                    // Every asterisk is replaced, so "*ab*" becomes "%ab%".
                    return p.Replace("*", "%");
                }
                return p;
            }
        }
    }
}
