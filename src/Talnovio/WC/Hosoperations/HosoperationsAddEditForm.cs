/*
 * Edits one data model row through bound text boxes and two account pickers. The constructor binds
 * the controls to the active row, then builds a CBoxRequestHelper from the data model and the base
 * form's select functions. Clicking the debit (Дт) or credit (Кт) combo opens a SCHET selection
 * window and writes the picked account into the bound row. Their clear buttons reset the matching
 * foreign fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using static Talnovio.OneTableViewBaseForms.ComboBoxFunctions;

namespace Talnovio.WC.Hosoperations
{
    public partial class HosoperationsAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Set only by the three-argument constructor; the account click handlers read it, so it
        /// must be assigned before they run.
        /// </summary>
        private CBoxRequestHelper requestHelper;

        public HosoperationsAddEditForm()
        {
            InitializeComponent();
        }
        public HosoperationsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);

            requestHelper = new CBoxRequestHelper();

            requestHelper.dataModel = dataModel;
            // The same openSelectFunctions object serves as both the select opener and the
            // foreign-field filler.
            requestHelper.fillingFunctions = openSelectFunctions;
            requestHelper.openSelectFunctions = openSelectFunctions;
        }
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Loads link data from the database before the base sets filling properties and binds
            // the controls to the row at activeRow.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        public static void addNewValueToSchetCBox(CBoxRequestHelper requestHelper, ref ComboBox cBox, string tableName,
                                                    string fildNameForSourceInfo,
                                                    string fieldNameForShowInCBox, string idFieldName)
        {
            IOpenSelect osf = requestHelper.openSelectFunctions;
            IFillingSelected fsf = requestHelper.fillingFunctions;
            DataModel dmPr = requestHelper.dataModel;
            // The selection window returns the picked row; when it returns null, the combo and the
            // bound row stay unchanged.
            DataRow linkDataRow = osf.openSelectedWindow(tableName).fillingRow;
            if (linkDataRow != null)
            {
                DataModel dm;
                DataTable dt;
                DefaultIAddEditRelease.createDataSourceForTable(osf, tableName, out dm, out dt);
                // Rebinds the combo to a fresh SCHET data source, showing fieldNameForShowInCBox
                // with the table's id field as value.
                DefaultIAddEditRelease.setDataSourceToCBox(ref cBox, fieldNameForShowInCBox, dm.TableIdFieldName, dm, dt);

                // The full account number is a plain string join of number and subaccount, e.g.
                // NSCHET "31" and SUBSCHET "1" give "311".
                linkDataRow["FULLNSCHET"] = linkDataRow["NSCHET"].ToString() + linkDataRow["SUBSCHET"].ToString();
                linkDataRow.AcceptChanges();
                dmPr.setValueToColumForBidingRow(fieldNameForShowInCBox, "FULLNSCHET", ref linkDataRow);
                // Fills the edited row's foreign fields tied to idFieldName from the picked row.
                fsf.fillForeignFields(idFieldName, ref linkDataRow);
            }
        }
        
        private void nschetdCBox_Click(object sender, EventArgs e)
        {
            ComboBox cBox = nschetdCBox.getComboBox();

            string tableName = "SCHET";
            string fildNameForSourceInfo = "FULLNSCHET";
            string fieldNameForShowInCBox = "NSCHETD";
            string idFieldName = "ID_SCHET";
            addNewValueToSchetCBox(requestHelper, ref cBox, tableName, fildNameForSourceInfo, fieldNameForShowInCBox, idFieldName);
        }

        private void nschetkCBox_Click(object sender, EventArgs e)
        {
            ComboBox cBox = nschetkCBox.getComboBox();

            string tableName = "SCHET";
            string fildNameForSourceInfo = "FULLNSCHET";
            string fieldNameForShowInCBox = "NSCHETK";
            string idFieldName = "ID_SCHET";
            addNewValueToSchetCBox(requestHelper, ref cBox, tableName, fildNameForSourceInfo, fieldNameForShowInCBox, idFieldName);
        }
        private void nschetdCBox_ClearClick(object sender, EventArgs e)
        {
            // Clears the debit-account link; the credit handler below does the same for
            // ID_SCHETKR.
            clearForeignFields("ID_SCHETDB", false);
        }

        private void nschetkCBox_ClearClick(object sender, EventArgs e)
        {
            clearForeignFields("ID_SCHETKR", false);
        }

        private void dataPanel_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
