/*
 * Sets up a read-only base form for print views. Editing, inserting, deleting and grid preview are
 * switched off, while choosing which columns are visible stays on. The constructor that takes a
 * model moves the form manager into the PRINTED state. The form also builds a report manager whose
 * "REPDS" source points at an internal data set, plus a file report slot and an Excel export
 * filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export;

namespace Talnovio.PrintViewBaseForm
{
    /// <summary>
    /// Base for print-view forms: edit, insert and delete are always off, column visibility can be
    /// configured, and grid preview is off.
    /// </summary>
    public class ForPrintViewBaseForm : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
    {
        /// <summary>
        /// Public so that derived forms can replace its data sources and reports after this class's
        /// InitializeComponent has run, as PrintViewForm does.
        /// </summary>
        public ReportManager    reportManager;
        private DataSet reportDataSet;
        private FileReportSlot fileReportSlot1;
        private ExcelExportFilter excelExportFilter1;
        /// <summary>
        /// Owns the report manager, report slot and export filter created in InitializeComponent,
        /// so Dispose can release them together.
        /// </summary>
        private IContainer components= null;
        /// <summary>
        /// Builds the designer components only; no model is attached and the form manager's state
        /// is not changed.
        /// </summary>
        protected ForPrintViewBaseForm()
        {
            InitializeComponent();
        }

        public ForPrintViewBaseForm(Talnovio.DataModels.DataModel model, Talnovio.DataModels.FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            // Runs after the base constructor, so buttonsPanel and splitter already exist when
            // InitializeComponent suspends their layout.
            InitializeComponent();
            formManager.changeState(FormManagerStates.PRINTED);
             //нужно для того, чтобы формка не считала себя начальной (чтоб не влияло на результаты загрузок)
        }

        #region function overloading
        /// <summary>
        /// Returning false here and in the two overrides below keeps the view read-only.
        /// </summary>
        protected override bool canEditActionExecute()
        {
             return false;
        }
        protected override bool canDelActionExecuteForeEnabledButtons()
        {
            return false;
        }
        protected override bool canInsertActionExecute()
        {
            return false;
        }
        //конфигурация кнопки выбора видимых столбцов
        protected override bool canShowConfigColumnsVisibleBtn()
        {
            return true;
        }
        protected override bool canConfigColumnsVisible()
        {
            return true;
        }

        //кнопка и функция превью
        protected override bool canShowGridPreViewBtn()
        {
            return false;
        }
        protected override bool canExecuteGridPreView()
        {
            return false;
        }

       #endregion
        

        private void ForPrintViewBaseForm_Load(object sender, EventArgs e)
        {
            // Set on Load, after all constructors and designer code have run.
            printBtn.Text = "Печать";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the reporting components held by the container; base.Dispose then
                // releases the inherited controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// reportManager exposes reportDataSet under the name "REPDS"; reports built on this
        /// manager must use that same name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.Excel.ExcelExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.StringRegKey = "{REPORTING_REGISTRATION_KEY}";
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\QM\\FormP50.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            // 
            // ForPrintViewBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "ForPrintViewBaseForm";
            this.Text = "ForPrintViewBaseForm";
            this.Load += new System.EventHandler(this.ForPrintViewBaseForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
