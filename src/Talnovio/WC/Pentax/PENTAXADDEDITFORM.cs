/*
 * Builds an add/edit window for one row of a data model, with a code box and a name box each
 * labelled inside the base dataPanel. The model-based constructor lays out the controls and then
 * runs the fill sequence, which loads links from the database before binding the controls to the
 * given row. The parameterless constructor only lays out the controls.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Pentax {
    public class PentaxAddEditForm : forOneTableAddEditBaseForm{
        private TextBox namepentaxTxtBox;
        private TextBox codepentaxTxtBox;
        private Label namepentaxLbl;
        private Label codepentaxLbl;
         
        /// Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds only the layout; no data model or row is bound.
        /// </summary>
        public PentaxAddEditForm(){
            InitializeComponent();
        }

        /// <summary>
        /// The same activeRow goes to the base constructor and to the fill sequence.
        /// </summary>
        public PentaxAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before the next call binds them to the row.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Base setup comes first and binding to the active row comes last, after links and
        /// properties are filled.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow) {
            base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }
        protected override void fillArrayLinks() {
            fillArrayLinksFromDB(this);
        }
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The code box (TabIndex 21, y=6) sits above the name box (TabIndex 22, y=31), so tabbing
        /// reaches the code first.
        /// </summary>
        private void InitializeComponent(){
            this.namepentaxTxtBox = new System.Windows.Forms.TextBox();
            this.codepentaxTxtBox = new System.Windows.Forms.TextBox();
            this.namepentaxLbl = new System.Windows.Forms.Label();
            this.codepentaxLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();

            this.buttonsPanel.Location = new System.Drawing.Point(0, 67);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.namepentaxTxtBox);
            this.dataPanel.Controls.Add(this.codepentaxTxtBox);
            this.dataPanel.Controls.Add(this.namepentaxLbl);
            this.dataPanel.Controls.Add(this.codepentaxLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 130);
            // 
            // namepentaxTxtBox
            // 
            this.namepentaxTxtBox.Location = new System.Drawing.Point(138, 31);
            this.namepentaxTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.namepentaxTxtBox.Name = "namepentaxTxtBox";
            this.namepentaxTxtBox.Size = new System.Drawing.Size(375, 24);
            this.namepentaxTxtBox.TabIndex = 22;
            // 
            // codepentaxTxtBox
            // 
            this.codepentaxTxtBox.Location = new System.Drawing.Point(138, 6);
            this.codepentaxTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.codepentaxTxtBox.Name = "codepentaxTxtBox";
            this.codepentaxTxtBox.Size = new System.Drawing.Size(73, 24);
            this.codepentaxTxtBox.TabIndex = 21;
            // 
            // namepentaxLbl
            // 
            this.namepentaxLbl.AutoSize = true;
            this.namepentaxLbl.Location = new System.Drawing.Point(13, 34);
            this.namepentaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.namepentaxLbl.Name = "namepentaxLbl";
            this.namepentaxLbl.Size = new System.Drawing.Size(111, 18);
            this.namepentaxLbl.TabIndex = 20;
            this.namepentaxLbl.Text = "Наименование";
            // 
            // codepentaxLbl
            // 
            this.codepentaxLbl.AutoSize = true;
            this.codepentaxLbl.Location = new System.Drawing.Point(13, 9);
            this.codepentaxLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.codepentaxLbl.Name = "codepentaxLbl";
            this.codepentaxLbl.Size = new System.Drawing.Size(36, 18);
            this.codepentaxLbl.TabIndex = 19;
            this.codepentaxLbl.Text = "Код";
            // 
            // PentaxAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 130);
            this.Name = "PentaxAddEditForm";
            this.Text = "Редактирование : Виды пенсионного удержания";
            buttonsPanel.ResumeLayout(false);
            dataPanel.ResumeLayout(false);
            dataPanel.PerformLayout();
            ResumeLayout(false);

        }
    }
}
