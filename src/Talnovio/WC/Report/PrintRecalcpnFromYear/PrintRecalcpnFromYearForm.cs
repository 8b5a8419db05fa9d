/*
 * Shows a filter window with a year box and a department box and prints a report built by
 * PrintRecalcpnFromYearReport. createWindow builds the form only for its own report name, and the
 * constructor fills the year box from the date read from the CURDATECALCZP table. On each OK
 * click, doReportWork clears the shared filterModel, writes the box values and fixed flags into it
 * through bindingComponentToFilterModel, hands it to a fresh report object, and clears it again.
 * The report reads these filter entries by name, so the names written here and read there must
 * match.
 */
using System;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using System.Data;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;

namespace Talnovio.WC.Report.PrintRecalcpnFromYear
{
	public class PrintRecalcpnFromYearForm : ForOneTableViewFilterBaseForm
	{
		/// <summary>
		/// Replaced by a new instance in the constructor and on every doReportWork run.
		/// </summary>
		private PrintRecalcpnFromYearReport report;
		private System.Windows.Forms.TextBox depTxtBox;
		private System.Windows.Forms.Label depLbl;
		private System.Windows.Forms.TextBox yearTxtBox;
		private System.Windows.Forms.Label yearLbl;
		private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
		private System.Data.DataSet reportDataSet;
		private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// createWindow compares the requested report name with this value.
		/// </summary>
		public static string REPORTNAME = "REPORT_PRINT_RECALC_PN_FROM_YEAR";
		
		public PrintRecalcpnFromYearForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		
		public static ForOneTableViewFilterBaseForm createWindow (CreateReportWindowParam param) 
		{			
			// Any other report name gets null, so no window is built for it.
			if(param.reportName == REPORTNAME)
			{
				FilterModel fm  = null;
				
				fm = new PrintRecalcpnFromYearFilterModel();
				 
				return (new PrintRecalcpnFromYearForm(fm, (ManagerCoordinationSystem)param.managerCoordination,param.autorisationSys));
			}
			else
				return null;
		}
		
		public PrintRecalcpnFromYearForm (FilterModel fdm, 
		                                  ManagerCoordinationSystem mcs,
		                                  AutorisationSystem aSys)
			:base(fdm, mcs, aSys)
		{
			InitializeComponent();
			
			formManager 	= new FormManager(this);
			
			isOkBtnClicked = true;

			// This first binding runs before the year box is filled below, so it uses an empty
			// year; doReportWork clears and rebinds before printing.
			bindingComponentToFilterModel();
			
			string rstName = this.getReportFileNameFromSysTable("WAGETOTAL", "listNuFromConstantch.rst");
			
			
			report = new PrintRecalcpnFromYearReport(this.currentConnectionSystem(),
			                                         this.filterModel,
			                                         rstName,
			                                         this.reportManager,
			                                         "REPDS", 
			                                         this.reportDataSet,
			                                         this,
			                                         1);
			DateTime cd;
			// If the text does not parse, including the "0" returned when no row exists, cd stays
			// at DateTime.MinValue and the box shows year 1.
			DateTime.TryParse(getCurDateCalZP(), out cd);
			
			yearTxtBox.Text = cd.Year.ToString();
			

		}
		
		private string getCurDateCalZP()
		{
			string cd = "0";
			
			DataModel dm = this.getEmptyDataModelForTable("CURDATECALCZP");
			
			FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
			
			// Loads the CURDATECALCZP rows through an empty filter; only the first row's
			// DCURDATECALCZP value is used, as text.
			dm = this.getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
			
			DataSet ds	 = dm.getDataSource();
				
			foreach(DataRow r in ds.Tables["CURDATECALCZP"].Select())
			{
				cd = r["DCURDATECALCZP"].ToString();
				break;
			}
			
			if(cd=="0")
			{
				MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
			}
			
			return cd;
		}
		

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			doReportWork();
		}
		
		public override void doReportWork()
		{
			// bindingComponentToFilterModel only adds entries, so clearing first keeps entries
			// from an earlier run out of this one.
			clearFilter();
			
			base.doReportWork();
			
			bindingComponentToFilterModel();
			
			string rstName = string.Empty;
			
			rstName = getReportFileNameFromSysTable("WAGETOTAL", "listNuFromConstantch.rst");
			
			report = new PrintRecalcpnFromYearReport(this.currentConnectionSystem(),
			                                         this.filterModel,
			                                         rstName,
			                                         this.reportManager,
			                                         "REPDS", 
			                                         this.reportDataSet,
			                                         this,
			                                         1);
				report.setFilter(this.filterModel);			
				
				report.createAndShowReport();
				
				// Clearing after printing leaves the shared filterModel empty until the next run
				// binds it again.
				clearFilter();
		}
		
		public void clearFilter()
		{
			filterModel.Clear();
		}
		
