/*
 * Dialog for adding or editing one table row, with a number field and a name field, each with a
 * label, inside the base form's data panel. The parameterised constructor builds the controls
 * first. It then runs the base setup, fills the link array through fillArrayLinksFromDB, and binds
 * both text boxes to the given row. Disposal releases the designer container before handing off to
 * the base form.
 */
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typegroupsnu
{
  public class TypegroupsnuAddEditForm : forOneTableAddEditBaseForm
  {
    private TextBox nametypegroupsnuTxtBox;
    /// <summary>
    /// Number field: TabIndex 20 puts it before the name field (21) in tab order, and it sits above
    /// it at y 5.
    /// </summary>
    private TextBox ntypegroupsnuTxtBox;
    private Label nameTypegroupsnuLbl;
    private Label nTypegroupsnuLbl;


    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and the null check in Dispose skips
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
        
    /// <summary>
    /// Only builds the controls; no data model or row is bound.
    /// </summary>
    public TypegroupsnuAddEditForm()
      : base()
    {
      this.InitializeComponent();
    }


    /// <summary>
    /// Controls must be created before setFillingAddEditingProperies runs, because it binds these
    /// text boxes to the given row.
    /// </summary>
    public TypegroupsnuAddEditForm(DataModels.DataModel dm, int activeRow, Talnovio.DataModels.IManagerCoordinationSystem mCoordSys)
      : base(dm, activeRow, mCoordSys)
    {            
      this.InitializeComponent();      
      this.setFillingAddEditingProperies(activeRow);                        
    }


    /// <summary>
    /// Order matters: base setup first, then the link array, then binding the controls to
    /// activeRow.
    /// </summary>
    protected override void setFillingAddEditingProperies(int activeRow)
    {
      base.setFillingAddEditingProperies(activeRow);      
      this.fillArrayLinks();      
      this.setBidingComponentsWithRow(activeRow);
    }


    protected override void fillArrayLinks()
    {
            this.fillArrayLinksFromDB(this);
    }

    /// <summary>
    /// Освобождает все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если ресурсы должны быть удалены; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      // Base disposal runs last, after the container, whether or not disposing is true.
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.nametypegroupsnuTxtBox = new System.Windows.Forms.TextBox();
      this.ntypegroupsnuTxtBox = new System.Windows.Forms.TextBox();
      this.nameTypegroupsnuLbl = new System.Windows.Forms.Label();
      this.nTypegroupsnuLbl = new System.Windows.Forms.Label();
      this.buttonsPanel.SuspendLayout();
      this.dataPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonsPanel
      // 
      this.buttonsPanel.Location = new System.Drawing.Point(0, 67);
      // 
      // dataPanel
      // 
      this.dataPanel.Controls.Add(this.nametypegroupsnuTxtBox);
      this.dataPanel.Controls.Add(this.ntypegroupsnuTxtBox);
      this.dataPanel.Controls.Add(this.nameTypegroupsnuLbl);
      this.dataPanel.Controls.Add(this.nTypegroupsnuLbl);
      this.dataPanel.Size = new System.Drawing.Size(544, 130);
      // 
      // nametypegroupsnuTxtBox
      // 
      this.nametypegroupsnuTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.nametypegroupsnuTxtBox.Location = new System.Drawing.Point(176, 30);
      this.nametypegroupsnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
      this.nametypegroupsnuTxtBox.Name = "nametypegroupsnuTxtBox";
      this.nametypegroupsnuTxtBox.Size = new System.Drawing.Size(337, 24);
      this.nametypegroupsnuTxtBox.TabIndex = 21;
      // 
      // ntypegroupsnuTxtBox
      // 
      this.ntypegroupsnuTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.ntypegroupsnuTxtBox.Location = new System.Drawing.Point(176, 5);
      this.ntypegroupsnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
      this.ntypegroupsnuTxtBox.Name = "ntypegroupsnuTxtBox";
      this.ntypegroupsnuTxtBox.Size = new System.Drawing.Size(68, 24);
      this.ntypegroupsnuTxtBox.TabIndex = 20;
      // 
      // nameTypegroupsnuLbl
      // 
      this.nameTypegroupsnuLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.nameTypegroupsnuLbl.AutoSize = true;
      this.nameTypegroupsnuLbl.Location = new System.Drawing.Point(13, 33);
      this.nameTypegroupsnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.nameTypegroupsnuLbl.Name = "nameTypegroupsnuLbl";
      this.nameTypegroupsnuLbl.Size = new System.Drawing.Size(111, 18);
      this.nameTypegroupsnuLbl.TabIndex = 19;
      this.nameTypegroupsnuLbl.Text = "Наименование";
      // 
      // nTypegroupsnuLbl
      // 
      this.nTypegroupsnuLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.nTypegroupsnuLbl.AutoSize = true;
      this.nTypegroupsnuLbl.Location = new System.Drawing.Point(13, 9);
      this.nTypegroupsnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.nTypegroupsnuLbl.Name = "nTypegroupsnuLbl";
      this.nTypegroupsnuLbl.Size = new System.Drawing.Size(23, 18);
      this.nTypegroupsnuLbl.TabIndex = 18;
      this.nTypegroupsnuLbl.Text = "№";
      // 
      // TypegroupsnuAddEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(544, 130);
      this.Name = "TypegroupsnuAddEditForm";
      this.Text = "Редактирование : Группы НУ";
      this.buttonsPanel.ResumeLayout(false);
      this.dataPanel.ResumeLayout(false);
      this.dataPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
