/*
 * A dialog for editing one rate record through a DataModel row. The data constructor calls the
 * base constructor and builds the controls, then runs the filling sequence: base preparation,
 * linked tables loaded from the database, controls filled, and finally binding to the row. Dispose
 * releases the component container, if one exists, before base disposal.
 */
namespace Talnovio.WC.Stavkaforpost
    {
        using Talnovio.DataModels;
        using Talnovio.ManagerAutorisation;
        using Talnovio.ManagerConnection;
        using Talnovio.ManagerCoordination;
        using Talnovio.OneTableViewBaseForms;
        using FirebirdSql.Data.FirebirdClient;
        using System.ComponentModel;
        using System.Data;
        using System.Drawing;
        using System.Windows.Forms;

        /// <summary>
        /// Dialog for one rate record. Its controls are filled and bound to the model row at
        /// activeRow when built with data.
        /// </summary>
        public class StavkaforpostAddEditForm : forOneTableAddEditBaseForm
        {
            private TextBox stavkaTxtBox;

            private TextBox maxsumTxtBox;

            private TextBox minsumTxtBox;

            private ComboBox typealimtaxCBox;

            private Label stavkaLbl;

            private Label maxsumLbl;

            private Label minsumLbl;

            private Label typealimtaxLbl;

            private TextBox mintaxTxtBox;

            private Label mintaxLbl;

            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Builds the controls only; nothing is loaded or bound, so the form shows no record.
            /// </summary>
            public StavkaforpostAddEditForm() {
                InitializeComponent();
                }

            /// <summary>
            /// activeRow goes to both the base constructor and the filling sequence, so both work
            /// on the same model row.
            /// </summary>
            public StavkaforpostAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
                : base(dm, activeRow, mCoordSys) {

                InitializeComponent();

                // Must follow InitializeComponent, because filling and binding need the controls
                // to exist.
                setFillingAddEditingProperies(activeRow);
            }



            protected override void setFillingAddEditingProperies(int activeRow) {

                // Linked tables are loaded before the controls are filled, and binding to the row
                // comes last, after both.
                base.setFillingAddEditingProperies(activeRow);


                //заполнение связанных таблиц
                fillArrayLinks();

                //заполнение компонентов формы данными
                base.setFillingProperties();

                //привязывание компонентов к значениям таблицы model.DataTable
                base.setBidingComponentsWithRow(activeRow);
               
                }

            /// <summary>
            /// метод просмотра и изменения данных в связанные таблицах
            /// </summary>

            protected override void fillArrayLinks() {
                // The dialog passes itself to the base database loader for the linked tables.
                base.fillArrayLinksFromDB(this);
                }

            /// <summary>
            /// components stays null in the code shown, so the check skips it; base.Dispose runs in
            /// every case.
            /// </summary>
            protected override void Dispose(bool disposing) {
                if (disposing && (components != null)) {
                    components.Dispose();
                    }
                base.Dispose(disposing);
                }

            /// <summary>
            /// All input controls go on dataPanel, whose 544x204 size matches ClientSize. Layout is
            /// suspended while properties are set and resumed at the end. The combo box takes tab
            /// index 4, after the four labels, and mintaxTxtBox takes 9, after its label at 8.
            /// </summary>
            private void InitializeComponent() {
                this.typealimtaxLbl = new System.Windows.Forms.Label();
                this.minsumLbl = new System.Windows.Forms.Label();
                this.maxsumLbl = new System.Windows.Forms.Label();
                this.stavkaLbl = new System.Windows.Forms.Label();
                this.typealimtaxCBox = new System.Windows.Forms.ComboBox();
                this.minsumTxtBox = new System.Windows.Forms.TextBox();
                this.maxsumTxtBox = new System.Windows.Forms.TextBox();
                this.stavkaTxtBox = new System.Windows.Forms.TextBox();
                this.mintaxTxtBox = new System.Windows.Forms.TextBox();
                this.mintaxLbl = new System.Windows.Forms.Label();
                this.buttonsPanel.SuspendLayout();
                this.dataPanel.SuspendLayout();
                this.SuspendLayout();
                // 
                // buttonsPanel
                // 
                this.buttonsPanel.Location = new System.Drawing.Point(0, 141);
                // 
                // dataPanel
                // 
                this.dataPanel.Controls.Add(this.mintaxTxtBox);
                this.dataPanel.Controls.Add(this.mintaxLbl);
                this.dataPanel.Controls.Add(this.stavkaTxtBox);
                this.dataPanel.Controls.Add(this.maxsumTxtBox);
                this.dataPanel.Controls.Add(this.minsumTxtBox);
                this.dataPanel.Controls.Add(this.typealimtaxCBox);
                this.dataPanel.Controls.Add(this.stavkaLbl);
                this.dataPanel.Controls.Add(this.maxsumLbl);
                this.dataPanel.Controls.Add(this.minsumLbl);
                this.dataPanel.Controls.Add(this.typealimtaxLbl);
                this.dataPanel.Size = new System.Drawing.Size(544, 204);
                // 
                // typealimtaxLbl
                // 
                this.typealimtaxLbl.AutoSize = true;
                this.typealimtaxLbl.Location = new System.Drawing.Point(12, 9);
                this.typealimtaxLbl.Name = "typealimtaxLbl";
                this.typealimtaxLbl.Size = new System.Drawing.Size(79, 18);
                this.typealimtaxLbl.TabIndex = 0;
                this.typealimtaxLbl.Text = "Тип сбора";
                // 
                // minsumLbl
                // 
                this.minsumLbl.AutoSize = true;
                this.minsumLbl.Location = new System.Drawing.Point(12, 36);
                this.minsumLbl.Name = "minsumLbl";
                this.minsumLbl.Size = new System.Drawing.Size(68, 18);
                this.minsumLbl.TabIndex = 1;
                this.minsumLbl.Text = "с суммы";
                // 
                // maxsumLbl
                // 
                this.maxsumLbl.AutoSize = true;
                this.maxsumLbl.Location = new System.Drawing.Point(12, 61);
                this.maxsumLbl.Name = "maxsumLbl";
                this.maxsumLbl.Size = new System.Drawing.Size(73, 18);
                this.maxsumLbl.TabIndex = 2;
                this.maxsumLbl.Text = "по сумму";
                // 
                // stavkaLbl
                // 
                this.stavkaLbl.AutoSize = true;
                this.stavkaLbl.Location = new System.Drawing.Point(12, 86);
                this.stavkaLbl.Name = "stavkaLbl";
                this.stavkaLbl.Size = new System.Drawing.Size(55, 18);
                this.stavkaLbl.TabIndex = 3;
                this.stavkaLbl.Text = "ставка";
                // 
                // typealimtaxCBox
                // 
                this.typealimtaxCBox.FormattingEnabled = true;
                this.typealimtaxCBox.Location = new System.Drawing.Point(97, 6);
                this.typealimtaxCBox.Name = "typealimtaxCBox";
                this.typealimtaxCBox.Size = new System.Drawing.Size(416, 26);
                this.typealimtaxCBox.TabIndex = 4;
                // 
                // minsumTxtBox
                // 
                this.minsumTxtBox.Location = new System.Drawing.Point(97, 33);
                this.minsumTxtBox.Name = "minsumTxtBox";
                this.minsumTxtBox.Size = new System.Drawing.Size(144, 24);
                this.minsumTxtBox.TabIndex = 5;
                // 
                // maxsumTxtBox
                // 
                this.maxsumTxtBox.Location = new System.Drawing.Point(97, 58);
                this.maxsumTxtBox.Name = "maxsumTxtBox";
                this.maxsumTxtBox.Size = new System.Drawing.Size(144, 24);
                this.maxsumTxtBox.TabIndex = 6;
                // 
                // stavkaTxtBox
                // 
                this.stavkaTxtBox.Location = new System.Drawing.Point(97, 83);
                this.stavkaTxtBox.Name = "stavkaTxtBox";
                this.stavkaTxtBox.Size = new System.Drawing.Size(100, 24);
                this.stavkaTxtBox.TabIndex = 7;
                // 
                // mintaxTxtBox
                // 
                this.mintaxTxtBox.Location = new System.Drawing.Point(97, 108);
                this.mintaxTxtBox.Name = "mintaxTxtBox";
                this.mintaxTxtBox.Size = new System.Drawing.Size(100, 24);
                this.mintaxTxtBox.TabIndex = 9;
                // 
                // mintaxLbl
                // 
                this.mintaxLbl.AutoSize = true;
                this.mintaxLbl.Location = new System.Drawing.Point(12, 111);
                this.mintaxLbl.Name = "mintaxLbl";
                this.mintaxLbl.Size = new System.Drawing.Size(88, 18);
                this.mintaxLbl.TabIndex = 8;
                this.mintaxLbl.Text = "мин. сумма";
                // 
                // StavkaforpostAddEditForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(544, 204);
                this.Name = "StavkaforpostAddEditForm";
                this.Text = "Редактирование : Ставки перевода алиментов";
                this.buttonsPanel.ResumeLayout(false);
                this.dataPanel.ResumeLayout(false);
                this.dataPanel.PerformLayout();
                this.ResumeLayout(false);

            }

            }
        }
