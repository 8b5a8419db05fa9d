/*
 * Edits one line of a posting document: an amount, a КЕКВ and a КЕКВ sub-code. The constructor
 * binds the controls to the active row of the model it is given. Each change of the КЕКВ selection
 * reloads the sub-code combo, using only KEKVDET rows whose CODEKEKV equals the selected КЕКВ's
 * code.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using Talnovio.OneTableViewBaseForms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Balancedoc
{
    /// <summary>
    /// Edit form for one detail line: amount, КЕКВ and КЕКВ sub-code.
    /// </summary>
    public class BalancedocDetailAddEditForm : forOneTableAddEditBaseForm 
    {
        private Label sumvalueLbl;
        private TextBox sumvalueTxtBox;
        private System.Windows.Forms.Label namekekvLbl;
        private System.Windows.Forms.ComboBox namekekvCBox;
        private System.Windows.Forms.Label kekvdetLbl;
        private System.Windows.Forms.ComboBox kekvdetCBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the layout, with no model or binding.
        /// </summary>
        public BalancedocDetailAddEditForm()
        {
            InitializeComponent();
        }

        // Добавление записи для справочника 
        public BalancedocDetailAddEditForm(DataModel dm, int activeRow,
                                    IManagerCoordinationSystem mCoordSys )
            : base(dm, activeRow, mCoordSys)
        
        
        {
            InitializeComponent();
            // Runs after InitializeComponent, because binding needs the combo boxes and text box
            // to exist.
            setFillingAddEditingProperies(activeRow);
            
        }
        // инициализация
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order matters: base setup, then link arrays, then properties, then binding to the
            // active row.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);

        }
        // заполнение массива ссылок
        protected override void fillArrayLinks()
        {
            //-- заполнение ссылок на главных формах
            base.fillArrayLinksFromDB(this); 
        }

        private void namekekvLbl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also fires when binding or reloading changes the index. At index -1 (nothing selected)
        /// the sub-code list is left as it was.
        /// </summary>
        private void namekekvCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (namekekvCBox.SelectedIndex >=0)
                
                if (namekekvCBox.SelectedIndex >= 0)
                {
                    // The DataSource is cleared before Items.Clear, because WinForms does not
                    // allow the Items collection to be changed while a DataSource is set.
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();
                   
                    fillInfoKekvdetIntoCBox();
                    
                }
        }
        
        // заполнение в cBox  данных из справочника КЕКВ
        private void fillInfoKekvdetIntoCBox()
        {
            string namefieldOther = "KEKVDET";
            string namefieldOtherFilter = "CODEKEKV";
            // This model is used only to get an empty filter model shaped for KEKVDET.
            DataModel dmOther = getDataModelForTable(namefieldOther);

            FilterModel filterModelOther = dmOther.getSqlTxts().createEmptyFilterModel();
            // The filter value is the CODEKEKV of the row selected in the КЕКВ combo. Example: a
            // selected КЕКВ with CODEKEKV 2210 gives a filter of CODEKEKV = 2210.
            filterModelOther[namefieldOtherFilter].Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref namekekvCBox, "CODEKEKV");
            filterModelOther[namefieldOtherFilter].SqlOperation = SqlOperations.EQUAL;

            // A filtered model returns only the sub-codes that belong to the chosen КЕКВ.
            DataModel dm = getDataModelWithFilterModelForTable(namefieldOther, ref filterModelOther);
            DataSet dset = dm.getDataSource();
            // The combo binds to a copy, so it does not share the model's DataTable.
            DataTable dtable = dset.Tables[namefieldOther].Copy();
            
            // If no sub-code matches, the combo is left with no source, so the previous КЕКВ's
            // sub-codes do not remain.
            if (dtable != null && dtable.Rows.Count > 0)
            {
                kekvdetCBox.DataSource = dtable;
                // Only the displayed column is set here; the value member is left to the binding
                // set up by the base form.
                kekvdetCBox.DisplayMember = "NKEKVDET";
            }
            else
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
            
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
        /// Wires SelectedIndexChanged on the КЕКВ combo; that handler is what keeps the sub-code
        /// list matched to the chosen КЕКВ.
        /// </summary>
        private void InitializeComponent()
        {
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.namekekvLbl = new System.Windows.Forms.Label();
            this.namekekvCBox = new System.Windows.Forms.ComboBox();
            this.kekvdetLbl = new System.Windows.Forms.Label();
            this.kekvdetCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(205, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(334, 17);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 110);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.kekvdetCBox);
            this.dataPanel.Controls.Add(this.kekvdetLbl);
            this.dataPanel.Controls.Add(this.namekekvLbl);
            this.dataPanel.Controls.Add(this.namekekvCBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 173);
            // 
            // sumvalueLbl
            // 
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(13, 9);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Сумма";
            // 
            // sumvalueTxtBox
            // 
            this.sumvalueTxtBox.Location = new System.Drawing.Point(107, 6);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(193, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // namekekvLbl
            // 
            this.namekekvLbl.AutoSize = true;
            this.namekekvLbl.Location = new System.Drawing.Point(13, 39);
            this.namekekvLbl.Name = "namekekvLbl";
            this.namekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.namekekvLbl.TabIndex = 2;
            this.namekekvLbl.Text = "КЕКВ";
            this.namekekvLbl.Click += new System.EventHandler(this.namekekvLbl_Click);
            // 
            // namekekvCBox
            // 
            this.namekekvCBox.FormattingEnabled = true;
            this.namekekvCBox.Location = new System.Drawing.Point(107, 36);
            this.namekekvCBox.Name = "namekekvCBox";
            this.namekekvCBox.Size = new System.Drawing.Size(121, 26);
            this.namekekvCBox.TabIndex = 1;
            this.namekekvCBox.SelectedIndexChanged += new System.EventHandler(this.namekekvCBox_SelectedIndexChanged);
            // 
            // kekvdetLbl
            // 
            this.kekvdetLbl.AutoSize = true;
            this.kekvdetLbl.Location = new System.Drawing.Point(13, 76);
            this.kekvdetLbl.Name = "kekvdetLbl";
            this.kekvdetLbl.Size = new System.Drawing.Size(89, 18);
            this.kekvdetLbl.TabIndex = 6;
            this.kekvdetLbl.Text = "КЕКВ анал.";
            // 
            // kekvdetCBox
            // 
            this.kekvdetCBox.FormattingEnabled = true;
            this.kekvdetCBox.Location = new System.Drawing.Point(108, 73);
            this.kekvdetCBox.Name = "kekvdetCBox";
            this.kekvdetCBox.Size = new System.Drawing.Size(121, 26);
            this.kekvdetCBox.TabIndex = 7;
            // 
            // BalancedocDetailAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 173);
            this.Name = "BalancedocDetailAddEditForm";
            this.Text = "Редактирование : Проводки";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
