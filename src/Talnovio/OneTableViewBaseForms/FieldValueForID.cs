/*
 * Holds a field name and value together with a component's name and the Control itself, as get/set
 * properties that store whatever is assigned, null included, with no checks.
 */
using System;
using System.Windows.Forms;

namespace Talnovio.OneTableViewBaseForms
{
    public class FieldValueForID
    {
        protected String nameField;
        protected String valueField;
        protected String nameComponent;
        protected Control controlComponent;

        public String NameField
        {
            get { return nameField; }
            set { nameField = value; }
        }
        public String ValueField
        {
            get { return valueField; }
            set { valueField = value; }
        }

        public String NameComponent
        {
            get { return nameComponent; }
            set { nameComponent = value; }
        }

        public Control ControlComponent
        {
            get { return controlComponent; }
            set { controlComponent = value; }
        }
    }
}
