/*
 * Defines a Windows Forms dialog for adding or editing one table row, built on the one-table
 * add/edit base form. The designer code places two date boxes, a value text box and three combo
 * boxes in the inherited data panel, and moves the inherited OK and Cancel buttons. With a model,
 * the base constructor runs first, then the controls are built. Filling then runs in this order:
 * base setup, links read from the database, base filling, and binding of the controls to the row.
 */
#region using
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using DateTextBox;
#endregion

namespace Talnovio.WC.StavkaNFZP
{
    /// <summary>
    /// Add/edit dialog for one STAVKANFZP row: two periods, the value and three lookup combo boxes,
    /// bound to the selected row by the base form.
    /// </summary>
    public class StavkaNFZPAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// This class creates and lays out these controls but never reads or writes them after
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label nametypeassuranceLbl;
        private System.Windows.Forms.Label nametypenfzpLbl;
        private System.Windows.Forms.ComboBox nametypeassuranceCBox;
        private System.Windows.Forms.ComboBox nametypenfzpCBox;
        private DateTextBox.DateTextBox edateDTxtBox;
        private System.Windows.Forms.Label bdateLbl;
        private System.Windows.Forms.Label stavkaLbl;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private System.Windows.Forms.TextBox stavkaTxtBox;
        private System.Windows.Forms.Label edateLbl;
        private System.Windows.Forms.Label ntypegroupsnuLbl;
        private System.Windows.Forms.ComboBox ntypegroupsnuCBox;		
        private System.ComponentModel.IContainer components = null;
		
		
		/// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">true - освобождать управляемые и неуправляемые, false - только неуправляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs whether or not components was set, so the inherited panels and
            // buttons are still released.
            base.Dispose(disposing);
        }
        
		
		/// <summary>
		/// Builds the controls only, with no model, no lookups and no binding.
		/// </summary>
		public StavkaNFZPAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because the base constructor runs before this body, the state it builds from dm,
        /// activeRow and mCoordSys already exists when filling starts.
        /// </summary>
        public StavkaNFZPAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because filling and binding need the controls to
            // exist.
            setFillingAddEditingProperies(activeRow);
        }
        /// <summary>
        /// Конфигурирование формы для заполнения
        /// </summary>
        /// <param name="activeRow">Номер активной строки</param>
        protected override void setFillingAddEditingProperies(Int32 activeRow)
        {
            // activeRow goes both to this base setup and to the binding step at the end, so both
            // refer to the same row.
            base.setFillingAddEditingProperies(activeRow);
            // Links from the related tables are loaded first, so the filling and row binding that
            // follow can use them.
            fillArrayLinks();
            //--------------------
            base.setFillingProperties();
            //---------------------------------
            base.setBidingComponentsWithRow(activeRow);
        }
        /// <summary>
        ///  Заполняет массив ссылок на поля таблицы связанных таблиц.
        /// </summary>
        protected override void fillArrayLinks()
        {
            // The form itself is passed, and the links are read from the database.
            base.fillArrayLinksFromDB(this);
        }
		
		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edateDTxtBox = new DateTextBox.DateTextBox();
            this.bdateLbl = new System.Windows.Forms.Label();
            this.bdateDTxtBox = new DateTextBox.DateTextBox();
            this.edateLbl = new System.Windows.Forms.Label();
            this.stavkaTxtBox = new System.Windows.Forms.TextBox();
            this.stavkaLbl = new System.Windows.Forms.Label();
            this.nametypenfzpCBox = new System.Windows.Forms.ComboBox();
            this.nametypeassuranceCBox = new System.Windows.Forms.ComboBox();
            this.nametypenfzpLbl = new System.Windows.Forms.Label();
            this.nametypeassuranceLbl = new System.Windows.Forms.Label();
            this.ntypegroupsnuLbl = new System.Windows.Forms.Label();
            this.ntypegroupsnuCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 207);
            this.buttonsPanel.Size = new System.Drawing.Size(467, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypegroupsnuLbl);
            this.dataPanel.Controls.Add(this.ntypegroupsnuCBox);
            this.dataPanel.Controls.Add(this.nametypeassuranceLbl);
            this.dataPanel.Controls.Add(this.nametypenfzpLbl);
            this.dataPanel.Controls.Add(this.nametypeassuranceCBox);
            this.dataPanel.Controls.Add(this.nametypenfzpCBox);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(467, 270);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(110, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(246, 18);
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(205, 39);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.edateDTxtBox.TabIndex = 17;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(25, 23);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 12;
            this.bdateLbl.Text = "Период начала ";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(205, 13);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bdateDTxtBox.TabIndex = 16;
            this.bdateDTxtBox.TextValue = "";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(25, 46);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 13;
            this.edateLbl.Text = "Период окончания";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(205, 85);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(206, 24);
            this.stavkaTxtBox.TabIndex = 15;
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(25, 88);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 14;
            this.stavkaLbl.Text = "Значение";
            // 
            // nametypenfzpCBox
            // 
            this.nametypenfzpCBox.FormattingEnabled = true;
            this.nametypenfzpCBox.Location = new System.Drawing.Point(205, 110);
            this.nametypenfzpCBox.Name = "nametypenfzpCBox";
            this.nametypenfzpCBox.Size = new System.Drawing.Size(231, 26);
            this.nametypenfzpCBox.TabIndex = 20;
            // 
            // nametypeassuranceCBox
            // 
            this.nametypeassuranceCBox.FormattingEnabled = true;
            this.nametypeassuranceCBox.Location = new System.Drawing.Point(205, 137);
            this.nametypeassuranceCBox.Name = "nametypeassuranceCBox";
            this.nametypeassuranceCBox.Size = new System.Drawing.Size(231, 26);
            this.nametypeassuranceCBox.TabIndex = 21;
            // 
            // nametypenfzpLbl
            // 
            this.nametypenfzpLbl.AutoSize = true;
            this.nametypenfzpLbl.Location = new System.Drawing.Point(25, 113);
            this.nametypenfzpLbl.Name = "nametypenfzpLbl";
            this.nametypenfzpLbl.Size = new System.Drawing.Size(135, 18);
            this.nametypenfzpLbl.TabIndex = 22;
            this.nametypenfzpLbl.Text = "Вид ставки НФЗП";
            // 
            // nametypeassuranceLbl
            // 
            this.nametypeassuranceLbl.AutoSize = true;
            this.nametypeassuranceLbl.Location = new System.Drawing.Point(25, 140);
            this.nametypeassuranceLbl.Name = "nametypeassuranceLbl";
            this.nametypeassuranceLbl.Size = new System.Drawing.Size(165, 18);
            this.nametypeassuranceLbl.TabIndex = 23;
            this.nametypeassuranceLbl.Text = "Вид соц. Обеспечения";
            // 
            // ntypegroupsnuLbl
            // 
            this.ntypegroupsnuLbl.AutoSize = true;
            this.ntypegroupsnuLbl.Location = new System.Drawing.Point(25, 167);
            this.ntypegroupsnuLbl.Name = "ntypegroupsnuLbl";
            this.ntypegroupsnuLbl.Size = new System.Drawing.Size(112, 18);
            this.ntypegroupsnuLbl.TabIndex = 25;
            this.ntypegroupsnuLbl.Text = "Вид группы НУ";
            // 
            // ntypegroupsnuCBox
            // 
            this.ntypegroupsnuCBox.FormattingEnabled = true;
            this.ntypegroupsnuCBox.Location = new System.Drawing.Point(205, 164);
            this.ntypegroupsnuCBox.Name = "ntypegroupsnuCBox";
            this.ntypegroupsnuCBox.Size = new System.Drawing.Size(103, 26);
            this.ntypegroupsnuCBox.TabIndex = 24;
            // 
            // StavkaNFZPAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 270);
            this.Name = "StavkaNFZPAddEditForm";
            this.Text = "Редактирование : Ставки НФЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
