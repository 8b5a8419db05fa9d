/*
 * List window for the TYPEWORKSOTRUDNIK table, built on the shared one-table view form. The static
 * createWindow factory builds this table's SQL texts and DataModel, then passes them to the data
 * constructor, which starts the form in the FILTRED state. The base form calls createFilterForm
 * and createAddForm to get this table's filter and edit windows.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Typeworksotrudnik
{
    public partial class TypeworksotrudnikForm : forOneTableViewBaseForm
    {
        public static String TABLENAME = @"TYPEWORKSOTRUDNIK";
        public TypeworksotrudnikForm()
        {
            InitializeComponent();

        }
        public TypeworksotrudnikForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel fm = new DefaultGridFilterModel((dm.getSqlTxts().getCurrentFilterModel()));//структура данных 						//конкретной модели, описывающей инф. необх.для построения фильтра
            // The filter model is stored on the data model before the filter form is built, so the
            // form receives a model that already carries it.
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The == comparison is case-sensitive, so any other name, including a lower-case one,
            // returns null.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new TypeworksotrudnikSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The authorisation object is passed by ref, so the DataModel constructor can
                // replace the one held in param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new TypeworksotrudnikForm(dm, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }


        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            return new TypeworksotrudnikAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
