/*
 * Shows the ESVTAX table in the one-table view form. The static factory builds the SQL texts and
 * data model and returns the form only when the table name matches, otherwise null. The
 * constructor that takes a model leaves the form in the filtered state, and the overrides supply
 * the filter and add/edit windows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.WC.Esvtax
{
	public class EsvtaxForm : forOneTableViewBaseForm
	{
		public static string TABLENAME = "ESVTAX";

        private IContainer components = null;

		public EsvtaxForm()
		{
			InitializeComponent();

		}

		public EsvtaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
			: base(model, state, manCoordinationSys)
		{
			InitializeComponent();

			// Первоначальное состояние формы
			formManager.changeState(FormManagerStates.FILTRED);
		}

		protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			// Создание модели фильтрации данных на основе модели данных датагрида
			FilterModel filterMod = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			// The filter model is set on the data model before the filter form is built from that
			// same model.
			dm.setFilterModel(filterMod);

			// Создаем окно фильтрации данных
			return new DefaultFilterForm(dm, dgv, mcs);
		}

		public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			// Создание формы с определенными параметрами
			if (param.nameTable == TABLENAME)
			{
				// Создание модели данных
				SqlTxts ts = new EsvtaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dm = null;

				// autorisationSys is passed by ref, so the constructor may reassign it in param.
				dm = new DataModel(param.nameTable, ts, param.connection, ref param.autorisationSys);

				return new EsvtaxForm(dm, param.formStates, param.manCoordSys);
			}
			else
				return null;
		}

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new EsvtaxAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base form's buttonsPanel and splitter have their layout suspended along with the
        /// form's, so the scaling and size settings are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            buttonsPanel.SuspendLayout();
            splitter.SuspendLayout();
            SuspendLayout();
            // 
            // EsvtaxForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 562);
            Name = "EsvtaxForm";
            Text = "Ставки Ед.Соц.Взноса";
            buttonsPanel.ResumeLayout(false);
            splitter.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
