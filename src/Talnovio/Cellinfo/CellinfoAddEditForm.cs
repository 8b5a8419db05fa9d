/*
 * Shows one record's nine fields as caption labels beside text boxes inside the base form's data
 * panel. The parameterless constructor only lays out the controls. The model constructor then runs
 * setFillingAddEditingProperies, which does the base setup, fills links with fillArrayLinksFromDB
 * and then binds the active row's values into the boxes. That chain needs the controls from
 * InitializeComponent to exist first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.Cellinfo
{
    /// <summary>
    /// Add/edit form for one CELLINFO row: nine caption labels, each paired with a text box in the
    /// same row.
    /// </summary>
    public class CellinfoAddEditForm : forOneTableAddEditBaseForm
    {    
        // статические элементы класса
        private Label NamecellinfoLbl;
        /// <summary>
        /// Each caption label sits at x 12, and its text box sits at x 136 in the same row, 3 px
        /// higher.
        /// </summary>
        private Label CellinputtypeLbl;
        private Label CellcolorLbl;
        private Label FontcolorLbl;
        private Label FontsizeLbl;
        private Label AligmentLbl;
        private Label FontStyleLbl;
        private Label FontnameLbl;
        private Label TypeCellLbl;
        /// <summary>
        /// The text boxes are 241 px wide and take TabIndex 9 to 17, after the labels' 0 to 8.
        /// </summary>
        private TextBox namecellinfoTxtBox;
        private TextBox typeCellTxtBox;
        private TextBox fontnameTxtBox;
        private TextBox fontStyleTxtBox;
        private TextBox fontsizeTxtBox;
        private TextBox aligmentTxtBox;
        private TextBox fontcolorTxtBox;
        private TextBox cellcolorTxtBox;
        private TextBox cellinputtypeTxtBox;
        /// <summary>
        /// InitializeComponent here never assigns this field, so it stays null and Dispose's null
        /// check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор класса для добавления записей в без указания в какой режим добавлния и редактирования попадает
        /// форма
        /// </summary>
        public CellinfoAddEditForm()
        {        
            // Only builds the controls; no model or row is bound, so every box stays empty.
            this.InitializeComponent();
        }

        /// <summary>
        /// Конструктор класса для добавления записей в общем случае
        /// </summary>
        /// <param name="dm">Модель данных</param>
        /// <param name="activeRow">Номер строки таблицы средствами 
        /// которой производится заполнения формы добавления или редактирования записей</param>
        /// <param name="mCoordSys">Менеджер координации над другими формами</param>
        public CellinfoAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // By C# constructor order, base(dm, activeRow, mCoordSys) has already run before this
            // body starts.
            this.InitializeComponent();
            // Must follow InitializeComponent, since the row values are put into text boxes that
            // have to exist already.
            this.setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Заполняет связи и выставляет необходимые параметры для полей ввода, а за тем проставляет
        /// значений согласно выбранной строки таблицы
        /// </summary>
        /// <param name="activeRow">Порядковый номер выбранной строки таблицы</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base version runs first, so its setup comes before links and binding; activeRow
            // is passed on unchanged.
            base.setFillingAddEditingProperies(activeRow);
            // Links are filled after the base setup and before the row values are set.
            this.fillArrayLinks();
            // задание значений полям ввода
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Заполнение связей формы отношениями
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Hands the form itself to the inherited helper; this override adds nothing else.
            this.fillArrayLinksFromDB(this);
        }

        #region ДЕЙСТВИЯ С ВИНДОВС ФОРМОЙ

        /// <summary>
        /// Очистка ресурсов, используемых приложением.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where other managed objects must not be
            // touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form's own cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// okBtn, cancelBtn, buttonsPanel and dataPanel belong to the base form and must already
        /// exist here. Rows are 24 px apart, but tab order follows TabIndex, not position:
        /// alignment (13) lies below the colour boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.NamecellinfoLbl = new System.Windows.Forms.Label();
            this.TypeCellLbl = new System.Windows.Forms.Label();
            this.FontnameLbl = new System.Windows.Forms.Label();
            this.FontStyleLbl = new System.Windows.Forms.Label();
            this.AligmentLbl = new System.Windows.Forms.Label();
            this.FontsizeLbl = new System.Windows.Forms.Label();
            this.FontcolorLbl = new System.Windows.Forms.Label();
            this.CellcolorLbl = new System.Windows.Forms.Label();
            this.CellinputtypeLbl = new System.Windows.Forms.Label();
            this.namecellinfoTxtBox = new System.Windows.Forms.TextBox();
            this.typeCellTxtBox = new System.Windows.Forms.TextBox();
            this.fontnameTxtBox = new System.Windows.Forms.TextBox();
            this.fontStyleTxtBox = new System.Windows.Forms.TextBox();
            this.aligmentTxtBox = new System.Windows.Forms.TextBox();
            this.fontsizeTxtBox = new System.Windows.Forms.TextBox();
            this.fontcolorTxtBox = new System.Windows.Forms.TextBox();
            this.cellcolorTxtBox = new System.Windows.Forms.TextBox();
            this.cellinputtypeTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(136, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(272, 18);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(416, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.cellinputtypeTxtBox);
            this.dataPanel.Controls.Add(this.cellcolorTxtBox);
            this.dataPanel.Controls.Add(this.fontcolorTxtBox);
            this.dataPanel.Controls.Add(this.fontsizeTxtBox);
            this.dataPanel.Controls.Add(this.aligmentTxtBox);
            this.dataPanel.Controls.Add(this.fontStyleTxtBox);
            this.dataPanel.Controls.Add(this.fontnameTxtBox);
            this.dataPanel.Controls.Add(this.typeCellTxtBox);
            this.dataPanel.Controls.Add(this.namecellinfoTxtBox);
            this.dataPanel.Controls.Add(this.CellinputtypeLbl);
            this.dataPanel.Controls.Add(this.CellcolorLbl);
            this.dataPanel.Controls.Add(this.FontcolorLbl);
            this.dataPanel.Controls.Add(this.FontsizeLbl);
            this.dataPanel.Controls.Add(this.AligmentLbl);
            this.dataPanel.Controls.Add(this.FontStyleLbl);
            this.dataPanel.Controls.Add(this.FontnameLbl);
            this.dataPanel.Controls.Add(this.TypeCellLbl);
            this.dataPanel.Controls.Add(this.NamecellinfoLbl);
            this.dataPanel.Size = new System.Drawing.Size(416, 292);
            // 
            // NamecellinfoLbl
            // 
            this.NamecellinfoLbl.AutoSize = true;
            this.NamecellinfoLbl.Location = new System.Drawing.Point(12, 9);
            this.NamecellinfoLbl.Name = "NamecellinfoLbl";
            this.NamecellinfoLbl.Size = new System.Drawing.Size(75, 18);
            this.NamecellinfoLbl.TabIndex = 0;
            this.NamecellinfoLbl.Text = "Название";
            // 
            // TypeCellLbl
            // 
            this.TypeCellLbl.AutoSize = true;
            this.TypeCellLbl.Location = new System.Drawing.Point(12, 33);
            this.TypeCellLbl.Name = "TypeCellLbl";
            this.TypeCellLbl.Size = new System.Drawing.Size(33, 18);
            this.TypeCellLbl.TabIndex = 1;
            this.TypeCellLbl.Text = "Тип";
            // 
            // FontnameLbl
            // 
            this.FontnameLbl.AutoSize = true;
            this.FontnameLbl.Location = new System.Drawing.Point(12, 57);
            this.FontnameLbl.Name = "FontnameLbl";
            this.FontnameLbl.Size = new System.Drawing.Size(97, 18);
            this.FontnameLbl.TabIndex = 2;
            this.FontnameLbl.Text = "Имя шрифта";
            // 
            // FontStyleLbl
            // 
            this.FontStyleLbl.AutoSize = true;
            this.FontStyleLbl.Location = new System.Drawing.Point(12, 81);
            this.FontStyleLbl.Name = "FontStyleLbl";
            this.FontStyleLbl.Size = new System.Drawing.Size(110, 18);
            this.FontStyleLbl.TabIndex = 3;
            this.FontStyleLbl.Text = "Стиль шрифта";
            // 
            // AligmentLbl
            // 
            this.AligmentLbl.AutoSize = true;
            this.AligmentLbl.Location = new System.Drawing.Point(12, 177);
            this.AligmentLbl.Name = "AligmentLbl";
            this.AligmentLbl.Size = new System.Drawing.Size(109, 18);
            this.AligmentLbl.TabIndex = 4;
            this.AligmentLbl.Text = "Выравнивание";
            // 
            // FontsizeLbl
            // 
            this.FontsizeLbl.AutoSize = true;
            this.FontsizeLbl.Location = new System.Drawing.Point(12, 105);
            this.FontsizeLbl.Name = "FontsizeLbl";
            this.FontsizeLbl.Size = new System.Drawing.Size(120, 18);
            this.FontsizeLbl.TabIndex = 5;
            this.FontsizeLbl.Text = "Размер шрифта";
            // 
            // FontcolorLbl
            // 
            this.FontcolorLbl.AutoSize = true;
            this.FontcolorLbl.Location = new System.Drawing.Point(12, 129);
            this.FontcolorLbl.Name = "FontcolorLbl";
            this.FontcolorLbl.Size = new System.Drawing.Size(101, 18);
            this.FontcolorLbl.TabIndex = 6;
            this.FontcolorLbl.Text = "Цвет шрифта";
            // 
            // CellcolorLbl
            // 
            this.CellcolorLbl.AutoSize = true;
            this.CellcolorLbl.Location = new System.Drawing.Point(12, 153);
            this.CellcolorLbl.Name = "CellcolorLbl";
            this.CellcolorLbl.Size = new System.Drawing.Size(84, 18);
            this.CellcolorLbl.TabIndex = 7;
            this.CellcolorLbl.Text = "Цвет фона";
            // 
            // CellinputtypeLbl
            // 
            this.CellinputtypeLbl.AutoSize = true;
            this.CellinputtypeLbl.Location = new System.Drawing.Point(12, 201);
            this.CellinputtypeLbl.Name = "CellinputtypeLbl";
            this.CellinputtypeLbl.Size = new System.Drawing.Size(59, 18);
            this.CellinputtypeLbl.TabIndex = 8;
            this.CellinputtypeLbl.Text = "Доступ";
            // 
            // namecellinfoTxtBox
            // 
            this.namecellinfoTxtBox.Location = new System.Drawing.Point(136, 6);
            this.namecellinfoTxtBox.Name = "namecellinfoTxtBox";
            this.namecellinfoTxtBox.Size = new System.Drawing.Size(241, 24);
            this.namecellinfoTxtBox.TabIndex = 9;
            // 
            // typeCellTxtBox
            // 
            this.typeCellTxtBox.Location = new System.Drawing.Point(136, 30);
            this.typeCellTxtBox.Name = "typeCellTxtBox";
            this.typeCellTxtBox.Size = new System.Drawing.Size(241, 24);
            this.typeCellTxtBox.TabIndex = 10;
            // 
            // fontnameTxtBox
            // 
            this.fontnameTxtBox.Location = new System.Drawing.Point(136, 54);
            this.fontnameTxtBox.Name = "fontnameTxtBox";
            this.fontnameTxtBox.Size = new System.Drawing.Size(241, 24);
            this.fontnameTxtBox.TabIndex = 11;
            // 
            // fontStyleTxtBox
            // 
            this.fontStyleTxtBox.Location = new System.Drawing.Point(136, 78);
            this.fontStyleTxtBox.Name = "fontStyleTxtBox";
            this.fontStyleTxtBox.Size = new System.Drawing.Size(241, 24);
            this.fontStyleTxtBox.TabIndex = 12;
            // 
            // aligmentTxtBox
            // 
            this.aligmentTxtBox.Location = new System.Drawing.Point(136, 174);
            this.aligmentTxtBox.Name = "aligmentTxtBox";
            this.aligmentTxtBox.Size = new System.Drawing.Size(241, 24);
            this.aligmentTxtBox.TabIndex = 13;
            // 
            // fontsizeTxtBox
            // 
            this.fontsizeTxtBox.Location = new System.Drawing.Point(136, 102);
            this.fontsizeTxtBox.Name = "fontsizeTxtBox";
            this.fontsizeTxtBox.Size = new System.Drawing.Size(241, 24);
            this.fontsizeTxtBox.TabIndex = 14;
            // 
            // fontcolorTxtBox
            // 
            this.fontcolorTxtBox.Location = new System.Drawing.Point(136, 126);
            this.fontcolorTxtBox.Name = "fontcolorTxtBox";
            this.fontcolorTxtBox.Size = new System.Drawing.Size(241, 24);
            this.fontcolorTxtBox.TabIndex = 15;
            // 
            // cellcolorTxtBox
            // 
            this.cellcolorTxtBox.Location = new System.Drawing.Point(136, 150);
            this.cellcolorTxtBox.Name = "cellcolorTxtBox";
            this.cellcolorTxtBox.Size = new System.Drawing.Size(241, 24);
            this.cellcolorTxtBox.TabIndex = 16;
            // 
            // cellinputtypeTxtBox
            // 
            this.cellinputtypeTxtBox.Location = new System.Drawing.Point(136, 198);
            this.cellinputtypeTxtBox.Name = "cellinputtypeTxtBox";
            this.cellinputtypeTxtBox.Size = new System.Drawing.Size(241, 24);
            this.cellinputtypeTxtBox.TabIndex = 17;
            // 
            // CellinfoAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 292);
            this.Name = "CellinfoAddEditForm";
            this.Text = "CellinfoAddEditForm";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
