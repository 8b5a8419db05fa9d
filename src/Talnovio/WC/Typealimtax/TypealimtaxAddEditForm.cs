/*
 * Edit dialog for a single row. It puts a number box and a name box, each with a label, on the
 * base class's data panel. The data-model constructor then passes the row index to the base class,
 * which links these controls to columns and binds them to that row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typealimtax
{
    public partial class TypealimtaxAddEditForm : forOneTableAddEditBaseForm
    {
        public TypealimtaxAddEditForm()
        {
          // Only builds the controls; no model or row is bound.
          InitializeComponent();
        }
        public TypealimtaxAddEditForm(DataModel dm, int activeRow,
                                   IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order of the sequence: base setup for the row, then the link arrays through the
            // override below, then base properties, and only then binding of the controls to
            // activeRow.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
          }
        //заполняет массив имен и массив выделенных колон
        protected override void fillArrayLinks()
        {
            // Passes this form so the base class can match its controls to columns read from the
            // database.
            base.fillArrayLinksFromDB(this);
        }
     
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ntypealimtaxTxtBox = new System.Windows.Forms.TextBox();
            this.ntypealimtaxLbl = new System.Windows.Forms.Label();
            this.nametypealimtaxTxtBox = new System.Windows.Forms.TextBox();
            this.nametypealimtaxLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
         
            //
            // buttonsPanel
            //
            this.buttonsPanel.Location = new System.Drawing.Point(0, 70);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypealimtaxTxtBox);
            this.dataPanel.Controls.Add(this.ntypealimtaxLbl);
            this.dataPanel.Controls.Add(this.nametypealimtaxTxtBox);
            this.dataPanel.Controls.Add(this.nametypealimtaxLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 133);
            //
            // ntypealimtaxTxtBox
            //
            this.ntypealimtaxTxtBox.Location = new System.Drawing.Point(127, 6);
            this.ntypealimtaxTxtBox.Name = "ntypealimtaxTxtBox";
            this.ntypealimtaxTxtBox.Size = new System.Drawing.Size(55, 24);
            this.ntypealimtaxTxtBox.TabIndex = 7;
            //
            // ntypealimtaxLbl
            //
            this.ntypealimtaxLbl.AutoSize = true;
            this.ntypealimtaxLbl.Location = new System.Drawing.Point(12, 9);
            this.ntypealimtaxLbl.Name = "ntypealimtaxLbl";
            this.ntypealimtaxLbl.Size = new System.Drawing.Size(23, 18);
            this.ntypealimtaxLbl.TabIndex = 6;
            this.ntypealimtaxLbl.Text = "№";
            //
            // nametypealimtaxTxtBox
            //
            this.nametypealimtaxTxtBox.Location = new System.Drawing.Point(127, 31);
            this.nametypealimtaxTxtBox.Name = "nametypealimtaxTxtBox";
            this.nametypealimtaxTxtBox.Size = new System.Drawing.Size(386, 24);
            this.nametypealimtaxTxtBox.TabIndex = 5;
            //
            // nametypealimtaxLbl
            //
            this.nametypealimtaxLbl.AutoSize = true;
            this.nametypealimtaxLbl.Location = new System.Drawing.Point(12, 34);
            this.nametypealimtaxLbl.Name = "nametypealimtaxLbl";
            this.nametypealimtaxLbl.Size = new System.Drawing.Size(75, 18);
            this.nametypealimtaxLbl.TabIndex = 4;
            this.nametypealimtaxLbl.Text = "Название";
            // 
            // TypealimtaxAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 133);
            this.Name = "TypealimtaxAddEditForm";
            this.Text = "Редактирование : Виды алиментов";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        #region Components
        private TextBox ntypealimtaxTxtBox;
        private Label ntypealimtaxLbl;
        private TextBox nametypealimtaxTxtBox;
        private Label nametypealimtaxLbl;
        private IContainer components = null;
        #endregion

    }
}
