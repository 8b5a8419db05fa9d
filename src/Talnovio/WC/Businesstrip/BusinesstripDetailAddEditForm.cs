/*
 * A Windows Forms dialog that adds or edits one row of a data model through the shared one-table
 * add/edit base form. It lays out labeled fields for a month, a salary sum, a day count, an index
 * and a total. The data constructor first builds the controls, then runs the base preparation
 * steps in a fixed order, ending with binding the controls to the given row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Businesstrip
{
  public class BusinesstripDetailAddEditForm : forOneTableAddEditBaseForm
  {
    #region Компоненты
    private System.Windows.Forms.Label datenakLbl;
    private DateTextBox.DateTextBox datenakDTxtBox;
    private System.Windows.Forms.Label sumnakLbl;
    private System.Windows.Forms.TextBox sumnakTxtBox;
    private System.Windows.Forms.Label countworkdaysLbl;
    private System.Windows.Forms.TextBox countworkdaysTxtBox;
    private System.Windows.Forms.Label indexationLbl;
    private System.Windows.Forms.TextBox indexationTxtBox;
    private System.Windows.Forms.Label sumitogLbl;
    private System.Windows.Forms.TextBox sumitogTxtBox;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Конструкторы
    /// <summary>
    /// Only builds the controls; no data model is set and nothing is bound to a row.
    /// </summary>
    public BusinesstripDetailAddEditForm()
    {
      InitializeComponent();
    }

    public BusinesstripDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys): base(dm, activeRow, mCoordSys)
    {
      InitializeComponent();
      // Must follow InitializeComponent, because binding needs the controls to exist already.
      setFillingAddEditingProperies(activeRow);
    }

    #endregion

    #region Методы
    protected override void setFillingAddEditingProperies(int activeRow)
    {
      base.setFillingAddEditingProperies(activeRow);
      
      fillArrayLinks();
      
      base.setFillingProperties();

      // Binding runs last, after the link array and properties have been set up.
      base.setBidingComponentsWithRow(activeRow);
    }
    
    protected override void fillArrayLinks()
    {
      #region Заполнение массива связей
      base.fillArrayLinksFromDB(this);
      #endregion
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, созданный конструктором Windows Forms
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
		private void InitializeComponent()
		{
			this.datenakLbl = new System.Windows.Forms.Label();
			this.datenakDTxtBox = new DateTextBox.DateTextBox();
			this.sumnakLbl = new System.Windows.Forms.Label();
			this.sumnakTxtBox = new System.Windows.Forms.TextBox();
			this.countworkdaysLbl = new System.Windows.Forms.Label();
			this.countworkdaysTxtBox = new System.Windows.Forms.TextBox();
			this.indexationLbl = new System.Windows.Forms.Label();
			this.indexationTxtBox = new System.Windows.Forms.TextBox();
			this.sumitogLbl = new System.Windows.Forms.Label();
			this.sumitogTxtBox = new System.Windows.Forms.TextBox();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 159);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.datenakLbl);
			this.dataPanel.Controls.Add(this.datenakDTxtBox);
			this.dataPanel.Controls.Add(this.sumnakLbl);
			this.dataPanel.Controls.Add(this.sumnakTxtBox);
			this.dataPanel.Controls.Add(this.countworkdaysLbl);
			this.dataPanel.Controls.Add(this.countworkdaysTxtBox);
			this.dataPanel.Controls.Add(this.indexationLbl);
			this.dataPanel.Controls.Add(this.indexationTxtBox);
			this.dataPanel.Controls.Add(this.sumitogLbl);
			this.dataPanel.Controls.Add(this.sumitogTxtBox);
			this.dataPanel.Size = new System.Drawing.Size(471, 222);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(123, 17);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(252, 17);
			// 
			// datenakLbl
			// 
			this.datenakLbl.AutoSize = true;
			this.datenakLbl.Location = new System.Drawing.Point(10, 13);
			this.datenakLbl.Name = "datenakLbl";
			this.datenakLbl.Size = new System.Drawing.Size(56, 18);
			this.datenakLbl.TabIndex = 0;
			this.datenakLbl.Text = "Місяць";
			// 
			// datenakDTxtBox
			// 
			this.datenakDTxtBox.AutoSize = true;
			this.datenakDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.datenakDTxtBox.Location = new System.Drawing.Point(104, 6);
			this.datenakDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.datenakDTxtBox.Name = "datenakDTxtBox";
			this.datenakDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.datenakDTxtBox.TabIndex = 0;
			this.datenakDTxtBox.TextValue = "";
			// 
			// sumnakLbl
			// 
			this.sumnakLbl.AutoSize = true;
			this.sumnakLbl.Location = new System.Drawing.Point(10, 46);
			this.sumnakLbl.Name = "sumnakLbl";
			this.sumnakLbl.Size = new System.Drawing.Size(70, 18);
			this.sumnakLbl.TabIndex = 0;
			this.sumnakLbl.Text = "Сума ЗП";
			// 
			// sumnakTxtBox
			// 
			this.sumnakTxtBox.Location = new System.Drawing.Point(105, 43);
			this.sumnakTxtBox.Name = "sumnakTxtBox";
			this.sumnakTxtBox.Size = new System.Drawing.Size(150, 24);
			this.sumnakTxtBox.TabIndex = 0;
			// 
			// countworkdaysLbl
			// 
			this.countworkdaysLbl.AutoSize = true;
			this.countworkdaysLbl.Location = new System.Drawing.Point(10, 71);
			this.countworkdaysLbl.Name = "countworkdaysLbl";
			this.countworkdaysLbl.Size = new System.Drawing.Size(78, 18);
			this.countworkdaysLbl.TabIndex = 0;
			this.countworkdaysLbl.Text = "К-сть днів";
			// 
			// countworkdaysTxtBox
			// 
			this.countworkdaysTxtBox.Location = new System.Drawing.Point(105, 68);
			this.countworkdaysTxtBox.Name = "countworkdaysTxtBox";
			this.countworkdaysTxtBox.Size = new System.Drawing.Size(82, 24);
			this.countworkdaysTxtBox.TabIndex = 0;
			// 
			// indexationLbl
			// 
			this.indexationLbl.AutoSize = true;
			this.indexationLbl.Location = new System.Drawing.Point(10, 96);
			this.indexationLbl.Name = "indexationLbl";
			this.indexationLbl.Size = new System.Drawing.Size(52, 18);
			this.indexationLbl.TabIndex = 0;
			this.indexationLbl.Text = "Індекс";
			// 
			// indexationTxtBox
			// 
			this.indexationTxtBox.Location = new System.Drawing.Point(105, 93);
			this.indexationTxtBox.Name = "indexationTxtBox";
			this.indexationTxtBox.Size = new System.Drawing.Size(82, 24);
			this.indexationTxtBox.TabIndex = 0;
			// 
			// sumitogLbl
			// 
			this.sumitogLbl.AutoSize = true;
			this.sumitogLbl.Location = new System.Drawing.Point(10, 121);
			this.sumitogLbl.Name = "sumitogLbl";
			this.sumitogLbl.Size = new System.Drawing.Size(58, 18);
			this.sumitogLbl.TabIndex = 0;
			this.sumitogLbl.Text = "Всього";
			// 
			// sumitogTxtBox
			// 
			this.sumitogTxtBox.Location = new System.Drawing.Point(105, 118);
			this.sumitogTxtBox.Name = "sumitogTxtBox";
			this.sumitogTxtBox.Size = new System.Drawing.Size(150, 24);
			this.sumitogTxtBox.TabIndex = 0;
			// 
			// BusinesstripDetailAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 222);
			this.Name = "BusinesstripDetailAddEditForm";
			this.Text = "Накопичення для розрахунку : Редагування";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}
    #endregion

  }
}
