/*
 * Builds a dialog with a number field, a name field and an operation combo box, placed in
 * dataPanel above the base form's OK and Cancel buttons. The data constructor creates the controls
 * first and then runs the fill. The fill does the base preparation for the row, then reloads the
 * link lists from the database, then sets the properties and finally binds the controls to the
 * chosen row of the shared data model.
 */
using System.Windows.Forms;
using System.Drawing;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeadvancedoc
{
    /// <summary>
    /// Add/edit dialog for one row of the advance report type table: number, name and business
    /// operation.
    /// </summary>
    public class TypeadvancedocAddEditForm : forOneTableAddEditBaseForm
    {
        #region Компоненты Visual Studio
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each label names the input placed to its right, at the same height.
        /// </summary>
        private Label ntypeadvancedocLbl;
        private TextBox ntypeadvancedocTxtBox;
        private Label nametypeadvancedocLbl;
        private TextBox nametypeadvancedocTxtBox;
        private Label namehosoperationsLbl;
        /// <summary>
        /// The operation is picked from a list, while number and name are typed as free text.
        /// </summary>
        private ComboBox hoCBox;


        #endregion
        /// <summary>
        /// Designer-only constructor: no data model is attached and nothing is bound.
        /// </summary>
        public TypeadvancedocAddEditForm()
        {
            InitializeComponent();
        }
        //==========================================
        public TypeadvancedocAddEditForm(DataModel dm,
            int activeRow,
            IManagerCoordinationSystem mCoordSys)
            :
            base( dm,
            activeRow,mCoordSys)
        {

            // Controls must exist before the fill below binds them to the row. That is why the
            // fill runs here and not in the base constructor.
            InitializeComponent();


            setFillingAddEditingProperies(activeRow);
        }
        //==========================================
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base preparation for activeRow runs before any of this form's own steps.
            base.setFillingAddEditingProperies(activeRow);
            // The link lists must be filled before properties are set and the row is bound.
            fillArrayLinks();
            base.setFillingProperties();
            // Binding is the last step, after the link lists and properties are in place, so the
            // controls show the chosen row's values.
            base.setBidingComponentsWithRow(activeRow);
        }
        //=================================================
        protected override void fillArrayLinks()
        {
            // The link lists are reloaded from the database each time the dialog is built.
            base.fillArrayLinksFromDB(this);
        }
        //=================================================

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the base form can release
            // its own resources.
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntypeadvancedocLbl = new System.Windows.Forms.Label();
            this.ntypeadvancedocTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeadvancedocLbl = new System.Windows.Forms.Label();
            this.nametypeadvancedocTxtBox = new System.Windows.Forms.TextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.hoCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 113);
            this.buttonsPanel.Size = new System.Drawing.Size(536, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypeadvancedocLbl);
            this.dataPanel.Controls.Add(this.ntypeadvancedocTxtBox);
            this.dataPanel.Controls.Add(this.nametypeadvancedocLbl);
            this.dataPanel.Controls.Add(this.nametypeadvancedocTxtBox);
            this.dataPanel.Controls.Add(this.namehosoperationsLbl);
            this.dataPanel.Controls.Add(this.hoCBox);
            this.dataPanel.Size = new System.Drawing.Size(536, 176);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(188, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(317, 17);
            // 
            // ntypeadvancedocLbl
            // 
            this.ntypeadvancedocLbl.AutoSize = true;
            this.ntypeadvancedocLbl.Location = new System.Drawing.Point(10, 13);
            this.ntypeadvancedocLbl.Name = "ntypeadvancedocLbl";
            this.ntypeadvancedocLbl.Size = new System.Drawing.Size(23, 18);
            this.ntypeadvancedocLbl.TabIndex = 0;
            this.ntypeadvancedocLbl.Text = "№";
            // 
            // ntypeadvancedocTxtBox
            // 
            this.ntypeadvancedocTxtBox.Location = new System.Drawing.Point(123, 10);
            this.ntypeadvancedocTxtBox.Name = "ntypeadvancedocTxtBox";
            this.ntypeadvancedocTxtBox.Size = new System.Drawing.Size(73, 24);
            this.ntypeadvancedocTxtBox.TabIndex = 0;
            // 
            // nametypeadvancedocLbl
            // 
            this.nametypeadvancedocLbl.AutoSize = true;
            this.nametypeadvancedocLbl.Location = new System.Drawing.Point(10, 38);
            this.nametypeadvancedocLbl.Name = "nametypeadvancedocLbl";
            this.nametypeadvancedocLbl.Size = new System.Drawing.Size(75, 18);
            this.nametypeadvancedocLbl.TabIndex = 0;
            this.nametypeadvancedocLbl.Text = "Название";
            // 
            // nametypeadvancedocTxtBox
            // 
            this.nametypeadvancedocTxtBox.Location = new System.Drawing.Point(123, 35);
            this.nametypeadvancedocTxtBox.Name = "nametypeadvancedocTxtBox";
            this.nametypeadvancedocTxtBox.Size = new System.Drawing.Size(372, 24);
            this.nametypeadvancedocTxtBox.TabIndex = 0;
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 63);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(107, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз.Операция";
            // 
            // hoCBox
            // 
            this.hoCBox.FormattingEnabled = true;
            this.hoCBox.Location = new System.Drawing.Point(123, 60);
            this.hoCBox.Name = "hoCBox";
            this.hoCBox.Size = new System.Drawing.Size(340, 26);
            this.hoCBox.TabIndex = 0;
            // 
            // TypeadvancedocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 176);
            this.Name = "TypeadvancedocAddEditForm";
            this.Text = "Редактирование : Тип авансового отчета";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        //=================================================
    }
}
