/*
 * Declares how values of fields linked to foreign tables are filled, chosen and cleared using
 * DataRow objects. The selectValue overloads differ in whether a separate filling field is named
 * and whether the chosen row is returned out.
 */
using System.Data;

namespace Talnovio.OneTableViewBaseForms
{
    public interface IFillingSelected
    {
        void fillForeignFields(string nameField, ref DataRow row);
        void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow);
        void clearForeignFields(string nameField, bool cancelFocus);
        void clearField(string fieldName);
        void selectValue(string tableName, string linkedFieldName);
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable);
        void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable);
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable);
       

    }
}
