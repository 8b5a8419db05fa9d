/*
 * Lays out a WinForms dialog for editing one employee wage indexation row. It places three date
 * boxes (calculation date, month and base month) and five sum text boxes into the base form's
 * dataPanel. The data constructor hands the model, row index and coordination system to the base
 * form. It then runs the setup chain that fills links from the database, sets properties and binds
 * the controls to the active row.
 */
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.WC.Sicklist;

namespace Talnovio.WC.Indexsationwages
{
    //форма редактирования индексации по сотруднику
    public class IndexsationwagesAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label datecalcLbl;
        private DateTextBox.DateTextBox datecalcDTxtBox;
        private Label dateindexLbl;
        private DateTextBox.DateTextBox dateindexDTxtBox;
        private Label indexsaldosumLbl;
        private TextBox indexsaldosumTxtBox;
        private Label indexsumcurmonthLbl;
        private TextBox indexsumcurmonthTxtBox;
        private Label indexsumtotalLbl;
        private TextBox indexsumtotalTxtBox;
        private Label basemonthLbl;
        private DateTextBox.DateTextBox basemonthDTxtBox;
        private Label upperzpLbl;
        /// <summary>
        /// Its caption is upperzpLbl, and it sits on the row between the total indexation sum and
        /// curzpTxtBox.
        /// </summary>
        private TextBox textBox1;
        private Label curzpLbl;
        private TextBox curzpTxtBox;

        /// <summary>
        /// Layout only: no model, row or links are set up here.
        /// </summary>
        public IndexsationwagesAddEditForm()
        {
            InitializeComponent();
        }

