/*
 * Builds the add/edit dialog for one organization row by laying out labelled text boxes and a type
 * combo box inside the inherited dataPanel, then hands them to the base add/edit form for binding.
 * The binding constructor first lets the base constructor take the model, row index and
 * coordination system. It then creates the controls and runs the override chain: the base fill
 * step, link collection through fillArrayLinks, base.setFillingProperties, and finally row
 * binding. Only the number, name, INN, certificate number, phone, address and type controls are
 * visible; the rest keep Visible set to false.
 */
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Windows.Forms;

namespace Talnovio.WC.Organizations
{
    /// <summary>
    /// Add/edit dialog for one organization row. Director, accountant and detailed address controls
    /// are created and bound like the rest but stay hidden, and lie below the 188-pixel client
    /// height.
    /// </summary>
    public class OrganizationsAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Controls come in label and text-box pairs, and InitializeComponent gives each control a
        /// Name equal to its field name, so renaming a field leaves its Name string unchanged
        /// unless both are edited.
        /// </summary>
        private System.Windows.Forms.Label norganizationsLbl;
        private System.Windows.Forms.TextBox norganizationsTxtBox;
        private System.Windows.Forms.Label nameorganizationsLbl;
        private System.Windows.Forms.TextBox nameorganizationsTxtBox;
        private System.Windows.Forms.Label namesmallorganizationsLbl;
        private System.Windows.Forms.TextBox namesmallorganizationsTxtBox;
        private System.Windows.Forms.Label namelatinorganizationsLbl;
        private System.Windows.Forms.TextBox namelatinorganizationsTxtBox;
        private System.Windows.Forms.Label innLbl;
        private System.Windows.Forms.TextBox innTxtBox;
        private System.Windows.Forms.Label nsvidotstvoLbl;
        private System.Windows.Forms.TextBox nsvidotstvoTxtBox;
        private System.Windows.Forms.Label inndirektorLbl;
        private System.Windows.Forms.TextBox inndirektorTxtBox;
        private System.Windows.Forms.Label fiodirektorLbl;
        private System.Windows.Forms.TextBox fiodirektorTxtBox;
        private System.Windows.Forms.Label dolgnostdirektorLbl;
        private System.Windows.Forms.TextBox dolgnostdirektorTxtBox;
        private System.Windows.Forms.Label teldirectorLbl;
        private System.Windows.Forms.TextBox teldirectorTxtBox;
        private System.Windows.Forms.Label innbuhgalterLbl;
        private System.Windows.Forms.TextBox innbuhgalterTxtBox;
        private System.Windows.Forms.Label fiobuhgalterLbl;
        private System.Windows.Forms.TextBox fiobuhgalterTxtBox;
        private System.Windows.Forms.Label dolgnostbuhgalterLbl;
        private System.Windows.Forms.TextBox dolgnostbuhgalterTxtBox;
        private System.Windows.Forms.Label telbuhgalterLbl;
        private System.Windows.Forms.TextBox telbuhgalterTxtBox;
        private System.Windows.Forms.Label telorganizationsLbl;
        private System.Windows.Forms.TextBox telorganizationsTxtBox;
        private System.Windows.Forms.Label adresorganizationsLbl;
        private System.Windows.Forms.TextBox adresorganizationsTxtBox;
        private System.Windows.Forms.Label postindexLbl;
        private System.Windows.Forms.TextBox postindexTxtBox;
        private System.Windows.Forms.Label oblastLbl;
        private System.Windows.Forms.TextBox oblastTxtBox;
        private System.Windows.Forms.Label regionLbl;
        private System.Windows.Forms.TextBox regionTxtBox;
        private System.Windows.Forms.Label cityLbl;
        private System.Windows.Forms.TextBox cityTxtBox;
        private System.Windows.Forms.Label typestreetLbl;
        private System.Windows.Forms.TextBox typestreetTxtBox;
        private System.Windows.Forms.Label nhouseLbl;
        private System.Windows.Forms.TextBox nhouseTxtBox;
        private System.Windows.Forms.Label nroomLbl;
        private System.Windows.Forms.TextBox nroomTxtBox;
        private System.Windows.Forms.Label nkorpusLbl;
        private System.Windows.Forms.TextBox nkorpusTxtBox;
        /// <summary>
        /// The only non-text input; InitializeComponent adds no items to it and gives it TabIndex
        /// 2, while every text box keeps TabIndex 0.
        /// </summary>
        private System.Windows.Forms.ComboBox typeorgCBox;
        private System.Windows.Forms.Label typeorgLbl;
        private System.ComponentModel.IContainer components = null;