		public override void bindingComponentToFilterModel()
		{
			base.bindingComponentToFilterModel();
			
			ColumValueFilterInfo column;
			
			DateTime curdatebeg;			
			DateTime curdateend;		
			
			// The period starts on 1 January of the year in the year box. A year that does not
			// parse leaves curdatebeg at DateTime.MinValue.
			DateTime.TryParse("01.01." + yearTxtBox.Text, out curdatebeg);
			
			// Dates are stored as short-date text in the current culture, matching the VARCHAR
			// column type.
			column = new ColumValueFilterInfo ("BEGDATE", "VARCHAR", 10);
			column.Value = curdatebeg.ToShortDateString();
			filterModel.Add(column);
			
			
			// This is the last day of the start month. From 1 January 2024 it gives 31 January
			// 2024.
			curdateend = curdatebeg.AddMonths(1).AddDays(-1);
			column = new ColumValueFilterInfo ("ENDDATE", "VARCHAR", 10);
			column.Value = curdateend.ToShortDateString();
			filterModel.Add(column);
			
			
			// ID_SNU, IS_PROCENT_OR_SUMA and IS_NOT_NULL_SUMA are always 0 here, so the report
			// reads procentvalue and also lists sotrudnik rows that have no matching constantch
			// record, with value 0.
			int rnu = 0;
			
			column = new ColumValueFilterInfo ("ID_SNU", "VARCHAR", 100);
			column.Value = rnu.ToString();
			filterModel.Add(column);
			
			int typecalc = 0;
			
			column = new ColumValueFilterInfo ("IS_PROCENT_OR_SUMA", "INTEGER", 0);
			column.Value = typecalc.ToString();
			filterModel.Add(column);
			
			int typearch = 0;
			
			column = new ColumValueFilterInfo ("IS_NOT_NULL_SUMA", "INTEGER", 0);
			column.Value = typearch.ToString();
			filterModel.Add(column);
			
			column = new ColumValueFilterInfo ("CODEDEP", "VARCHAR", 10);
			// The box starts as "*", which the report treats as every department.
			column.Value = depTxtBox.Text;
			filterModel.Add(column);

		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.yearLbl = new System.Windows.Forms.Label();
			this.yearTxtBox = new System.Windows.Forms.TextBox();
			this.depLbl = new System.Windows.Forms.Label();
			this.depTxtBox = new System.Windows.Forms.TextBox();
			this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.reportDataSet = new System.Data.DataSet();
			this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.buttonsPanel.SuspendLayout();
			this.workPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 116);
			// 
			// workPanel
			// 
			this.workPanel.Controls.Add(this.depTxtBox);
			this.workPanel.Controls.Add(this.depLbl);
			this.workPanel.Controls.Add(this.yearTxtBox);
			this.workPanel.Controls.Add(this.yearLbl);
			this.workPanel.Size = new System.Drawing.Size(832, 116);
			// 
			// okBtn
			// 
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// yearLbl
			// 
			this.yearLbl.AutoSize = true;
			this.yearLbl.Location = new System.Drawing.Point(16, 19);
			this.yearLbl.Name = "yearLbl";
			this.yearLbl.Size = new System.Drawing.Size(35, 18);
			this.yearLbl.TabIndex = 0;
			this.yearLbl.Text = "Год";
			// 
			// yearTxtBox
			// 
			this.yearTxtBox.Location = new System.Drawing.Point(66, 16);
			this.yearTxtBox.Name = "yearTxtBox";
			this.yearTxtBox.Size = new System.Drawing.Size(65, 24);
			this.yearTxtBox.TabIndex = 1;
			// 
			// depLbl
			// 
			this.depLbl.AutoSize = true;
			this.depLbl.Location = new System.Drawing.Point(218, 19);
			this.depLbl.Name = "depLbl";
			this.depLbl.Size = new System.Drawing.Size(119, 18);
			this.depLbl.TabIndex = 2;
			this.depLbl.Text = "Подразделение";
			// 
			// depTxtBox
			// 
			this.depTxtBox.Location = new System.Drawing.Point(341, 16);
			this.depTxtBox.Name = "depTxtBox";
			this.depTxtBox.Size = new System.Drawing.Size(76, 24);
			this.depTxtBox.TabIndex = 3;
			this.depTxtBox.Text = "*";
			// 
			// reportManager
			// 
			this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
			this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
			this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
			this.reportManager.StringRegKey = "{CZAADCAADGAADJAAAKAAB3AACGAACKAACNAACGAAB4AA}";
			// 
			// reportDataSet
			// 
			this.reportDataSet.DataSetName = "NewDataSet";
			// 
			// fileReportSlot1
			// 
			this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\ MO5Preview.rst";
			this.fileReportSlot1.ReportName = "";
			this.fileReportSlot1.StyleSheet = null;
			// 
			// PrintRecalcpnFromYearForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 184);
			this.Name = "PrintRecalcpnFromYearForm";
			this.Text = "Печать пересчета подоходного налога за год";
			this.buttonsPanel.ResumeLayout(false);
			this.workPanel.ResumeLayout(false);
			this.workPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
