/*
 * Grid window for the PFF07 table. The static createWindow factory builds a Pff07SqlTxts and a
 * DataModel for that table name and opens the form. On creation the form switches its manager to
 * the filtered state. It builds a default filter form over the model's current filter and opens
 * Pff07AddEditForm when a row is added or edited.
 */
using System;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.Personifdoc;

namespace Talnovio.WC.Pff07
{
    public partial class Pff07Form : forOneTableViewBaseForm
    {
        /// <summary>
        /// The table name that createWindow matches; the comparison is exact and case-sensitive.
        /// </summary>
        public static String PFF07 = "PFF07";
        

        public Pff07Form()
        {
            InitializeComponent();
        }

        public Pff07Form(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);           
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel currFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

            // Set on the model before the filter form is constructed, so DefaultFilterForm
            // receives dm already carrying this filter model.
            dm.setFilterModel(currFilterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name makes this factory return null.
            if (param.nameTable == Pff07Form.PFF07)
            {
                SqlTxts sqlTxts = new Pff07SqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new Pff07Form(dataModel, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            return new Pff07AddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

    }
 }
