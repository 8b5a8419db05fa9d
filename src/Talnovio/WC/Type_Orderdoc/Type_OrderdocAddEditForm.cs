/*
 * An add/edit dialog for a single row of the order-type table, with number and name text boxes on
 * the inherited data panel above the inherited OK/Cancel buttons. The data constructor hands the
 * model, row index and coordination system to the base class, builds the controls, and then runs
 * setup. Setup loads the linked table names, sets the properties for the current mode and binds
 * the inputs to the row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Type_Orderdoc
{
    public  class Type_OrderdocAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label n_type_orderdocLbl;
        private System.Windows.Forms.TextBox n_type_orderdocTxtBox;
        private System.Windows.Forms.Label name_type_orderdocLbl;
        private System.Windows.Forms.TextBox name_type_orderdocTxtBox;
        private System.ComponentModel.IContainer components = null;

        public Type_OrderdocAddEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// activeRow picks the model row that the inputs are bound to.
        /// </summary>
        public Type_OrderdocAddEditForm(DataModel dm,int activeRow, IManagerCoordinationSystem mCoordSys)
         :base(dm,activeRow,mCoordSys)
       {

           InitializeComponent();

           // Runs after InitializeComponent, so the text boxes exist before the row is bound.
           setFillingAddEditingProperies(activeRow);

       }
        /// <summary>
        /// Base setup runs first, then links, then mode properties, then binding.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            //// заполнить массив именами таблиц, которые связаны к текущей таблице
            fillArrayLinks();
            //// заполняют свойства текущей формы для определенного режима 
            base.setFillingProperties();
            //// биндим поля ввода
            base.setBidingComponentsWithRow(activeRow);
        }
        protected override void fillArrayLinks()
        {
            // Passes this form so the base class can resolve links for it.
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
     

        /// <summary>
        /// Resizes the inherited panels to the 471 by 132 client area and places the two label and
        /// text box pairs at y 10 and y 35.
        /// </summary>
        private void InitializeComponent()
        {
            this.n_type_orderdocLbl = new System.Windows.Forms.Label();
            this.n_type_orderdocTxtBox = new System.Windows.Forms.TextBox();
            this.name_type_orderdocLbl = new System.Windows.Forms.Label();
            this.name_type_orderdocTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 69);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.n_type_orderdocLbl);
            this.dataPanel.Controls.Add(this.n_type_orderdocTxtBox);
            this.dataPanel.Controls.Add(this.name_type_orderdocLbl);
            this.dataPanel.Controls.Add(this.name_type_orderdocTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 132);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(351, 11);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(412, 11);
            // 
            // n_type_orderdocLbl
            // 
            this.n_type_orderdocLbl.AutoSize = true;
            this.n_type_orderdocLbl.Location = new System.Drawing.Point(10, 13);
            this.n_type_orderdocLbl.Name = "n_type_orderdocLbl";
            this.n_type_orderdocLbl.Size = new System.Drawing.Size(23, 18);
            this.n_type_orderdocLbl.TabIndex = 0;
            this.n_type_orderdocLbl.Text = "№";
            // 
            // n_type_orderdocTxtBox
            // 
            this.n_type_orderdocTxtBox.Location = new System.Drawing.Point(94, 10);
            this.n_type_orderdocTxtBox.Name = "n_type_orderdocTxtBox";
            this.n_type_orderdocTxtBox.Size = new System.Drawing.Size(150, 24);
            this.n_type_orderdocTxtBox.TabIndex = 0;
            // 
            // name_type_orderdocLbl
            // 
            this.name_type_orderdocLbl.AutoSize = true;
            this.name_type_orderdocLbl.Location = new System.Drawing.Point(10, 38);
            this.name_type_orderdocLbl.Name = "name_type_orderdocLbl";
            this.name_type_orderdocLbl.Size = new System.Drawing.Size(51, 18);
            this.name_type_orderdocLbl.TabIndex = 0;
            this.name_type_orderdocLbl.Text = "Назва";
            // 
            // name_type_orderdocTxtBox
            // 
            this.name_type_orderdocTxtBox.Location = new System.Drawing.Point(94, 35);
            this.name_type_orderdocTxtBox.Name = "name_type_orderdocTxtBox";
            this.name_type_orderdocTxtBox.Size = new System.Drawing.Size(342, 24);
            this.name_type_orderdocTxtBox.TabIndex = 0;
            // 
            // Type_OrderdocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 132);
            this.Name = "Type_OrderdocAddEditForm";
            this.Text = "Редагування : Тип Наказу";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
