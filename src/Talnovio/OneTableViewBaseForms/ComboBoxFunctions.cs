#region

using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;

#endregion

namespace Talnovio.OneTableViewBaseForms {
    // ReSharper disable ClassNeverInstantiated.Global
    // ReSharper disable UnusedMember.Global
    public static class ComboBoxFunctions {
        /// <summary>
        /// Bundles the picker, the field-filling callback and the model of the editing form so both
        /// overloads take one argument instead of three.
        /// </summary>
        public class CBoxRequestHelper {
            public IOpenSelect openSelectFunctions;
            public IFillingSelected fillingFunctions;
            public DataModel dataModel;
        };

        /// <summary>
        /// Unlike the shorter overload, the source column name may differ from the column shown in
        /// the combo box.
        /// </summary>
        public static void addNewValueToCBox(CBoxRequestHelper requestHelper, ref ComboBox cBox, string tableName,
                                             string fildNameForSourceInfo,
                                             string fieldNameForShowInCBox, string idFieldName) {
            IOpenSelect openSelect = requestHelper.openSelectFunctions;
            IFillingSelected fillingFunctions = requestHelper.fillingFunctions;
            DataModel model = requestHelper.dataModel;

            // A null row means nothing was chosen in the picker; then the combo box and the bound
            // row stay untouched.
            DataRow newRow = openSelect.openSelectedWindow(tableName).fillingRow;
            //если есть то установим в бинд в базовой форме
            if (newRow != null) {
                DataModel model1;
                DataTable dbSource;

                // The list is rebuilt from the referenced table after the picker closes, so
                // records added inside the picker appear in the combo box.
                DefaultIAddEditRelease.createDataSourceForTable(openSelect, tableName, out model1,
                                                                out dbSource);
                DefaultIAddEditRelease.setDataSourceToCBox(ref cBox, fieldNameForShowInCBox,
                                                           model1.TableIdFieldName, model1, dbSource);

                // Copies the chosen record's value from fildNameForSourceInfo into the bound row's
                // fieldNameForShowInCBox column, after the data source is reset so the new value
                // can be matched in the list.
                model.setValueToColumForBidingRow(fieldNameForShowInCBox, fildNameForSourceInfo, ref newRow);
                /*для прорисовки значений для других полей, которые могут быть в самой форме выбора
				 проверку даже нужна*/
                fillingFunctions.fillForeignFields(idFieldName, ref newRow);
            }
        }

        /// <summary>
        /// обновление cBox после работы диалоговой формы
        /// </summary>
        /// <param name="requestHelper">хелпер запроса из ссылочной формой</param>
        /// <param name="cBox"></param>
        /// <param name="tableName">имя таблицы, куда пошел запрос</param>
        /// <param name="fieldNameForShowInCBox">имя показываемого поля в ComboBox</param>
        /// <param name="idFieldName">имя id-поля таблицы, куда пошел запрос</param>
        public static void addNewValueToCBox(CBoxRequestHelper requestHelper, ref ComboBox cBox, string tableName,
                                             string fieldNameForShowInCBox, string idFieldName) {
            IOpenSelect openSelectFunctions = requestHelper.openSelectFunctions;

            IFillingSelected fillingFunctions = requestHelper.fillingFunctions;
            DataModel model = requestHelper.dataModel;

            DataRow newRow = openSelectFunctions.openSelectedWindow(tableName).fillingRow;
            //если есть то установим в бинд в базовой форме
            if (newRow != null) {
                DataModel model2;
                DataTable dbSource;

                DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, tableName, out model2,
                                                                out dbSource);
                DefaultIAddEditRelease.setDataSourceToCBox(ref cBox, fieldNameForShowInCBox,
                                                           model2.TableIdFieldName, model2, dbSource);

                // Source and target column share one name here, which is the only difference from
                // the other overload.
                model.setValueToColumForBidingRow(fieldNameForShowInCBox, fieldNameForShowInCBox, ref newRow);
                /*для прорисовки значений для других полей, которые могут быть в самой форме выбора
				 проверку даже нужна*/
                fillingFunctions.fillForeignFields(idFieldName, ref newRow);
            }
        }
    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
