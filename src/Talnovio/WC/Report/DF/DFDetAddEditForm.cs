/*
 * A card form that edits one DFDET row in labelled text boxes, with two DateTextBox controls for
 * the dates. The data constructor builds the controls, then the setFillingAddEditingProperies
 * override runs four steps in a fixed order. It calls base setup, gets links from the database for
 * this form, sets the filling properties and binds the controls to activeRow.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// Card of one DFDET row (one income line of a 1DF report). DFAddEditForm.createAddForm opens
    /// it for its detail grid.
    /// </summary>
    public class DFDetAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label nrowLbl;
        private System.Windows.Forms.TextBox nrowTxtBox;
        private System.Windows.Forms.Label innLbl;
        private System.Windows.Forms.TextBox innTxtBox;
        private System.Windows.Forms.Label fiosotrLbl;
        private System.Windows.Forms.TextBox fiosotrTxtBox;
        private System.Windows.Forms.Label sumdohodLbl;
        private System.Windows.Forms.TextBox sumdohodTxtBox;
        private System.Windows.Forms.Label sumdohodpayLbl;
        private System.Windows.Forms.TextBox sumdohodpayTxtBox;
        private System.Windows.Forms.Label sumnalogLbl;
        private System.Windows.Forms.TextBox sumnalogTxtBox;
        private System.Windows.Forms.Label sumnalogpayLbl;
        private System.Windows.Forms.TextBox sumnalogpayTxtBox;
        private System.Windows.Forms.Label id_typedohodLbl;
        private System.Windows.Forms.TextBox id_typedohodTxtBox;
        private System.Windows.Forms.Label id_typepilgaLbl;
        private System.Windows.Forms.TextBox id_typepilgaTxtBox;
        private System.Windows.Forms.Label begindateworkLbl;
        private DateTextBox.DateTextBox begindateworkDTxtBox;
        private System.Windows.Forms.Label enddateworkLbl;
        private DateTextBox.DateTextBox enddateworkDTxtBox;
        private System.Windows.Forms.Label typerecLbl;
        private System.Windows.Forms.TextBox typerecTxtBox;

        /// <summary>
        /// Builds the controls only. setFillingAddEditingProperies is never called here, so no
        /// links or row binding are set up.
        /// </summary>
        public DFDetAddEditForm()
        {
            InitializeComponent();
        }

        public DFDetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the links and the row binding work on this
            // form's controls.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// activeRow goes both to the base setup and to the final binding step, which runs last,
        /// after links and filling properties.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Passes this form instance, whose controls InitializeComponent has already created.
            base.fillArrayLinksFromDB(this);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x=12 and inputs at x=190, in rows 30 pixels apart. The data panel is 376
        /// high and the buttons panel starts at y=376, so the client height of 441 leaves 65 pixels
        /// for the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.nrowLbl = new System.Windows.Forms.Label();
            this.nrowTxtBox = new System.Windows.Forms.TextBox();
            this.innLbl = new System.Windows.Forms.Label();
            this.innTxtBox = new System.Windows.Forms.TextBox();
            this.fiosotrLbl = new System.Windows.Forms.Label();
            this.fiosotrTxtBox = new System.Windows.Forms.TextBox();
            this.sumdohodLbl = new System.Windows.Forms.Label();
            this.sumdohodTxtBox = new System.Windows.Forms.TextBox();
            this.sumdohodpayLbl = new System.Windows.Forms.Label();
            this.sumdohodpayTxtBox = new System.Windows.Forms.TextBox();
            this.sumnalogLbl = new System.Windows.Forms.Label();
            this.sumnalogTxtBox = new System.Windows.Forms.TextBox();
            this.sumnalogpayLbl = new System.Windows.Forms.Label();
            this.sumnalogpayTxtBox = new System.Windows.Forms.TextBox();
            this.id_typedohodLbl = new System.Windows.Forms.Label();
            this.id_typedohodTxtBox = new System.Windows.Forms.TextBox();
            this.id_typepilgaLbl = new System.Windows.Forms.Label();
            this.id_typepilgaTxtBox = new System.Windows.Forms.TextBox();
            this.begindateworkLbl = new System.Windows.Forms.Label();
            this.begindateworkDTxtBox = new DateTextBox.DateTextBox();
            this.enddateworkLbl = new System.Windows.Forms.Label();
            this.enddateworkDTxtBox = new DateTextBox.DateTextBox();
            this.typerecLbl = new System.Windows.Forms.Label();
            this.typerecTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 376);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nrowLbl);
            this.dataPanel.Controls.Add(this.nrowTxtBox);
            this.dataPanel.Controls.Add(this.innLbl);
            this.dataPanel.Controls.Add(this.innTxtBox);
            this.dataPanel.Controls.Add(this.fiosotrLbl);
            this.dataPanel.Controls.Add(this.fiosotrTxtBox);
            this.dataPanel.Controls.Add(this.sumdohodLbl);
            this.dataPanel.Controls.Add(this.sumdohodTxtBox);
            this.dataPanel.Controls.Add(this.sumdohodpayLbl);
            this.dataPanel.Controls.Add(this.sumdohodpayTxtBox);
            this.dataPanel.Controls.Add(this.sumnalogLbl);
            this.dataPanel.Controls.Add(this.sumnalogTxtBox);
            this.dataPanel.Controls.Add(this.sumnalogpayLbl);
            this.dataPanel.Controls.Add(this.sumnalogpayTxtBox);
            this.dataPanel.Controls.Add(this.id_typedohodLbl);
            this.dataPanel.Controls.Add(this.id_typedohodTxtBox);
            this.dataPanel.Controls.Add(this.id_typepilgaLbl);
            this.dataPanel.Controls.Add(this.id_typepilgaTxtBox);
            this.dataPanel.Controls.Add(this.begindateworkLbl);
            this.dataPanel.Controls.Add(this.begindateworkDTxtBox);
            this.dataPanel.Controls.Add(this.enddateworkLbl);
            this.dataPanel.Controls.Add(this.enddateworkDTxtBox);
            this.dataPanel.Controls.Add(this.typerecLbl);
            this.dataPanel.Controls.Add(this.typerecTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(544, 376);
            // 
            // nrowLbl
            // 
            this.nrowLbl.AutoSize = true;
            this.nrowLbl.Location = new System.Drawing.Point(12, 11);
            this.nrowLbl.Name = "nrowLbl";
            this.nrowLbl.Size = new System.Drawing.Size(160, 18);
            this.nrowLbl.TabIndex = 0;
            this.nrowLbl.Text = "№ строки";
            // 
            // nrowTxtBox
            // 
            this.nrowTxtBox.Location = new System.Drawing.Point(190, 8);
            this.nrowTxtBox.Name = "nrowTxtBox";
            this.nrowTxtBox.Size = new System.Drawing.Size(60, 24);
            this.nrowTxtBox.TabIndex = 1;
            // 
            // innLbl
            // 
            this.innLbl.AutoSize = true;
            this.innLbl.Location = new System.Drawing.Point(12, 41);
            this.innLbl.Name = "innLbl";
            this.innLbl.Size = new System.Drawing.Size(160, 18);
            this.innLbl.TabIndex = 2;
            this.innLbl.Text = "ИНН";
            // 
            // innTxtBox
            // 
            this.innTxtBox.Location = new System.Drawing.Point(190, 38);
            this.innTxtBox.Name = "innTxtBox";
            this.innTxtBox.Size = new System.Drawing.Size(120, 24);
            this.innTxtBox.TabIndex = 3;
            // 
            // fiosotrLbl
            // 
            this.fiosotrLbl.AutoSize = true;
            this.fiosotrLbl.Location = new System.Drawing.Point(12, 71);
            this.fiosotrLbl.Name = "fiosotrLbl";
            this.fiosotrLbl.Size = new System.Drawing.Size(160, 18);
            this.fiosotrLbl.TabIndex = 4;
            this.fiosotrLbl.Text = "ФИО";
            // 
            // fiosotrTxtBox
            // 
            this.fiosotrTxtBox.Location = new System.Drawing.Point(190, 68);
            this.fiosotrTxtBox.Name = "fiosotrTxtBox";
            this.fiosotrTxtBox.Size = new System.Drawing.Size(300, 24);
            this.fiosotrTxtBox.TabIndex = 5;
            // 
            // sumdohodLbl
            // 
            this.sumdohodLbl.AutoSize = true;
            this.sumdohodLbl.Location = new System.Drawing.Point(12, 101);
            this.sumdohodLbl.Name = "sumdohodLbl";
            this.sumdohodLbl.Size = new System.Drawing.Size(160, 18);
            this.sumdohodLbl.TabIndex = 6;
            this.sumdohodLbl.Text = "Доход начисленный";
            // 
            // sumdohodTxtBox
            // 
            this.sumdohodTxtBox.Location = new System.Drawing.Point(190, 98);
            this.sumdohodTxtBox.Name = "sumdohodTxtBox";
            this.sumdohodTxtBox.Size = new System.Drawing.Size(120, 24);
            this.sumdohodTxtBox.TabIndex = 7;
            // 
            // sumdohodpayLbl
            // 
            this.sumdohodpayLbl.AutoSize = true;
            this.sumdohodpayLbl.Location = new System.Drawing.Point(12, 131);
            this.sumdohodpayLbl.Name = "sumdohodpayLbl";
            this.sumdohodpayLbl.Size = new System.Drawing.Size(160, 18);
            this.sumdohodpayLbl.TabIndex = 8;
            this.sumdohodpayLbl.Text = "Доход выплаченный";
            // 
            // sumdohodpayTxtBox
            // 
            this.sumdohodpayTxtBox.Location = new System.Drawing.Point(190, 128);
            this.sumdohodpayTxtBox.Name = "sumdohodpayTxtBox";
            this.sumdohodpayTxtBox.Size = new System.Drawing.Size(120, 24);
            this.sumdohodpayTxtBox.TabIndex = 9;
            // 
            // sumnalogLbl
            // 
            this.sumnalogLbl.AutoSize = true;
            this.sumnalogLbl.Location = new System.Drawing.Point(12, 161);
            this.sumnalogLbl.Name = "sumnalogLbl";
            this.sumnalogLbl.Size = new System.Drawing.Size(160, 18);
            this.sumnalogLbl.TabIndex = 10;
            this.sumnalogLbl.Text = "Налог удержанный";
            // 
            // sumnalogTxtBox
            // 
            this.sumnalogTxtBox.Location = new System.Drawing.Point(190, 158);
            this.sumnalogTxtBox.Name = "sumnalogTxtBox";
            this.sumnalogTxtBox.Size = new System.Drawing.Size(120, 24);
            this.sumnalogTxtBox.TabIndex = 11;
            // 
            // sumnalogpayLbl
            // 
            this.sumnalogpayLbl.AutoSize = true;
            this.sumnalogpayLbl.Location = new System.Drawing.Point(12, 191);
            this.sumnalogpayLbl.Name = "sumnalogpayLbl";
            this.sumnalogpayLbl.Size = new System.Drawing.Size(160, 18);
            this.sumnalogpayLbl.TabIndex = 12;
            this.sumnalogpayLbl.Text = "Налог перечисленный";
            // 
            // sumnalogpayTxtBox
            // 
            this.sumnalogpayTxtBox.Location = new System.Drawing.Point(190, 188);
            this.sumnalogpayTxtBox.Name = "sumnalogpayTxtBox";
            this.sumnalogpayTxtBox.Size = new System.Drawing.Size(120, 24);
            this.sumnalogpayTxtBox.TabIndex = 13;
            // 
            // id_typedohodLbl
            // 
            this.id_typedohodLbl.AutoSize = true;
            this.id_typedohodLbl.Location = new System.Drawing.Point(12, 221);
            this.id_typedohodLbl.Name = "id_typedohodLbl";
            this.id_typedohodLbl.Size = new System.Drawing.Size(160, 18);
            this.id_typedohodLbl.TabIndex = 14;
            this.id_typedohodLbl.Text = "Признак дохода";
            // 
            // id_typedohodTxtBox
            // 
            this.id_typedohodTxtBox.Location = new System.Drawing.Point(190, 218);
            this.id_typedohodTxtBox.Name = "id_typedohodTxtBox";
            this.id_typedohodTxtBox.Size = new System.Drawing.Size(60, 24);
            this.id_typedohodTxtBox.TabIndex = 15;
            // 
            // id_typepilgaLbl
            // 
            this.id_typepilgaLbl.AutoSize = true;
            this.id_typepilgaLbl.Location = new System.Drawing.Point(12, 251);
            this.id_typepilgaLbl.Name = "id_typepilgaLbl";
            this.id_typepilgaLbl.Size = new System.Drawing.Size(160, 18);
            this.id_typepilgaLbl.TabIndex = 16;
            this.id_typepilgaLbl.Text = "Признак льготы";
            // 
            // id_typepilgaTxtBox
            // 
            this.id_typepilgaTxtBox.Location = new System.Drawing.Point(190, 248);
            this.id_typepilgaTxtBox.Name = "id_typepilgaTxtBox";
            this.id_typepilgaTxtBox.Size = new System.Drawing.Size(60, 24);
            this.id_typepilgaTxtBox.TabIndex = 17;
            // 
            // begindateworkLbl
            // 
            this.begindateworkLbl.AutoSize = true;
            this.begindateworkLbl.Location = new System.Drawing.Point(12, 281);
            this.begindateworkLbl.Name = "begindateworkLbl";
            this.begindateworkLbl.Size = new System.Drawing.Size(160, 18);
            this.begindateworkLbl.TabIndex = 18;
            this.begindateworkLbl.Text = "Дата приема";
            // 
            // begindateworkDTxtBox
            // 
            this.begindateworkDTxtBox.Location = new System.Drawing.Point(190, 278);
            this.begindateworkDTxtBox.Name = "begindateworkDTxtBox";
            this.begindateworkDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateworkDTxtBox.TabIndex = 19;
            this.begindateworkDTxtBox.TextValue = "";
            // 
            // enddateworkLbl
            // 
            this.enddateworkLbl.AutoSize = true;
            this.enddateworkLbl.Location = new System.Drawing.Point(12, 311);
            this.enddateworkLbl.Name = "enddateworkLbl";
            this.enddateworkLbl.Size = new System.Drawing.Size(160, 18);
            this.enddateworkLbl.TabIndex = 20;
            this.enddateworkLbl.Text = "Дата увольнения";
            // 
            // enddateworkDTxtBox
            // 
            this.enddateworkDTxtBox.Location = new System.Drawing.Point(190, 308);
            this.enddateworkDTxtBox.Name = "enddateworkDTxtBox";
            this.enddateworkDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateworkDTxtBox.TabIndex = 21;
            this.enddateworkDTxtBox.TextValue = "";
            // 
            // typerecLbl
            // 
            this.typerecLbl.AutoSize = true;
            this.typerecLbl.Location = new System.Drawing.Point(12, 341);
            this.typerecLbl.Name = "typerecLbl";
            this.typerecLbl.Size = new System.Drawing.Size(160, 18);
            this.typerecLbl.TabIndex = 22;
            this.typerecLbl.Text = "Признак строки";
            // 
            // typerecTxtBox
            // 
            this.typerecTxtBox.Location = new System.Drawing.Point(190, 338);
            this.typerecTxtBox.Name = "typerecTxtBox";
            this.typerecTxtBox.Size = new System.Drawing.Size(40, 24);
            this.typerecTxtBox.TabIndex = 23;
            // 
            // DFDetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 441);
            this.Name = "DFDetAddEditForm";
            this.Text = "Редактирование : Строка отчета 1ДФ";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
