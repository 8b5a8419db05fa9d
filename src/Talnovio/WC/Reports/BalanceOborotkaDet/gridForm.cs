/*
 * Shows a tabular DataSet in a grid and prints it through a report template. The constructor
 * copies the data and binds a sorted view of the copy. It then styles the cells and turns the
 * copy's first table row into the column headers, removing that row. The print button passes the
 * DataSet behind the bound view and the grid's columns to DefaultPrintReport.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.PrintViewBaseForm;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.BalanceOborotkaDet
{
    public class gridForm : ForOneTableViewFilterBaseForm
    {
        private string reportCaption = null;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button printBtn;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManagerForPrint;
        private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        private System.ComponentModel.IContainer components = null;

        public gridForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects ds.Tables[0] with columns Colums0 and Colums4 and at least one row.
        /// </summary>
        public gridForm(ref DataSet ds, int countRows, int countColums, string reportCaption)
        {
            InitializeComponent();

            // setHeaderColumDGV reads and deletes row 0 of this copy, leaving ds as is.
            DataSet copyDS = ds.Copy();

            DataView dv = copyDS.Tables[0].DefaultView;
            // Sorting changes only the view's order; the table keeps insertion order, so
            // setHeaderColumDGV reads the first inserted row, not the first row shown.
            dv.Sort = "Colums0, Colums4 ASC";

            dgv.DataSource = dv;
            // Both calls index grid columns or cells, so they must follow the binding.
            setAlignmentColumInDataGridView(countRows, countColums);
            // The view wraps copyDS.Tables[0], so once the header row is deleted and accepted, the
            // grid stops showing it.
            setHeaderColumDGV(ref copyDS);

            this.reportCaption = reportCaption;
        }

        private void setHeaderColumDGV(ref DataSet ds)
        {
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                // Throws on an empty table, or if the table has more columns than the grid.
                dgv.Columns[i].HeaderText = ds.Tables[0].Rows[0][i].ToString();
            }

            ds.Tables[0].Rows[0].Delete();
            // Commits the delete so the row is removed rather than left marked Deleted.
            ds.Tables[0].AcceptChanges();
        }

        private void setAlignmentColumInDataGridView(int countRows, int countColums)
        {
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.DefaultCellStyle.Font = new Font("Times New Roman", 12, FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Starts at 1, skipping the first row and column; counts beyond the grid throw.
            for (int i = 1; i < countRows; i++)
                for (int j = 1; j < countColums; j++)
                {
                    // The indexer takes column first, then row. For example, countRows 3 and
                    // countColums 4 style rows 1–2 in columns 1–3.
                    dgv[j, i].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
        }

        public DataGridView getDataGridView()
        {
            return dgv;
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // Assumes the grid is still bound to a DataView; the report gets the DataSet behind
            // it.
            DataSet ds_print = ((DataView)dgv.DataSource).Table.DataSet;

            // The same grid the form shows; its columns, with headers taken from the data, are
            // passed to the report.
            DataGridView dgv_print = getDataGridView();
            DefaultPrintReport report = new DefaultPrintReport(
                        "FORMP50.rst",
                        reportManagerForPrint,
                        "REPDS",
                        ds_print,
                        this,
                        dgv_print.Columns,
                        dataModel,
                        "OBOROTKA");

            report.prepareToRender();
            report.createAndShowReport();
        }

        protected override void Dispose(bool disposing)
        {
            // The report manager and export filters were created with this.components as their
            // container, so disposing it releases them too.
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.printBtn = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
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
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.dgv);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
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
            this.dgv.TabIndex = 1;
            // 
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(137, 21);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(112, 32);
            this.printBtn.TabIndex = 4;
            this.printBtn.Text = "Печать";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // reportManagerForPrint
            // 
            this.reportManagerForPrint.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManagerForPrint.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManagerForPrint.StringRegKey = "{CZAADCAADGAADJAAAKAAB3AACGAACKAACNAACGAAB4AA}";
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.Accuracy = 10F;
            this.excelExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Excel.ExportMode.Xlsx;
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
            this.Text = "gridForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