        public OrganizationsAddEditForm()
        {
            // No base arguments reach the form on this path, so the override chain below is never
            // run.
            InitializeComponent();
        }

        /// <summary>
        /// Entry point for real use: binds the controls to row activeRow of dm. The parameterless
        /// constructor only builds the controls and binds nothing.
        /// </summary>
        public OrganizationsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the binding steps read the text boxes and
            // combo box it creates.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Called once from the binding constructor after the controls exist; the base version is
        /// overridden so this form can add its own link and binding steps around it.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base step runs first so the row and model passed to the base constructor are in
            // place before this form's links are read.
            base.setFillingAddEditingProperies(activeRow);
            // The link list must be filled before base.setFillingProperties and the row binding
            // run, since both work from the links this call builds from this form's controls.
            fillArrayLinks();
            base.setFillingProperties();
            // Uses the same activeRow the binding constructor passed to the base constructor, so
            // the controls show that row of dm.
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Override hook used by the base form; it adds no links itself and only forwards to the
        /// database-driven variant.
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Passes this form, not a list of controls, so the base reads the controls from this
            // instance, including those created in InitializeComponent.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Wired to dataPanel.Paint in InitializeComponent; removing it also needs that
        /// subscription removed.
        /// </summary>
        private void dataPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs when the dialog is closed or disposed; the inherited panels and buttons are
        /// released by the base call, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so the
            // null check is required.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both the disposing and finalizing paths, so the base form still releases
            // its own resources and child controls even when components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.norganizationsLbl = new System.Windows.Forms.Label();
            this.norganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.nameorganizationsLbl = new System.Windows.Forms.Label();
            this.nameorganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.namesmallorganizationsLbl = new System.Windows.Forms.Label();
            this.namesmallorganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.namelatinorganizationsLbl = new System.Windows.Forms.Label();
            this.namelatinorganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.innLbl = new System.Windows.Forms.Label();
            this.innTxtBox = new System.Windows.Forms.TextBox();
            this.nsvidotstvoLbl = new System.Windows.Forms.Label();
            this.nsvidotstvoTxtBox = new System.Windows.Forms.TextBox();
            this.inndirektorLbl = new System.Windows.Forms.Label();
            this.inndirektorTxtBox = new System.Windows.Forms.TextBox();
            this.fiodirektorLbl = new System.Windows.Forms.Label();
            this.fiodirektorTxtBox = new System.Windows.Forms.TextBox();
            this.dolgnostdirektorLbl = new System.Windows.Forms.Label();
            this.dolgnostdirektorTxtBox = new System.Windows.Forms.TextBox();
            this.teldirectorLbl = new System.Windows.Forms.Label();
            this.teldirectorTxtBox = new System.Windows.Forms.TextBox();
            this.innbuhgalterLbl = new System.Windows.Forms.Label();
            this.innbuhgalterTxtBox = new System.Windows.Forms.TextBox();
            this.fiobuhgalterLbl = new System.Windows.Forms.Label();
            this.fiobuhgalterTxtBox = new System.Windows.Forms.TextBox();
            this.dolgnostbuhgalterLbl = new System.Windows.Forms.Label();
            this.dolgnostbuhgalterTxtBox = new System.Windows.Forms.TextBox();
            this.telbuhgalterLbl = new System.Windows.Forms.Label();
            this.telbuhgalterTxtBox = new System.Windows.Forms.TextBox();
            this.telorganizationsLbl = new System.Windows.Forms.Label();
            this.telorganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.adresorganizationsLbl = new System.Windows.Forms.Label();
            this.adresorganizationsTxtBox = new System.Windows.Forms.TextBox();
            this.postindexLbl = new System.Windows.Forms.Label();
            this.postindexTxtBox = new System.Windows.Forms.TextBox();
            this.oblastLbl = new System.Windows.Forms.Label();
            this.oblastTxtBox = new System.Windows.Forms.TextBox();
            this.regionLbl = new System.Windows.Forms.Label();
            this.regionTxtBox = new System.Windows.Forms.TextBox();
            this.cityLbl = new System.Windows.Forms.Label();
            this.cityTxtBox = new System.Windows.Forms.TextBox();
            this.typestreetLbl = new System.Windows.Forms.Label();
            this.typestreetTxtBox = new System.Windows.Forms.TextBox();
            this.nhouseLbl = new System.Windows.Forms.Label();
            this.nhouseTxtBox = new System.Windows.Forms.TextBox();
            this.nroomLbl = new System.Windows.Forms.Label();
            this.nroomTxtBox = new System.Windows.Forms.TextBox();
            this.nkorpusLbl = new System.Windows.Forms.Label();
            this.nkorpusTxtBox = new System.Windows.Forms.TextBox();
            this.typeorgLbl = new System.Windows.Forms.Label();
            this.typeorgCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 125);
            this.buttonsPanel.Size = new System.Drawing.Size(841, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.typeorgCBox);
            this.dataPanel.Controls.Add(this.typeorgLbl);
            this.dataPanel.Controls.Add(this.norganizationsLbl);
            this.dataPanel.Controls.Add(this.norganizationsTxtBox);
            this.dataPanel.Controls.Add(this.nameorganizationsLbl);
            this.dataPanel.Controls.Add(this.nameorganizationsTxtBox);
            this.dataPanel.Controls.Add(this.namesmallorganizationsLbl);
            this.dataPanel.Controls.Add(this.namesmallorganizationsTxtBox);
            this.dataPanel.Controls.Add(this.namelatinorganizationsLbl);
            this.dataPanel.Controls.Add(this.namelatinorganizationsTxtBox);
            this.dataPanel.Controls.Add(this.innLbl);
            this.dataPanel.Controls.Add(this.innTxtBox);
            this.dataPanel.Controls.Add(this.nsvidotstvoLbl);
            this.dataPanel.Controls.Add(this.nsvidotstvoTxtBox);
            this.dataPanel.Controls.Add(this.inndirektorLbl);
            this.dataPanel.Controls.Add(this.inndirektorTxtBox);
            this.dataPanel.Controls.Add(this.fiodirektorLbl);
            this.dataPanel.Controls.Add(this.fiodirektorTxtBox);
            this.dataPanel.Controls.Add(this.dolgnostdirektorLbl);
            this.dataPanel.Controls.Add(this.dolgnostdirektorTxtBox);
            this.dataPanel.Controls.Add(this.teldirectorLbl);
            this.dataPanel.Controls.Add(this.teldirectorTxtBox);
            this.dataPanel.Controls.Add(this.innbuhgalterLbl);
            this.dataPanel.Controls.Add(this.innbuhgalterTxtBox);
            this.dataPanel.Controls.Add(this.fiobuhgalterLbl);
            this.dataPanel.Controls.Add(this.fiobuhgalterTxtBox);
            this.dataPanel.Controls.Add(this.dolgnostbuhgalterLbl);
            this.dataPanel.Controls.Add(this.dolgnostbuhgalterTxtBox);
            this.dataPanel.Controls.Add(this.telbuhgalterLbl);
            this.dataPanel.Controls.Add(this.telbuhgalterTxtBox);
            this.dataPanel.Controls.Add(this.telorganizationsLbl);
            this.dataPanel.Controls.Add(this.telorganizationsTxtBox);
            this.dataPanel.Controls.Add(this.adresorganizationsLbl);
            this.dataPanel.Controls.Add(this.adresorganizationsTxtBox);
            this.dataPanel.Controls.Add(this.postindexLbl);
            this.dataPanel.Controls.Add(this.postindexTxtBox);
            this.dataPanel.Controls.Add(this.oblastLbl);
            this.dataPanel.Controls.Add(this.oblastTxtBox);
            this.dataPanel.Controls.Add(this.regionLbl);
            this.dataPanel.Controls.Add(this.regionTxtBox);
            this.dataPanel.Controls.Add(this.cityLbl);
            this.dataPanel.Controls.Add(this.cityTxtBox);
            this.dataPanel.Controls.Add(this.typestreetLbl);
            this.dataPanel.Controls.Add(this.typestreetTxtBox);
            this.dataPanel.Controls.Add(this.nhouseLbl);
            this.dataPanel.Controls.Add(this.nhouseTxtBox);
            this.dataPanel.Controls.Add(this.nroomLbl);
            this.dataPanel.Controls.Add(this.nroomTxtBox);
            this.dataPanel.Controls.Add(this.nkorpusLbl);
            this.dataPanel.Controls.Add(this.nkorpusTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(841, 188);
            this.dataPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dataPanel_Paint);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(566, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(683, 17);
            // 
            // norganizationsLbl
            // 
            this.norganizationsLbl.AutoSize = true;
            this.norganizationsLbl.Location = new System.Drawing.Point(10, 13);
            this.norganizationsLbl.Name = "norganizationsLbl";
            this.norganizationsLbl.Size = new System.Drawing.Size(23, 18);
            this.norganizationsLbl.TabIndex = 0;
            this.norganizationsLbl.Text = "№";
            // 
            // norganizationsTxtBox
            // 
            this.norganizationsTxtBox.Location = new System.Drawing.Point(87, 10);
            this.norganizationsTxtBox.Name = "norganizationsTxtBox";
            this.norganizationsTxtBox.Size = new System.Drawing.Size(150, 24);
            this.norganizationsTxtBox.TabIndex = 0;
            // 
            // nameorganizationsLbl
            // 
            this.nameorganizationsLbl.AutoSize = true;
            this.nameorganizationsLbl.Location = new System.Drawing.Point(10, 38);
            this.nameorganizationsLbl.Name = "nameorganizationsLbl";
            this.nameorganizationsLbl.Size = new System.Drawing.Size(75, 18);
            this.nameorganizationsLbl.TabIndex = 0;
            this.nameorganizationsLbl.Text = "Название";
            // 
            // nameorganizationsTxtBox
            // 
            this.nameorganizationsTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameorganizationsTxtBox.Name = "nameorganizationsTxtBox";
            this.nameorganizationsTxtBox.Size = new System.Drawing.Size(723, 24);
            this.nameorganizationsTxtBox.TabIndex = 0;
            // 
            // namesmallorganizationsLbl
            // 
            this.namesmallorganizationsLbl.AutoSize = true;
            this.namesmallorganizationsLbl.Location = new System.Drawing.Point(10, 145);
            this.namesmallorganizationsLbl.Name = "namesmallorganizationsLbl";
            this.namesmallorganizationsLbl.Size = new System.Drawing.Size(134, 18);
            this.namesmallorganizationsLbl.TabIndex = 0;
            this.namesmallorganizationsLbl.Text = "Краткое название";
            this.namesmallorganizationsLbl.Visible = false;
            // 
            // namesmallorganizationsTxtBox
            // 
            this.namesmallorganizationsTxtBox.Location = new System.Drawing.Point(152, 142);
            this.namesmallorganizationsTxtBox.Name = "namesmallorganizationsTxtBox";
            this.namesmallorganizationsTxtBox.Size = new System.Drawing.Size(262, 24);
            this.namesmallorganizationsTxtBox.TabIndex = 0;
            this.namesmallorganizationsTxtBox.Visible = false;
            // 
            // namelatinorganizationsLbl
            // 
            this.namelatinorganizationsLbl.AutoSize = true;
            this.namelatinorganizationsLbl.Location = new System.Drawing.Point(420, 145);
            this.namelatinorganizationsLbl.Name = "namelatinorganizationsLbl";
            this.namelatinorganizationsLbl.Size = new System.Drawing.Size(132, 18);
            this.namelatinorganizationsLbl.TabIndex = 0;
            this.namelatinorganizationsLbl.Text = "Латынь Название";
            this.namelatinorganizationsLbl.Visible = false;
            // 
            // namelatinorganizationsTxtBox
            // 
            this.namelatinorganizationsTxtBox.Location = new System.Drawing.Point(558, 142);
            this.namelatinorganizationsTxtBox.Name = "namelatinorganizationsTxtBox";
            this.namelatinorganizationsTxtBox.Size = new System.Drawing.Size(254, 24);
            this.namelatinorganizationsTxtBox.TabIndex = 0;
            this.namelatinorganizationsTxtBox.Visible = false;
            // 
            // innLbl
            // 
            this.innLbl.AutoSize = true;
            this.innLbl.Location = new System.Drawing.Point(10, 64);
            this.innLbl.Name = "innLbl";
            this.innLbl.Size = new System.Drawing.Size(41, 18);
            this.innLbl.TabIndex = 0;
            this.innLbl.Text = "ИНН";
            // 
            // innTxtBox
            // 
            this.innTxtBox.Location = new System.Drawing.Point(87, 61);
            this.innTxtBox.Name = "innTxtBox";
            this.innTxtBox.Size = new System.Drawing.Size(150, 24);
            this.innTxtBox.TabIndex = 0;
            // 
            // nsvidotstvoLbl
            // 
            this.nsvidotstvoLbl.AutoSize = true;
            this.nsvidotstvoLbl.Location = new System.Drawing.Point(243, 64);
            this.nsvidotstvoLbl.Name = "nsvidotstvoLbl";
            this.nsvidotstvoLbl.Size = new System.Drawing.Size(79, 18);
            this.nsvidotstvoLbl.TabIndex = 0;
            this.nsvidotstvoLbl.Text = "№ св-ства";
            // 
            // nsvidotstvoTxtBox
            // 
            this.nsvidotstvoTxtBox.Location = new System.Drawing.Point(329, 61);
            this.nsvidotstvoTxtBox.Name = "nsvidotstvoTxtBox";
            this.nsvidotstvoTxtBox.Size = new System.Drawing.Size(150, 24);
            this.nsvidotstvoTxtBox.TabIndex = 0;
            // 
            // inndirektorLbl
            // 
            this.inndirektorLbl.AutoSize = true;
            this.inndirektorLbl.Location = new System.Drawing.Point(10, 176);
            this.inndirektorLbl.Name = "inndirektorLbl";
            this.inndirektorLbl.Size = new System.Drawing.Size(121, 18);
            this.inndirektorLbl.TabIndex = 0;
            this.inndirektorLbl.Text = "ИНН Директора";
            this.inndirektorLbl.Visible = false;
            // 
            // inndirektorTxtBox
            // 
            this.inndirektorTxtBox.Location = new System.Drawing.Point(186, 173);
            this.inndirektorTxtBox.Name = "inndirektorTxtBox";
            this.inndirektorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.inndirektorTxtBox.TabIndex = 0;
            this.inndirektorTxtBox.Visible = false;
            // 
            // fiodirektorLbl
            // 
            this.fiodirektorLbl.AutoSize = true;
            this.fiodirektorLbl.Location = new System.Drawing.Point(10, 201);
            this.fiodirektorLbl.Name = "fiodirektorLbl";
            this.fiodirektorLbl.Size = new System.Drawing.Size(124, 18);
            this.fiodirektorLbl.TabIndex = 0;
            this.fiodirektorLbl.Text = "ФИО Директора";
            this.fiodirektorLbl.Visible = false;
            // 
            // fiodirektorTxtBox
            // 
            this.fiodirektorTxtBox.Location = new System.Drawing.Point(186, 198);
            this.fiodirektorTxtBox.Name = "fiodirektorTxtBox";
            this.fiodirektorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.fiodirektorTxtBox.TabIndex = 0;
            this.fiodirektorTxtBox.Visible = false;
            // 
            // dolgnostdirektorLbl
            // 
            this.dolgnostdirektorLbl.AutoSize = true;
            this.dolgnostdirektorLbl.Location = new System.Drawing.Point(10, 226);
            this.dolgnostdirektorLbl.Name = "dolgnostdirektorLbl";
            this.dolgnostdirektorLbl.Size = new System.Drawing.Size(169, 18);
            this.dolgnostdirektorLbl.TabIndex = 0;
            this.dolgnostdirektorLbl.Text = "Должность Директора";
            this.dolgnostdirektorLbl.Visible = false;
            // 
            // dolgnostdirektorTxtBox
            // 
            this.dolgnostdirektorTxtBox.Location = new System.Drawing.Point(186, 223);
            this.dolgnostdirektorTxtBox.Name = "dolgnostdirektorTxtBox";
            this.dolgnostdirektorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.dolgnostdirektorTxtBox.TabIndex = 0;
            this.dolgnostdirektorTxtBox.Visible = false;
            // 
            // teldirectorLbl
            // 
            this.teldirectorLbl.AutoSize = true;
            this.teldirectorLbl.Location = new System.Drawing.Point(10, 251);
            this.teldirectorLbl.Name = "teldirectorLbl";
            this.teldirectorLbl.Size = new System.Drawing.Size(152, 18);
            this.teldirectorLbl.TabIndex = 0;
            this.teldirectorLbl.Text = "Телефон Директора";
            this.teldirectorLbl.Visible = false;
            // 
            // teldirectorTxtBox
            // 
            this.teldirectorTxtBox.Location = new System.Drawing.Point(186, 248);
            this.teldirectorTxtBox.Name = "teldirectorTxtBox";
            this.teldirectorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.teldirectorTxtBox.TabIndex = 0;
            this.teldirectorTxtBox.Visible = false;
            // 
            // innbuhgalterLbl
            // 
            this.innbuhgalterLbl.AutoSize = true;
            this.innbuhgalterLbl.Location = new System.Drawing.Point(356, 176);
            this.innbuhgalterLbl.Name = "innbuhgalterLbl";
            this.innbuhgalterLbl.Size = new System.Drawing.Size(123, 18);
            this.innbuhgalterLbl.TabIndex = 0;
            this.innbuhgalterLbl.Text = "ИНН Бухгалтера";
            this.innbuhgalterLbl.Visible = false;
            // 
            // innbuhgalterTxtBox
            // 
            this.innbuhgalterTxtBox.Location = new System.Drawing.Point(527, 173);
            this.innbuhgalterTxtBox.Name = "innbuhgalterTxtBox";
            this.innbuhgalterTxtBox.Size = new System.Drawing.Size(150, 24);
            this.innbuhgalterTxtBox.TabIndex = 0;
            this.innbuhgalterTxtBox.Visible = false;
            // 
            // fiobuhgalterLbl
            // 
            this.fiobuhgalterLbl.AutoSize = true;
            this.fiobuhgalterLbl.Location = new System.Drawing.Point(356, 201);
            this.fiobuhgalterLbl.Name = "fiobuhgalterLbl";
            this.fiobuhgalterLbl.Size = new System.Drawing.Size(126, 18);
            this.fiobuhgalterLbl.TabIndex = 0;
            this.fiobuhgalterLbl.Text = "ФИО Бухгалтера";
            this.fiobuhgalterLbl.Visible = false;
            // 
            // fiobuhgalterTxtBox
            // 
            this.fiobuhgalterTxtBox.Location = new System.Drawing.Point(527, 198);
            this.fiobuhgalterTxtBox.Name = "fiobuhgalterTxtBox";
            this.fiobuhgalterTxtBox.Size = new System.Drawing.Size(150, 24);
            this.fiobuhgalterTxtBox.TabIndex = 0;
            this.fiobuhgalterTxtBox.Visible = false;
            // 
            // dolgnostbuhgalterLbl
            // 
            this.dolgnostbuhgalterLbl.AutoSize = true;
            this.dolgnostbuhgalterLbl.Location = new System.Drawing.Point(356, 226);
            this.dolgnostbuhgalterLbl.Name = "dolgnostbuhgalterLbl";
            this.dolgnostbuhgalterLbl.Size = new System.Drawing.Size(171, 18);
            this.dolgnostbuhgalterLbl.TabIndex = 0;
            this.dolgnostbuhgalterLbl.Text = "Должность Бухгалтера";
            this.dolgnostbuhgalterLbl.Visible = false;
            // 
            // dolgnostbuhgalterTxtBox
            // 
            this.dolgnostbuhgalterTxtBox.Location = new System.Drawing.Point(527, 223);
            this.dolgnostbuhgalterTxtBox.Name = "dolgnostbuhgalterTxtBox";
            this.dolgnostbuhgalterTxtBox.Size = new System.Drawing.Size(150, 24);
            this.dolgnostbuhgalterTxtBox.TabIndex = 0;
            this.dolgnostbuhgalterTxtBox.Visible = false;
            // 
            // telbuhgalterLbl
            // 
            this.telbuhgalterLbl.AutoSize = true;
            this.telbuhgalterLbl.Location = new System.Drawing.Point(356, 251);
            this.telbuhgalterLbl.Name = "telbuhgalterLbl";
            this.telbuhgalterLbl.Size = new System.Drawing.Size(154, 18);
            this.telbuhgalterLbl.TabIndex = 0;
            this.telbuhgalterLbl.Text = "Телефон Бухгалтера";
            this.telbuhgalterLbl.Visible = false;
            // 
            // telbuhgalterTxtBox
            // 
            this.telbuhgalterTxtBox.Location = new System.Drawing.Point(527, 248);
            this.telbuhgalterTxtBox.Name = "telbuhgalterTxtBox";
            this.telbuhgalterTxtBox.Size = new System.Drawing.Size(150, 24);
            this.telbuhgalterTxtBox.TabIndex = 0;
            this.telbuhgalterTxtBox.Visible = false;
            // 
            // telorganizationsLbl
            // 
            this.telorganizationsLbl.AutoSize = true;
            this.telorganizationsLbl.Location = new System.Drawing.Point(485, 64);
            this.telorganizationsLbl.Name = "telorganizationsLbl";
            this.telorganizationsLbl.Size = new System.Drawing.Size(166, 18);
            this.telorganizationsLbl.TabIndex = 0;
            this.telorganizationsLbl.Text = "Телефон Организации";
            // 
            // telorganizationsTxtBox
            // 
            this.telorganizationsTxtBox.Location = new System.Drawing.Point(661, 61);
            this.telorganizationsTxtBox.Name = "telorganizationsTxtBox";
            this.telorganizationsTxtBox.Size = new System.Drawing.Size(149, 24);
            this.telorganizationsTxtBox.TabIndex = 0;
            // 
            // adresorganizationsLbl
            // 
            this.adresorganizationsLbl.AutoSize = true;
            this.adresorganizationsLbl.Location = new System.Drawing.Point(10, 89);
            this.adresorganizationsLbl.Name = "adresorganizationsLbl";
            this.adresorganizationsLbl.Size = new System.Drawing.Size(144, 18);
            this.adresorganizationsLbl.TabIndex = 0;
            this.adresorganizationsLbl.Text = "Адрес Организации";
            // 
            // adresorganizationsTxtBox
            // 
            this.adresorganizationsTxtBox.Location = new System.Drawing.Point(168, 86);
            this.adresorganizationsTxtBox.Name = "adresorganizationsTxtBox";
            this.adresorganizationsTxtBox.Size = new System.Drawing.Size(642, 24);
            this.adresorganizationsTxtBox.TabIndex = 0;
            // 
            // postindexLbl
            // 
            this.postindexLbl.AutoSize = true;
            this.postindexLbl.Location = new System.Drawing.Point(12, 282);
            this.postindexLbl.Name = "postindexLbl";
            this.postindexLbl.Size = new System.Drawing.Size(132, 18);
            this.postindexLbl.TabIndex = 0;
            this.postindexLbl.Text = "Почтовый индекс";
            this.postindexLbl.Visible = false;
            // 
            // postindexTxtBox
            // 
            this.postindexTxtBox.Location = new System.Drawing.Point(152, 279);
            this.postindexTxtBox.Name = "postindexTxtBox";
            this.postindexTxtBox.Size = new System.Drawing.Size(106, 24);
            this.postindexTxtBox.TabIndex = 0;
            this.postindexTxtBox.Visible = false;
            // 
            // oblastLbl
            // 
            this.oblastLbl.AutoSize = true;
            this.oblastLbl.Location = new System.Drawing.Point(12, 307);
            this.oblastLbl.Name = "oblastLbl";
            this.oblastLbl.Size = new System.Drawing.Size(69, 18);
            this.oblastLbl.TabIndex = 0;
            this.oblastLbl.Text = "Область";
            this.oblastLbl.Visible = false;
            // 
            // oblastTxtBox
            // 
            this.oblastTxtBox.Location = new System.Drawing.Point(152, 304);
            this.oblastTxtBox.Name = "oblastTxtBox";
            this.oblastTxtBox.Size = new System.Drawing.Size(311, 24);
            this.oblastTxtBox.TabIndex = 0;
            this.oblastTxtBox.Visible = false;
            // 
            // regionLbl
            // 
            this.regionLbl.AutoSize = true;
            this.regionLbl.Location = new System.Drawing.Point(12, 332);
            this.regionLbl.Name = "regionLbl";
            this.regionLbl.Size = new System.Drawing.Size(51, 18);
            this.regionLbl.TabIndex = 0;
            this.regionLbl.Text = "Район";
            this.regionLbl.Visible = false;
            // 
            // regionTxtBox
            // 
            this.regionTxtBox.Location = new System.Drawing.Point(152, 329);
            this.regionTxtBox.Name = "regionTxtBox";
            this.regionTxtBox.Size = new System.Drawing.Size(311, 24);
            this.regionTxtBox.TabIndex = 0;
            this.regionTxtBox.Visible = false;
            // 
            // cityLbl
            // 
            this.cityLbl.AutoSize = true;
            this.cityLbl.Location = new System.Drawing.Point(12, 357);
            this.cityLbl.Name = "cityLbl";
            this.cityLbl.Size = new System.Drawing.Size(137, 18);
            this.cityLbl.TabIndex = 0;
            this.cityLbl.Text = "Населенный пункт";
            this.cityLbl.Visible = false;
            // 
            // cityTxtBox
            // 
            this.cityTxtBox.Location = new System.Drawing.Point(152, 354);
            this.cityTxtBox.Name = "cityTxtBox";
            this.cityTxtBox.Size = new System.Drawing.Size(311, 24);
            this.cityTxtBox.TabIndex = 0;
            this.cityTxtBox.Visible = false;
            // 
            // typestreetLbl
            // 
            this.typestreetLbl.AutoSize = true;
            this.typestreetLbl.Location = new System.Drawing.Point(12, 382);
            this.typestreetLbl.Name = "typestreetLbl";
            this.typestreetLbl.Size = new System.Drawing.Size(80, 18);
            this.typestreetLbl.TabIndex = 0;
            this.typestreetLbl.Text = "Тип улицы";
            this.typestreetLbl.Visible = false;
            // 
            // typestreetTxtBox
            // 
            this.typestreetTxtBox.Location = new System.Drawing.Point(152, 379);
            this.typestreetTxtBox.Name = "typestreetTxtBox";
            this.typestreetTxtBox.Size = new System.Drawing.Size(106, 24);
            this.typestreetTxtBox.TabIndex = 0;
            this.typestreetTxtBox.Visible = false;
            // 
            // nhouseLbl
            // 
            this.nhouseLbl.AutoSize = true;
            this.nhouseLbl.Location = new System.Drawing.Point(12, 407);
            this.nhouseLbl.Name = "nhouseLbl";
            this.nhouseLbl.Size = new System.Drawing.Size(64, 18);
            this.nhouseLbl.TabIndex = 0;
            this.nhouseLbl.Text = "№ дома";
            this.nhouseLbl.Visible = false;
            // 
            // nhouseTxtBox
            // 
            this.nhouseTxtBox.Location = new System.Drawing.Point(152, 404);
            this.nhouseTxtBox.Name = "nhouseTxtBox";
            this.nhouseTxtBox.Size = new System.Drawing.Size(106, 24);
            this.nhouseTxtBox.TabIndex = 0;
            this.nhouseTxtBox.Visible = false;
            // 
            // nroomLbl
            // 
            this.nroomLbl.AutoSize = true;
            this.nroomLbl.Location = new System.Drawing.Point(12, 432);
            this.nroomLbl.Name = "nroomLbl";
            this.nroomLbl.Size = new System.Drawing.Size(89, 18);
            this.nroomLbl.TabIndex = 0;
            this.nroomLbl.Text = "№ комнаты";
            this.nroomLbl.Visible = false;
            // 
            // nroomTxtBox
            // 
            this.nroomTxtBox.Location = new System.Drawing.Point(152, 429);
            this.nroomTxtBox.Name = "nroomTxtBox";
            this.nroomTxtBox.Size = new System.Drawing.Size(106, 24);
            this.nroomTxtBox.TabIndex = 0;
            this.nroomTxtBox.Visible = false;
            // 
            // nkorpusLbl
            // 
            this.nkorpusLbl.AutoSize = true;
            this.nkorpusLbl.Location = new System.Drawing.Point(12, 457);
            this.nkorpusLbl.Name = "nkorpusLbl";
            this.nkorpusLbl.Size = new System.Drawing.Size(85, 18);
            this.nkorpusLbl.TabIndex = 0;
            this.nkorpusLbl.Text = "№ Корпуса";
            this.nkorpusLbl.Visible = false;
            // 
            // nkorpusTxtBox
            // 
            this.nkorpusTxtBox.Location = new System.Drawing.Point(152, 454);
            this.nkorpusTxtBox.Name = "nkorpusTxtBox";
            this.nkorpusTxtBox.Size = new System.Drawing.Size(106, 24);
            this.nkorpusTxtBox.TabIndex = 0;
            this.nkorpusTxtBox.Visible = false;
            // 
            // typeorgLbl
            // 
            this.typeorgLbl.AutoSize = true;
            this.typeorgLbl.Location = new System.Drawing.Point(270, 13);
            this.typeorgLbl.Name = "typeorgLbl";
            this.typeorgLbl.Size = new System.Drawing.Size(124, 18);
            this.typeorgLbl.TabIndex = 1;
            this.typeorgLbl.Text = "Тип организации";
            // 
            // typeorgCBox
            // 
            this.typeorgCBox.FormattingEnabled = true;
            this.typeorgCBox.Location = new System.Drawing.Point(400, 7);
            this.typeorgCBox.Name = "typeorgCBox";
            this.typeorgCBox.Size = new System.Drawing.Size(236, 26);
            this.typeorgCBox.TabIndex = 2;
            // 
            // OrganizationsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 188);
            this.Name = "OrganizationsAddEditForm";
            this.Text = "Редактирование : Организации";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
