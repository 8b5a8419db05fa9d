/*
 * A Windows Forms add/edit form tied to one row of a DataModel table, with fields for start and
 * end dates, percent, privilege type number and children count, plus a SQL-text class that only
 * forwards to its base. The row-bound constructor builds the controls, then runs one setup chain:
 * base setup, link collection from this form's controls, filling properties, and binding to the
 * given row. The parameterless constructor only builds the controls.
 */
using System.Windows.Forms;

using Talnovio.WC.Prepayment;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Sotrudnik
{
    public class PrivilegeAddEditForm : forOneTableAddEditBaseForm
    {
        #region DECLARATIONS OF VARIABLES

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TextBox procentTxtBox;
        private Label procentLbl;
        private Label enddateLbl;
        private Label begindateLbl;
        private DateTextBox.DateTextBox begindateDTxtBox;
        private DateTextBox.DateTextBox enddateDTxtBox;
        private TextBox countchildrenTxtBox;
        private Label countchildrenLbl;
        private TextBox typeprivilegeTxtBox;
        private Label typeprivilegeLbl;
        /// <summary>
        /// Its text comes from the form's resources under the key "label2.Text", not from a
        /// literal.
        /// </summary>
        private Label label2;
        #endregion DECLARE OF VARIABLES

        #region CONSTRUCTOR'S

        /// <summary>
        /// Parameterless constructor builds the controls only, with no row binding.
        /// </summary>
        public PrivilegeAddEditForm()
		{
			InitializeComponent();
		}

        //конструктор для формы Добавления/Редактирования/Просмотра таблицы, привязанной к строке таблицы _dm
		public PrivilegeAddEditForm(
			DataModel dm, 
			int activeRow, 
			Talnovio.DataModels.IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow, mCoordSys)
		{
			// The base constructor has already run by this point, so while it ran this form's own
			// controls were still null.
			InitializeComponent();
			// Order matters: controls must exist before the base class links and binds them, so
			// InitializeComponent runs first.
			setFillingAddEditingProperies(activeRow);
		}

		#endregion CONSTRUCTOR's

		#region METHOD'S

        /// <summary>
        /// Установки для заполнения полей в соответствии с изменениями формата строки.
        /// </summary>
        /// <param name="activeRow">Передается номер строки таблицы, с которой установлена
        /// связь.</param>
        protected override
        void setFillingAddEditingProperies(int activeRow)
        {
			// The base setup runs first, then links are filled from the form's controls, then
			// filling properties are set, and only then are the controls bound to the row; binding
			// before the links exist would leave fields unbound.
			base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();

            base.setFillingProperties();

            // Binds to the same activeRow that was passed to the constructor, so the row's values
            // fill the controls that were linked above.
            base.setBidingComponentsWithRow(activeRow);
        }

		
		#region MYMETHOD'S

        protected override void fillArrayLinks()
        {
            // Links are built from this form's own controls, so a control added or renamed in the
            // designer changes what gets bound.
            base.fillArrayLinksFromDB(this);
        }

		#endregion MYMETHOD'S

		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed components are left alone and only the base cleanup
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// This call runs on both paths, so the base form always gets to release its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivilegeAddEditForm));
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.typeprivilegeTxtBox = new System.Windows.Forms.TextBox();
            this.typeprivilegeLbl = new System.Windows.Forms.Label();
            this.countchildrenTxtBox = new System.Windows.Forms.TextBox();
            this.countchildrenLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 190);
            this.buttonsPanel.Size = new System.Drawing.Size(826, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.countchildrenTxtBox);
            this.dataPanel.Controls.Add(this.countchildrenLbl);
            this.dataPanel.Controls.Add(this.typeprivilegeTxtBox);
            this.dataPanel.Controls.Add(this.typeprivilegeLbl);
            this.dataPanel.Controls.Add(this.procentTxtBox);
            this.dataPanel.Controls.Add(this.procentLbl);
            this.dataPanel.Controls.Add(this.enddateLbl);
            this.dataPanel.Controls.Add(this.begindateLbl);
            this.dataPanel.Controls.Add(this.begindateDTxtBox);
            this.dataPanel.Controls.Add(this.enddateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(826, 253);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(497, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(633, 17);
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(121, 32);
            this.procentTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(64, 24);
            this.procentTxtBox.TabIndex = 26;
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(13, 35);
            this.procentLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(67, 18);
            this.procentLbl.TabIndex = 25;
            this.procentLbl.Text = "Процент";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(275, 9);
            this.enddateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(121, 18);
            this.enddateLbl.TabIndex = 23;
            this.enddateLbl.Text = "Дата окончания";
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(13, 9);
            this.begindateLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(96, 18);
            this.begindateLbl.TabIndex = 21;
            this.begindateLbl.Text = "Дата начала";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(117, 2);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateDTxtBox.TabIndex = 27;
            this.begindateDTxtBox.TextValue = "";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(404, 2);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateDTxtBox.TabIndex = 28;
            this.enddateDTxtBox.TextValue = "";
            // 
            // typeprivilegeTxtBox
            // 
            this.typeprivilegeTxtBox.Location = new System.Drawing.Point(408, 32);
            this.typeprivilegeTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.typeprivilegeTxtBox.Name = "typeprivilegeTxtBox";
            this.typeprivilegeTxtBox.Size = new System.Drawing.Size(25, 24);
            this.typeprivilegeTxtBox.TabIndex = 30;
            // 
            // typeprivilegeLbl
            // 
            this.typeprivilegeLbl.AutoSize = true;
            this.typeprivilegeLbl.Location = new System.Drawing.Point(275, 35);
            this.typeprivilegeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeprivilegeLbl.Name = "typeprivilegeLbl";
            this.typeprivilegeLbl.Size = new System.Drawing.Size(116, 18);
            this.typeprivilegeLbl.TabIndex = 29;
            this.typeprivilegeLbl.Text = "Тип льготы (№)";
            // 
            // countchildrenTxtBox
            // 
            this.countchildrenTxtBox.Location = new System.Drawing.Point(121, 57);
            this.countchildrenTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.countchildrenTxtBox.Name = "countchildrenTxtBox";
            this.countchildrenTxtBox.Size = new System.Drawing.Size(30, 24);
            this.countchildrenTxtBox.TabIndex = 32;
            // 
            // countchildrenLbl
            // 
            this.countchildrenLbl.AutoSize = true;
            this.countchildrenLbl.Location = new System.Drawing.Point(13, 60);
            this.countchildrenLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.countchildrenLbl.Name = "countchildrenLbl";
            this.countchildrenLbl.Size = new System.Drawing.Size(84, 18);
            this.countchildrenLbl.TabIndex = 31;
            this.countchildrenLbl.Text = "К-во детей";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(252, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(577, 104);
            this.label2.TabIndex = 34;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // PrivilegeAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 253);
            this.Name = "PrivilegeAddEditForm";
            this.Text = "Редактирование : Соц. льготы";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
        #endregion METHOD's
    }

    /// <summary>
    /// Adds nothing to DefaultSqlTxts; the table name is passed straight to the base.
    /// </summary>
    internal class PrivilegeSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Both arguments go to the base unchanged, so all SQL text for the table comes from
        /// DefaultSqlTxts.
        /// </summary>
        public PrivilegeSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
