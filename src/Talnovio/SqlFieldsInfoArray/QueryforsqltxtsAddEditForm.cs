/*
 * Add/edit dialog for one row of the query-text table. Its fields are the table name; the select
 * text with its WHERE and ORDER BY parts; the delete, insert, update, ID-generation and log texts;
 * and the by-ID select with its own WHERE and ORDER BY. Setup runs in the same order as the other
 * add/edit form: controls first, then base setup, link loading, filling properties and row
 * binding.
 */
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using System.Windows.Forms;

namespace Talnovio.SqlFieldsInfoArray
{
    public class QueryforsqltxtsAddEditForm : forOneTableAddEditBaseForm
    {
        private TextBox idtxtTxtBox;
        private TextBox updatetxtTxtBox;
        private TextBox inserttxtTxtBox;
        private TextBox deletetxtTxtBox;
        private TextBox selecttxtTxtBox;
        private Label idtxtLbl;
        private Label updatetxtLbl;
        private Label inserttxtLbl;
        private Label deletetxtLbl;
        private Label selecttxtLbl;
        private TextBox selecttxtwithidTxtBox;
        private TextBox selectmodifyrecfromlogtxtTxtBox;
        private Label selecttxtwithidLvl;
        private Label selectmodifyrecfromlogtxtLbl;
        private TextBox tablenameTxtBox;
        private Label tablenameLbl;
        private TextBox selecttxtwithidorderTxtBox;
        private Label selecttxtwithidorderLbl;
        private TextBox selecttxtwithidwhereTxtBox;
        private Label selecttxtwithidwhereLbl;
        private TextBox selecttxtorderTxtBox;
        private Label selecttxtorderLbl;
        private TextBox selecttxtwhereTxtBox;
        private Label selecttxtwhereLbl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls; no model is attached and no binding runs.
        /// </summary>
        public QueryforsqltxtsAddEditForm() {
            InitializeComponent();
        }

