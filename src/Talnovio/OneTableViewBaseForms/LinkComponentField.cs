/*
 * Pairs a form control with its field. For a foreign link, it also records the foreign table and
 * the fields used for display.
 */
using System.Windows.Forms;

namespace Talnovio.OneTableViewBaseForms
{
    public struct LinkComponentField
    {
        public Control component;

        public string fieldName;
        public bool isNotForeignField;

        public string nameForeignTable;
        public string nameForeignField;
        public string nameVisualisationField;//Поле, которое визуализируем
        public string foreignFieldForVisualisation;//Родное поле, куда заносим удаленное

        /// <summary>
        /// Result that IAddEdit.findLinkComponentInfo reports through its out parameter.
        /// </summary>
        public enum FindLinkCompomentFieldTypeResult
        {
            NOTPRESENT,
            PRESENT
        };
      
    }
}
