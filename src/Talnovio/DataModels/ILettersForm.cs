using System;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Interface for add and edit LettersForm
    /// </summary>
    public interface IAddEdit
    {
        #region Interface Methods

        /// <summary>
        /// Create shablon for Documents field in Letters table
        /// </summary>
        /// <returns>Shablon in string format</returns>
        string createShablon();

        /// <summary>
        /// Put codes for register links in components for unique identification
        /// </summary>
        /// <param name="dm">Data model for this form</param>
        /// <param name="numRow">Number current row in data model</param>
        /// <param name="shablonPosition">Current status data model</param>
        void setCodeInComponent(DataModel dm, int numRow, DataModel.ShablonPosition shablonPosition);

        /// <summary>
        /// Store state of control
        /// </summary>
        void storeControlsValues();

        /// <summary>
        /// Restore state of control
        /// </summary>
        void restoreControlsValues();

        /// <summary>
        /// Fill ArrayLinks sturcture with information
        /// </summary>
        /// <param name="childForm">Form in which ArrayLinks will filled</param>
        void fillArrayLinksFromDB(System.Windows.Forms.Form childForm);

        /// <summary>
        /// Get component with name
        /// </summary>
        /// <param name="formsControl">Collection of controls</param>
        /// <param name="nameComponent">Name of component</param>
        /// <returns>Component with name</returns>
        System.Windows.Forms.Control getComponentFromForm(System.Windows.Forms.Control.ControlCollection formsControl, string nameComponent);

        /// <summary>
        /// Bindidng components in form with row
        /// </summary>
        /// <param name="activeRow">Active row number</param>
        void setBidingComponentsWithRow(int activeRow);

        /// <summary>
        /// Find name of linked field in linked table
        /// </summary>
        /// <param name="fieldNameForFind">Name of linking by field</param>
        /// <param name="arrayLinks">array links</param>
        /// <param name="nameForeignField">Name of linked field in linked table</param>
        /// <returns>Result process of execution function</returns>
        bool findForeignFieldNameForWithField(string fieldNameForFind, ref LinkComponentField[] arrayLinks, out string nameForeignField);

        /// <summary>
        /// Fill input field info in component where current field located
        /// </summary>
        /// <param name="fi">Structure for about field in database table</param>
        /// <returns>Result process of execution function</returns>
        bool isFillInputFieldInfo(InputFieldInfo fi);

        /// <summary>
        /// Set validator for textbox components
        /// </summary>
        /// <param name="control">Current control on form</param>
        /// <param name="fi">Structure for about field in database table</param>
        /// <param name="isForeignFieldValidate">Parametr is needed for check by two fields from different tables</param>
        /// <param name="bindingKeyEventCreater">Reference for object which create KeyEvent and TabIndex for components</param>
        void setValidator(ref System.Windows.Forms.Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        /// <summary>
        /// Delete set validator for control
        /// </summary>
        /// <param name="control">Control for which validator must be deleted</param>
        void delValidator(System.Windows.Forms.Control control);

        /// <summary>
        /// Set length of text from database field for textbox component
        /// </summary>
        /// <param name="control">Control to install the ad hoc</param>
        /// <param name="inputFieldInfo">Structure for about field in database table</param>
        void setTextLength(System.Windows.Forms.Control control, SqlFieldInfo inputFieldInfo);

        /// <summary>
        /// Set tabindex for control on forms by order from database table
        /// </summary>
        /// <param name="control">Control to install the ad hoc</param>
        /// <param name="inputFieldInfo">Structure for about field in database table</param>
        /// <param name="bindingKeyEventCreater">Reference for object which create KeyEvent and TabIndex for components</param>
        void setTabIndex(ref System.Windows.Forms.Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        /// <summary>
        /// Find information about field in table
        /// </summary>
        /// <param name="sqlFieldInfo">Array with STRUCTURES FOR about fields in database table</param>
        /// <param name="fieldName">Name of fiel which information must be found</param>
        /// <returns>Founded structure about field in database table</returns>
        SqlFieldInfo findFieldsInfo(SqlFieldInfo[] sqlFieldInfo, string fieldName);

        /// <summary>
        /// Convert string to boolean value after or before is loaded to data model
        /// </summary>
        /// <param name="sender">Object not uses now</param>
        /// <param name="cevent">Binding class for conversion to datasource </param>
        void strValueToBoolean(object sender, System.Windows.Forms.ConvertEventArgs cevent);

        /// <summary>
        /// Convert boolean value to string value after or before is loaded to data model
        /// </summary>
        /// <param name="sender">Object not uses now</param>
        /// <param name="cevent">Binding class for conversion to datasource </param>
        void boolaenValueToString(object sender, System.Windows.Forms.ConvertEventArgs cevent);

        /// <summary>
        /// Set binding for component
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="bs">BindingSource between namr column in BD and component</param>
        /// <param name="fieldName">NAme of column in BD </param>
        /// <param name="bindingKeyEventCreater">Reference for object which create KeyEvent and TabIndex for components</param>
        void setBindingForComponent(ref System.Windows.Forms.Control component, ref System.Windows.Forms.BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        /// <summary>
        /// Finds the link entry for fieldName; result reports how the search ended.
        /// </summary>
        LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result);
        
        /// <summary>
        /// Return structure for link components with some information
        /// </summary>
        /// <returns>Structure for link components with some information</returns>
        LinkComponentField[] getFillingArrayLinks();
        /// <summary>
        /// Check all required components for availability of the inputs
        /// </summary>
        /// <returns>Result check process</returns>
        bool isAllInput();
        /// <summary>
        /// Set focus on next component depend on TabIndex in database SqlFieldsInfoArray table
        /// </summary>
        /// <param name="component">Current component</param>
        void setFocusNext(System.Windows.Forms.Control component);
        /// <summary>
        /// Set focus on previous component depend on TabIndex in database SqlFieldsInfoArray table
        /// </summary>
        /// <param name="component">Current component</param>
        void setFocusPred(System.Windows.Forms.Control component);
        /// <summary>
        /// Set focus on first component depend on TabIndex in database SqlFieldsInfoArray table
        /// </summary>
        void setActiveFirstComponent();
        #endregion Interface Methods
    }

    /// <summary>
    /// Interface for component for signing event key for control
    /// </summary>
    public interface ITabStopIndexBindingKeyEventCreator
    {
        #region Интерфейсные методы

        /// <summary>
        /// Sets a validator on a text box that holds a link to another table.
        /// </summary>
        void setValidatorForTxtBoxLink(ref System.Windows.Forms.Control control, ref SqlFieldInfo fi, IAddEdit defIAddeditRelease);

        /// <summary>
        /// Applies the tab order from the input field info to the control.
        /// </summary>
        void setTabStopIndexValues(ref System.Windows.Forms.Control control, ref InputFieldInfo inputFieldInfo);

        /// <summary>
        /// Binds the control to fieldName of the binding source.
        /// </summary>
        void setBinding(ref System.Windows.Forms.Control component, ref System.Windows.Forms.BindingSource bs, string fieldName, IAddEdit defIAddEditRelease);

        /// <summary>
        /// Adds the key handling that moves focus by the stored tab order.
        /// </summary>
        void setKeyEventHandler(ref System.Windows.Forms.Control component, IAddEdit defIAddEditRelease);

        #endregion Интерфейсные методы
    }
}