        public QueryforsqltxtsAddEditForm(DataModel dm,int activeRow,IManagerCoordinationSystem mCoordSys):base(dm,activeRow,mCoordSys)
        {
            InitializeComponent(); 
            
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// The steps run in a fixed order: base setup for the row, link loading, filling
        /// properties, and binding the controls to the row last.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates only this form's own fields; buttonsPanel, dataPanel, okBtn and cancelBtn are
        /// inherited and are only resized or moved here.
        /// </summary>
        private void InitializeComponent()
        {
            this.selecttxtLbl = new System.Windows.Forms.Label();
            this.deletetxtLbl = new System.Windows.Forms.Label();
            this.inserttxtLbl = new System.Windows.Forms.Label();
            this.updatetxtLbl = new System.Windows.Forms.Label();
            this.idtxtLbl = new System.Windows.Forms.Label();
            this.selecttxtTxtBox = new System.Windows.Forms.TextBox();
            this.deletetxtTxtBox = new System.Windows.Forms.TextBox();
            this.inserttxtTxtBox = new System.Windows.Forms.TextBox();
            this.updatetxtTxtBox = new System.Windows.Forms.TextBox();
            this.idtxtTxtBox = new System.Windows.Forms.TextBox();
            this.selectmodifyrecfromlogtxtLbl = new System.Windows.Forms.Label();
            this.selecttxtwithidLvl = new System.Windows.Forms.Label();
            this.selectmodifyrecfromlogtxtTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtwithidTxtBox = new System.Windows.Forms.TextBox();
            this.tablenameLbl = new System.Windows.Forms.Label();
            this.tablenameTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtwhereTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtwhereLbl = new System.Windows.Forms.Label();
            this.selecttxtorderTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtorderLbl = new System.Windows.Forms.Label();
            this.selecttxtwithidorderTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtwithidorderLbl = new System.Windows.Forms.Label();
            this.selecttxtwithidwhereTxtBox = new System.Windows.Forms.TextBox();
            this.selecttxtwithidwhereLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 610);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonsPanel.Size = new System.Drawing.Size(1042, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.selecttxtwithidorderTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtwithidorderLbl);
            this.dataPanel.Controls.Add(this.selecttxtwithidwhereTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtwithidwhereLbl);
            this.dataPanel.Controls.Add(this.selecttxtorderTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtorderLbl);
            this.dataPanel.Controls.Add(this.selecttxtwhereTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtwhereLbl);
            this.dataPanel.Controls.Add(this.tablenameTxtBox);
            this.dataPanel.Controls.Add(this.tablenameLbl);
            this.dataPanel.Controls.Add(this.selecttxtwithidTxtBox);
            this.dataPanel.Controls.Add(this.selectmodifyrecfromlogtxtTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtwithidLvl);
            this.dataPanel.Controls.Add(this.selectmodifyrecfromlogtxtLbl);
            this.dataPanel.Controls.Add(this.idtxtTxtBox);
            this.dataPanel.Controls.Add(this.updatetxtTxtBox);
            this.dataPanel.Controls.Add(this.inserttxtTxtBox);
            this.dataPanel.Controls.Add(this.deletetxtTxtBox);
            this.dataPanel.Controls.Add(this.selecttxtTxtBox);
            this.dataPanel.Controls.Add(this.idtxtLbl);
            this.dataPanel.Controls.Add(this.updatetxtLbl);
            this.dataPanel.Controls.Add(this.inserttxtLbl);
            this.dataPanel.Controls.Add(this.deletetxtLbl);
            this.dataPanel.Controls.Add(this.selecttxtLbl);
            this.dataPanel.Margin = new System.Windows.Forms.Padding(6);
            this.dataPanel.Size = new System.Drawing.Size(1042, 673);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(778, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(898, 17);
            // 
            // selecttxtLbl
            // 
            this.selecttxtLbl.AutoSize = true;
            this.selecttxtLbl.Location = new System.Drawing.Point(24, 35);
            this.selecttxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtLbl.Name = "selecttxtLbl";
            this.selecttxtLbl.Size = new System.Drawing.Size(65, 18);
            this.selecttxtLbl.TabIndex = 0;
            this.selecttxtLbl.Text = "Select ...";
            // 
            // deletetxtLbl
            // 
            this.deletetxtLbl.AutoSize = true;
            this.deletetxtLbl.Location = new System.Drawing.Point(18, 163);
            this.deletetxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.deletetxtLbl.Name = "deletetxtLbl";
            this.deletetxtLbl.Size = new System.Drawing.Size(66, 18);
            this.deletetxtLbl.TabIndex = 1;
            this.deletetxtLbl.Text = "Delete ...";
            // 
            // inserttxtLbl
            // 
            this.inserttxtLbl.AutoSize = true;
            this.inserttxtLbl.Location = new System.Drawing.Point(18, 231);
            this.inserttxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.inserttxtLbl.Name = "inserttxtLbl";
            this.inserttxtLbl.Size = new System.Drawing.Size(60, 18);
            this.inserttxtLbl.TabIndex = 2;
            this.inserttxtLbl.Text = "Insert ...";
            // 
            // updatetxtLbl
            // 
            this.updatetxtLbl.AutoSize = true;
            this.updatetxtLbl.Location = new System.Drawing.Point(18, 299);
            this.updatetxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.updatetxtLbl.Name = "updatetxtLbl";
            this.updatetxtLbl.Size = new System.Drawing.Size(71, 18);
            this.updatetxtLbl.TabIndex = 3;
            this.updatetxtLbl.Text = "Update ...";
            // 
            // idtxtLbl
            // 
            this.idtxtLbl.AutoSize = true;
            this.idtxtLbl.Location = new System.Drawing.Point(18, 367);
            this.idtxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.idtxtLbl.Name = "idtxtLbl";
            this.idtxtLbl.Size = new System.Drawing.Size(99, 18);
            this.idtxtLbl.TabIndex = 4;
            this.idtxtLbl.Text = "Генерация ID";
            // 
            // selecttxtTxtBox
            // 
            this.selecttxtTxtBox.Location = new System.Drawing.Point(21, 57);
            this.selecttxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtTxtBox.Multiline = true;
            this.selecttxtTxtBox.Name = "selecttxtTxtBox";
            this.selecttxtTxtBox.Size = new System.Drawing.Size(470, 94);
            this.selecttxtTxtBox.TabIndex = 5;
            // 
            // deletetxtTxtBox
            // 
            this.deletetxtTxtBox.Location = new System.Drawing.Point(129, 159);
            this.deletetxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.deletetxtTxtBox.Multiline = true;
            this.deletetxtTxtBox.Name = "deletetxtTxtBox";
            this.deletetxtTxtBox.Size = new System.Drawing.Size(882, 61);
            this.deletetxtTxtBox.TabIndex = 6;
            // 
            // inserttxtTxtBox
            // 
            this.inserttxtTxtBox.Location = new System.Drawing.Point(129, 227);
            this.inserttxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.inserttxtTxtBox.Multiline = true;
            this.inserttxtTxtBox.Name = "inserttxtTxtBox";
            this.inserttxtTxtBox.Size = new System.Drawing.Size(882, 61);
            this.inserttxtTxtBox.TabIndex = 7;
            // 
            // updatetxtTxtBox
            // 
            this.updatetxtTxtBox.Location = new System.Drawing.Point(129, 295);
            this.updatetxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.updatetxtTxtBox.Multiline = true;
            this.updatetxtTxtBox.Name = "updatetxtTxtBox";
            this.updatetxtTxtBox.Size = new System.Drawing.Size(882, 61);
            this.updatetxtTxtBox.TabIndex = 9;
            // 
            // idtxtTxtBox
            // 
            this.idtxtTxtBox.Location = new System.Drawing.Point(129, 363);
            this.idtxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.idtxtTxtBox.Multiline = true;
            this.idtxtTxtBox.Name = "idtxtTxtBox";
            this.idtxtTxtBox.Size = new System.Drawing.Size(882, 61);
            this.idtxtTxtBox.TabIndex = 10;
            // 
            // selectmodifyrecfromlogtxtLbl
            // 
            this.selectmodifyrecfromlogtxtLbl.AutoSize = true;
            this.selectmodifyrecfromlogtxtLbl.Location = new System.Drawing.Point(18, 433);
            this.selectmodifyrecfromlogtxtLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selectmodifyrecfromlogtxtLbl.Name = "selectmodifyrecfromlogtxtLbl";
            this.selectmodifyrecfromlogtxtLbl.Size = new System.Drawing.Size(81, 18);
            this.selectmodifyrecfromlogtxtLbl.TabIndex = 11;
            this.selectmodifyrecfromlogtxtLbl.Text = "Для _LOG";
            // 
            // selecttxtwithidLvl
            // 
            this.selecttxtwithidLvl.AutoSize = true;
            this.selecttxtwithidLvl.Location = new System.Drawing.Point(23, 493);
            this.selecttxtwithidLvl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtwithidLvl.Name = "selecttxtwithidLvl";
            this.selecttxtwithidLvl.Size = new System.Drawing.Size(83, 18);
            this.selecttxtwithidLvl.TabIndex = 12;
            this.selecttxtwithidLvl.Text = "Select ... ID";
            // 
            // selectmodifyrecfromlogtxtTxtBox
            // 
            this.selectmodifyrecfromlogtxtTxtBox.Location = new System.Drawing.Point(129, 429);
            this.selectmodifyrecfromlogtxtTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selectmodifyrecfromlogtxtTxtBox.Multiline = true;
            this.selectmodifyrecfromlogtxtTxtBox.Name = "selectmodifyrecfromlogtxtTxtBox";
            this.selectmodifyrecfromlogtxtTxtBox.Size = new System.Drawing.Size(882, 61);
            this.selectmodifyrecfromlogtxtTxtBox.TabIndex = 13;
            // 
            // selecttxtwithidTxtBox
            // 
            this.selecttxtwithidTxtBox.Location = new System.Drawing.Point(21, 514);
            this.selecttxtwithidTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtwithidTxtBox.Multiline = true;
            this.selecttxtwithidTxtBox.Name = "selecttxtwithidTxtBox";
            this.selecttxtwithidTxtBox.Size = new System.Drawing.Size(470, 86);
            this.selecttxtwithidTxtBox.TabIndex = 14;
            // 
            // tablenameLbl
            // 
            this.tablenameLbl.AutoSize = true;
            this.tablenameLbl.Location = new System.Drawing.Point(18, 12);
            this.tablenameLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tablenameLbl.Name = "tablenameLbl";
            this.tablenameLbl.Size = new System.Drawing.Size(102, 18);
            this.tablenameLbl.TabIndex = 15;
            this.tablenameLbl.Text = "Имя таблицы";
            // 
            // tablenameTxtBox
            // 
            this.tablenameTxtBox.Location = new System.Drawing.Point(129, 8);
            this.tablenameTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.tablenameTxtBox.Name = "tablenameTxtBox";
            this.tablenameTxtBox.Size = new System.Drawing.Size(362, 24);
            this.tablenameTxtBox.TabIndex = 16;
            // 
            // selecttxtwhereTxtBox
            // 
            this.selecttxtwhereTxtBox.Location = new System.Drawing.Point(496, 57);
            this.selecttxtwhereTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtwhereTxtBox.Multiline = true;
            this.selecttxtwhereTxtBox.Name = "selecttxtwhereTxtBox";
            this.selecttxtwhereTxtBox.Size = new System.Drawing.Size(266, 94);
            this.selecttxtwhereTxtBox.TabIndex = 18;
            // 
            // selecttxtwhereLbl
            // 
            this.selecttxtwhereLbl.AutoSize = true;
            this.selecttxtwhereLbl.Location = new System.Drawing.Point(499, 35);
            this.selecttxtwhereLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtwhereLbl.Name = "selecttxtwhereLbl";
            this.selecttxtwhereLbl.Size = new System.Drawing.Size(81, 18);
            this.selecttxtwhereLbl.TabIndex = 17;
            this.selecttxtwhereLbl.Text = "WHERE ...";
            // 
            // selecttxtorderTxtBox
            // 
            this.selecttxtorderTxtBox.Location = new System.Drawing.Point(767, 57);
            this.selecttxtorderTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtorderTxtBox.Multiline = true;
            this.selecttxtorderTxtBox.Name = "selecttxtorderTxtBox";
            this.selecttxtorderTxtBox.Size = new System.Drawing.Size(244, 94);
            this.selecttxtorderTxtBox.TabIndex = 20;
            // 
            // selecttxtorderLbl
            // 
            this.selecttxtorderLbl.AutoSize = true;
            this.selecttxtorderLbl.Location = new System.Drawing.Point(770, 35);
            this.selecttxtorderLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtorderLbl.Name = "selecttxtorderLbl";
            this.selecttxtorderLbl.Size = new System.Drawing.Size(102, 18);
            this.selecttxtorderLbl.TabIndex = 19;
            this.selecttxtorderLbl.Text = "ORDER BY ...";
            // 
            // selecttxtwithidorderTxtBox
            // 
            this.selecttxtwithidorderTxtBox.Location = new System.Drawing.Point(767, 515);
            this.selecttxtwithidorderTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtwithidorderTxtBox.Multiline = true;
            this.selecttxtwithidorderTxtBox.Name = "selecttxtwithidorderTxtBox";
            this.selecttxtwithidorderTxtBox.Size = new System.Drawing.Size(244, 85);
            this.selecttxtwithidorderTxtBox.TabIndex = 24;
            // 
            // selecttxtwithidorderLbl
            // 
            this.selecttxtwithidorderLbl.AutoSize = true;
            this.selecttxtwithidorderLbl.Location = new System.Drawing.Point(770, 493);
            this.selecttxtwithidorderLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtwithidorderLbl.Name = "selecttxtwithidorderLbl";
            this.selecttxtwithidorderLbl.Size = new System.Drawing.Size(102, 18);
            this.selecttxtwithidorderLbl.TabIndex = 23;
            this.selecttxtwithidorderLbl.Text = "ORDER BY ...";
            // 
            // selecttxtwithidwhereTxtBox
            // 
            this.selecttxtwithidwhereTxtBox.Location = new System.Drawing.Point(496, 515);
            this.selecttxtwithidwhereTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.selecttxtwithidwhereTxtBox.Multiline = true;
            this.selecttxtwithidwhereTxtBox.Name = "selecttxtwithidwhereTxtBox";
            this.selecttxtwithidwhereTxtBox.Size = new System.Drawing.Size(266, 85);
            this.selecttxtwithidwhereTxtBox.TabIndex = 22;
            // 
            // selecttxtwithidwhereLbl
            // 
            this.selecttxtwithidwhereLbl.AutoSize = true;
            this.selecttxtwithidwhereLbl.Location = new System.Drawing.Point(499, 493);
            this.selecttxtwithidwhereLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selecttxtwithidwhereLbl.Name = "selecttxtwithidwhereLbl";
            this.selecttxtwithidwhereLbl.Size = new System.Drawing.Size(81, 18);
            this.selecttxtwithidwhereLbl.TabIndex = 21;
            this.selecttxtwithidwhereLbl.Text = "WHERE ...";
            // 
            // QueryforsqltxtsAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 673);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "QueryforsqltxtsAddEditForm";
            this.Text = "Редактирование : Тексты запросов для таблиц";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
