/*
 * Provides the window for the TYPEGROUPSNU table on top of the shared one-table view form. The
 * static createWindow factory builds this table's SQL texts and data model and hands them to the
 * constructor, which opens the window in the filtered state. The overrides supply the filter form
 * and the add/edit form that the base view works with.
 */
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Typegroupsnu
{
  public class TypegroupsnuForm : forOneTableViewBaseForm
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Name that createWindow compares against; it is public and not readonly, so changing it
    /// changes which requests the factory accepts.
    /// </summary>
    public static string TABLENAME = "TYPEGROUPSNU";


    public TypegroupsnuForm()
      : base()
    {
      InitializeComponent();
    }


    public TypegroupsnuForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
      : base(model, state, manCoordinationSys)
    {
      InitializeComponent();
      // Runs after InitializeComponent, so the form enters the FILTRED state only once its
      // controls exist.
      this.formManager.changeState(FormManagerStates.FILTRED);
    }


    #region реализуемые, полиморфные, абстрактные методы, родительских классов

    /// <summary>
    /// Реализация, полиморфного, абстрактного метода предка, для создания дочерней формы, а точнее класса, описывающего 
    /// поведение дочерней формы, управляющее созданием и поведением дочерней формы.
    /// </summary>
    /// <param name="dm"></param>
    /// <param name="dgv"></param>
    /// <param name="mcs"></param>
    /// <returns></returns>
    protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
    {
      // Wraps the current filter model from the SQL texts in a grid filter model and stores it on
      // the data model first, so the model passed to DefaultFilterForm already holds it.
      FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
      dm.setFilterModel(filterModel);

      return new DefaultFilterForm(dm, dgv, mcs);
    }

    #endregion реализуемые, полиморфные, абстрактные методы, родительских классов

    #region Статические методы, обеспечивающие создание окон

    public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
    {
      // String == is ordinal and case-sensitive, so "TYPEGROUPSNU" builds the form while
      // "typegroupsnu" or any other name returns null.
      if (param.nameTable == TypegroupsnuForm.TABLENAME)
      {
        SqlTxts chieldSqlTxts = new TypegroupsnuSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
        DataModel adoDataModel = null;

        // The authorisation system is passed by reference, so the DataModel constructor may
        // replace the value held in param.
        adoDataModel = new DataModel(param.nameTable, chieldSqlTxts, param.connection, ref param.autorisationSys);

        return new TypegroupsnuForm(adoDataModel, param.formStates, param.manCoordSys);

      }
      else return null;
    }

    #endregion Статические методы, обеспечивающие создание окон

    
    #region методы, вызываемые обработчиком пользовательских событий
              
    protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
    {
      // The add/edit form gets the row number and this window's coordination system along with the
      // shared data model.
      return new TypegroupsnuAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
    }
    #endregion методы, вызываемые обработчиком пользовательских событий
          
    /// <summary>
    /// Освобождает все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonsPanel.SuspendLayout();
      this.splitter.SuspendLayout();
      this.SuspendLayout();
      // 
      // TypegroupsnuForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1000, 562);
      this.Name = "TypegroupsnuForm";
      this.Text = "Группы НУ";
      this.buttonsPanel.ResumeLayout(false);
      this.splitter.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
