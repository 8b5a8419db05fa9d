/*
 * Edit dialog for one row of the goods table, with three labelled text boxes placed on the
 * inherited data panel. The data constructor builds the controls first and then hands the row
 * index to the base-class steps named for loading lookup lists from the database, setting filling
 * properties and binding controls to that row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Tovar
{
    public class TovarAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Builds only the layout; no data model or row is attached, so none of the filling steps
        /// run.
        /// </summary>
        public TovarAddEditForm()
        {
            InitializeComponent();
        }


        public TovarAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the filling steps below act on the text
            // boxes, which exist only after it runs.
            setFillingAddEditingProperies(activeRow);
        }

        #region Процедуры
        /// <summary>
        /// Задание параметров для заполнения полей
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // The base step runs first, then the lists are loaded, and only then are properties
            // set and the controls bound to the same activeRow.
            fillArrayLinks();

            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Заполнение списков
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Passes this form to the base loader rather than a list of controls.
            base.fillArrayLinksFromDB(this);
        }
        #endregion Процедуры

        #region остальное про полях ввода
        /// <summary>
        /// Очистка используемых ресурсов
        /// </summary>
        /// <param name="disposing">true если управляемый ресурс должен быть удален; иначе false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код созданный конструктором

        /// <summary>
        /// Labels sit at x=10 and text boxes at x=177, in rows 25 pixels apart (y 10, 35, 60); the
        /// inherited buttons panel starts at y=106.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntovarLbl = new System.Windows.Forms.Label();
            this.ntovarTxtBox = new System.Windows.Forms.TextBox();
            this.nametovarLbl = new System.Windows.Forms.Label();
            this.nametovarTxtBox = new System.Windows.Forms.TextBox();
            this.uktzedLbl = new System.Windows.Forms.Label();
            this.uktzedTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 106);
            this.buttonsPanel.Size = new System.Drawing.Size(582, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntovarLbl);
            this.dataPanel.Controls.Add(this.ntovarTxtBox);
            this.dataPanel.Controls.Add(this.nametovarLbl);
            this.dataPanel.Controls.Add(this.nametovarTxtBox);
            this.dataPanel.Controls.Add(this.uktzedLbl);
            this.dataPanel.Controls.Add(this.uktzedTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(582, 169);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(234, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(363, 17);
            // 
            // ntovarLbl
            // 
            this.ntovarLbl.AutoSize = true;
            this.ntovarLbl.Location = new System.Drawing.Point(10, 13);
            this.ntovarLbl.Name = "ntovarLbl";
            this.ntovarLbl.Size = new System.Drawing.Size(23, 18);
            this.ntovarLbl.TabIndex = 0;
            this.ntovarLbl.Text = "№";
            // 
            // ntovarTxtBox
            // 
            this.ntovarTxtBox.Location = new System.Drawing.Point(177, 10);
            this.ntovarTxtBox.Name = "ntovarTxtBox";
            this.ntovarTxtBox.Size = new System.Drawing.Size(80, 24);
            this.ntovarTxtBox.TabIndex = 0;
            // 
            // nametovarLbl
            // 
            this.nametovarLbl.AutoSize = true;
            this.nametovarLbl.Location = new System.Drawing.Point(10, 38);
            this.nametovarLbl.Name = "nametovarLbl";
            this.nametovarLbl.Size = new System.Drawing.Size(75, 18);
            this.nametovarLbl.TabIndex = 0;
            this.nametovarLbl.Text = "Название";
            // 
            // nametovarTxtBox
            // 
            this.nametovarTxtBox.Location = new System.Drawing.Point(177, 35);
            this.nametovarTxtBox.Name = "nametovarTxtBox";
            this.nametovarTxtBox.Size = new System.Drawing.Size(371, 24);
            this.nametovarTxtBox.TabIndex = 0;
            // 
            // uktzedLbl
            // 
            this.uktzedLbl.AutoSize = true;
            this.uktzedLbl.Location = new System.Drawing.Point(10, 63);
            this.uktzedLbl.Name = "uktzedLbl";
            this.uktzedLbl.Size = new System.Drawing.Size(157, 18);
            this.uktzedLbl.TabIndex = 0;
            this.uktzedLbl.Text = "Код товара УКТ ЗЕД";
            // 
            // uktzedTxtBox
            // 
            this.uktzedTxtBox.Location = new System.Drawing.Point(177, 60);
            this.uktzedTxtBox.Name = "uktzedTxtBox";
            this.uktzedTxtBox.Size = new System.Drawing.Size(143, 24);
            this.uktzedTxtBox.TabIndex = 0;
            // 
            // TovarAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 169);
            this.Name = "TovarAddEditForm";
            this.Text = "Редактирование : Товары";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label ntovarLbl;
        private Label nametovarLbl;
        private TextBox ntovarTxtBox;
        private TextBox nametovarTxtBox;
        private IContainer components = null;
        private Label uktzedLbl;
        private TextBox uktzedTxtBox;
        #endregion код созданный конструктором

        #endregion остальное про полях ввода

    }
}
