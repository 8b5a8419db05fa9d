/*
 * Builds a dialog of two date boxes, two text boxes and a combo box, each with a label, inside the
 * base form's data panel. The constructor that takes a data model then lets the base fill link
 * data from the database and bind the controls to one row of that model. The filling steps must
 * run in their set order.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination; 


namespace Talnovio.WC.Pensiontax
{
    /// <summary>
    /// Add/edit form for one row of the data model it is given; the row's values are bound to the
    /// controls below.
    /// </summary>
    public class PensiontaxAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds only the controls, with no data or binding; the Windows Forms designer needs a
        /// parameterless constructor.
        /// </summary>
        public PensiontaxAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PensiontaxForm.createAddForm calls this with its own data model and the grid row number
        /// to edit.
        /// </summary>
        public PensiontaxAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Must run first: the filling steps below work on the controls it creates.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base setup runs first; links and properties follow, and binding to activeRow
            // comes last.
            base.setFillingAddEditingProperies(activeRow);
            // Links are filled before the base properties and the binding, so the combo box has
            // its data before it is bound to the row.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

       
        protected override void fillArrayLinks()
        {
            // Passes this form so the base can fill the link data from the database for its
            // controls.
            base.fillArrayLinksFromDB(this);
        }

        

        

        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so this check keeps Dispose from calling
            // into a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.barTxtBox = new System.Windows.Forms.TextBox();
            this.barLbl = new System.Windows.Forms.Label();
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.edateLbl = new System.Windows.Forms.Label();
            this.namepentaxLbl = new System.Windows.Forms.Label();
            this.namepentaxCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 200);
            this.buttonsPanel.Size = new System.Drawing.Size(442, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.namepentaxCBox);
            this.dataPanel.Controls.Add(this.namepentaxLbl);
            this.dataPanel.Controls.Add(this.barTxtBox);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Controls.Add(this.barLbl);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(442, 263);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(64, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(197, 18);
            // 
            // barTxtBox
            // 
            this.barTxtBox.Location = new System.Drawing.Point(200, 137);
            this.barTxtBox.Name = "barTxtBox";
            this.barTxtBox.Size = new System.Drawing.Size(87, 24);
            this.barTxtBox.TabIndex = 27;
            // 
            // barLbl
            // 
            this.barLbl.AutoSize = true;
            this.barLbl.Location = new System.Drawing.Point(26, 140);
            this.barLbl.Name = "barLbl";
            this.barLbl.Size = new System.Drawing.Size(58, 18);
            this.barLbl.TabIndex = 26;
            this.barLbl.Text = "Барьер";
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(197, 39);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.edateDTxtBox.TabIndex = 25;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(26, 23);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 20;
            this.bdateLbl.Text = "Период начала ";
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(26, 88);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 22;
            this.stavkaLbl.Text = "Значение";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(197, 13);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bdateDTxtBox.TabIndex = 24;
            this.bdateDTxtBox.TextValue = "";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(200, 85);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(87, 24);
            this.stavkaTxtBox.TabIndex = 23;
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(26, 48);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 21;
            this.edateLbl.Text = "Период окончания";
            // 
            // namepentaxLbl
            // 
            this.namepentaxLbl.AutoSize = true;
            this.namepentaxLbl.Location = new System.Drawing.Point(26, 113);
            this.namepentaxLbl.Name = "namepentaxLbl";
            this.namepentaxLbl.Size = new System.Drawing.Size(157, 18);
            this.namepentaxLbl.TabIndex = 28;
            this.namepentaxLbl.Text = "Вид пенс. Удержания";
            // 
            // namepentaxCBox
            // 
            this.namepentaxCBox.FormattingEnabled = true;
            this.namepentaxCBox.Location = new System.Drawing.Point(200, 110);
            this.namepentaxCBox.Name = "namepentaxCBox";
            this.namepentaxCBox.Size = new System.Drawing.Size(212, 26);
            this.namepentaxCBox.TabIndex = 29;
            // 
            // PensiontaxAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 263);
            this.Name = "PensiontaxAddEditForm";
            this.Text = "Редактирование : Ставки пенсионного";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private ComboBox namepentaxCBox;
        private Label namepentaxLbl;
        private TextBox barTxtBox;
        private Label bdateLbl;
        private Label barLbl;
        private Label edateLbl;
        /// <summary>
        /// The two DateTextBox fields hold the start and end period; their TextValue starts empty
        /// until binding fills it.
        /// </summary>
        private DateTextBox.DateTextBox edateDTxtBox;
        private TextBox stavkaTxtBox;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private Label stavkaLbl;
    }
}