        public IndexsationwagesAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls must exist before binding, so InitializeComponent precedes the data setup.
            InitializeComponent();
            // Dispatches to this class's override; the parameterless constructor never reaches it,
            // so a form built that way stays unbound.
            this.setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Same order as the other add/edit forms: base setup, links, properties, then binding
            // to the active row.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        //заполнить массив ссылок
        protected override void fillArrayLinks()
        {
            // Passes the form itself so the base can fill links for this form's controls.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Hooked to dataPanel.Paint in InitializeComponent; with an empty body the panel keeps its
        /// default painting.
        /// </summary>
        private void dataPanel_Paint(object sender, PaintEventArgs e)
        {

        }
        
        /// <summary>
        /// Releases the container's components before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // the container dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x=10, date boxes at x=123 and sum boxes at x=240, with the last row ending
        /// near y=234. buttonsPanel starts at y=247 with height 63, and 247+63=310 matches the
        /// client height exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.datecalcLbl = new System.Windows.Forms.Label();
            this.datecalcDTxtBox = new DateTextBox.DateTextBox();
            this.dateindexLbl = new System.Windows.Forms.Label();
            this.dateindexDTxtBox = new DateTextBox.DateTextBox();
            this.indexsaldosumLbl = new System.Windows.Forms.Label();
            this.indexsaldosumTxtBox = new System.Windows.Forms.TextBox();
            this.indexsumcurmonthLbl = new System.Windows.Forms.Label();
            this.indexsumcurmonthTxtBox = new System.Windows.Forms.TextBox();
            this.indexsumtotalLbl = new System.Windows.Forms.Label();
            this.indexsumtotalTxtBox = new System.Windows.Forms.TextBox();
            this.basemonthLbl = new System.Windows.Forms.Label();
            this.basemonthDTxtBox = new DateTextBox.DateTextBox();
            this.upperzpLbl = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.curzpLbl = new System.Windows.Forms.Label();
            this.curzpTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 247);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.upperzpLbl);
            this.dataPanel.Controls.Add(this.textBox1);
            this.dataPanel.Controls.Add(this.curzpLbl);
            this.dataPanel.Controls.Add(this.curzpTxtBox);
            this.dataPanel.Controls.Add(this.basemonthLbl);
            this.dataPanel.Controls.Add(this.basemonthDTxtBox);
            this.dataPanel.Controls.Add(this.datecalcLbl);

            this.dataPanel.Controls.Add(this.dateindexLbl);
            this.dataPanel.Controls.Add(this.dateindexDTxtBox);

            this.dataPanel.Controls.Add(this.indexsaldosumLbl);
            this.dataPanel.Controls.Add(this.indexsaldosumTxtBox);

            this.dataPanel.Controls.Add(this.indexsumcurmonthLbl);
            this.dataPanel.Controls.Add(this.indexsumcurmonthTxtBox);

            this.dataPanel.Controls.Add(this.indexsumtotalLbl);
            this.dataPanel.Controls.Add(this.indexsumtotalTxtBox);
            this.dataPanel.Controls.Add(this.datecalcDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 310);
            this.dataPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dataPanel_Paint);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(59, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(188, 17);
            // 
            // datecalcLbl
            // 
            this.datecalcLbl.AutoSize = true;
            this.datecalcLbl.Location = new System.Drawing.Point(10, 13);
            this.datecalcLbl.Name = "datecalcLbl";
            this.datecalcLbl.Size = new System.Drawing.Size(102, 18);
            this.datecalcLbl.TabIndex = 0;
            this.datecalcLbl.Text = "Дата расчета";
            // 
            // datecalcDTxtBox
            // 
            this.datecalcDTxtBox.AutoSize = true;
            this.datecalcDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datecalcDTxtBox.Location = new System.Drawing.Point(123, 10);
            this.datecalcDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datecalcDTxtBox.Name = "datecalcDTxtBox";
            this.datecalcDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datecalcDTxtBox.TabIndex = 0;
            this.datecalcDTxtBox.TextValue = "";
            // 
            // dateindexLbl
            // 
            this.dateindexLbl.AutoSize = true;
            this.dateindexLbl.Location = new System.Drawing.Point(10, 46);
            this.dateindexLbl.Name = "dateindexLbl";
            this.dateindexLbl.Size = new System.Drawing.Size(53, 18);
            this.dateindexLbl.TabIndex = 0;
            this.dateindexLbl.Text = "Месяц";
            // 
            // dateindexDTxtBox
            // 
            this.dateindexDTxtBox.AutoSize = true;
            this.dateindexDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateindexDTxtBox.Location = new System.Drawing.Point(123, 37);
            this.dateindexDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateindexDTxtBox.Name = "dateindexDTxtBox";
            this.dateindexDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateindexDTxtBox.TabIndex = 0;
            this.dateindexDTxtBox.TextValue = "";
            // 
            // indexsaldosumLbl
            // 
            this.indexsaldosumLbl.AutoSize = true;
            this.indexsaldosumLbl.Location = new System.Drawing.Point(10, 110);
            this.indexsaldosumLbl.Name = "indexsaldosumLbl";
            this.indexsaldosumLbl.Size = new System.Drawing.Size(130, 18);
            this.indexsaldosumLbl.TabIndex = 0;
            this.indexsaldosumLbl.Text = "Сумма на начало";
            // 
            // indexsaldosumTxtBox
            // 
            this.indexsaldosumTxtBox.Location = new System.Drawing.Point(240, 107);
            this.indexsaldosumTxtBox.Name = "indexsaldosumTxtBox";
            this.indexsaldosumTxtBox.Size = new System.Drawing.Size(125, 24);
            this.indexsaldosumTxtBox.TabIndex = 0;
            // 
            // indexsumcurmonthLbl
            // 
            this.indexsumcurmonthLbl.AutoSize = true;
            this.indexsumcurmonthLbl.Location = new System.Drawing.Point(10, 135);
            this.indexsumcurmonthLbl.Name = "indexsumcurmonthLbl";
            this.indexsumcurmonthLbl.Size = new System.Drawing.Size(141, 18);
            this.indexsumcurmonthLbl.TabIndex = 0;
            this.indexsumcurmonthLbl.Text = "Сумма индексации";
            // 
            // indexsumcurmonthTxtBox
            // 
            this.indexsumcurmonthTxtBox.Location = new System.Drawing.Point(240, 132);
            this.indexsumcurmonthTxtBox.Name = "indexsumcurmonthTxtBox";
            this.indexsumcurmonthTxtBox.Size = new System.Drawing.Size(125, 24);
            this.indexsumcurmonthTxtBox.TabIndex = 0;
            // 
            // indexsumtotalLbl
            // 
            this.indexsumtotalLbl.AutoSize = true;
            this.indexsumtotalLbl.Location = new System.Drawing.Point(10, 160);
            this.indexsumtotalLbl.Name = "indexsumtotalLbl";
            this.indexsumtotalLbl.Size = new System.Drawing.Size(208, 18);
            this.indexsumtotalLbl.TabIndex = 0;
            this.indexsumtotalLbl.Text = "Итоговая сумма индексации";
            // 
            // indexsumtotalTxtBox
            // 
            this.indexsumtotalTxtBox.Location = new System.Drawing.Point(240, 157);
            this.indexsumtotalTxtBox.Name = "indexsumtotalTxtBox";
            this.indexsumtotalTxtBox.Size = new System.Drawing.Size(125, 24);
            this.indexsumtotalTxtBox.TabIndex = 0;
            // 
            // basemonthLbl
            // 
            this.basemonthLbl.AutoSize = true;
            this.basemonthLbl.Location = new System.Drawing.Point(10, 76);
            this.basemonthLbl.Name = "basemonthLbl";
            this.basemonthLbl.Size = new System.Drawing.Size(117, 18);
            this.basemonthLbl.TabIndex = 2;
            this.basemonthLbl.Text = "Базовый месяц";
            // 
            // basemonthDTxtBox
            // 
            this.basemonthDTxtBox.AutoSize = true;
            this.basemonthDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.basemonthDTxtBox.Location = new System.Drawing.Point(123, 67);
            this.basemonthDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.basemonthDTxtBox.Name = "basemonthDTxtBox";
            this.basemonthDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.basemonthDTxtBox.TabIndex = 1;
            this.basemonthDTxtBox.TextValue = "";
            // 
            // upperzpLbl
            // 
            this.upperzpLbl.AutoSize = true;
            this.upperzpLbl.Location = new System.Drawing.Point(10, 188);
            this.upperzpLbl.Name = "upperzpLbl";
            this.upperzpLbl.Size = new System.Drawing.Size(164, 18);
            this.upperzpLbl.TabIndex = 5;
            this.upperzpLbl.Text = "Сумма повышения ЗП";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(240, 185);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(125, 24);
            this.textBox1.TabIndex = 6;
            // 
            // curzpLbl
            // 
            this.curzpLbl.AutoSize = true;
            this.curzpLbl.Location = new System.Drawing.Point(10, 213);
            this.curzpLbl.Name = "curzpLbl";
            this.curzpLbl.Size = new System.Drawing.Size(81, 18);
            this.curzpLbl.TabIndex = 3;
            this.curzpLbl.Text = "Сумма ЗП";
            // 
            // curzpTxtBox
            // 
            this.curzpTxtBox.Location = new System.Drawing.Point(240, 210);
            this.curzpTxtBox.Name = "curzpTxtBox";
            this.curzpTxtBox.Size = new System.Drawing.Size(125, 24);
            this.curzpTxtBox.TabIndex = 4;
            // 
            // IndexsationwagesAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 310);
            this.Name = "IndexsationwagesAddEditForm";
            this.Text = "Редактирование : Индексация по сотруднику";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
