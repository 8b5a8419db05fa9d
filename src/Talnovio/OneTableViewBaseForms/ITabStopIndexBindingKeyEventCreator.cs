/*
 * Declares a strategy for putting validators, tab stop and index values, bindings and key handlers
 * on a control. Every call except setTabStopIndexValues receives the DefaultIAddEditRelease it
 * serves.
 */
using System.Windows.Forms;
using System.Windows;
using Talnovio.DataModels;


namespace Talnovio.OneTableViewBaseForms
{
    public interface ITabStopIndexBindingKeyEventCreator
    {
        void setValidatorForTxtBoxLink(ref Control control, ref SqlFieldInfo fi, DefaultIAddEditRelease defIAddeditRelease);
        void setTabStopIndexValues(ref Control control, ref InputFieldInfo inputFieldInfo);
        void setBinding(ref Control component, ref BindingSource bs, string fieldName, DefaultIAddEditRelease defIAddEditRelease);
        void setKeyEventHandler(ref Control component, DefaultIAddEditRelease defIAddEditRelease);
    }
}
