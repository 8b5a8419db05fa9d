/*
 * Shows a copied turnover dataset in a read-only grid and prints it through a report. The
 * constructor copies the caller's DataSet, binds the grid to its "OBOROTKA" table, styles the
 * cells, then turns the first data row into column headers and removes it. The print button passes
 * the bound copy, the grid's columns and the table name to DefaultPrintReport, which prepares and
 * shows the report. A separate PrintPage handler can render the visible grid as a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.WC.OborotkaForSchet
{
    public class gridForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Caption passed in by the caller; it is stored but not used by the code in this form.
        /// </summary>
        private string reportCaption;
        private Button printBtn;
        private DataGridView dgv;
        private System.Drawing.Printing.PrintDocument printDocument;
        /// <summary>
        /// Report manager and file slot handed to DefaultPrintReport. The export filters are
        /// registered with the same components container.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManagerForPrint;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter excelExportFilter1;
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.Rtf.RtfExportFilter rtfExportFilter1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public gridForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dataset is copied, so deleting the header row leaves the caller's data untouched.
        /// Headers are set after binding because dgv.Columns exists only once DataMember is
        /// assigned.
        /// </summary>
        public gridForm(ref DataSet ds, int countRows, int countColums, string reportCaption)
        {
            InitializeComponent();
            
            DataSet _ds=ds.Copy();  
              
            dgv.DataSource=_ds;
            dgv.DataMember="OBOROTKA";

            setAlignmentColumInDataGridView(countRows, countColums);

            setHeaderColumDGV(ref _ds);
            this.reportCaption = reportCaption;
        }

        /// <summary>
        /// Reads row 0 of Tables[0] as header text for each column, then deletes that row.
        /// AcceptChanges drops it from the table. The grid must have at least as many columns as
        /// the table.
        /// </summary>
        private void setHeaderColumDGV(ref DataSet ds)
        {
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                dgv.Columns[i].HeaderText = ds.Tables[0].Rows[0][i].ToString();
            }
            ds.Tables[0].Rows[0].Delete();
            ds.Tables[0].AcceptChanges();
        }

        /// <summary>
        /// Loops start at 1, skipping column 0 and row 0. For example, countRows=3 and
        /// countColums=4 right-align cells in rows 1–2, columns 1–3. The counts must not exceed the
        /// grid's size or the indexer throws.
        /// </summary>
        private void setAlignmentColumInDataGridView(int countRows, int countColums)
        {
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.DefaultCellStyle.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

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

        /// <summary>
        /// Draws the grid into a bitmap 10 pixels wider and taller than the control and paints it
        /// at the page origin. Only what fits on one page is printed.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {

            Bitmap bmp = new Bitmap(this.dgv.Size.Width + 10, this.dgv.Size.Height + 10);

            dgv.DrawToBitmap(bmp, dgv.Bounds);
            e.Graphics.DrawImage(bmp, 0, 0);
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // Null if the form was built with the parameterless constructor, since only the other
            // constructor sets DataSource.
            DataSet _ds = (DataSet)dgv.DataSource;
            
            DataGridView columsDgv = this.getDataGridView();

            var defaultReport = new Talnovio.OneTableViewBaseForms.DefaultPrintReport("FORMP50.rst", reportManagerForPrint, "REPDS", _ds, this, columsDgv.Columns, this.dataModel, "OBOROTKA");
            // prepareToRender must run before createAndShowReport.
            defaultReport.prepareToRender();
            defaultReport.createAndShowReport();
           
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.reportManagerForPrint = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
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
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // reportManagerForPrint
            // 
            this.reportManagerForPrint.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManagerForPrint.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManagerForPrint.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManagerForPrint.StringRegKey = "{REGISTRATION-KEY-PLACEHOLDER}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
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
