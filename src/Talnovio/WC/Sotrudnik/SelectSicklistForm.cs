/*
 * Lets the user pick at most one Sicklist_ record from a checked list and returns its ID. On Load
 * the caller's list becomes an ID/NAME DataTable that the list box binds to. When OK_Btn is
 * clicked, the checked ID is copied into SICKLISTS_ID and the form closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Sotrudnik
{
    public partial class SelectSicklistForm : ForOneTableViewFilterBaseForm
    {
        IManagerCoordinationSystem mCoordSys;
        private List<Sicklist_> sicklist_;
        private DataTable sicklitsDT;

        private System.Windows.Forms.Button OK_Btn;
        private System.Windows.Forms.CheckedListBox sicksChListBox;
        /// <summary>
        /// Read by the caller after the dialog. It stays empty unless OK_Btn is clicked with a row
        /// checked, and then holds that row's ID as a string.
        /// </summary>
        public List<string> SICKLISTS_ID = new List<string>();

        /// <summary>
        /// Each constructor stores the coordination system and the list before building controls.
        /// The list is only read later, on Load.
        /// </summary>
        public SelectSicklistForm(IManagerCoordinationSystem mcs, List<Sicklist_> sicks)
        {
            mCoordSys = mcs;
            sicklist_ = sicks;
            InitializeComponent();
        }
        public SelectSicklistForm(DataModel masterDataModel,
          FilterModel fdm,
          IManagerCoordinationSystem mcs,
          AutorisationSystem aSys, List<Sicklist_> sicks)
          : base(fdm, mcs, aSys)
        {
            mCoordSys = mcs;
            sicklist_ = sicks;
            InitializeComponent();
        }

        private void SelectSicklistForm_Load(object sender, EventArgs e)
        {
            System.Collections.ArrayList wrngMsgLst = new System.Collections.ArrayList();
            FbConnection myConnection = new FbConnection();
            myConnection = mCoordSys.getManagerConnectionSystem().getNewConnection(ref wrngMsgLst);

            sicklitsDT = GetTableForSicksFromLsit(sicklist_);
            sicksChListBox.DataSource = sicklitsDT;
            sicksChListBox.DisplayMember = "NAME";
            sicksChListBox.ValueMember = "ID";
            sicksChListBox.SelectedIndex = -1;

            ((ListBox)sicksChListBox).DataSource = sicklitsDT;
            ((ListBox)sicksChListBox).DisplayMember = "NAME";
            ((ListBox)sicksChListBox).ValueMember = "ID";

            
        }

        /// <summary>
        /// Produces one row per record, in list order. An empty list yields an empty table and an
        /// empty list box.
        /// </summary>
        private DataTable GetTableForSicksFromLsit(List<Sicklist_> sikcs)
        {
            DataTable retDataTable = new DataTable("SICKLIST");
            retDataTable.Columns.Add("ID", typeof(int));
            retDataTable.Columns.Add("NAME", typeof(string));

            DataRow curRow;
            foreach (Sicklist_ s in sikcs)
            {
                curRow = retDataTable.NewRow();
                curRow["ID"] = s.id;
                // Concatenates nSL, begin date, end date and sum, separated by a space and a tab.
                // The dates follow the current culture's short format, and the sum always has two
                // decimals, so 80.5 shows as 80.50.
                curRow["NAME"] = s.nSL + " " +
                                '\t' + s.beginDate.ToShortDateString() + " " +
                                '\t' + s.endDate.ToShortDateString() + " " +
                                '\t' + s.sum.ToString("0.00");
                retDataTable.Rows.Add(curRow);
            }

            return retDataTable;
        }

        /// <summary>
        /// Collects IDs from column 0 of each checked DataRowView. The single-check rule means
        /// there is at most one.
        /// </summary>
        private void OK_Btn_Click(object sender, EventArgs e)
        {
            SICKLISTS_ID = new List<string>();
            foreach (DataRowView item in sicksChListBox.CheckedItems)
            {
                SICKLISTS_ID.Add(item[0].ToString());
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs before the new state applies. When an item becomes checked, all others are
        /// unchecked. The resulting nested events carry Unchecked, so they skip the loop.
        /// </summary>
        private void sicksChListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                for (int i = 0; i < sicksChListBox.Items.Count; ++i)
                    if (e.Index != i)
                        sicksChListBox.SetItemChecked(i, false);
            }
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places OK_Btn in the inherited buttons panel and the list box in the work panel. The
        /// inherited okBtn is hidden and moved off to a negative x.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK_Btn = new System.Windows.Forms.Button();
            this.sicksChListBox = new System.Windows.Forms.CheckedListBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.OK_Btn);
            this.buttonsPanel.Size = new System.Drawing.Size(627, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.OK_Btn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.sicksChListBox);
            this.workPanel.Size = new System.Drawing.Size(627, 292);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(567, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(-129, 12);
            this.okBtn.Visible = false;
            // 
            // OK_Btn
            // 
            this.OK_Btn.Image = global::Talnovio.WC.Sotrudnik.Properties.Resources.icon_ok;
            this.OK_Btn.Location = new System.Drawing.Point(506, 14);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.Size = new System.Drawing.Size(54, 46);
            this.OK_Btn.TabIndex = 4;
            this.OK_Btn.UseVisualStyleBackColor = true;
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // sicksChListBox
            // 
            this.sicksChListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sicksChListBox.FormattingEnabled = true;
            this.sicksChListBox.Location = new System.Drawing.Point(0, 0);
            this.sicksChListBox.Name = "sicksChListBox";
            this.sicksChListBox.Size = new System.Drawing.Size(627, 292);
            this.sicksChListBox.TabIndex = 13;
            this.sicksChListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.sicksChListBox_ItemCheck);
            // 
            // SelectSicklistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 360);
            this.Name = "SelectSicklistForm";
            this.Text = "Вибір Лікарняного";
            this.Load += new System.EventHandler(this.SelectSicklistForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
