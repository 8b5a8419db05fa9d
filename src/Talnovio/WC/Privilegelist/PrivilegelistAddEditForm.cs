/*
 * Shows a dialog for one PRIVILEGELIST row. It lays out label and box pairs for the percent, the
 * begin and end dates, the child count and the privilege type, plus a name box with a button,
 * inside the base class's dataPanel. The constructor that takes a model builds the controls first.
 * It then runs setFillingAddEditingProperies, which fills the row, the key list and the boxes
 * through base and DB helpers before binding to activeRow. Clicking the name box calls selectValue
 * for a SOTRUDNIK record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.SystemFunctions;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using TextBoxWithButton;

namespace Talnovio.WC.Privilegelist
{
    /// <summary>
    /// Add/edit dialog for one PRIVILEGELIST row. The base class loads the row and binds these
    /// boxes to it.
    /// </summary>
    public class PrivilegelistAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Outside InitializeComponent, this class never reads or writes these box fields by name.
        /// All filling and binding of them goes through the inherited helpers.
        /// </summary>
        private System.Windows.Forms.Label procentvalueLbl;
        private System.Windows.Forms.TextBox procentvalueTxtBox;
        private System.Windows.Forms.Label begindateLbl;
        private DateTextBox.DateTextBox begindateDTxtBox;
        private System.Windows.Forms.Label enddateLbl;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private System.Windows.Forms.Label conutchildrenLbl;
        private System.Windows.Forms.TextBox conutchildrenTxtBox;
        private System.Windows.Forms.Label typeprivilegeLbl;
        private System.Windows.Forms.TextBox typeprivilegeTxtBox;


        private System.Windows.Forms.Label fioLbl;
        /// <summary>
        /// fioTxtBox is the only control here wired to an event handler. Its ReadOnly is false, so
        /// it can also be typed into.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;

        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No row is loaded or bound.
        /// </summary>
        public PrivilegelistAddEditForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// InitializeComponent must run first, because filling and binding work on the controls it
        /// creates.
        /// </summary>
        public PrivilegelistAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // This receives the same activeRow that was passed to the base constructor, so the row
            // that is filled and the row that is bound are the same.
            setFillingAddEditingProperies(activeRow);
            
        }
        
        /// <summary>
        /// The order is fixed: the row comes first, then the key list, then the text boxes, and
        /// binding to activeRow comes last.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);                                      //необходимо для заполнения глобального массива currentRow
            
            // This goes through the virtual fillArrayLinks. An override in a derived class
            // therefore changes which keys exist before base.setFillingProperties reads them.
            fillArrayLinks();                                                                   //заполним важную глобальный массив
            base.setFillingProperties();                                                        //заполним текстовые боксы
            base.setBidingComponentsWithRow(activeRow);
        }
        /// <summary>
        /// Заполняем список всеми имеющимися ключами для для оторбражаемых комбобоксов данных
        /// </summary>
        protected override void fillArrayLinks()
        {
            // The form passes itself, so the helper works against this form's instance.
            fillArrayLinksFromDB(this);                                                         //заполнения глобального массива ключами
           
        }

        
        
        
        /// <summary>
        /// Clicking the name box asks selectValue for a SOTRUDNIK record keyed by ID_SOTRUDNIK.
        /// </summary>
        private void fioTxtBox_Click(Object sender, EventArgs e)
        {
            // The two arguments are a table name and its key column. Whatever is chosen is handled
            // inside selectValue.
            selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so for this form it stays null and
            // this branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.procentvalueLbl = new System.Windows.Forms.Label();
            this.procentvalueTxtBox = new System.Windows.Forms.TextBox();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.conutchildrenLbl = new System.Windows.Forms.Label();
            this.conutchildrenTxtBox = new System.Windows.Forms.TextBox();
            this.typeprivilegeLbl = new System.Windows.Forms.Label();
            this.typeprivilegeTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 208);
            this.buttonsPanel.Size = new System.Drawing.Size(573, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.procentvalueLbl);
            this.dataPanel.Controls.Add(this.procentvalueTxtBox);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.conutchildrenLbl);
            this.dataPanel.Controls.Add(this.conutchildrenTxtBox);
            this.dataPanel.Controls.Add(this.typeprivilegeLbl);
            this.dataPanel.Controls.Add(this.typeprivilegeTxtBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(573, 271);

            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(303, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(432, 17);
            // 
            // procentvalueLbl
            // 
            this.procentvalueLbl.AutoSize = true;
            this.procentvalueLbl.Location = new System.Drawing.Point(10, 90);
            this.procentvalueLbl.Name = "procentvalueLbl";
            this.procentvalueLbl.Size = new System.Drawing.Size(67, 18);
            this.procentvalueLbl.TabIndex = 0;
            this.procentvalueLbl.Text = "Процент";
            // 
            // procentvalueTxtBox
            // 
            this.procentvalueTxtBox.Location = new System.Drawing.Point(104, 87);
            this.procentvalueTxtBox.Name = "procentvalueTxtBox";
            this.procentvalueTxtBox.Size = new System.Drawing.Size(52, 24);
            this.procentvalueTxtBox.TabIndex = 0;
            
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(10, 38);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(75, 18);
            this.begindateLbl.TabIndex = 0;
            this.begindateLbl.Text = "Дата нач.";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(100, 29);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateDTxtBox.TabIndex = 0;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(10, 62);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(91, 18);
            this.enddateLbl.TabIndex = 0;
            this.enddateLbl.Text = "Дата завер.";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(100, 55);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateDTxtBox.TabIndex = 0;
            this.enddateDTxtBox.TextValue = "";
            // 
            // conutchildrenLbl
            // 
            this.conutchildrenLbl.AutoSize = true;
            this.conutchildrenLbl.Location = new System.Drawing.Point(12, 138);
            this.conutchildrenLbl.Name = "conutchildrenLbl";
            this.conutchildrenLbl.Size = new System.Drawing.Size(72, 18);
            this.conutchildrenLbl.TabIndex = 0;
            this.conutchildrenLbl.Text = "К-во дет.";
            // 
            // conutchildrenTxtBox
            // 
            this.conutchildrenTxtBox.Location = new System.Drawing.Point(105, 138);
            this.conutchildrenTxtBox.Name = "conutchildrenTxtBox";
            this.conutchildrenTxtBox.Size = new System.Drawing.Size(30, 24);
            this.conutchildrenTxtBox.TabIndex = 0;
            // 
            // typeprivilegeLbl
            // 
            this.typeprivilegeLbl.AutoSize = true;
            this.typeprivilegeLbl.Location = new System.Drawing.Point(12, 166);
            this.typeprivilegeLbl.Name = "typeprivilegeLbl";
            this.typeprivilegeLbl.Size = new System.Drawing.Size(87, 18);
            this.typeprivilegeLbl.TabIndex = 0;
            this.typeprivilegeLbl.Text = "Тип льготы";
            // 
            // typeprivilegeTxtBox
            // 
            this.typeprivilegeTxtBox.Location = new System.Drawing.Point(105, 166);
            this.typeprivilegeTxtBox.Name = "typeprivilegeTxtBox";
            this.typeprivilegeTxtBox.Size = new System.Drawing.Size(30, 24);
            this.typeprivilegeTxtBox.TabIndex = 0;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 13);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // fioTxtBox
            // 
          
            this.fioTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fioTxtBox.Location = new System.Drawing.Point(103, 9);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(458, 25);
            this.fioTxtBox.TabIndex = 0;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
           
            // 
            // PrivilegelistAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 271);
            this.Name = "PrivilegelistAddEditForm";
            this.Text = "Редактирование : Соц.Льгота";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
