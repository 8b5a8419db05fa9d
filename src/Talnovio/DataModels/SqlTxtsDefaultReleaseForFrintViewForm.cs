/*
 * A DefaultSqlTxts variant built from a ready select text and a column list instead of the stored
 * SQL-text and field tables. The constructor goes through the parameterless base constructor, so
 * no stored texts are queried. It builds sqlFieldsInfoArray from the given columns, and
 * createFieldsInfo is overridden to do nothing.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using System.Collections.Generic;

namespace Talnovio.DataModels
{
    public class SqlTxtsDefaultReleaseForFrintViewForm : DefaultSqlTxts
    {
        #region Конструкторы и иниализаторы

        public SqlTxtsDefaultReleaseForFrintViewForm(ManagerConnectionSystem mcs, string nameTable, string selectSqlText, ref List<ColumValueFilterInfo> columnsForVisualisation)
        {
            managerConnect = mcs;
            this.nameTable = nameTable;
            // Only the plain select is set; the where part stays null, so getSelectSql uses
            // versionBeforePart unless a where part is set later.
            selectTxt = selectSqlText;
            createFieldsInfoArray(ref columnsForVisualisation);
            filterModel = getCurrentFilterModel();
        }

        #endregion Конструкторы и иниализаторы

        #region Методы

        protected void createFieldsInfoArray(ref List<ColumValueFilterInfo> columnsForVisualisation)
        {
            // One entry per column in list order; type, report and input settings are not assigned
            // here.
            sqlFieldsInfoArray = new SqlFieldInfo[columnsForVisualisation.Count];
            int i = 0;
            foreach (ColumValueFilterInfo cvfi in columnsForVisualisation)
            {
                sqlFieldsInfoArray[i].name = cvfi.ColumName;
                sqlFieldsInfoArray[i].size = cvfi.LengthValue;
                //column information
                sqlFieldsInfoArray[i].columnDisplayInfo.visible = true;
                sqlFieldsInfoArray[i].columnDisplayInfo.caption = cvfi.FilterDisplayValue;
                // The column index follows the position in the list, and every width is a fixed
                // 50.
                sqlFieldsInfoArray[i].columnDisplayInfo.index = i;
                sqlFieldsInfoArray[i].columnDisplayInfo.width = 50;
                sqlFieldsInfoArray[i].DisplayInfoArray = new CellDisplayInfo[0];
                i++;
            }
        }

        /// <summary>
        /// Does nothing, so calling it keeps the array built from the column list.
        /// </summary>
        public override void createFieldsInfo()
        {
            //no work
        }

        #endregion Методы
    }
}
