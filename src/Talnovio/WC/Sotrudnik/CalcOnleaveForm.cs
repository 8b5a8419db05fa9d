/*
 * Sets up a leave-calculation form: leave dates, order number and date, period bounds, a sampling
 * start date, and current- and next-month codes. The constructor builds the controls and then
 * fills both combo boxes from table "SNU". getCurDateCalZP reads the current payroll calculation
 * date from table "CURDATECALCZP".
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Sotrudnik
{
    public partial class CalcOnleaveForm : ForOneTableViewFilterBaseForm
    {
        public CalcOnleaveForm()
        {
            this.InitializeComponent();
        }

        public CalcOnleaveForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(fdm, mcs, aSys)
        {
            components = null; // для многократного вызова конструктора
            this.InitializeComponent();
            this.formManager = new FormManager(this);
            this.isOkBtnClicked = true;

            // Each combo box gets its own model and table from a separate call, so the two lists
            // are loaded separately. Each shows CODESNU and holds ID_SNU as its value.
            this.nucurmonthCBox.TextValueCursorEnable = true;
            ComboBox tempCBox = nucurmonthCBox.getComboBox();
            DataModel nuDataModel = null;
            DataTable nuTable = null;
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "SNU", out nuDataModel, out nuTable);
            DefaultIAddEditRelease.setDataSourceToCBox(ref tempCBox, "CODESNU", "ID_SNU", nuDataModel, nuTable);


            this.nunextmonthCBox.TextValueCursorEnable = true;
            ComboBox tempCBox2 = nunextmonthCBox.getComboBox();
            DataModel nuDataModel2 = null;
            DataTable nuTable2 = null;
            DefaultIAddEditRelease.createDataSourceForTable(this.openSelectFunctions, "SNU", out nuDataModel2, out nuTable2);
            DefaultIAddEditRelease.setDataSourceToCBox(ref tempCBox2, "CODESNU", "ID_SNU", nuDataModel2, nuTable2);
        }

        /// <summary>
        /// Loads "CURDATECALCZP" with an empty filter and returns the DCURDATECALCZP text of the
        /// first row only. With no rows it shows a message and returns "0".
        /// </summary>
        private string getCurDateCalZP()
        {
            string res = "0";
            DataModel emptyModel = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel localFilterModel = emptyModel.getSqlTxts().createEmptyFilterModel();
            DataModel filledDataModel = getDataModelWithFilterModelForTable("CURDATECALCZP",ref localFilterModel);
            DataSet source = filledDataModel.getDataSource();
            DataRow row;
            DataRow[] arrRows = source.Tables["CURDATECALCZP"].Select();
            // The break makes this loop read at most one row.
            for (int i = 0; i < arrRows.Length; i++)
            {
                row = arrRows[i];
                res = row["DCURDATECALCZP"].ToString();
                break;
            }
            if (res == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }
            return res;
        }

        private void nucurmonthCBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
    }
}
