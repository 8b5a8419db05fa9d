/*
 * Edit dialog for one row of a data model, with two text boxes, a code and a name, placed on the
 * base form's data panel. The data constructor passes the model, row and coordination system to
 * the base, builds the controls, then loads link data and binds the controls to the chosen row.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Typecodesnu
{
	public class TypecodesnuAddEditForm : forOneTableAddEditBaseForm
	{//-------------------------------------------------------------------------

		private TextBox nametypecodesnuTxtBox;
		private TextBox ntypecodesnuTxtBox;
		private Label nameTypecodesnuLbl;
		private Label nTypecodesnuLbl;
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TypecodesnuAddEditForm() : base()
		{
			//
			// Требуется для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();
		}
		//---------------------------------------------------------------------
		public TypecodesnuAddEditForm(DataModel dm, int activeRow,
				 IManagerCoordinationSystem mCoordSys)
				 : base(dm, activeRow, mCoordSys)
		{
				InitializeComponent();//должно быть в этом месте для правильной инициализации размеров и расположения
				// This runs only after InitializeComponent, so the text boxes are already on
				// dataPanel when binding happens.
				setFillingAddEditingProperies(activeRow);
		}
		//---------------------------------------------------------------------
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);

			// Link data is loaded before binding, so base.setBidingComponentsWithRow works with an
			// already filled array.
			fillArrayLinks();
			base.setBidingComponentsWithRow(activeRow);
		}
		//---------------------------------------------------------------------
		protected override void fillArrayLinks()
		{
			//здесь массив не используется для создания линков в от этой формы до других форм nableAddEditBaseForm
			//массив нужен для правильного отображения линкованных полей если id связанной записи меняется в основной таблице
				base.fillArrayLinksFromDB( this );
			//поля выбранных кодов линкованных таблиц в массиве строго третьи,четвертые,пятые
			//и тд по порядку
			//кроме того binding =true  и name таблицы должно соответсвовать названию соотвествующего объекта-ссылки
		}
		//---------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			 }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Tab order runs from code (20) to name (21). buttonsPanel is moved to y 65, and dataPanel
		/// is sized to match the 544 by 128 client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.nametypecodesnuTxtBox = new System.Windows.Forms.TextBox();
			this.ntypecodesnuTxtBox = new System.Windows.Forms.TextBox();
			this.nameTypecodesnuLbl = new System.Windows.Forms.Label();
			this.nTypecodesnuLbl = new System.Windows.Forms.Label();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 65);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.nametypecodesnuTxtBox);
			this.dataPanel.Controls.Add(this.ntypecodesnuTxtBox);
			this.dataPanel.Controls.Add(this.nameTypecodesnuLbl);
			this.dataPanel.Controls.Add(this.nTypecodesnuLbl);
			this.dataPanel.Size = new System.Drawing.Size(544, 128);
			// 
			// nametypecodesnuTxtBox
			// 
			this.nametypecodesnuTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.nametypecodesnuTxtBox.Location = new System.Drawing.Point(176, 30);
			this.nametypecodesnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.nametypecodesnuTxtBox.Name = "nametypecodesnuTxtBox";
			this.nametypecodesnuTxtBox.Size = new System.Drawing.Size(337, 24);
			this.nametypecodesnuTxtBox.TabIndex = 21;
			// 
			// ntypecodesnuTxtBox
			// 
			this.ntypecodesnuTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.ntypecodesnuTxtBox.Location = new System.Drawing.Point(176, 5);
			this.ntypecodesnuTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.ntypecodesnuTxtBox.Name = "ntypecodesnuTxtBox";
			this.ntypecodesnuTxtBox.Size = new System.Drawing.Size(68, 24);
			this.ntypecodesnuTxtBox.TabIndex = 20;
			// 
			// nameTypecodesnuLbl
			// 
			this.nameTypecodesnuLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.nameTypecodesnuLbl.AutoSize = true;
			this.nameTypecodesnuLbl.Location = new System.Drawing.Point(13, 33);
			this.nameTypecodesnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nameTypecodesnuLbl.Name = "nameTypecodesnuLbl";
			this.nameTypecodesnuLbl.Size = new System.Drawing.Size(111, 18);
			this.nameTypecodesnuLbl.TabIndex = 19;
			this.nameTypecodesnuLbl.Text = "Наименование";
			// 
			// nTypecodesnuLbl
			// 
			this.nTypecodesnuLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.nTypecodesnuLbl.AutoSize = true;
			this.nTypecodesnuLbl.Location = new System.Drawing.Point(13, 9);
			this.nTypecodesnuLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nTypecodesnuLbl.Name = "nTypecodesnuLbl";
			this.nTypecodesnuLbl.Size = new System.Drawing.Size(36, 18);
			this.nTypecodesnuLbl.TabIndex = 18;
			this.nTypecodesnuLbl.Text = "Код";
			// 
			// TypecodesnuAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(544, 128);
			this.Name = "TypecodesnuAddEditForm";
			this.Text = "Редактирование : Вид дохода";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
		}		
	}//----------------------------------------------------------------
}
