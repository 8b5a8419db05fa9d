/*
 * Shows a dialog for adding or editing one minimum-wage rate and binds its start-period,
 * end-period and value controls to one row of a DataModel. The constructor that takes a model
 * builds the controls and then calls setFillingAddEditingProperies, which uses fillArrayLinks and
 * the base setup to bind the row. The parameterless constructor builds the controls and does no
 * binding in this class.
 */
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;

namespace Talnovio.WC.MinZP
{
    /// <summary>
    /// Add/edit dialog for one minimum-wage rate: start period, end period and value.
    /// </summary>
    public class MinZPAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Builds the controls only; no row is bound here.
        /// </summary>
        public MinZPAddEditForm()
        {
            InitializeComponent();
        }

        public MinZPAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // The controls must exist before binding, so InitializeComponent runs before the row
            // is bound.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order matters: base setup, then links from this form's controls, then properties,
            // then binding to row activeRow last.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // The links come from the controls of this instance, so it must run after
            // InitializeComponent.
            fillArrayLinksFromDB(this);
        }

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
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.edateLbl = new System.Windows.Forms.Label();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 139);
            this.buttonsPanel.Size = new System.Drawing.Size(401, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Size = new System.Drawing.Size(401, 202);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(137, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(257, 17);
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(169, 48);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(182, 32);
            this.edateDTxtBox.TabIndex = 11;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(169, 19);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(182, 32);
            this.bdateDTxtBox.TabIndex = 10;
            this.bdateDTxtBox.TextValue = "";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(169, 87);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(201, 24);
            this.stavkaTxtBox.TabIndex = 9;
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(23, 90);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 8;
            this.stavkaLbl.Text = "Значение";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(23, 57);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 7;
            this.edateLbl.Text = "Период окончания";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(23, 25);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 6;
            this.bdateLbl.Text = "Период начала ";
            // 
            // MinZPAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 202);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "MinZPAddEditForm";
            this.Text = "Редактирование : Ставки мин. ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DateTextBox.DateTextBox edateDTxtBox;
        private Label bdateLbl;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private Label edateLbl;
        /// <summary>
        /// The value is typed into a plain TextBox; this form does no numeric check on it.
        /// </summary>
        private TextBox stavkaTxtBox;
        private Label stavkaLbl;
        /// <summary>
        /// InitializeComponent never assigns this field, so the components.Dispose call in Dispose
        /// is skipped here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
