/*
 * Lets the user pick at most one Onleave record from a checked list and returns its ID. The
 * caller's list is turned into an ID/NAME DataTable on Load, and the list box binds to it. When
 * OK_Btn is clicked, the checked ID goes into ONLEAVES_ID and the form closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Sotrudnik
{
    public partial class SelectOnLeaveForm : ForOneTableViewFilterBaseForm
    {
        private IManagerCoordinationSystem mCoordSys;
        private List<Onleave> onLeaves;
        /// <summary>
        /// Result read by the caller. It is empty until OK_Btn is clicked, then holds the checked
        /// row's ID as a string, or stays empty if nothing was checked.
        /// </summary>
        public List<string> ONLEAVES_ID = new List<string>();

        private DataTable onleavesDT;
        private System.Windows.Forms.CheckedListBox onleavesChListBox;
        private System.Windows.Forms.Button OK_Btn;

        /// <summary>
        /// Both constructors only store the coordination system and the list. The list is first
        /// read on Load.
        /// </summary>
        public SelectOnLeaveForm(IManagerCoordinationSystem mcs, List<Onleave> onleaves)
        {
            mCoordSys = mcs;
            onLeaves = onleaves;
            InitializeComponent();
        }
        public SelectOnLeaveForm(DataModel masterDataModel,
          FilterModel fdm,
          IManagerCoordinationSystem mcs,
          AutorisationSystem aSys, List<Onleave> onleaves)
          : base(fdm, mcs, aSys)
        {
            mCoordSys = mcs;
            onLeaves = onleaves;
            InitializeComponent();
        }

        private void SelectOnLeaveForm_Load(object sender, EventArgs e)
        {
            System.Collections.ArrayList wrngMsgLst = new System.Collections.ArrayList();
            FbConnection myConnection = new FbConnection();
            myConnection = mCoordSys.getManagerConnectionSystem().getNewConnection(ref wrngMsgLst);            
            onleavesDT = GetTableForOnleavesFromLsit(onLeaves);
            onleavesChListBox.DataSource = onleavesDT;
            onleavesChListBox.DisplayMember = "NAME";
            onleavesChListBox.ValueMember = "ID";
            onleavesChListBox.SelectedIndex = -1;

            ((ListBox)onleavesChListBox).DataSource = onleavesDT;
            ((ListBox)onleavesChListBox).DisplayMember = "NAME";
            ((ListBox)onleavesChListBox).ValueMember = "ID";


        }

        /// <summary>
        /// Builds one row per record, in list order, with an int ID and the NAME text shown in the
        /// list box. An empty list gives an empty table.
        /// </summary>
        private DataTable GetTableForOnleavesFromLsit(List<Onleave> onLeaves)
        {
            DataTable retDataTable = new DataTable("ONLEAVES");
            retDataTable.Columns.Add("ID", typeof(int));
            retDataTable.Columns.Add("NAME", typeof(string));
            
            DataRow curRow;
            foreach(Onleave onLeave in onLeaves)
            {
                curRow = retDataTable.NewRow();
                curRow["ID"] = onLeave.id;
                // Joins nPrikaz, dPrikaz, begin date, end date and sum, each separated by a space
                // and a tab. Dates use the current culture's short format, and the sum always has
                // two decimals, so 1500 shows as 1500.00.
                curRow["NAME"] = onLeave.nPrikaz + " " +
                                '\t' + onLeave.dPrikaz.ToShortDateString() + " " +
                                '\t' + onLeave.beginDate.ToShortDateString() + " " +
                                '\t' + onLeave.endDate.ToShortDateString() + " " +
                                '\t' + onLeave.sum.ToString("0.00");
                retDataTable.Rows.Add(curRow);
            }

            return retDataTable;
        }

        /// <summary>
        /// ItemCheck fires before the state changes. Checking one item unchecks every other item,
        /// which keeps at most one checked. The nested SetItemChecked calls raise this event with
        /// NewValue Unchecked, so the loop is skipped and nothing recurses.
        /// </summary>
        private void onleavesChListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                for (int i = 0; i < onleavesChListBox.Items.Count; ++i)
                    if (e.Index != i)
                        onleavesChListBox.SetItemChecked(i, false);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {

        }


        private void OK_Btn_Click(object sender, EventArgs e)
        {
            ONLEAVES_ID = new List<string>();
            // Items are DataRowView because the box is bound to the DataTable, and index 0 is the
            // ID column.
            foreach (DataRowView item in onleavesChListBox.CheckedItems)
            {
                ONLEAVES_ID.Add(item[0].ToString());
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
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
        /// Adds OK_Btn to the inherited buttons panel and the list box to the work panel, then
        /// wires the Load, ItemCheck and click handlers. The inherited okBtn is placed at a
        /// negative x, outside the visible area.
        /// </summary>
        private void InitializeComponent()
        {
            this.onleavesChListBox = new System.Windows.Forms.CheckedListBox();
            this.OK_Btn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.OK_Btn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 335);
            this.buttonsPanel.Size = new System.Drawing.Size(540, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.OK_Btn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.onleavesChListBox);
            this.workPanel.Size = new System.Drawing.Size(540, 335);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(412, 14);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(-566, 14);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // onleavesChListBox
            // 
            this.onleavesChListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onleavesChListBox.FormattingEnabled = true;
            this.onleavesChListBox.Location = new System.Drawing.Point(0, 0);
            this.onleavesChListBox.Name = "onleavesChListBox";
            this.onleavesChListBox.Size = new System.Drawing.Size(540, 335);
            this.onleavesChListBox.TabIndex = 12;
            this.onleavesChListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.onleavesChListBox_ItemCheck);
            // 
            // OK_Btn
            // 
            this.OK_Btn.Image = global::Talnovio.WC.Sotrudnik.Properties.Resources.icon_ok;
            this.OK_Btn.Location = new System.Drawing.Point(473, 14);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.Size = new System.Drawing.Size(54, 46);
            this.OK_Btn.TabIndex = 3;
            this.OK_Btn.UseVisualStyleBackColor = true;
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // SelectOnLeaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 403);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SelectOnLeaveForm";
            this.Text = "Вибір відпусток";
            this.Load += new System.EventHandler(this.SelectOnLeaveForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
