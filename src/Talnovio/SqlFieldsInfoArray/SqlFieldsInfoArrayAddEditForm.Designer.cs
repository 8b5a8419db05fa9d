namespace Talnovio.SqlFieldsInfoArray
{
    public class SqlFieldsInfoArrayAddEditForm : Talnovio.forMasterDetailTableBaseForm.forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически добавленный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nametypecontrolLbl = new System.Windows.Forms.Label();
            this.maskoperationsLbl = new System.Windows.Forms.Label();
            this.maskoperationsTxtBox = new System.Windows.Forms.TextBox();
            this.nameforeigntableTxtBox = new System.Windows.Forms.TextBox();
            this.useinprintLbl = new System.Windows.Forms.Label();
            this.useinprintCheckBoc = new System.Windows.Forms.CheckBox();
            this.useinreportLbl = new System.Windows.Forms.Label();
            this.useinreportCheckBox = new System.Windows.Forms.CheckBox();
            this.issourceforegencodeLbl = new System.Windows.Forms.Label();
            this.issourceforegencodeCheckBox = new System.Windows.Forms.CheckBox();
            this.isforegencodeLbl = new System.Windows.Forms.Label();
            this.isforegencodeCheckBox = new System.Windows.Forms.CheckBox();
            this.nameforeigntableLbl = new System.Windows.Forms.Label();
            this.NameLbl = new System.Windows.Forms.Label();
            this.TypefieldLbl = new System.Windows.Forms.Label();
            this.SizefieldLbl = new System.Windows.Forms.Label();
            this.NotnullLbl = new System.Windows.Forms.Label();
            this.TabindexLbl = new System.Windows.Forms.Label();
            this.CaptionLbl = new System.Windows.Forms.Label();
            this.VisibleLbl = new System.Windows.Forms.Label();
            this.WidthLbl = new System.Windows.Forms.Label();
            this.IndexfieldLbl = new System.Windows.Forms.Label();
            this.ComponentLbl = new System.Windows.Forms.Label();
            this.IsnotforeignfieldLbl = new System.Windows.Forms.Label();
            this.NameforeignfieldLbl = new System.Windows.Forms.Label();
            this.NamevisualisationfieldLbl = new System.Windows.Forms.Label();
            this.ForeignfieldforvisualisationLbl = new System.Windows.Forms.Label();
            this.NameTxtBox = new System.Windows.Forms.TextBox();
            this.TypefieldTxtBox = new System.Windows.Forms.TextBox();
            this.SizefieldTxtBox = new System.Windows.Forms.TextBox();
            this.TabindexTxtBox = new System.Windows.Forms.TextBox();
            this.CaptionTxtBox = new System.Windows.Forms.TextBox();
            this.WidthTxtBox = new System.Windows.Forms.TextBox();
            this.IndexfieldTxtBox = new System.Windows.Forms.TextBox();
            this.ComponentTxtBox = new System.Windows.Forms.TextBox();
            this.NameforeignfieldTxtBox = new System.Windows.Forms.TextBox();
            this.NamevisualisationfieldTxtBox = new System.Windows.Forms.TextBox();
            this.ForeignfieldforvisualisationTxtBox = new System.Windows.Forms.TextBox();
            this.NotnullCheckBox = new System.Windows.Forms.CheckBox();
            this.VisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.IsnotforeignfieldCheckBox = new System.Windows.Forms.CheckBox();
            this.TablenameTxtBox = new System.Windows.Forms.TextBox();
            this.TablenameLbl = new System.Windows.Forms.Label();
            this.nametypecontrolCBox = new System.Windows.Forms.ComboBox();
            this.predBtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.IsnotforeignfieldToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Location = new System.Drawing.Point(467, 19);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.nextBtn);
            this.buttonsPanel.Controls.Add(this.predBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 662);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(891, 64);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.predBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.nextBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitter.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(891, 637);
            this.splitter.SplitterDistance = 567;
            this.splitter.SplitterWidth = 9;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(594, 19);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Text = "Закрыть";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 339F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 227F));
            this.tableLayoutPanel1.Controls.Add(this.nametypecontrolLbl, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.maskoperationsLbl, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.maskoperationsTxtBox, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.nameforeigntableTxtBox, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.useinprintLbl, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.useinprintCheckBoc, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.useinreportLbl, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.useinreportCheckBox, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.issourceforegencodeLbl, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.issourceforegencodeCheckBox, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.isforegencodeLbl, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.isforegencodeCheckBox, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.nameforeigntableLbl, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.NameLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TypefieldLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SizefieldLbl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.NotnullLbl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TabindexLbl, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.CaptionLbl, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.VisibleLbl, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.WidthLbl, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.IndexfieldLbl, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.ComponentLbl, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.IsnotforeignfieldLbl, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.NameforeignfieldLbl, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.NamevisualisationfieldLbl, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.ForeignfieldforvisualisationLbl, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.NameTxtBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TypefieldTxtBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.SizefieldTxtBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TabindexTxtBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.CaptionTxtBox, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.WidthTxtBox, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.IndexfieldTxtBox, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.ComponentTxtBox, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.NameforeignfieldTxtBox, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.NamevisualisationfieldTxtBox, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.ForeignfieldforvisualisationTxtBox, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.NotnullCheckBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.VisibleCheckBox, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.IsnotforeignfieldCheckBox, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.TablenameTxtBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TablenameLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nametypecontrolCBox, 1, 21);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 23;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(566, 637);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nametypecontrolLbl
            // 
            this.nametypecontrolLbl.AutoEllipsis = true;
            this.nametypecontrolLbl.AutoSize = true;
            this.nametypecontrolLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.nametypecontrolLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nametypecontrolLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nametypecontrolLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nametypecontrolLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nametypecontrolLbl.Location = new System.Drawing.Point(4, 609);
            this.nametypecontrolLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nametypecontrolLbl.Name = "nametypecontrolLbl";
            this.nametypecontrolLbl.Size = new System.Drawing.Size(331, 29);
            this.nametypecontrolLbl.TabIndex = 51;
            this.nametypecontrolLbl.Text = "Тип компонента";
            this.nametypecontrolLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskoperationsLbl
            // 
            this.maskoperationsLbl.AutoEllipsis = true;
            this.maskoperationsLbl.AutoSize = true;
            this.maskoperationsLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.maskoperationsLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.maskoperationsLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskoperationsLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.maskoperationsLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.maskoperationsLbl.Location = new System.Drawing.Point(4, 580);
            this.maskoperationsLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.maskoperationsLbl.Name = "maskoperationsLbl";
            this.maskoperationsLbl.Size = new System.Drawing.Size(331, 29);
            this.maskoperationsLbl.TabIndex = 50;
            this.maskoperationsLbl.Text = "Маска допустимых операций к полю";
            this.maskoperationsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskoperationsTxtBox
            // 
            this.maskoperationsTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskoperationsTxtBox.Location = new System.Drawing.Point(343, 584);
            this.maskoperationsTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.maskoperationsTxtBox.Name = "maskoperationsTxtBox";
            this.maskoperationsTxtBox.Size = new System.Drawing.Size(219, 24);
            this.maskoperationsTxtBox.TabIndex = 49;
            this.IsnotforeignfieldToolTip.SetToolTip(this.maskoperationsTxtBox, "Укажите имя внешней таблицы,\r\nс которой соединяемся, для получения\r\nданных");
            // 
            // nameforeigntableTxtBox
            // 
            this.nameforeigntableTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameforeigntableTxtBox.Location = new System.Drawing.Point(343, 439);
            this.nameforeigntableTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nameforeigntableTxtBox.Name = "nameforeigntableTxtBox";
            this.nameforeigntableTxtBox.Size = new System.Drawing.Size(219, 24);
            this.nameforeigntableTxtBox.TabIndex = 46;
            this.IsnotforeignfieldToolTip.SetToolTip(this.nameforeigntableTxtBox, "Укажите имя внешней таблицы,\r\nс которой соединяемся, для получения\r\nданных");
            // 
            // useinprintLbl
            // 
            this.useinprintLbl.AutoEllipsis = true;
            this.useinprintLbl.AutoSize = true;
            this.useinprintLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.useinprintLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.useinprintLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useinprintLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.useinprintLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.useinprintLbl.Location = new System.Drawing.Point(4, 551);
            this.useinprintLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useinprintLbl.Name = "useinprintLbl";
            this.useinprintLbl.Size = new System.Drawing.Size(331, 29);
            this.useinprintLbl.TabIndex = 44;
            this.useinprintLbl.Text = "Используется при Печати";
            this.useinprintLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // useinprintCheckBoc
            // 
            this.useinprintCheckBoc.AutoSize = true;
            this.useinprintCheckBoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useinprintCheckBoc.Location = new System.Drawing.Point(343, 555);
            this.useinprintCheckBoc.Margin = new System.Windows.Forms.Padding(4);
            this.useinprintCheckBoc.Name = "useinprintCheckBoc";
            this.useinprintCheckBoc.Size = new System.Drawing.Size(219, 21);
            this.useinprintCheckBoc.TabIndex = 45;
            this.useinprintCheckBoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.useinprintCheckBoc, "Установите этот флаг,\r\nесли значения описываемого поля\r\nдолжны быть видны в Гриде");
            this.useinprintCheckBoc.UseVisualStyleBackColor = true;
            // 
            // useinreportLbl
            // 
            this.useinreportLbl.AutoEllipsis = true;
            this.useinreportLbl.AutoSize = true;
            this.useinreportLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.useinreportLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.useinreportLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useinreportLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.useinreportLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.useinreportLbl.Location = new System.Drawing.Point(4, 522);
            this.useinreportLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useinreportLbl.Name = "useinreportLbl";
            this.useinreportLbl.Size = new System.Drawing.Size(331, 29);
            this.useinreportLbl.TabIndex = 42;
            this.useinreportLbl.Text = "Используется в УниОтчете";
            this.useinreportLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // useinreportCheckBox
            // 
            this.useinreportCheckBox.AutoSize = true;
            this.useinreportCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useinreportCheckBox.Location = new System.Drawing.Point(343, 526);
            this.useinreportCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.useinreportCheckBox.Name = "useinreportCheckBox";
            this.useinreportCheckBox.Size = new System.Drawing.Size(219, 21);
            this.useinreportCheckBox.TabIndex = 43;
            this.useinreportCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.useinreportCheckBox, "Установите этот флаг,\r\nесли значения описываемого поля\r\nдолжны быть видны в Гриде");
            this.useinreportCheckBox.UseVisualStyleBackColor = true;
            // 
            // issourceforegencodeLbl
            // 
            this.issourceforegencodeLbl.AutoEllipsis = true;
            this.issourceforegencodeLbl.AutoSize = true;
            this.issourceforegencodeLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.issourceforegencodeLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.issourceforegencodeLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issourceforegencodeLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.issourceforegencodeLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.issourceforegencodeLbl.Location = new System.Drawing.Point(4, 493);
            this.issourceforegencodeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.issourceforegencodeLbl.Name = "issourceforegencodeLbl";
            this.issourceforegencodeLbl.Size = new System.Drawing.Size(331, 29);
            this.issourceforegencodeLbl.TabIndex = 40;
            this.issourceforegencodeLbl.Text = "Является ли генераторм  КОДА";
            this.issourceforegencodeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // issourceforegencodeCheckBox
            // 
            this.issourceforegencodeCheckBox.AutoSize = true;
            this.issourceforegencodeCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issourceforegencodeCheckBox.Location = new System.Drawing.Point(343, 497);
            this.issourceforegencodeCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.issourceforegencodeCheckBox.Name = "issourceforegencodeCheckBox";
            this.issourceforegencodeCheckBox.Size = new System.Drawing.Size(219, 21);
            this.issourceforegencodeCheckBox.TabIndex = 41;
            this.issourceforegencodeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.issourceforegencodeCheckBox, "Установите этот флаг,\r\nесли значения описываемого поля\r\nдолжны быть видны в Гриде");
            this.issourceforegencodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // isforegencodeLbl
            // 
            this.isforegencodeLbl.AutoEllipsis = true;
            this.isforegencodeLbl.AutoSize = true;
            this.isforegencodeLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.isforegencodeLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.isforegencodeLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isforegencodeLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isforegencodeLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.isforegencodeLbl.Location = new System.Drawing.Point(4, 464);
            this.isforegencodeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.isforegencodeLbl.Name = "isforegencodeLbl";
            this.isforegencodeLbl.Size = new System.Drawing.Size(331, 29);
            this.isforegencodeLbl.TabIndex = 38;
            this.isforegencodeLbl.Text = "Является ли источником КОДА";
            this.isforegencodeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // isforegencodeCheckBox
            // 
            this.isforegencodeCheckBox.AutoSize = true;
            this.isforegencodeCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isforegencodeCheckBox.Location = new System.Drawing.Point(343, 468);
            this.isforegencodeCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.isforegencodeCheckBox.Name = "isforegencodeCheckBox";
            this.isforegencodeCheckBox.Size = new System.Drawing.Size(219, 21);
            this.isforegencodeCheckBox.TabIndex = 39;
            this.isforegencodeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.isforegencodeCheckBox, "Установите этот флаг,\r\nесли значения описываемого поля\r\nдолжны быть видны в Гриде");
            this.isforegencodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // nameforeigntableLbl
            // 
            this.nameforeigntableLbl.AutoEllipsis = true;
            this.nameforeigntableLbl.AutoSize = true;
            this.nameforeigntableLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.nameforeigntableLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nameforeigntableLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameforeigntableLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nameforeigntableLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nameforeigntableLbl.Location = new System.Drawing.Point(4, 435);
            this.nameforeigntableLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameforeigntableLbl.Name = "nameforeigntableLbl";
            this.nameforeigntableLbl.Size = new System.Drawing.Size(331, 29);
            this.nameforeigntableLbl.TabIndex = 37;
            this.nameforeigntableLbl.Text = "Имя внешней таблицы";
            this.nameforeigntableLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameLbl
            // 
            this.NameLbl.AutoEllipsis = true;
            this.NameLbl.AutoSize = true;
            this.NameLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.NameLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NameLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NameLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NameLbl.Location = new System.Drawing.Point(4, 29);
            this.NameLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(331, 29);
            this.NameLbl.TabIndex = 0;
            this.NameLbl.Text = "Название поля";
            this.NameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TypefieldLbl
            // 
            this.TypefieldLbl.AutoEllipsis = true;
            this.TypefieldLbl.AutoSize = true;
            this.TypefieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TypefieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TypefieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypefieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TypefieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TypefieldLbl.Location = new System.Drawing.Point(4, 58);
            this.TypefieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TypefieldLbl.Name = "TypefieldLbl";
            this.TypefieldLbl.Size = new System.Drawing.Size(331, 29);
            this.TypefieldLbl.TabIndex = 1;
            this.TypefieldLbl.Text = "Тип поля";
            this.TypefieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SizefieldLbl
            // 
            this.SizefieldLbl.AutoEllipsis = true;
            this.SizefieldLbl.AutoSize = true;
            this.SizefieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.SizefieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SizefieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SizefieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SizefieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SizefieldLbl.Location = new System.Drawing.Point(4, 87);
            this.SizefieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SizefieldLbl.Name = "SizefieldLbl";
            this.SizefieldLbl.Size = new System.Drawing.Size(331, 29);
            this.SizefieldLbl.TabIndex = 2;
            this.SizefieldLbl.Text = "Размер поля в базе данных";
            this.SizefieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NotnullLbl
            // 
            this.NotnullLbl.AutoEllipsis = true;
            this.NotnullLbl.AutoSize = true;
            this.NotnullLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.NotnullLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NotnullLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NotnullLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NotnullLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NotnullLbl.Location = new System.Drawing.Point(4, 116);
            this.NotnullLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NotnullLbl.Name = "NotnullLbl";
            this.NotnullLbl.Size = new System.Drawing.Size(331, 29);
            this.NotnullLbl.TabIndex = 3;
            this.NotnullLbl.Text = "Обязательное поле";
            this.NotnullLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabindexLbl
            // 
            this.TabindexLbl.AutoEllipsis = true;
            this.TabindexLbl.AutoSize = true;
            this.TabindexLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TabindexLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TabindexLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabindexLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TabindexLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TabindexLbl.Location = new System.Drawing.Point(4, 145);
            this.TabindexLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TabindexLbl.Name = "TabindexLbl";
            this.TabindexLbl.Size = new System.Drawing.Size(331, 29);
            this.TabindexLbl.TabIndex = 4;
            this.TabindexLbl.Text = "Таб Индекс на форме ввода";
            this.TabindexLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CaptionLbl
            // 
            this.CaptionLbl.AutoEllipsis = true;
            this.CaptionLbl.AutoSize = true;
            this.CaptionLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CaptionLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CaptionLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CaptionLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CaptionLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CaptionLbl.Location = new System.Drawing.Point(4, 174);
            this.CaptionLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CaptionLbl.Name = "CaptionLbl";
            this.CaptionLbl.Size = new System.Drawing.Size(331, 29);
            this.CaptionLbl.TabIndex = 6;
            this.CaptionLbl.Text = "Название в гриде";
            this.CaptionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VisibleLbl
            // 
            this.VisibleLbl.AutoEllipsis = true;
            this.VisibleLbl.AutoSize = true;
            this.VisibleLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.VisibleLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VisibleLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VisibleLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VisibleLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VisibleLbl.Location = new System.Drawing.Point(4, 203);
            this.VisibleLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.VisibleLbl.Name = "VisibleLbl";
            this.VisibleLbl.Size = new System.Drawing.Size(331, 29);
            this.VisibleLbl.TabIndex = 7;
            this.VisibleLbl.Text = "Видимое в гриде";
            this.VisibleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WidthLbl
            // 
            this.WidthLbl.AutoEllipsis = true;
            this.WidthLbl.AutoSize = true;
            this.WidthLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.WidthLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WidthLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WidthLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WidthLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WidthLbl.Location = new System.Drawing.Point(4, 232);
            this.WidthLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WidthLbl.Name = "WidthLbl";
            this.WidthLbl.Size = new System.Drawing.Size(331, 29);
            this.WidthLbl.TabIndex = 8;
            this.WidthLbl.Text = "Ширина в гриде";
            this.WidthLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IndexfieldLbl
            // 
            this.IndexfieldLbl.AutoEllipsis = true;
            this.IndexfieldLbl.AutoSize = true;
            this.IndexfieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.IndexfieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IndexfieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndexfieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IndexfieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IndexfieldLbl.Location = new System.Drawing.Point(4, 261);
            this.IndexfieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IndexfieldLbl.Name = "IndexfieldLbl";
            this.IndexfieldLbl.Size = new System.Drawing.Size(331, 29);
            this.IndexfieldLbl.TabIndex = 9;
            this.IndexfieldLbl.Text = "Номер поля в гриде";
            this.IndexfieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComponentLbl
            // 
            this.ComponentLbl.AutoEllipsis = true;
            this.ComponentLbl.AutoSize = true;
            this.ComponentLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ComponentLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ComponentLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComponentLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComponentLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ComponentLbl.Location = new System.Drawing.Point(4, 290);
            this.ComponentLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ComponentLbl.Name = "ComponentLbl";
            this.ComponentLbl.Size = new System.Drawing.Size(331, 29);
            this.ComponentLbl.TabIndex = 10;
            this.ComponentLbl.Text = "Название компонента";
            this.ComponentLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IsnotforeignfieldLbl
            // 
            this.IsnotforeignfieldLbl.AutoEllipsis = true;
            this.IsnotforeignfieldLbl.AutoSize = true;
            this.IsnotforeignfieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.IsnotforeignfieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IsnotforeignfieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IsnotforeignfieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsnotforeignfieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IsnotforeignfieldLbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.IsnotforeignfieldLbl.Location = new System.Drawing.Point(4, 319);
            this.IsnotforeignfieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IsnotforeignfieldLbl.Name = "IsnotforeignfieldLbl";
            this.IsnotforeignfieldLbl.Size = new System.Drawing.Size(331, 29);
            this.IsnotforeignfieldLbl.TabIndex = 11;
            this.IsnotforeignfieldLbl.Text = "Это поле для данных из этой таблицы";
            this.IsnotforeignfieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameforeignfieldLbl
            // 
            this.NameforeignfieldLbl.AutoEllipsis = true;
            this.NameforeignfieldLbl.AutoSize = true;
            this.NameforeignfieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.NameforeignfieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NameforeignfieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameforeignfieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NameforeignfieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NameforeignfieldLbl.Location = new System.Drawing.Point(4, 348);
            this.NameforeignfieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NameforeignfieldLbl.Name = "NameforeignfieldLbl";
            this.NameforeignfieldLbl.Size = new System.Drawing.Size(331, 29);
            this.NameforeignfieldLbl.TabIndex = 12;
            this.NameforeignfieldLbl.Text = "Имя связывающего поля во внешней таблице";
            this.NameforeignfieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NamevisualisationfieldLbl
            // 
            this.NamevisualisationfieldLbl.AutoEllipsis = true;
            this.NamevisualisationfieldLbl.AutoSize = true;
            this.NamevisualisationfieldLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.NamevisualisationfieldLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NamevisualisationfieldLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NamevisualisationfieldLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NamevisualisationfieldLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NamevisualisationfieldLbl.Location = new System.Drawing.Point(4, 377);
            this.NamevisualisationfieldLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NamevisualisationfieldLbl.Name = "NamevisualisationfieldLbl";
            this.NamevisualisationfieldLbl.Size = new System.Drawing.Size(331, 29);
            this.NamevisualisationfieldLbl.TabIndex = 13;
            this.NamevisualisationfieldLbl.Text = "Имя отображающего поля в этой таблице";
            this.NamevisualisationfieldLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ForeignfieldforvisualisationLbl
            // 
            this.ForeignfieldforvisualisationLbl.AutoEllipsis = true;
            this.ForeignfieldforvisualisationLbl.AutoSize = true;
            this.ForeignfieldforvisualisationLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ForeignfieldforvisualisationLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForeignfieldforvisualisationLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ForeignfieldforvisualisationLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeignfieldforvisualisationLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeignfieldforvisualisationLbl.Location = new System.Drawing.Point(4, 406);
            this.ForeignfieldforvisualisationLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ForeignfieldforvisualisationLbl.Name = "ForeignfieldforvisualisationLbl";
            this.ForeignfieldforvisualisationLbl.Size = new System.Drawing.Size(331, 29);
            this.ForeignfieldforvisualisationLbl.TabIndex = 14;
            this.ForeignfieldforvisualisationLbl.Text = "Имя отображающего поля во внешней таблице";
            this.ForeignfieldforvisualisationLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameTxtBox
            // 
            this.NameTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameTxtBox.Location = new System.Drawing.Point(343, 33);
            this.NameTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.NameTxtBox.Name = "NameTxtBox";
            this.NameTxtBox.Size = new System.Drawing.Size(219, 24);
            this.NameTxtBox.TabIndex = 15;
            this.IsnotforeignfieldToolTip.SetToolTip(this.NameTxtBox, "Укажите имя поля в таблице.\r\nЕсли НЕ установлен флаг \"Без привязки\",\r\nто это пол" +
                    "е ссылается на внешнюю таблицу \r\n(внешний ключ соединения).");
            // 
            // TypefieldTxtBox
            // 
            this.TypefieldTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypefieldTxtBox.Location = new System.Drawing.Point(343, 62);
            this.TypefieldTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.TypefieldTxtBox.Name = "TypefieldTxtBox";
            this.TypefieldTxtBox.Size = new System.Drawing.Size(219, 24);
            this.TypefieldTxtBox.TabIndex = 16;
            this.IsnotforeignfieldToolTip.SetToolTip(this.TypefieldTxtBox, "Задайте тип описываемого поля.\r\nНапример: VARCHAR, INTEGER, DOUBLE, DATE.");
            // 
            // SizefieldTxtBox
            // 
            this.SizefieldTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SizefieldTxtBox.Location = new System.Drawing.Point(343, 91);
            this.SizefieldTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.SizefieldTxtBox.Name = "SizefieldTxtBox";
            this.SizefieldTxtBox.Size = new System.Drawing.Size(219, 24);
            this.SizefieldTxtBox.TabIndex = 17;
            this.IsnotforeignfieldToolTip.SetToolTip(this.SizefieldTxtBox, "Укажите количество символов, которое разрешено\r\nввести пользователю в комопнент" +
                    " ввода");
            // 
            // TabindexTxtBox
            // 
            this.TabindexTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabindexTxtBox.Location = new System.Drawing.Point(343, 149);
            this.TabindexTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.TabindexTxtBox.Name = "TabindexTxtBox";
            this.TabindexTxtBox.Size = new System.Drawing.Size(219, 24);
            this.TabindexTxtBox.TabIndex = 19;
            this.IsnotforeignfieldToolTip.SetToolTip(this.TabindexTxtBox, "Задайте для компонента, отображающего\r\nданные описываемого поля,\r\nномер в после" +
                    "довательности перехода\r\nпо нажатию на Tab.");
            // 
            // CaptionTxtBox
            // 
            this.CaptionTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CaptionTxtBox.Location = new System.Drawing.Point(343, 178);
            this.CaptionTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.CaptionTxtBox.Name = "CaptionTxtBox";
            this.CaptionTxtBox.Size = new System.Drawing.Size(219, 24);
            this.CaptionTxtBox.TabIndex = 21;
            this.IsnotforeignfieldToolTip.SetToolTip(this.CaptionTxtBox, "Укажите тектс в заголовек столбца в\r\nГриде (DataView) для описываемого поля");
            // 
            // WidthTxtBox
            // 
            this.WidthTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WidthTxtBox.Location = new System.Drawing.Point(343, 236);
            this.WidthTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.WidthTxtBox.Name = "WidthTxtBox";
            this.WidthTxtBox.Size = new System.Drawing.Size(219, 24);
            this.WidthTxtBox.TabIndex = 23;
            this.IsnotforeignfieldToolTip.SetToolTip(this.WidthTxtBox, "Установите ширину столбца \r\nв Гриде (в пикселях) для отображения\r\nзначений опис" +
                    "ываемого поля");
            // 
            // IndexfieldTxtBox
            // 
            this.IndexfieldTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndexfieldTxtBox.Location = new System.Drawing.Point(343, 265);
            this.IndexfieldTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.IndexfieldTxtBox.Name = "IndexfieldTxtBox";
            this.IndexfieldTxtBox.Size = new System.Drawing.Size(219, 24);
            this.IndexfieldTxtBox.TabIndex = 24;
            this.IsnotforeignfieldToolTip.SetToolTip(this.IndexfieldTxtBox, "Укажите номер столбца в Гриде");
            // 
            // ComponentTxtBox
            // 
            this.ComponentTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComponentTxtBox.Location = new System.Drawing.Point(343, 294);
            this.ComponentTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ComponentTxtBox.Name = "ComponentTxtBox";
            this.ComponentTxtBox.Size = new System.Drawing.Size(219, 24);
            this.ComponentTxtBox.TabIndex = 25;
            this.IsnotforeignfieldToolTip.SetToolTip(this.ComponentTxtBox, "Введите имя компонента, который будет отображать\r\nна форме ввода данные  опис" +
                    "ываемого поля");
            // 
            // NameforeignfieldTxtBox
            // 
            this.NameforeignfieldTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameforeignfieldTxtBox.Location = new System.Drawing.Point(343, 352);
            this.NameforeignfieldTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.NameforeignfieldTxtBox.Name = "NameforeignfieldTxtBox";
            this.NameforeignfieldTxtBox.Size = new System.Drawing.Size(219, 24);
            this.NameforeignfieldTxtBox.TabIndex = 27;
            this.IsnotforeignfieldToolTip.SetToolTip(this.NameforeignfieldTxtBox, "Введите имя поля во внешней таблице,\r\nпо которму соединяемся.\r\nОбычно имя перви" +
                    "чного ключа другой таблицы");
            // 
            // NamevisualisationfieldTxtBox
            // 
            this.NamevisualisationfieldTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NamevisualisationfieldTxtBox.Location = new System.Drawing.Point(343, 381);
            this.NamevisualisationfieldTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.NamevisualisationfieldTxtBox.Name = "NamevisualisationfieldTxtBox";
            this.NamevisualisationfieldTxtBox.Size = new System.Drawing.Size(219, 24);
            this.NamevisualisationfieldTxtBox.TabIndex = 28;
            this.IsnotforeignfieldToolTip.SetToolTip(this.NamevisualisationfieldTxtBox, "Введите имя поля в этой таблице\r\nдля отображения данных\r\nиз внешней таблицы ");
            // 
            // ForeignfieldforvisualisationTxtBox
            // 
            this.ForeignfieldforvisualisationTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ForeignfieldforvisualisationTxtBox.Location = new System.Drawing.Point(343, 410);
            this.ForeignfieldforvisualisationTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ForeignfieldforvisualisationTxtBox.Name = "ForeignfieldforvisualisationTxtBox";
            this.ForeignfieldforvisualisationTxtBox.Size = new System.Drawing.Size(219, 24);
            this.ForeignfieldforvisualisationTxtBox.TabIndex = 29;
            this.IsnotforeignfieldToolTip.SetToolTip(this.ForeignfieldforvisualisationTxtBox, "Укажите имя поля во внешней таблице,\r\nиз которого брать данные для отображения\r\nв" +
                    " этой таблице");
            // 
            // NotnullCheckBox
            // 
            this.NotnullCheckBox.AutoSize = true;
            this.NotnullCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NotnullCheckBox.Location = new System.Drawing.Point(343, 120);
            this.NotnullCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.NotnullCheckBox.Name = "NotnullCheckBox";
            this.NotnullCheckBox.Size = new System.Drawing.Size(219, 21);
            this.NotnullCheckBox.TabIndex = 30;
            this.NotnullCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.NotnullCheckBox, "Установите флаг, если поле в базе данных является\r\nnot null (обязательным для за" +
                    "полнения)");
            this.NotnullCheckBox.UseVisualStyleBackColor = true;
            // 
            // VisibleCheckBox
            // 
            this.VisibleCheckBox.AutoSize = true;
            this.VisibleCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VisibleCheckBox.Location = new System.Drawing.Point(343, 207);
            this.VisibleCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.VisibleCheckBox.Name = "VisibleCheckBox";
            this.VisibleCheckBox.Size = new System.Drawing.Size(219, 21);
            this.VisibleCheckBox.TabIndex = 31;
            this.VisibleCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.VisibleCheckBox, "Установите этот флаг,\r\nесли значения описываемого поля\r\nдолжны быть видны в Гриде" +
                    "");
            this.VisibleCheckBox.UseVisualStyleBackColor = true;
            // 
            // IsnotforeignfieldCheckBox
            // 
            this.IsnotforeignfieldCheckBox.AutoSize = true;
            this.IsnotforeignfieldCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IsnotforeignfieldCheckBox.Location = new System.Drawing.Point(343, 323);
            this.IsnotforeignfieldCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.IsnotforeignfieldCheckBox.Name = "IsnotforeignfieldCheckBox";
            this.IsnotforeignfieldCheckBox.Size = new System.Drawing.Size(219, 21);
            this.IsnotforeignfieldCheckBox.TabIndex = 32;
            this.IsnotforeignfieldCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsnotforeignfieldToolTip.SetToolTip(this.IsnotforeignfieldCheckBox, "Установить признак, если это поле НЕ является ID\r\nдля отображения значение из другой таблицы. \r\nЕсли Установлен, то 4 следующих поля нужно заполнить.");
            this.IsnotforeignfieldCheckBox.UseVisualStyleBackColor = true;
            // 
            // TablenameTxtBox
            // 
            this.TablenameTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TablenameTxtBox.Location = new System.Drawing.Point(343, 4);
            this.TablenameTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.TablenameTxtBox.Name = "TablenameTxtBox";
            this.TablenameTxtBox.Size = new System.Drawing.Size(219, 24);
            this.TablenameTxtBox.TabIndex = 34;
            this.IsnotforeignfieldToolTip.SetToolTip(this.TablenameTxtBox, "Введите имя таблицы, которой принадлежит \r\nописываемое поле");
            // 
            // TablenameLbl
            // 
            this.TablenameLbl.AutoEllipsis = true;
            this.TablenameLbl.AutoSize = true;
            this.TablenameLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TablenameLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TablenameLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TablenameLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TablenameLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TablenameLbl.Location = new System.Drawing.Point(4, 0);
            this.TablenameLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TablenameLbl.Name = "TablenameLbl";
            this.TablenameLbl.Size = new System.Drawing.Size(331, 29);
            this.TablenameLbl.TabIndex = 35;
            this.TablenameLbl.Text = "Название таблицы";
            this.TablenameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nametypecontrolCBox
            // 
            this.nametypecontrolCBox.FormattingEnabled = true;
            this.nametypecontrolCBox.Location = new System.Drawing.Point(342, 612);
            this.nametypecontrolCBox.Name = "nametypecontrolCBox";
            this.nametypecontrolCBox.Size = new System.Drawing.Size(220, 26);
            this.nametypecontrolCBox.TabIndex = 52;
            // 
            // predBtn
            // 
            this.predBtn.Location = new System.Drawing.Point(62, 17);
            this.predBtn.Margin = new System.Windows.Forms.Padding(4);
            this.predBtn.Name = "predBtn";
            this.predBtn.Size = new System.Drawing.Size(112, 32);
            this.predBtn.TabIndex = 2;
            this.predBtn.Text = "<";
            this.predBtn.UseVisualStyleBackColor = true;
            this.predBtn.Click += new System.EventHandler(this.predBtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.Location = new System.Drawing.Point(183, 17);
            this.nextBtn.Margin = new System.Windows.Forms.Padding(4);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(112, 32);
            this.nextBtn.TabIndex = 3;
            this.nextBtn.Text = ">";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // IsnotforeignfieldToolTip
            // 
            this.IsnotforeignfieldToolTip.AutoPopDelay = 10000;
            this.IsnotforeignfieldToolTip.InitialDelay = 1500;
            this.IsnotforeignfieldToolTip.IsBalloon = true;
            this.IsnotforeignfieldToolTip.ReshowDelay = 100;
            this.IsnotforeignfieldToolTip.ShowAlways = true;
            this.IsnotforeignfieldToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.IsnotforeignfieldToolTip.ToolTipTitle = "Что следует сделать?";
            // 
            // SqlFieldsInfoArrayAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 726);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "SqlFieldsInfoArrayAddEditForm";
            this.Text = "Редактирование : Массив SQLFIELDSINFOARRAY";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        Talnovio.DataModels.DataModel displayInfoArrayDM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label NameLbl;
        private System.Windows.Forms.Label TypefieldLbl;
        private System.Windows.Forms.Label SizefieldLbl;
        private System.Windows.Forms.Label NotnullLbl;
        private System.Windows.Forms.Label TabindexLbl;
        private System.Windows.Forms.Label CaptionLbl;
        private System.Windows.Forms.Label VisibleLbl;
        private System.Windows.Forms.Label WidthLbl;
        private System.Windows.Forms.Label IndexfieldLbl;
        private System.Windows.Forms.Label ComponentLbl;
        private System.Windows.Forms.Label IsnotforeignfieldLbl;
        private System.Windows.Forms.Label NameforeignfieldLbl;
        private System.Windows.Forms.Label NamevisualisationfieldLbl;
        private System.Windows.Forms.TextBox NameTxtBox;
        private System.Windows.Forms.TextBox TypefieldTxtBox;
        private System.Windows.Forms.TextBox SizefieldTxtBox;
        private System.Windows.Forms.TextBox CaptionTxtBox;
        private System.Windows.Forms.TextBox WidthTxtBox;
        private System.Windows.Forms.TextBox IndexfieldTxtBox;
        private System.Windows.Forms.TextBox ComponentTxtBox;
        private System.Windows.Forms.TextBox NameforeignfieldTxtBox;
        private System.Windows.Forms.TextBox NamevisualisationfieldTxtBox;
        private System.Windows.Forms.TextBox ForeignfieldforvisualisationTxtBox;
        private System.Windows.Forms.CheckBox NotnullCheckBox;
        private System.Windows.Forms.CheckBox VisibleCheckBox;
        private System.Windows.Forms.CheckBox IsnotforeignfieldCheckBox;
        private System.Windows.Forms.TextBox TabindexTxtBox;
        private System.Windows.Forms.TextBox TablenameTxtBox;
        private System.Windows.Forms.Label TablenameLbl;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button predBtn;
        private System.Windows.Forms.Label ForeignfieldforvisualisationLbl;

        public SqlFieldsInfoArrayAddEditForm()
        {
            InitializeComponent();
        }
        public SqlFieldsInfoArrayAddEditForm(DataModels.DataModel dm, int activeRow, DataModels.IManagerCoordinationSystem mCoordSys, string idMasterTable)
            : base( dm,activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            this.dataModel = dm;            
            this.activeRowMainTable = activeRow;
            System.Collections.ArrayList capArrLst=new System.Collections.ArrayList();
            ManagerAutorisation.AutorisationSystem autorisation = dataModel.getAutorisationSystem();
            setFillingAddEditingProperies(activeRow);

            DataModels.SqlTxts textsSql = new Talnovio.SqlFieldsInfoArray.DisplayInfoArraySqlTxts(mCoordSys.getManagerConnectionSystem(), "DISPLAYINFOARRAY");
            this.displayInfoArrayDM = new DataModels.DataModel("ID_SQLFIELDSINFOARRAY",idMasterTable, "DISPLAYINFOARRAY", textsSql, mCoordSys.getManagerConnectionSystem().getNewConnection(ref capArrLst), ref autorisation);
            this.displayInfoArrayDM.loadData();

            this.formManager = new OneTableViewBaseForms.FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(OneTableViewBaseForms.FormManagerStates.DEFAULT);

            this.detailDataModel = this.displayInfoArrayDM;
        }



        protected override void setFillingAddEditingProperies(int activeRow)
        {


            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);

        }

        protected override OneTableViewBaseForms.forOneTableAddEditBaseForm createAddForm(DataModels.DataModel dataModel, int numRow)
        {
            OneTableViewBaseForms.forOneTableAddEditBaseForm formRet = new DisplayInfoArrayAddEditForm(this.displayInfoArrayDM, numRow, this.managerCoordinationSystem);
            return formRet;
        }

        protected override DataModels.DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void predBtn_Click(object sender, System.EventArgs e)
        {
            this.TablenameTxtBox.DataBindings[0].BindingManagerBase.Position -= 1;
            if (dataModel.IndexSelectedRow > 0) dataModel.IndexSelectedRow -= 1;
        }

        private void nextBtn_Click(object sender, System.EventArgs e)
        {
            this.TablenameTxtBox.DataBindings[0].BindingManagerBase.Position += 1;
            dataModel.IndexSelectedRow += 1;
        }



        private System.Windows.Forms.Label issourceforegencodeLbl;
        private System.Windows.Forms.CheckBox issourceforegencodeCheckBox;
        private System.Windows.Forms.Label isforegencodeLbl;
        private System.Windows.Forms.CheckBox isforegencodeCheckBox;
        private System.Windows.Forms.Label useinreportLbl;
        private System.Windows.Forms.CheckBox useinreportCheckBox;
        private System.Windows.Forms.Label maskoperationsLbl;
        private System.Windows.Forms.TextBox maskoperationsTxtBox;
        private System.Windows.Forms.TextBox nameforeigntableTxtBox;
        private System.Windows.Forms.Label useinprintLbl;
        private System.Windows.Forms.CheckBox useinprintCheckBoc;
        private System.Windows.Forms.Label nameforeigntableLbl;
        private System.Windows.Forms.Label nametypecontrolLbl;
        private System.Windows.Forms.ComboBox nametypecontrolCBox;
        private System.Windows.Forms.ToolTip IsnotforeignfieldToolTip;
    }
}
