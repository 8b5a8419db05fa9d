/*
 * Declares what an add/edit form for master-detail table views must provide. This covers binding
 * controls to rows, tab order and focus movement, and validators. It also covers looking up
 * foreign fields in other tables and filling them, and storing and restoring control values.
 * Several members take a DataRow, a control, a binding source or a key-event creator by ref, or
 * return a lookup through out, so callers must pass assignable variables.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.OneTableViewBaseForms
{
    public interface IforMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// This converter and strValueToBoolean match the ConvertEventHandler signature, so they
        /// can be attached to a Binding's Format and Parse events.
        /// </summary>
        void boolaenValueToString(object sender, ConvertEventArgs cevent);
        void clearField(string fieldName);
        void clearForeignFields(string nameField, bool cancelFocus);
        string createShablon();
        void delValidator(Control control);
        void doBeforeCloseAction();
        void fillArrayLinksFromDB(Form childForm);
        void fillForeignFields(string nameField, ref DataRow row);
        SqlFieldInfo findFieldsInfo(SqlFieldInfo[] sqlFieldInfo, string fieldName);
        /// <summary>
        /// Returns whether a match was found and gives the foreign field name through the out
        /// parameter. arrayLinks is passed by ref, so an implementation may replace the caller's
        /// array.
        /// </summary>
        bool findForeignFieldNameForWithField(string fieldNameForFind, ref Talnovio.DataModels.LinkComponentField[] arrayLinks, out string nameForeignField);
        /// <summary>
        /// Besides the matching entry, hands back a result value through the out parameter, so
        /// callers should check it before relying on the returned entry.
        /// </summary>
        LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result);
        Control getComponentFromForm(Control.ControlCollection formsControl, string nameComponent);
        LinkComponentField[] getFillingArrayLinks();
        bool isAllInput();
        bool isFillInputFieldInfo(InputFieldInfo fi);
        void restoreControlsValues();
        /// <summary>
        /// There are four selectValue overloads; the out variants also hand back the row chosen
        /// from the foreign table.
        /// </summary>
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable);
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable);
        void selectValue(string tableName, string linkedFieldName);
        void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable);
        void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow);
        void setActiveFirstComponent();
        void setBidingComponentsWithRow(int activeRow);
        /// <summary>
        /// setBindingForComponent, setTabIndex and setValidator all receive the same key-event
        /// creator by ref.
        /// </summary>
        void setBindingForComponent(ref Control component, ref BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        void setCodeInComponent(DataModel dm, int numRow, DataModel.ShablonPosition shablonPosition);
        void setFocusNext(Control component);
        void setFocusPred(Control component);
        void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        void setTextLength(Control control, SqlFieldInfo inputFieldInfo);
        void setValidator(ref Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        void setValueFieldsForIdMasterTable(List<FieldValueForID> fieldValueForId);
        void storeControlsValues();
        void strValueToBoolean(object sender, ConvertEventArgs cevent);
    }

}
