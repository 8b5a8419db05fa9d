/*
 * Shows the first table of a DataSet in a grid and prints it through a report template. The main
 * constructor copies the DataSet and binds the grid to the copy's first table. It then styles the
 * cells, turns row 0 into column headings, removes the leading heading rows, and applies the
 * column widths and the caption. The print button passes that same bound copy and the grid's
 * columns to the report, so the printout matches what the grid shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.WC.Reports
{
    /// <summary>
    /// Shows a memorial-order table (MO4, MO6, MO8, advances turnover) in a grid. Row 0 of the
    /// table holds the column headings; the grid works on a copy, so the caller's DataSet is left
    /// as it is.
    /// </summary>
    public class gridForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        private string reportCaption;
        private Button printBtn;
        private DataGridView dgv;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManagerForPrint;
        private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        private System.ComponentModel.IContainer components = null;

        public gridForm()
        {
            InitializeComponent();
        }

        public gridForm(ref DataSet ds, int countRows, int countColums)
            : this(ref ds, countRows, countColums, 1, null, null)
        {
        }

        /// <summary>
        /// countHeaderRows leading rows are taken out of the grid; the headings come from row 0.
        /// </summary>
        public gridForm(ref DataSet ds, int countRows, int countColums, int countHeaderRows)
            : this(ref ds, countRows, countColums, countHeaderRows, null, null)
        {
        }

        /// <summary>
        /// widthColumns gives the width of each grid column in order; reportCaption is the window title.
        /// </summary>
        public gridForm(ref DataSet ds, int countRows, int countColums, List<int> widthColumns, string reportCaption)
            : this(ref ds, countRows, countColums, 1, widthColumns, reportCaption)
        {
        }

        private gridForm(ref DataSet ds, int countRows, int countColums, int countHeaderRows, List<int> widthColumns, string reportCaption)
        {
            InitializeComponent();

            // Works on a copy, so deleting heading rows below never touches the caller's DataSet.
            DataSet _ds = ds.Copy();

            dgv.DataSource = _ds;
            dgv.DataMember = _ds.Tables[0].TableName;

            // Runs before the heading rows are removed, so the cell indices here count rows as
            // they were passed in.
            setAlignmentColumInDataGridView(countRows, countColums);
            setHeaderColumDGV(ref _ds, countHeaderRows);
            setWidthColumns(widthColumns);

            // A null or empty caption keeps the title set in InitializeComponent.
            this.reportCaption = reportCaption;
            if (!String.IsNullOrEmpty(reportCaption))
                this.Text = reportCaption;
        }

        private void setHeaderColumDGV(ref DataSet ds, int countHeaderRows)
        {
            // Headings are read from row 0 before any row is deleted, so a table that has columns
            // but no rows fails on Rows[0].
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                dgv.Columns[i].HeaderText = ds.Tables[0].Rows[0][i].ToString();
            }

            // Bounded by the row count, so asking for more heading rows than exist just removes
            // them all. Example: countHeaderRows 2 on 10 rows leaves 8 data rows.
            for (int i = 0; i < countHeaderRows && i < ds.Tables[0].Rows.Count; i++)
            {
                ds.Tables[0].Rows[i].Delete();
            }
            // AcceptChanges commits the deletions, so those rows leave the table and the bound
            // grid.
            ds.Tables[0].AcceptChanges();
        }

        private void setWidthColumns(List<int> widthColumns)
        {
            // Null keeps the grid's own widths. Widths beyond the last column are ignored: 3
            // widths on 5 columns set only the first three.
            if (widthColumns == null)
                return;
            for (int i = 0; i < widthColumns.Count && i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].Width = widthColumns[i];
            }
        }

        private void setAlignmentColumInDataGridView(int countRows, int countColums)
        {
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.DefaultCellStyle.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Both loops start at 1, so row 0 and column 0 keep only the default style. Example:
            // countRows 5 and countColums 4 touch rows 1–4 and columns 1–3. Counts larger than the
            // grid's size fail on the cell indexer.
            for (int i = 1; i < countRows; i++)
            {
                for (int j = 1; j < countColums; j++)
                {
                    dgv[j, i].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        public DataGridView getDataGridView()
        {
            return dgv;
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // This is the trimmed copy bound in the constructor, so the report prints the rows
            // shown, with headings taken from the grid's columns.
            DataSet _ds = (DataSet)dgv.DataSource;

            DataGridView columsDgv = this.getDataGridView();

            var defaultReport = new Talnovio.OneTableViewBaseForms.DefaultPrintReport("FORMP50.rst", reportManagerForPrint, "REPDS", _ds, this, columsDgv.Columns, this.dataModel, dgv.DataMember);
            defaultReport.prepareToRender();
            defaultReport.createAndShowReport();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters3 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.printBtn = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.reportManagerForPrint = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.rtfExportFilter1 = new PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.printBtn);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.dgv);
            // 
            // okBtn
            // 
            this.okBtn.Visible = false;
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(137, 21);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(112, 32);
            this.printBtn.TabIndex = 3;
            this.printBtn.Text = "Печать";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.Size = new System.Drawing.Size(832, 292);
            this.dgv.TabIndex = 0;
            // 
            // reportManagerForPrint
            // 
            this.reportManagerForPrint.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManagerForPrint.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.Accuracy = 10F;
            this.excelExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Excel.ExportMode.Single;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            this.excelExportFilter1.KeepAppearance = false;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters2;
            // 
            // rtfExportFilter1
            // 
            this.rtfExportFilter1.Accuracy = 10F;
            this.rtfExportFilter1.ExtraParameters = extraParameters3;
            // 
            // gridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "gridForm";
            this.Text = "Просмотр";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
