/*
 * Shows the STAVKAFORPOST table in a one-table list form and plugs table-specific pieces into the
 * base form's overridable hooks. The static createWindow factory builds StavkaforpostSqlTxts,
 * wraps it with the connection and authorisation system in a DataModel, and hands that model to
 * the form constructor. The overridden hooks supply a filter dialog and an add/edit dialog that
 * share the same DataModel.
 */
namespace Talnovio.WC.Stavkaforpost
    {
        using System.ComponentModel;
        using System.Drawing;
        using System.Windows.Forms;
        using Talnovio.OneTableViewBaseForms;
        using Talnovio.ManagerAutorisation;
        using Talnovio.DataModels;
        using Talnovio.ManagerConnection;
        using Talnovio.ManagerCoordination;

        public class StavkaforpostForm : forOneTableViewBaseForm
        {
            public static string TABLENAME = "STAVKAFORPOST";

            private IContainer components = null;

            public StavkaforpostForm()
            {
                InitializeComponent();
            }

            //--------------------------------------------------------------------------------------------------

            public StavkaforpostForm(DataModel model,
                                      FormStates state,
                                      IManagerCoordinationSystem manCoordinationSys)
                : base(model, state, manCoordinationSys) {

                // Runs after the base constructor has taken the model and state, so the designer
                // layout is applied before the state switch below.
                InitializeComponent();

                //поиск, фильтр и печать доступны для списка
                formManager.changeState(FormManagerStates.PRINTED);
                }

            //--------------------------------------------------------------------------------------------------

            protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) {
                // The filter model is built from the SQL texts' current filter model and installed
                // on dm before DefaultFilterForm is created, so the new form is built against it.
                FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
                dm.setFilterModel(filterModel);
                return new DefaultFilterForm(dm, dgv, mcs);
                }

            /// <summary>
            /// Создает форму "Ставки перевода алиментов", если имя таблицы в параметрах совпадает с TABLENAME
            /// </summary>
            /// <param name="param">параметры создания формы</param>
            /// <returns>созданная форма или null</returns>
            public static forOneTableViewBaseForm createWindow(CreatedWindowParam param) {

                // This is a case-sensitive string comparison: a table name of "stavkaforpost"
                // makes the method return null.
                if (param.nameTable == TABLENAME) {
                    SqlTxts SqltextFor = new StavkaforpostSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                    DataModel dataModel = null;
                    // The authorisation system is passed by ref, so the DataModel constructor may
                    // replace the value stored in param.
                    dataModel = new DataModel(param.nameTable, SqltextFor, param.connection, ref param.autorisationSys);
                    return new StavkaforpostForm(dataModel, param.formStates, param.manCoordSys);
                    }
                else return null;
                }

            protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow) {
                // The row index is forwarded unchanged, together with the base form's coordination
                // system.
                return new StavkaforpostAddEditForm(dataModel, numRow, managerCoordinationSystem);
                }

            protected override void Dispose(bool disposing) {
                if (disposing && (components != null)) {
                    components.Dispose();
                    }
                base.Dispose(disposing);
                }

            private void InitializeComponent() {
                this.buttonsPanel.SuspendLayout();
                this.splitter.SuspendLayout();
                this.SuspendLayout();
                // 
                // StavkaforpostForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1000, 562);
                this.Name = "StavkaforpostForm";
                this.Text = "Ставки перевода алиментов";
                this.buttonsPanel.ResumeLayout(false);
                this.splitter.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            }
        }
