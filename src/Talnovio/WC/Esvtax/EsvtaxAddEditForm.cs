/*
 * Edits one table row through two date boxes, two text boxes and two combo boxes under six labels.
 * The parameterless constructor only builds the controls. The other constructor hands the data
 * model, row index and coordination system to the base, builds the controls, and then fills the
 * form from that row in a fixed order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.WC.Esvtax
{
	/// <summary>
	/// Edit form for one ESVTAX row: start and end period, value, contribution type, ceiling and
	/// tax group type.
	/// </summary>
	public class EsvtaxAddEditForm : forOneTableAddEditBaseForm
	{
        private ComboBox ntypegroupsnuCBox;
        private Label ntypegroupsnuLbl;
        private ComboBox nametypeesvCBox;
        private Label nametypeesvLbl;

        private TextBox barTxtBox;
        private Label bdateLbl;
        private Label barLbl;
        private Label edateLbl;
        private TextBox stavkaTxtBox;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private Label stavkaLbl;
        private DateTextBox.DateTextBox edateDTxtBox;

        private System.ComponentModel.IContainer components = null;
		// Конструктор для режима добавления
		public EsvtaxAddEditForm()
		{
			// Only builds the controls; no row is loaded or bound.
			InitializeComponent();
		}

		// Конструктор для режимов просмотра и удаления
		public EsvtaxAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow, mCoordSys)
		{
			// Controls must exist before the row is bound to them.
			InitializeComponent();

			setFillingAddEditingProperies(activeRow);
		}

		// Установка заполняющихся параметров формы исходя активной строки
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			// The base setup for the row runs before links are loaded or controls are bound.
			base.setFillingAddEditingProperies(activeRow);

			// Links are filled before binding so the combo boxes have their items when the row
			// values are set.
			fillArrayLinks();

			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}

        // Заполнение массива ссылок - необходимо переопределить
        protected override void fillArrayLinks()
        {
            // The form passes itself to the base database loader and adds no work of its own.
            base.fillArrayLinksFromDB(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all twelve controls and adds them to dataPanel, between the suspend and resume
        /// layout calls, with the buttons panel placed at y=204.
        /// </summary>
        private void InitializeComponent()
        {
            nametypeesvCBox = new System.Windows.Forms.ComboBox();
            nametypeesvLbl = new System.Windows.Forms.Label();
            barTxtBox = new System.Windows.Forms.TextBox();
            bdateLbl = new System.Windows.Forms.Label();
            barLbl = new System.Windows.Forms.Label();
            edateLbl = new System.Windows.Forms.Label();
            stavkaTxtBox = new System.Windows.Forms.TextBox();
            bdateDTxtBox = new DateTextBox.DateTextBox();
            stavkaLbl = new System.Windows.Forms.Label();
            edateDTxtBox = new DateTextBox.DateTextBox();
            ntypegroupsnuCBox = new System.Windows.Forms.ComboBox();
            ntypegroupsnuLbl = new System.Windows.Forms.Label();
            buttonsPanel.SuspendLayout();
            dataPanel.SuspendLayout();
            SuspendLayout();
            // 
            // buttonsPanel
            // 
            buttonsPanel.Location = new System.Drawing.Point(0, 204);
            // 
            // dataPanel
            // 
            dataPanel.Controls.Add(ntypegroupsnuCBox);
            dataPanel.Controls.Add(ntypegroupsnuLbl);
            dataPanel.Controls.Add(nametypeesvCBox);
            dataPanel.Controls.Add(nametypeesvLbl);
            dataPanel.Controls.Add(barTxtBox);
            dataPanel.Controls.Add(bdateLbl);
            dataPanel.Controls.Add(barLbl);
            dataPanel.Controls.Add(edateLbl);
            dataPanel.Controls.Add(stavkaTxtBox);
            dataPanel.Controls.Add(bdateDTxtBox);
            dataPanel.Controls.Add(stavkaLbl);
            dataPanel.Controls.Add(edateDTxtBox);
            dataPanel.Size = new System.Drawing.Size(544, 267);
            // 
            // nametypeesvCBox
            // 
            nametypeesvCBox.FormattingEnabled = true;
            nametypeesvCBox.Location = new System.Drawing.Point(186, 105);
            nametypeesvCBox.Name = "nametypeesvCBox";
            nametypeesvCBox.Size = new System.Drawing.Size(212, 26);
            nametypeesvCBox.TabIndex = 39;
            // 
            // nametypeesvLbl
            // 
            nametypeesvLbl.AutoSize = true;
            nametypeesvLbl.Location = new System.Drawing.Point(12, 108);
            nametypeesvLbl.Name = "nametypeesvLbl";
            nametypeesvLbl.Size = new System.Drawing.Size(70, 18);
            nametypeesvLbl.TabIndex = 38;
            nametypeesvLbl.Text = "Вид ЕСВ";
            // 
            // barTxtBox
            // 
            barTxtBox.Location = new System.Drawing.Point(186, 132);
            barTxtBox.Name = "barTxtBox";
            barTxtBox.Size = new System.Drawing.Size(87, 24);
            barTxtBox.TabIndex = 37;
            // 
            // bdateLbl
            // 
            bdateLbl.AutoSize = true;
            bdateLbl.Location = new System.Drawing.Point(12, 18);
            bdateLbl.Name = "bdateLbl";
            bdateLbl.Size = new System.Drawing.Size(118, 18);
            bdateLbl.TabIndex = 30;
            bdateLbl.Text = "Период начала ";
            // 
            // barLbl
            // 
            barLbl.AutoSize = true;
            barLbl.Location = new System.Drawing.Point(12, 135);
            barLbl.Name = "barLbl";
            barLbl.Size = new System.Drawing.Size(58, 18);
            barLbl.TabIndex = 36;
            barLbl.Text = "Барьер";
            // 
            // edateLbl
            // 
            edateLbl.AutoSize = true;
            edateLbl.Location = new System.Drawing.Point(12, 43);
            edateLbl.Name = "edateLbl";
            edateLbl.Size = new System.Drawing.Size(139, 18);
            edateLbl.TabIndex = 31;
            edateLbl.Text = "Период окончания";
            // 
            // stavkaTxtBox
            // 
            stavkaTxtBox.Location = new System.Drawing.Point(186, 80);
            stavkaTxtBox.Name = "stavkaTxtBox";
            stavkaTxtBox.Size = new System.Drawing.Size(87, 24);
            stavkaTxtBox.TabIndex = 33;
            // 
            // bdateDTxtBox
            // 
            bdateDTxtBox.AutoSize = true;
            bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
            bdateDTxtBox.Location = new System.Drawing.Point(183, 8);
            bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            bdateDTxtBox.Name = "bdateDTxtBox";
            bdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            bdateDTxtBox.TabIndex = 34;
            bdateDTxtBox.TextValue = "";
            // 
            // stavkaLbl
            // 
            stavkaLbl.AutoSize = true;
            stavkaLbl.Location = new System.Drawing.Point(12, 83);
            stavkaLbl.Name = "stavkaLbl";
            stavkaLbl.Size = new System.Drawing.Size(74, 18);
            stavkaLbl.TabIndex = 32;
            stavkaLbl.Text = "Значение";
            // 
            // edateDTxtBox
            // 
            edateDTxtBox.AutoSize = true;
            edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
            edateDTxtBox.Location = new System.Drawing.Point(183, 34);
            edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            edateDTxtBox.Name = "edateDTxtBox";
            edateDTxtBox.Size = new System.Drawing.Size(103, 32);
            edateDTxtBox.TabIndex = 35;
            edateDTxtBox.TextValue = "";
            // 
            // ntypegroupsnuCBox
            // 
            ntypegroupsnuCBox.FormattingEnabled = true;
            ntypegroupsnuCBox.Location = new System.Drawing.Point(186, 157);
            ntypegroupsnuCBox.Name = "ntypegroupsnuCBox";
            ntypegroupsnuCBox.Size = new System.Drawing.Size(100, 26);
            ntypegroupsnuCBox.TabIndex = 41;
            // 
            // ntypegroupsnuLbl
            // 
            ntypegroupsnuLbl.AutoSize = true;
            ntypegroupsnuLbl.Location = new System.Drawing.Point(12, 160);
            ntypegroupsnuLbl.Name = "ntypegroupsnuLbl";
            ntypegroupsnuLbl.Size = new System.Drawing.Size(112, 18);
            ntypegroupsnuLbl.TabIndex = 40;
            ntypegroupsnuLbl.Text = "Вид группы НУ";
            // 
            // EsvtaxAddEditForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(544, 267);
            Name = "EsvtaxAddEditForm";
            Text = "Редактрование : Ставки Ед.Соц.Взноса";
            buttonsPanel.ResumeLayout(false);
            dataPanel.ResumeLayout(false);
            dataPanel.PerformLayout();
            ResumeLayout(false);

        }
    }
}
