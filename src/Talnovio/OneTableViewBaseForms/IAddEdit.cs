/*
 * Declares the contract for an add/edit form: building a template, binding controls to data rows,
 * validating and measuring input fields, and moving focus between controls. Several members take
 * an ITabStopIndexBindingKeyEventCreator by reference, so validators, tab order, bindings and key
 * handling can be supplied by a separate object. Other members work on arrays of
 * LinkComponentField that pair controls with fields.
 */
using System.Windows.Forms;
using System.Windows;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public interface IAddEdit
    {
        string createShablon();
        void setCodeInComponent(DataModel dm, int numRow, DataModel.ShablonPosition shablonPosition);
        void storeControlsValues();
        void restoreControlsValues();
        void fillArrayLinksFromDB(Form childForm);
        Control getComponentFromForm(Control.ControlCollection formsControl, string nameComponent);
        void setBidingComponentsWithRow(int activeRow);
        /// <summary>
        /// The return value tells whether a match was found, and the foreign field name comes back
        /// through the out parameter. Because arrayLinks is passed by ref, an implementation may
        /// replace the array.
        /// </summary>
        bool findForeignFieldNameForWithField(string fieldNameForFind, ref LinkComponentField[] arrayLinks, out string nameForeignField);
        bool isFillInputFieldInfo(InputFieldInfo fi);
        void setValidator(ref Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        void delValidator(Control control);
        void setTextLength(Control control, SqlFieldInfo inputFieldInfo);
        void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        SqlFieldInfo findFieldsInfo(SqlFieldInfo [] sqlFieldInfo, string fieldName);
        /// <summary>
        /// These signatures match ConvertEventHandler, so they can be attached to a Binding's
        /// Format and Parse events.
        /// </summary>
        void strValueToBoolean(object sender, ConvertEventArgs cevent);
        void boolaenValueToString(object sender, ConvertEventArgs cevent);
        void setBindingForComponent(ref Control component, ref BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);
        LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result);
        LinkComponentField[] getFillingArrayLinks();
        bool isAllInput();
        void setFocusNext(Control component);
        void setFocusPred(Control component);
        void setActiveFirstComponent();
    }
}
