/*
 * Shows a checklist of a data model's columns and, when closed with OK, collects the names of the
 * checked ones into VisibleColumns. A parallel list of model indexes lets the closing handler map
 * each checked item back to its field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public partial class SetVisibleColumnsForm : Form
    {
        /// <summary>
        /// Set only by the model-taking constructor; with the parameterless one it stays null and
        /// the checklist stays empty.
        /// </summary>
        private DataModel dataModel;

        public List<String> VisibleColumns
        {
            get { return visibleColumns; }
        }

        private List<string> visibleColumns = new List<string>();
        /// <summary>
        /// Entry i holds the fieldsModel index behind checklist item i, because skipped fields make
        /// the two positions differ.
        /// </summary>
        private List<int> visibleColumsPositionInDataModel = new List<int>();

        public SetVisibleColumnsForm()
        {
            InitializeComponent();
        }

        public SetVisibleColumnsForm(ref DataModel dm)
        {
            InitializeComponent();
            dataModel = dm;
            fillChListBox();
        }

        /// <summary>
        /// A field is listed under its caption, or under its name if it has no caption but
        /// useInPrint is set; other fields are skipped. Example: fields 0 (captioned), 1
        /// (uncaptioned, not printed) and 2 (uncaptioned, printed) give two items mapped to indexes
        /// 0 and 2.
        /// </summary>
        private void fillChListBox()
        {
            for (int i = 0; i < dataModel.fieldsModel.Length; i++)
            {
                if (!String.IsNullOrEmpty(dataModel.fieldsModel[i].columnDisplayInfo.caption))
                {
                    string columnName = dataModel.fieldsModel[i].columnDisplayInfo.caption;
                    chListBoxVisibleColumns.Items.Add(
                        columnName,
                        dataModel.fieldsModel[i].columnDisplayInfo.visible);
                    visibleColumsPositionInDataModel.Add(i);
                }
                else
                {
                    if (dataModel.fieldsModel[i].useInPrint)
                    {
                        string columnName = dataModel.fieldsModel[i].name;
                        chListBoxVisibleColumns.Items.Add(
                            columnName,
                            dataModel.fieldsModel[i].columnDisplayInfo.visible);
                        visibleColumsPositionInDataModel.Add(i);
                    }
                }
            }
        }

        private void SetVisibleColumnsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK, set by btnOk, rebuilds the list; Cancel leaves VisibleColumns as it was.
            if (this.DialogResult == DialogResult.OK)
                createVisibleColumnsList();
        }

        /// <summary>
        /// Rebuilds from scratch and stores field names, not the captions shown.
        /// </summary>
        private void createVisibleColumnsList()
        {
            visibleColumns.Clear();
            for (int i = 0; i < chListBoxVisibleColumns.Items.Count; i++)
            {
                if (chListBoxVisibleColumns.GetItemChecked(i))
                {
                    visibleColumns.Add(dataModel.fieldsModel[visibleColumsPositionInDataModel[i]].name);
                }

            }
        }
    }
}
