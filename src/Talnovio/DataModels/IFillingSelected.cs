/*
 * Contract for a form that fills its fields from rows of foreign tables. The selectValue overloads
 * pick a row from another table, and the out overloads also hand the chosen DataRow back to the
 * caller. The fill, clear and select-from methods copy or erase the linked values by field name,
 * and the rows are passed by ref.
 */
using System.Windows.Forms;

namespace Talnovio.DataModels
{
    public interface IFillingSelected
    {
        #region Интерфейсные методы

        void fillForeignFields(string nameField, ref System.Data.DataRow row);

        void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref System.Data.DataRow sourceRow);

        void clearForeignFields(string nameField, bool cancelFocus);

        void clearField(string fieldName);

        void selectValue(string tableName, string linkedFieldName);

        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable);

        void selectValue(string tableName, string linkedFieldName, out System.Data.DataRow rowFromForeignTable);

        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out System.Data.DataRow rowFromForeignTable);

        #endregion Интерфейсные методы
    }
}
