/*
 * Shows the NALOGNAKLAD table in a list window and offers a quick filter by organization and
 * description. createWindow builds the DataModel with NalognakladSqlTxts, but only for that table
 * name. The constructor loads organizations into an auto-completing combo box. The apply button
 * turns the inputs into a WHERE fragment, re-applies it through
 * ForOneTableViewFilterBaseForm.applyFilter and marks the filter model as filtered. The clear
 * button applies an empty fragment and clears that mark. Adding and editing open
 * NalognakladAddEditForm, with the chosen row's id passed as the master id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;
using Talnovio.forMasterDetailTableBaseForm;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Nalognaklad
{
  public class NalognakladForm : forOneTableViewBaseForm
  {
    #region Константы
    /// <summary>
    /// Table name that createWindow compares against.
    /// </summary>
    public static string NALOGNAKLAD = "NALOGNAKLAD";
    #endregion Константы

    #region Компоненты формы

    private TextBox descriptionTxtBox;
    private ComboBox orgCBox;
    private Label label1;
    private Label label3;
    private Label label2;
    private DateTextBox.DateTextBox dataDTxtBox;
    private Button btnClearFilter;
    private Button btnApplyFilter;
    #endregion Компоненты формы

    #region Конструкторы
    public NalognakladForm()
      : base()
    {
      InitializeComponent();
    }
    public NalognakladForm(DataModel model,
                           FormStates state,
                           IManagerCoordinationSystem manCoordinationSys)
      : base(model, state, manCoordinationSys)
    {
      InitializeComponent();
      // The state is set before the combo box is configured and filled.
      formManager.changeState(FormManagerStates.PRINTED);

      // DropDown lets the user type, and Suggest with ListItems offers matches from the
      // organization names already loaded.
      orgCBox.DropDownStyle = ComboBoxStyle.DropDown;
      orgCBox.AutoCompleteMode = AutoCompleteMode.Suggest;
      orgCBox.AutoCompleteSource = AutoCompleteSource.ListItems;

      // The data source is attached after the autocomplete settings, and the combo box is then
      // cleared so that no organization is preselected.
      fillDepCbox();
    }
    #endregion Конструкторы

    #region Абстрактные методы

    /// <summary>
    /// Wraps the current filter model in a new DefaultGridFilterModel and sets it on the model
    /// before the filter form is built, so the form works on that copy.
    /// </summary>
    protected override Form createFilterForm(DataModel dm,
                                            DataGridView dgv,
                                            IManagerCoordinationSystem mcs)
    {
      FilterModel filterModel =
                    new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());

      dm.setFilterModel(filterModel);

      return new DefaultFilterForm(dm, dgv, mcs);
    }

    /// <summary>
    /// Returns null for any table name other than NALOGNAKLAD.
    /// </summary>
    public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
    {
      if (param.nameTable == NalognakladForm.NALOGNAKLAD)
      {
        SqlTxts sqlTxts = new NalognakladSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
        DataModel dm = null;
        dm = new DataModel(param.nameTable,
                                      sqlTxts,
                                      param.connection,
                                      ref param.autorisationSys);
         
        return new NalognakladForm(dm, param.formStates, param.manCoordSys);
      }
      else return null;
    }


    protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel,
                                                                    int numRow, String idMasterTable)
    {
      return new NalognakladAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable,false);
    }

    /// <summary>
    /// Метод создания формы для добавления записей в таблицу 
    /// </summary>
    /// <returns>форма</returns>
    protected override Form createAddEditForm(DataModel dm, int numRow)
    {
      // The master id is the value of the row's id field. For example, a row with id 17 opens the
      // add/edit form with "17".
      IforMasterDetailTableViewAddEditBaseForm formAddEdit =
                        createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
      return (Form)formAddEdit;
    }
    #endregion Абстрактные методы

    #region Обработчики событий

    private void btnApplyFilter_Click(object sender, EventArgs e)
    {
      // Id of the selected organization, read from the ID_ORGANIZATIONS column of the combo box's
      // data source.
      String idKontragent = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref orgCBox, "ID_ORGANIZATIONS");
      String descrInput = descriptionTxtBox.Text;
      String kontraInput = orgCBox.Text;

      int currentValueINT;
      String whereChastText = null;

      // There are three cases. Organization with description gives
      // "(ID_KONTRAGENT=15)and(DESCRIPTION like 'abc')". Organization alone gives
      // "(ID_KONTRAGENT=15)". Description alone gives the like part. LIKE without % matches only
      // the exact text unless the user types wildcards.
      if (!String.IsNullOrEmpty(descrInput) && !String.IsNullOrEmpty(kontraInput) && !String.IsNullOrEmpty(idKontragent))
      {
        // If the id does not parse as an int, no fragment is built here, and the description is
        // not applied on its own either.
        if (int.TryParse(idKontragent, out currentValueINT) && !String.IsNullOrEmpty(descrInput))
        {
          if (currentValueINT >= 0 && descrInput.Length >= 0)
            whereChastText = "(ID_KONTRAGENT=" + idKontragent + ")" + "and(DESCRIPTION like '" + descrInput.Replace("'", "''") + "')";
        }
      }
      else if (!String.IsNullOrEmpty(idKontragent) && !String.IsNullOrEmpty(kontraInput))
      {
        if (int.TryParse(idKontragent, out currentValueINT))
        {
          if (currentValueINT >= 0)
          {
            whereChastText = "(ID_KONTRAGENT=" + idKontragent + ")";
          }
        }
      }
      else if (!String.IsNullOrEmpty(descrInput))
      {
        if (descrInput.Length >= 0)
        {
          // Single quotes are doubled for the SQL literal, so O'Neil becomes 'O''Neil'.
          whereChastText = "(DESCRIPTION like '" + descrInput.Replace("'", "''") + "')";
        }
      }

      // With no fragment, the grid and the current filter stay as they were.
      if (!String.IsNullOrEmpty(whereChastText))
      {
        DataGridView dgw = getCurWorkingDbGrid();
        FilterModel filterModel =
                             new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());

        dataModel.setFilterModel(filterModel);
        ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgw, whereChastText);
        setConfigColumns();
        // The filter model is fetched again after applyFilter, and Filtred is set only when it is
        // a DefaultGridFilterModel.
        DefaultGridFilterModel dfm = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
        if (dfm != null)
        {
          dfm.Filtred = true;
        }
      }
    }

    /// <summary>
    /// Clears the inputs, re-applies an empty fragment to the grid with a fresh
    /// DefaultGridFilterModel, and sets Filtred to false.
    /// </summary>
    private void btnClearFilter_Click(object sender, EventArgs e)
    {
      clearCBoxText();
      String whereChastText = "";

      DataGridView dgw = getCurWorkingDbGrid();
      FilterModel filterModel =
                             new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());

      dataModel.setFilterModel(filterModel);
      ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgw, whereChastText);
      setConfigColumns();

      DefaultGridFilterModel dfm = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
      if (dfm != null)
      {
        dfm.Filtred = false;
      }
    }

    void clearCBoxText()
    {
      descriptionTxtBox.Text = "";
      orgCBox.Text = "";
      // Clearing the text alone would leave an item selected; SelectedIndex -1 removes the
      // selection as well.
      orgCBox.SelectedIndex = -1;
    }
    /// <summary>
    /// Loads ORGANIZATIONS into orgCBox, showing NAMEORGANIZATIONS with ID_ORGANIZATIONS as the
    /// value, then clears the inputs.
    /// </summary>
    private void fillDepCbox()
    {
      DataModel tmpDataModel;
      DataTable tmpData;
      DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions,
                                                      "ORGANIZATIONS", out tmpDataModel, out tmpData);
      DefaultIAddEditRelease.setDataSourceToCBox(ref orgCBox,
                        "NAMEORGANIZATIONS", "ID_ORGANIZATIONS", tmpDataModel, tmpData);
      clearCBoxText();
    }
    #endregion Обработчики событий

    #region Код сгенерированный дизайнером

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only when disposing explicitly; the base class then
      // disposes the rest.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.orgCBox = new System.Windows.Forms.ComboBox();
      this.descriptionTxtBox = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.dataDTxtBox = new DateTextBox.DateTextBox();
      this.btnClearFilter = new System.Windows.Forms.Button();
      this.btnApplyFilter = new System.Windows.Forms.Button();
      this.buttonsPanel.SuspendLayout();
      this.splitter.Panel1.SuspendLayout();
      this.splitter.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonsPanel
      // 
      this.buttonsPanel.Location = new System.Drawing.Point(0, 612);
      this.buttonsPanel.Size = new System.Drawing.Size(1032, 65);
      // 
      // splitter
      // 
      this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitter.Panel1.Controls.Add(this.btnClearFilter);
      this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
      this.splitter.Panel1.Controls.Add(this.dataDTxtBox);
      this.splitter.Panel1.Controls.Add(this.label3);
      this.splitter.Panel1.Controls.Add(this.label2);
      this.splitter.Panel1.Controls.Add(this.descriptionTxtBox);
      this.splitter.Panel1.Controls.Add(this.orgCBox);
      this.splitter.Panel1.Controls.Add(this.label1);
      this.splitter.Panel1Collapsed = false;
      this.splitter.Size = new System.Drawing.Size(1032, 587);
      this.splitter.SplitterDistance = 92;
      // 
      // closeBtn
      // 
      this.closeBtn.Location = new System.Drawing.Point(527, 20);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 14);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(98, 18);
      this.label1.TabIndex = 0;
      this.label1.Text = "Организация";
      // 
      // orgCBox
      // 
      this.orgCBox.FormattingEnabled = true;
      this.orgCBox.Location = new System.Drawing.Point(107, 11);
      this.orgCBox.Name = "orgCBox";
      this.orgCBox.Size = new System.Drawing.Size(240, 26);
      this.orgCBox.TabIndex = 1;
      // 
      // descriptionTxtBox
      // 
      this.descriptionTxtBox.Location = new System.Drawing.Point(453, 11);
      this.descriptionTxtBox.Name = "descriptionTxtBox";
      this.descriptionTxtBox.Size = new System.Drawing.Size(100, 24);
      this.descriptionTxtBox.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(353, 14);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(94, 18);
      this.label2.TabIndex = 3;
      this.label2.Text = "Примечания";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(570, 14);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(43, 18);
      this.label3.TabIndex = 4;
      this.label3.Text = "Дата";
      this.label3.Visible = false;
      // 
      // dataDTxtBox
      // 
      this.dataDTxtBox.AutoSize = true;
      this.dataDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.dataDTxtBox.Location = new System.Drawing.Point(620, 8);
      this.dataDTxtBox.Margin = new System.Windows.Forms.Padding(4);
      this.dataDTxtBox.Name = "dataDTxtBox";
      this.dataDTxtBox.Size = new System.Drawing.Size(103, 32);
      this.dataDTxtBox.TabIndex = 5;
      this.dataDTxtBox.TextValue = "";
      this.dataDTxtBox.Visible = false;
      // 
      // btnClearFilter
      // 
      this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnClearFilter.Location = new System.Drawing.Point(858, 12);
      this.btnClearFilter.Name = "btnClearFilter";
      this.btnClearFilter.Size = new System.Drawing.Size(81, 23);
      this.btnClearFilter.TabIndex = 13;
      this.btnClearFilter.Text = "Очистить";
      this.btnClearFilter.UseVisualStyleBackColor = true;
      this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
      // 
      // btnApplyFilter
      // 
      this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnApplyFilter.Location = new System.Drawing.Point(730, 12);
      this.btnApplyFilter.Name = "btnApplyFilter";
      this.btnApplyFilter.Size = new System.Drawing.Size(122, 23);
      this.btnApplyFilter.TabIndex = 12;
      this.btnApplyFilter.Text = "Задать фильтр";
      this.btnApplyFilter.UseVisualStyleBackColor = true;
      this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
      // 
      // NalognakladForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1032, 677);
      this.Name = "NalognakladForm";
      this.Text = "Налоговые накладные";
      this.buttonsPanel.ResumeLayout(false);
      this.splitter.Panel1.ResumeLayout(false);
      this.splitter.Panel1.PerformLayout();
      this.splitter.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #endregion
  }
}
