/*
 * Hosts the wage program's menus, toolbar and MDI child windows. On load it signs the user in
 * against an administration database, then wires a working-database connection manager, an events
 * manager, a coordination system and an open/select helper, and puts the data version and
 * organisation details into the title. Almost every menu and toolbar handler passes either a table
 * name to the helper, which opens an editable child window, or a report code to the coordination
 * system. Program options live in OPTIONSPROG and go through getOptionValue and setOptionValue.
 * Database backup runs on the UI thread; backup-and-upload runs on a pool thread that reports
 * through the shared progress bar.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.ProgressBar;
using System.Threading;
using Talnovio.Updater.UpdateInspector;
using Scripting;


namespace MainWindow
{
	/// <summary>
	/// Main MDI window of the program. Every IOpenSelect member forwards to openSelectFunctions,
	/// which is assigned only in MainForm_Load after a successful sign-in. These members, and the
	/// menu handlers that use them, work only after that point.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form, IOpenSelect
	{
		private ProgressForm pForm;
		/// <summary>
		/// Created in the constructor with this form as owner. createCopyDB_sendZipFile_Click shows
		/// its progress form, and doCopyUpoadAction marks the single step complete on it from the
		/// worker thread.
		/// </summary>
		private Talnovio.ProgressBar.ProgressBar pb;
		
		/// <summary>
		/// Holds the last report window opened by openSelectedReportWindow.
		/// </summary>
		private IForOneTableViewFilterBaseForm formMessageForControl = null;



		/// <summary>
		/// The manager fields below are assigned in MainForm_Load and stay null if sign-in fails.
		/// </summary>
		private ManagerConnectionSystem managerConnectionSys;
		/// <summary>
		/// Every report request and the events-manager hookup go through this field, and
		/// CurrentManagerCoordinationSystem hands it out to other code.
		/// </summary>
		private IManagerCoordinationSystem managerCoordinationSys;
		/// <summary>
		/// Holds the signed-in user. Besides deciding sign-in, it supplies the program date shown
		/// in the window title and goes into every report parameter block built in this form.
		/// </summary>
		private AutorisationSystem autorisationSys;
		/// <summary>
		/// Built from the working-database manager after sign-in. It reaches the coordination
		/// system wrapped in a SendQueryParam and is also handed to the admin form and the XML
		/// export form.
		/// </summary>
		private ManagerEventsDbSystem managerEventsDbSys;
		/// <summary>
		/// Collects errors from connection and authorization calls. It is replaced with a new list
		/// after sign-in.
		/// </summary>
		private ArrayList error;
		private bool manyLettersFromDeclarant;
		private bool manyLettersFromJuridical;
		/// <summary>
		/// Assigned once in MainForm_Load. It is then passed by ref to
		/// getSingletonDataSetForWageCalc, which receives the variable itself and not only the
		/// object it points to.
		/// </summary>
		private IOpenSelect openSelectFunctions;
	    /// <summary>
	    /// Top menu bar. Its Items order in InitializeComponent fixes the order of the top-level
	    /// menus, with the '!' menu last.
	    /// </summary>
	    private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// Window-arrangement menu. The designer sets it invisible, so the cascade and tile
		/// handlers are reached only if that setting changes.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		/// <summary>
		/// Help menu. Besides the instruction document it holds a backup item, the
		/// backup-and-upload item, and admin and option items that the designer hides.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// Directories menu. Most of its items and submenus open an editable table window through
		/// openSelectedWindowAsChildToEdit.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem directoryMenuItem;
		/// <summary>
		/// Reports menu. Its items mix modal report windows from openSelectedReportWindow, reports
		/// created through createReport, and a few editable tables.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem reportSubMenuItem;
		private System.Windows.Forms.ToolStripMenuItem departmantsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem positionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem remitteeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hosoperationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem iconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
		/// <summary>
		/// Designer component container, released in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem SnuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detaiguidelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kategoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kekvToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripMenuItem typeworksotrudnikToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripMenuItem typepayToolStripMenuItem;
		
		
		
		private System.Windows.Forms.ToolStripMenuItem docToolStripMenuItem1;
		
		
		
		/// <summary>
		/// Toolbar under the menu. AutoSize is off, so it keeps a fixed 47-pixel height that fits
		/// the 44-pixel buttons.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip1;
		
		/// <summary>
		/// First toolbar button. Both its Click and CheckedChanged events go to
		/// newIncomingToolStripMenuItem_Click, which opens the employee table.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		
		/// <summary>
		/// The designer hides this toolbar button and attaches no Click handler to it.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		
		/// <summary>
		/// Right-aligned toolbar button, hidden in the designer. Its click goes through
		/// toolStripButton3_Click to CreateFormMessageForControl.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripMenuItem userspogToolStripMenuItem;
		/// <summary>
		/// The interval is set to 5000 ms in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer timerControlMessageOff;
		/// <summary>
		/// The interval is set to 10000 ms in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer timerControlMessageOn;
		
		
		
		
		
		
		/// <summary>
		/// Hidden '!' menu item. It opens REPORTTYPE through cellinfoToolStripMenuItem_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem reportTypeToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripMenuItem sourcefinanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SotrudnikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem системныеСправочникиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem сальдоToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FormP50toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FormP50V2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem WageCalcListsToolStripMenuItem;
		/// <summary>
		/// Import item in the '!' menu. It opens REPORT_IMPORTDBFROMCHIZH as a modal report window.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem importDBFromPrivinixToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem типыВыслугToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calcsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calcZPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem отчет1ДФToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stavkiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиПодохНалогаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиПенсионногоToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиСоцСтрахаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиБезработицыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nfzpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиНФЗПToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem видыСтавокНФЗПToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stavkiSocStandartСоцСтандартовToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиМаксимальноЗПДляОбложенияToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиСоцЛьготыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиМинЗПToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ставкиПрожитМинимумаToolStripMenuItem;
		/// <summary>
		/// Hidden item in the rates submenu. It opens PENTAX through
		/// typeresultToolStripMenuItem_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem pentaxToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem typeassuranceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem esvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TotalDepToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alimentiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem typealimtaxToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stavkaforpostToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mo5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem prepaymentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PreviewMO5предварительныйПросмотрToolStripMenuItem;
		/// <summary>
		/// Lists menu. Its items open editable list tables, and the print submenu holds one report.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem ListsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sotrforeditavansToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cashdocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem больничныйToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem отпускToolStripMenuItem;
		/// <summary>
		/// Administration submenu of the directories menu. It holds PROPS, the report and document
		/// type tables, and the special-service types.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem видРепортаДляКассовогоДокументаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem типПлатежногоДокументаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem видДокументаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem типСортировкиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem типЗначенияToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem документприказНаПостояннуюЧастьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem документприказНаРазовуюЧастьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem видРепортаДляКассовогоДокументаToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem типДокументаПриказовToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem типДокументаПриказовДляРазовойЧастиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem отчетПоТрудуToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem переходНаСледующийМесяцToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem выполнитьПереходToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oncechlistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem constantchlistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem privilegelistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tabelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spetsstazhToolStripMenuItem;
		/// <summary>
		/// Starts disabled. doEnabledButtons enables it from the FILLSOTR1 option, and a click
		/// opens REPORT_RECRUITMENT through toolStripButton4_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripButton qCreateSotrudnikFullForm;
		private System.Windows.Forms.ToolStripMenuItem NFZPToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem personiddocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportPersonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rankToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sotrudnikendworkToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem docalimonyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KategorySotrSumsToolStripMenuItem;
		/// <summary>
		/// '!' menu item that opens OPTIONSPROG, the same table getOptionValue reads the program
		/// options from.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem optionsprogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem зПОтчетОДоходахToolStripMenuItem;
		/// <summary>
		/// Backup item in the '!' menu. It shares tmenuItemCreateCopyDataBase_Click with the
		/// Help-menu item tmenuItemCreateCopyDataBase_.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem tmenuItemCreateCopyDataBase;
		private System.Windows.Forms.ToolStripMenuItem PnTaxUpperMaxStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EsvUppertoolStripMenuItem;
		/// <summary>
		/// Calculations-menu item wired to recalcProc_Click, which creates REPORT_PERCENT_RECOUNT.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem recalcProc;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem печатьСписковToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printListNUFromConstantchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recalcPNToolStripMenuItem;
		/// <summary>
		/// Reports submenu that groups paydSums and SldTotalSums. It has no Click handler of its
		/// own.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem paydReports;
		private System.Windows.Forms.ToolStripMenuItem paydSums;
		private System.Windows.Forms.ToolStripMenuItem SldTotalSums;
		private System.Windows.Forms.ToolStripMenuItem SchetToolStripMenuItem;
		/// <summary>
		/// Top-level menu hidden in the designer. It groups the balance tables, the balance reports
		/// and the account directories.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem оборотныйБалансToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem balancesaldoToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem balanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BalanceReports;
		private System.Windows.Forms.ToolStripMenuItem balanceInfo;
		private System.Windows.Forms.ToolStripMenuItem typeschetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calcBalanceSaldoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem curdatebalanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changecurdatedocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SpravkiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RepostForDeclaraciyaToolStripMenuItem;
		/// <summary>
		/// Top-level menu hidden in the designer. It groups the tax-invoice tables and the XML
		/// export of received invoices.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem NalogNakladStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OrganizationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem NalognakladToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tovarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VidNalogNakladToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RepostForDeclaraciya2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportOurNK_XmlToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem formaraschetaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viddogovorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem другиеРасчетыToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MediumProcFromPositionsSnuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem IndexZPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RecalcIndexsationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recalcPnReport;
		private System.Windows.Forms.ToolStripMenuItem pffexportTodbfMedoc;
		private System.Windows.Forms.ToolStripMenuItem Spravo4nikiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PlanSchetovToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VidSchetovToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HozoperationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KEKV_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KEKV_ANALIT_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ClassSchetovToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SchetFirstRangПорядкаToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem docsbalansToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem balancedoc2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem balancedocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oborotkaSchetToolStripMenuItem;
		/// <summary>
		/// Help-menu admin item, hidden in the designer. The visible copy is
		/// adminTBLToolStripMenuItem_ in the '!' menu, and both use
		/// adminTBLToolStripMenuItem_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem adminTBLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem propsToolStripMenuItem;
		/// <summary>
		/// Label in the bottom panel with the AppWorkspace background and three empty lines of
		/// text. It shares the panel with lnkUpd.
		/// </summary>
		private System.Windows.Forms.Label lblFon;
		private System.Windows.Forms.ToolStripMenuItem темыToolStripMenuItem;
		/// <summary>
		/// Hidden Help copy of the OPTIONSPROG item, wired to
		/// oPTIONSPROGToolStripMenuItem1_Click_1.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem oPTIONSPROGToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem видРепортаДляОтчетовToolStripMenuItem;
		/// <summary>
		/// Its designer text is the start of the line. MainForm_Load appends the version text and
		/// adds the Link whose LinkData is opened on click.
		/// </summary>
		private System.Windows.Forms.LinkLabel lnkUpd;
		private System.Windows.Forms.ToolStripMenuItem TarifsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem depToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sotrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HolidaysToolStripMenuItem;
		/// <summary>
		/// Starts disabled. doEnabledButtons enables it from the FILLSOTR2 option, and
		/// toolStripButton5_Click opens REPORT_QRECRUITMENT.
		/// </summary>
		private System.Windows.Forms.ToolStripButton qCreateKartkaSotrTSB;
		private System.Windows.Forms.ToolStripMenuItem businesstripToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recalcZpToolStripMenuItem;
		/// <summary>
		/// Panel docked at the bottom, 31 pixels high, in the AppWorkspace colour.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// Toolbar button hidden in the designer. It shares toolStripButton4_Click with
		/// qCreateSotrudnikFullForm.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		
		/// <summary>
		/// Visible admin item in the '!' menu. It opens AdminGeneratorForm through
		/// adminTBLToolStripMenuItem_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem adminTBLToolStripMenuItem_;
		/// <summary>
		/// '!' menu OPTIONSPROG item. It is wired to oPTIONSPROGToolStripMenuItem1_Click_1, not to
		/// the empty handler that carries its own name.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		/// <summary>
		/// Help-menu backup item, using the same handler as tmenuItemCreateCopyDataBase in the '!'
		/// menu.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem tmenuItemCreateCopyDataBase_;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		/// <summary>
		/// Help-menu item that starts the background copy-and-upload through
		/// createCopyDB_sendZipFile_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem createCopyDB_sendZipFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		/// <summary>
		/// InitializeComponent wires this item to changeCalcEsvBtnToolStripMenuItem_Click, which
		/// lets the user pick the contribution mode again.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem changeCalcEsvBtnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PersonInfoSotrudnikToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripMenuItem order_docToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
		private System.Windows.Forms.ToolStripMenuItem d030010DocToolStripMenuItem;
		/// <summary>
		/// Wired to RegLetterArchiving_Click, which creates REPORT_FOR_ARCHIVATOR through
		/// createReport.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem RegLetterArchiving;
		private System.Windows.Forms.ToolStripMenuItem PayrollCalculationReportXLSToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tarifgroupToolStripMenuItem;
		/// <summary>
		/// Reports-menu item for REPORT_MO5_XLS.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem mo5XLSToolStripMenuItem;
		/// <summary>
		/// Documents-menu item for REPORT_CREATE_CASHDOC.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem createCasfDocsToolStripMenuItem;

		/// <summary>
		/// User-facing text for the first social-contribution mode. For 2015 it keeps separate ФО
		/// and НФЗП rates, and from 2016 it applies ФО 0 and НФЗП 8,41 and 22.
		/// </summary>
		private string REGIM1_CALC_ESV_2015 = "У зв'язку з різними трактуваннями розрахунку ЄСВ за минулі періоди, коллектив 'Talnovio. Calc' надає ВАМ можливість самостійно вибрати режим його розрахунку!\r\nВ програмі встановлений наступний режим: за 2015 рік ставки ЄСВ - з ФО - 3,6; 6,1; 2,0. НФЗП - 8,41; 33,2, 36,3.     З 01.01.2016 - з ФО - 0, НФЗП - 8,41 та 22.";
		/// <summary>
		/// User-facing text for the second mode. The 2016 rates, ФО 0 and НФЗП 8,41 and 22, apply
		/// to 2015 as well.
		/// </summary>
		private string REGIM2_CALC_ESV_2015 = "У зв'язку з різними трактуваннями розрахунку ЄСВ за минулі періоди, коллектив 'Talnovio. Calc' надає ВАМ можливість самостійно вибрати режим його розрахунку!\r\nВ програмі встановлений наступний режим: за 2015 рік ставки ЄСВ - з ФО - 0. НФЗП - 8,41; 22.     З 01.01.2016 - з ФО - 0, НФЗП - 8,41 та 22.";

		/// <summary>
		/// Signature of the backup-and-upload work that is run asynchronously with BeginInvoke.
		/// </summary>
		private delegate void WorkFunctionDelegate();

		/// <summary>
		/// Windows Forms and the Scripting FileSystemObject COM object both need a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			// Must run before any control is created, so it stays ahead of new MainForm().
			Application.EnableVisualStyles();
			// With false, controls draw text through GDI TextRenderer. This has to be set before
			// the first window is created, so it stays ahead of the form constructor.
			Application.SetCompatibleTextRenderingDefault(false);
			// Blocks until MainForm closes. After a failed sign-in, MainForm_Load posts Close, and
			// that ends this call.
			Application.Run(new MainForm());
		}

		/// <summary>
		/// SetStyle changes only this form's own styles. The MdiClient and the child forms keep
		/// theirs.
		/// </summary>
		public void EnableDoubleBuffering()
		{
			// AllPaintingInWmPaint together with UserPaint and DoubleBuffer paints in one pass
			// into an off-screen buffer, which reduces flicker when MDI children are redrawn.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Pushes the changed style flags to the window so they take effect now, not only when
			// the handle is next recreated.
			this.UpdateStyles();
		}
       
        /// <summary>
        /// Builds the controls but opens no database connection. All database work starts in
        /// MainForm_Load, which the designer attaches to the Load event.
        /// </summary>
        public MainForm()
		{
			


			// The paint styles are set before the designer code runs. InitializeComponent also
			// sets DoubleBuffered.
			this.EnableDoubleBuffering();
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Progress bar owned by this form. It is shared with the background upload in
			// doCopyUpoadAction.
			pb = new Talnovio.ProgressBar.ProgressBar(this);

			// Sets the initial tiling mode. No child windows exist yet at this point.
			LayoutMdi(MdiLayout.TileHorizontal);

			// With IsMdiContainer set, an MdiClient control hosts the child windows and paints the
			// workspace. Only that control is recolored to the form's BackColor. The cast throws
			// for the menu, toolbar and panel, and those exceptions are ignored.
			foreach (Control ctl in this.Controls)
			{
				// Each control gets its own try, so a failed cast on one control does not stop the
				// loop.
				try
				{
					MdiClient ctlMDI = (MdiClient)ctl;
					// The designer sets the form's BackColor to White, so the MDI workspace
					// becomes white instead of the system workspace grey.
					ctlMDI.BackColor = this.BackColor;
				}
				catch (InvalidCastException exc)
				{
					// Catch and ignore the error if casting failed.
				}
			}
		}

        /// <summary>
        /// Null until MainForm_Load completes a successful sign-in.
        /// </summary>
        public IManagerCoordinationSystem CurrentManagerCoordinationSystem
        {
            get { return managerCoordinationSys; } 
        }

		/// <summary>
		/// Each IOpenSelect member returns or fills exactly what openSelectFunctions gives and adds
		/// no checks. A call before a successful sign-in therefore throws NullReferenceException.
		/// </summary>
		public SendQueryParam openSelectedWindowToEdit(string nameTable)
		{
            return openSelectFunctions.openSelectedWindowToEdit(nameTable);
            
		}

        /// <summary>
        /// Target of almost every directory handler below. Those handlers ignore the SendQueryParam
        /// it returns.
        /// </summary>
        public SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
		{
            return openSelectFunctions.openSelectedWindowAsChildToEdit(nameTable);
            
		}

		/// <summary>
		/// filterModel is passed by ref, so the helper can replace the caller's FilterModel object
		/// as well as change it.
		/// </summary>
		public SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
		{
            return openSelectFunctions.openSelectedWindowWithFilterModelToEdit(nameTable, ref filterModel);    
        }

        public SendQueryParam openSelectedWindow(string nameTable)
		{
            return openSelectFunctions.openSelectedWindow(nameTable);
		}
        
		/// <summary>
		/// getOptionValue, testToolStripMenuItem_Click and MainForm_Load read OPTIONSPROG, PNTAX,
		/// CURDATECALCZP and PROPS through this forwarder.
		/// </summary>
		public DataModel getDataModelForTable(string tableName)
		{
			return openSelectFunctions.getDataModelForTable(tableName);
		}

		public DataModel getDataModelForTableIgnorePreloadTables(string tableName)
		{
			return openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
		}

		public DataModel getEmptyDataModelForTable(string tableName)
		{
			return openSelectFunctions.getEmptyDataModelForTable(tableName);
		}

		/// <summary>
		/// The selected row id is passed as a string, the same way ids are carried elsewhere in
		/// this form.
		/// </summary>
		public DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable)
		{
			return openSelectFunctions.getDataModelWithDependedModelsForTable(tableName, dependedModels, selectedIdInMainTable);
		}
		/// <summary>
		/// mainDataModel is passed by ref, so the helper can swap the caller's model for another
		/// instance.
		/// </summary>
		public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable)
		{
			openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels, selectedIdInMainTable);
		}

		public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels)
		{
			openSelectFunctions.fillDependedDataModelsForDataModel(ref mainDataModel, dependedModels);
		}

		public SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
		{
			return openSelectFunctions.openSelectedWindowWithFilterModel(nameTable, ref filterModel);
		}

		public DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel)
		{
			return openSelectFunctions.getDataModelWithFilterModelForTable(tableName, ref filterModel);
		}

        /// <summary>
        /// Reads max(VERSION) from BASEVERSION as a string over a fresh connection. result is
        /// always set to true.
        /// </summary>
        private string getDataBaseVersion(out bool result)
        {
            // An out parameter must be assigned before the method returns, so the flag is set
            // first.
            result = true;
            string strBD_Version = string.Empty;
            // This local list hides the form's error field, so connection errors from this read
            // stay inside the call.
            ArrayList error = new ArrayList();
            // The parameter set stays empty because the query has no placeholders.
            Talnovio.DataModels.ParamValues parameters = new Talnovio.DataModels.ParamValues();
            FirebirdSql.Data.FirebirdClient.FbConnection connToReg = managerConnectionSys.getNewConnection(ref error);
            // max() over the whole table gives exactly one row, so only the highest stored version
            // is read even when older rows remain. An empty table gives NULL in that row.
            string getVersion = @"select max(VERSION) from BASEVERSION";
            string currentBdVersion;

            // The scalar comes back through the out string currentBdVersion.
            DataModel.configReaderForScalar(connToReg, getVersion, ref parameters, out currentBdVersion);

            strBD_Version = currentBdVersion;
            // Drops pooled Firebird connections so this read leaves no idle link to the database.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();

            return strBD_Version;
        }
        /// <summary>
        /// Same read as getDataBaseVersion, against DLLVERSION.
        /// </summary>
        private string getDLLVersion(out bool result)
        {
            result = true;
            string strBD_Version = string.Empty;
            ArrayList error = new ArrayList();
            Talnovio.DataModels.ParamValues parameters = new Talnovio.DataModels.ParamValues();
            FirebirdSql.Data.FirebirdClient.FbConnection connToReg = managerConnectionSys.getNewConnection(ref error);
            string getVersion = @"select max(VERSION) from DLLVERSION";
            string currentBdVersion;

            DataModel.configReaderForScalar(connToReg, getVersion, ref parameters, out currentBdVersion);

            strBD_Version = currentBdVersion;
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();

            return strBD_Version;
        }



        /// <summary>
        /// Runs once when the form loads. The window stays hidden while it signs the user in
        /// against the administration database and then builds the main connection, the events
        /// manager, the coordination system and the open/select helper, in that order. Each step
        /// needs the one before it, so reordering breaks the calls that follow. On a failed sign-in
        /// the form closes and every manager field stays null.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
			// Keeps the half-built window hidden while tables load. It is made visible again once
			// the title is set.
			Visible = false;
			
			//коннект к базе администрирования
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            // "ADM" selects the administration database. The main database connection is
            // configured separately after sign-in succeeds.
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
			// Created before the sign-in check. After success it is passed by ref to the preload
			// query, the coordination system and the open/select helper, so all of them share this
			// one instance.
			autorisationSys = new AutorisationSystem();

            // Authorization receives an already opened connection. Failure details are added to
            // the error list.
            if (autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), ref error))
			{
                // Separate manager for the working database. The administration manager
                // connAUTORIZ stays in use for the preload list and the foreign tables below.
                managerConnectionSys = new ManagerConnectionSystem();
                // Uses the default configuration, not a named database key such as ADM.
                ManagerConnectionSystem.ConfigManagerConnection(ref managerConnectionSys);
				// The error list is replaced after sign-in, so later calls start from an empty
				// list.
				error = new ArrayList();
				// Takes the working-database manager by ref, not the administration one.
				managerEventsDbSys = new ManagerEventsDbSystem(ref managerConnectionSys);

                //Определяем необхолимые для загрузки при первом вызове таблицы
                IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
                // The preload list is read through a coordination object bound to the
                // administration connection, because the main coordination system does not exist
                // yet.
                string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");

                // The coordination system takes the preload list in its constructor, so that list
                // has to be read first, through the administration connection. openSelectFunctions
                // is built from this object, and every getDataModelForTable call in this method
                // needs openSelectFunctions.
                managerCoordinationSys = new Talnovio.ManagerCoordination.ManagerCoordinationSystem(ref managerConnectionSys, ref autorisationSys, preloadTables);
				// Only managerEventsDb is set on this parameter block before it is handed to the
				// coordination system.
				SendQueryParam paramForManagerEvents = new SendQueryParam();
				paramForManagerEvents.managerEventsDb = managerEventsDbSys;
				
				// The events manager is attached before any window can be opened from the menus.
				managerCoordinationSys.setManagerEventsDb(paramForManagerEvents);

                // From this point every IOpenSelect member of the form works. Before this
                // assignment each of them would hit a null reference.
                openSelectFunctions = new DefaultIOpenSelectRelease(this, managerCoordinationSys, autorisationSys);

				//список таблиц не из основной базы
				string[] foreignTables = { "REGISTREDBD", "USERSPROG", "PRELOADTABLES" };
				//подключаем необходимые для этого модуля таблицы
				managerCoordinationSys.loadForeignTables(ref connAUTORIZ, ref autorisationSys, ref foreignTables);
                // Must run after openSelectFunctions is assigned, because it receives it by
                // reference. It also runs after the foreign tables REGISTREDBD, USERSPROG and
                // PRELOADTABLES are attached from the administration database, which lets windows
                // such as the USERSPROG directory open them like main tables.
                managerCoordinationSys.getSingletonDataSetForWageCalc(ref openSelectFunctions);

                // Drops pooled connections left over from the loading steps above.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
				#region ВЕРСИЯ программы

                //Забираем версию программы
                string VERSION_PROG = "0";
                // Filled through out by the version readers below.
                bool result;
                ArrayList erroR = new ArrayList();
                // This connection is used only for the BASEVERSION existence check.
                FirebirdSql.Data.FirebirdClient.FbConnection vPR_connect = managerConnectionSys.getNewConnection(ref erroR);
                // VERSION_PROG stays "0" when BASEVERSION is absent. The title then reads "Версiя
                // 3.0.0", and the Inspector receives "0".
                if (DataModel.isExistsTable(vPR_connect, "BASEVERSION"))
                {
                    // Pooled connections are dropped before getDataBaseVersion opens a connection
                    // of its own.
                    FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();

                    //Процедура получения актуальной версии из БД относительно данного приложения
                    VERSION_PROG = getDataBaseVersion(out result);

                   

                }

                // Runs on both branches, so the DLLVERSION check starts without pooled
                // connections.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();

                //вызываем новое подключение
                ArrayList errorr = new ArrayList();
                // The second existence check takes another connection from the working-database
                // manager.
                FirebirdSql.Data.FirebirdClient.FbConnection connn = managerConnectionSys.getNewConnection(ref errorr);
                if (DataModel.isExistsTable(connn, "DLLVERSION"))
                {
                    FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();

                    // The DLL version is read here, but only VERSION_PROG reaches the title, the
                    // update link and the Inspector.
                    getDLLVersion(out result);

                }
				#endregion


                //Получаем реквизиты организации
                string orgName = string.Empty;
                // All three values start empty. They are overwritten either in the try block or
                // together in the catch.
                string EDRPOU = string.Empty;
                string curDate = string.Empty;

                // If either lookup throws, all three values fall back together. A valid period is
                // also replaced by the fallback when only PROPS fails. An empty table or a DBNull
                // period both end up here, because the DateTime cast throws.
                try
                {
                    // Read through the open/select helper assigned above, so this lookup cannot
                    // move ahead of that assignment.
                    DataModel propsDm = getDataModelForTable("CURDATECALCZP");
                    // Only the first row of CURDATECALCZP is used. Any further rows are ignored.
                    System.DateTime currDate = (System.DateTime)propsDm.getRow(0)["DCURDATECALCZP"];
                    // Formats the period as two-digit month, a dot, then the year. For example,
                    // March 2016 gives "03.2016".
                    curDate = currDate.Month.ToString("00") + "." + currDate.Year.ToString();

                    // Only the first PROPS row supplies the organisation name and code.
                    DataModel dmOrg = getDataModelForTable("PROPS");
                    // DBNull.ToString() returns an empty string. A null NAMEORG or EDRPOU
                    // therefore shows as blank rather than taking the fallback values set in the
                    // catch block.
                    orgName = dmOrg.getRow(0)["NAMEORG"].ToString();
                    EDRPOU = dmOrg.getRow(0)["EDRPOU"].ToString();
                }
                catch (Exception ex)
                {
                    // These texts go straight into the window title. The EDRPOU value "0" later
                    // becomes the Inspector's OKPO.
                    curDate = "неизвестный период";
                    orgName = @" Таблица Характеристик организации не заполнена";
                    EDRPOU = "0";
                }

                
				// Reads OPTIONSPROG through openSelectFunctions, so it must stay after the
				// coordination setup.
				doEnabledButtons();

				// The version is appended after "3.0.". A stored version of "57" shows as
				// "3.0.57".
				this.Text = "Talnovio.Облік: Заробiтна плата. Версiя 3.0." + VERSION_PROG +". Розрахунок за "+ curDate+ "          на дату: " + autorisationSys.getCurProgDate().ToLongDateString() + " база " + orgName;
				
                //Обновление программы
                lnkUpd.Text += " 3.0." + VERSION_PROG + ". Оновлення програми:  http://updates.example/ ";
                // LinkData carries the address that lnkUpd_LinkClicked hands to Process.Start. The
                // visible text is set separately on the label.
                LinkLabel.Link link = new LinkLabel.Link();
                link.LinkData = "http://updates.example/ ";
                lnkUpd.Links.Add(link); 

				// Shown only after the title, the update link and the button states are set.
				Visible = true;


                //Инспектор ведения совместимости версий программы и БД 
                Inspector inspector = new Inspector(VERSION_PROG);
                // Stored on the connection manager. Both backup handlers and doCopyUpoadAction
                // fetch the Inspector from there later.
                this.managerConnectionSys.Inspector = inspector;
                // The organisation name and code come from PROPS, or from the catch fallbacks when
                // that lookup failed.
                this.managerConnectionSys.Inspector .NAME_ORG = orgName;
                this.managerConnectionSys.Inspector.OKPO = EDRPOU;

                #region 1.Проверяем параметр вычисления ЕСВ
                // Only the exact strings "YES" and "NO" count as a chosen mode. An empty value
                // from a missing row, or any other spelling, opens the selection dialog on every
                // start until a valid value is stored.
                string ISCALCESV2015AFTER2016 = getOptionValue(@"ISCALCESV2015AFTER2016");

                if (!(ISCALCESV2015AFTER2016 == "YES" || ISCALCESV2015AFTER2016 == "NO"))
                {

                    //1.1 Новый параметр для расчета ЕСВ за 2015 и после 2016 года
                    ChangeCalcEsvForm fCES = new ChangeCalcEsvForm(0);

                    // Only DialogResult.Yes stores "YES". No, Cancel or closing the dialog all
                    // store "NO".
                    if (fCES.ShowDialog(this) == DialogResult.Yes)//calc with old calc esv
                    {
                        setOptionValue(@"ISCALCESV2015AFTER2016", "YES");
                    }
                    else//calc with new 
                    {
                        setOptionValue(@"ISCALCESV2015AFTER2016", "NO");
                    }
                }
                else if (ISCALCESV2015AFTER2016 == "NO")
                {
                    // Leaves Load early when the stored mode is "NO". Any code added after this
                    // region will then run only for "YES" or a freshly chosen mode.
                    return;
                }
                #endregion
  


            }
			else 
			{
				// Closing the main form ends Application.Run, so the program exits. The close is
				// posted to run after Load returns, because Mono's Application.Run still shows the
				// form after Load and a form closed inside Load is already disposed there.
				MessageBox.Show("Не виконана авторизація!!!","_______Авторизація_______");
				BeginInvoke(new MethodInvoker(Close));
			}
            

        }

        /// <summary>
        /// Returns the value of the first OPTIONSPROG row with this name. Later duplicates are
        /// ignored. The result is an empty string when the table model is null or no row matches.
        /// </summary>
        private string getOptionValue(string nameOption)
        {
            string valueOption = string.Empty;
            // OPTIONSPROG is fetched through the open/select helper, so this method works only
            // after a completed sign-in.
            DataModel modelOptions = getDataModelForTable("OPTIONSPROG");
            if (modelOptions != null)
            {
                // The option name is matched in NAMEOPTIONSPROG as a VARCHAR value.
                DataRow rOption = modelOptions.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
                if (rOption != null)
                {
                    // A NULL VALUEOPTIONSPROG gives an empty string through DBNull.ToString. That
                    // is the same result as a missing option.
                    valueOption = rOption["VALUEOPTIONSPROG"].ToString();
                }
            }

            return valueOption;
        }
        /// <summary>
        /// Same lookup, but it also returns the row id. The id is "-1" when the option is not
        /// found.
        /// </summary>
        private string getOptionValue(string nameOption, out string id_options_value)
        {
            string valueOption = string.Empty;
            // Preset so that a missing option reports "-1", the value setOptionValue tests to
            // decide on an insert.
            id_options_value = "-1";

            DataModel modelOptions = getDataModelForTable("OPTIONSPROG");
            if (modelOptions != null)
            {
                DataRow rOption = modelOptions.findFirstRow("NAMEOPTIONSPROG", nameOption, "VARCHAR");
                if (rOption != null)
                {
                    valueOption = rOption["VALUEOPTIONSPROG"].ToString();
                    // The id is returned as text, for example "12", and setOptionValue later binds
                    // it as an INTEGER parameter.
                    id_options_value = rOption["ID_OPTIONSPROG"].ToString();
                }
            }

            return valueOption;
        }

        /// <summary>
        /// Finds the row id by option name, then updates that row by id in its own transaction. The
        /// change is committed only when executeModifySql reports success. When no row has this
        /// name the id is "-1", and a new row with this name and value is inserted instead.
        /// </summary>
        private void setOptionValue(string nameOption, string optionValue)
        {
            string id_options_prog = string.Empty;
            // Only the id is used here. "-1" means no row with this name exists yet.
            string curVal = getOptionValue(nameOption, out id_options_prog);
            ParamValues parameters = new ParamValues();

            // The id is passed as INTEGER even though it is carried as a string. "-1" is what the
            // lookup returns when the option is missing.
            ParamValueInfo pInfo = new ParamValueInfo("INTEGER", 0, id_options_prog);
            // Exactly one of the name or the id goes into the parameter set, matching the
            // placeholders of the statement chosen below. For example, when ISCALCESV2015AFTER2016
            // is absent, the id is "-1", so the insert runs with that name and the chosen value.
            if (id_options_prog == "-1")
            {
                parameters.Add("NAMEOPTIONSPROG", new ParamValueInfo("VARCHAR", 0, nameOption));
            }
            else
            {
                parameters.Add("ID_OPTIONSPROG", pInfo);
            }
            // The value parameter is shared by the update and the insert.
            ParamValueInfo pValue = new ParamValueInfo("VARCHAR", 0, optionValue);
            parameters.Add("VALUEOPTIONSPROG", pValue);
            // Local error list for this write. It hides the form's error field.
            ArrayList error = new ArrayList();
            FirebirdSql.Data.FirebirdClient.FbConnection connection = new FirebirdSql.Data.FirebirdClient.FbConnection();
            connection = managerConnectionSys.getNewConnection(ref error);
            // The update is keyed by id, so only the row found above changes, even when a later
            // row has the same name.
            string strToOracle = @" update OPTIONSPROG set VALUEOPTIONSPROG = @VALUEOPTIONSPROG where ID_OPTIONSPROG = @ID_OPTIONSPROG ";
            if (id_options_prog == "-1")
            {
                // The insert supplies only the name and the value. The id parameter pInfo is not
                // added on this path.
                strToOracle = @" insert into OPTIONSPROG (NAMEOPTIONSPROG, VALUEOPTIONSPROG) values (@NAMEOPTIONSPROG, @VALUEOPTIONSPROG) ";
            }


            // getNewConnection returns an unopened connection here, unlike getNewOpenConnection
            // used for sign-in. A transaction can only begin on an open connection.
            connection.Open();
            // Whichever statement was chosen runs inside this one transaction.
            FirebirdSql.Data.FirebirdClient.FbTransaction transaction = connection.BeginTransaction();
            // Connection and transaction are passed by ref, together with the SQL text and the
            // parameter set.
            if (DataModel.executeModifySql(ref connection, ref transaction, strToOracle.ToString(), ref parameters))
            {
                transaction.Commit();
            }
            // The connection is closed on both paths, whether or not the commit ran.
            connection.Close();
            // Removes this connection's pool entry so the pooled link to the database is not kept
            // after the update.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(connection);

        }

        /// <summary>
        /// Each quick-create button is enabled only when its option value contains "YES". The match
        /// is case-sensitive, so "yes" or a missing option leaves the button disabled. Both buttons
        /// start disabled in the designer.
        /// </summary>
        private void doEnabledButtons()

        {
            // FILLSOTR1 controls the full recruitment button and FILLSOTR2 the quick employee-card
            // button.
            string optionSotr1 = getOptionValue("FILLSOTR1");
            string optionSotr2 = getOptionValue("FILLSOTR2");

            // Contains, not equality: "YES", "YES " and "NOT YES" all enable the button, while an
            // empty value leaves it disabled.
            if (optionSotr1.Contains("YES"))
            {
                qCreateSotrudnikFullForm.Enabled = true;
            }
            else
            {
                qCreateSotrudnikFullForm.Enabled = false;
            }

            if (optionSotr2.Contains("YES"))
            {
                qCreateKartkaSotrTSB.Enabled = true;
            }
            else
            {
                qCreateKartkaSotrTSB.Enabled = false;
            }

        }

        /// <summary>
        /// Opens a report window modally. Focus is called only after the dialog closes. A null
        /// window means the coordination system has no report with this code.
        /// </summary>
        public void openSelectedReportWindow(string codeReport)
        {
			// Parameter block that names the report and carries the systems the report window
			// needs.
			CreateReportWindowParam createReportWindowParam = new CreateReportWindowParam();
            
			createReportWindowParam.autorisationSys = autorisationSys;
			createReportWindowParam.managerCoordination = managerCoordinationSys;
			// codeReport is a report code such as REPORT_CALCZP, not a table name.
			createReportWindowParam.reportName = codeReport;

			// The field keeps a reference to the last report window after it closes.
			formMessageForControl = managerCoordinationSys.createReportWindow(createReportWindowParam);

            // ShowDialog blocks until the report window closes, so the main menus stay inactive
            // meanwhile.
            if (formMessageForControl != null)
			{
                ((Form)formMessageForControl).ShowDialog();
                ((Form)formMessageForControl).Focus();
			}
			else
			{
				MessageBox.Show("Отчет отсутствует!");
			}
        }

        /// <summary>
        /// Frees cached memory first, then lets the coordination system create and show the report.
        /// Unlike openSelectedReportWindow, this method shows no message when the report is absent.
        /// </summary>
        public void openSelectedReportWindowAsChild(string codeReport)
        {
            DataModel.tryFreeMemory();

            CreateReportWindowParam createReportWindowParam = new CreateReportWindowParam();
			createReportWindowParam.autorisationSys = autorisationSys;
			createReportWindowParam.managerCoordination = managerCoordinationSys;
			createReportWindowParam.reportName = codeReport;

			// createReport returns nothing, so this method cannot tell the user that a report is
			// missing.
			managerCoordinationSys.createReport(createReportWindowParam);
        }


        /// <summary>
        /// Each directory handler opens an editable MDI child for the named table. The string must
        /// match a table name known to the coordination system. Several menus open the same table,
        /// for example SOTRUDNIK, KEKV, SCHET and HOSOPERATIONS.
        /// </summary>
        private void typereferenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to kategoryToolStripMenuItem in the additional-directories submenu. The method
            // name does not match the table it opens.
            openSelectedWindowAsChildToEdit("KATEGORY");
                
		}

		private void departmantsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to departmantsToolStripMenuItem, the first item of the directories menu.
            openSelectedWindowAsChildToEdit("DEPARTMANTS");
		}

		private void executerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to positionsToolStripMenuItem, despite the method name.
            openSelectedWindowAsChildToEdit("POSITIONS");
		  
		}

		private void regionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to graphToolStripMenuItem, the working-time norms item.
            openSelectedWindowAsChildToEdit("GRAPH");
		}

		private void typesourceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("TYPESOURCE");
		}

		private void declarantToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to remitteeToolStripMenuItem, despite the method name.
            openSelectedWindowAsChildToEdit("REMITTEE");
		}

		private void revisorsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to hosoperationsToolStripMenuItem. HozoperationsToolStripMenuItem_Click opens
            // the same table from the hidden balance menu.
            openSelectedWindowAsChildToEdit("HOSOPERATIONS");
		}

		private void typemotiveToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to typepayToolStripMenuItem in the additional-directories submenu.
            openSelectedWindowAsChildToEdit("TYPEPAY");
		}

		private void typeperiodToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to typeworksotrudnikToolStripMenuItem in the additional-directories submenu.
            openSelectedWindowAsChildToEdit("TYPEWORKSOTRUDNIK");
		}

		private void typerepeatedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to typeassuranceToolStripMenuItem in the additional-directories submenu.
            openSelectedWindowAsChildToEdit("TYPEASSURANCE");
		}

		private void typeresultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to pentaxToolStripMenuItem, which the designer hides.
            openSelectedWindowAsChildToEdit("PENTAX");
		}

		private void typewarningToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to kekvToolStripMenuItem. KEKV_ToolStripMenuItem_Click opens the same table
            // from the hidden balance directories.
            openSelectedWindowAsChildToEdit("KEKV");
		}

		/// <summary>
		/// LayoutMdi arranges only MDI child windows. The menu and toolbar are not affected.
		/// </summary>
		private void CASCADE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Cascade and the tiling modes below are items of the window menu, which the designer
			// hides.
			LayoutMdi(MdiLayout.Cascade);
		}

		private void ICON_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// ArrangeIcons lines up only the minimized child windows.
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void VERTICAL_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void HORIZONTAL_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		/// <summary>
		/// Closing the main form ends Application.Run.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Toolbar button 1 wires both Click and CheckedChanged to this handler. CheckOnClick is
		/// not set, so a plain click raises only Click.
		/// </summary>
		private void newIncomingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens the same table as SotrudnikToolStripMenuItem_Click. A CheckedChanged raised
			// from code would open it as well.
			openSelectedWindowAsChildToEdit("SOTRUDNIK");
		}

		private void organizationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to SnuToolStripMenuItem in the directories menu, despite the method name.
            openSelectedWindowAsChildToEdit("SNU");
		}

		private void userspogToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // USERSPROG is in the administration database. It opens here only because
            // MainForm_Load attaches it as a foreign table.
            openSelectedWindowAsChildToEdit("USERSPROG");
		}

		private void äàíåòToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("REPORTS");
        }

		private void cellinfoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to reportTypeToolStripMenuItem in the '!' menu, which the designer hides.
            openSelectedWindowAsChildToEdit("REPORTTYPE");
		}

		

		/// <summary>
		/// Opens the instruction document located next to the executable with its associated
		/// program. Nothing happens when the file is missing.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The existence check uses the COM FileSystemObject rather than File.Exists.
			Scripting.FileSystemObject fileSysObj = new Scripting.FileSystemObjectClass();
			FileInfo appInfo = new FileInfo(Application.ExecutablePath);
			// The document name is fixed, and the file must sit in the same folder as the
			// executable.
			string pathToFile = Path.Combine(appInfo.DirectoryName, "instruction_talnovio.doc");
			if (fileSysObj.FileExists(pathToFile))
			{
				// Mono's shell open of a document fails ("Access denied"): there the desktop's
				// opener xdg-open is started with the file.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					Process.Start("xdg-open", "\"" + pathToFile + "\"");
				else
					Process.Start(pathToFile);
			}
		}

		private void sourcefinanceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to sourcefinanceToolStripMenuItem in the directories menu.
            openSelectedWindowAsChildToEdit("SOURCEFINANCE");
		}

		private void SotrudnikToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Same table the first toolbar button opens.
            openSelectedWindowAsChildToEdit("SOTRUDNIK");
		}

		private void PNTAX_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the income-tax rates item in the social-rates submenu.
            openSelectedWindowAsChildToEdit("PNTAX");
		}

		private void PROGITMIN_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the subsistence-minimum item in the social-standards submenu.
            openSelectedWindowAsChildToEdit("PROGITMIN");
		}

		private void MINZP_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the minimum-wage item in the social-standards submenu.
            openSelectedWindowAsChildToEdit("MINZP");
		}

		private void SOCL_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the social-benefit rates item in the social-standards submenu.
            openSelectedWindowAsChildToEdit("SOCL");
		}

		private void MAXZP_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the maximum-wage item in the social-standards submenu.
            openSelectedWindowAsChildToEdit("MAXZP");
		}

		private void TYPENFZP_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the НФЗП rate-types item.
            openSelectedWindowAsChildToEdit("TYPENFZP");
		}

		private void STAVKANFZP_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the НФЗП rates item.
            openSelectedWindowAsChildToEdit("STAVKANFZP");
		}

		private void OUTWORKTAX_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the unemployment rates item, which the designer hides.
            openSelectedWindowAsChildToEdit("OUTWORKTAX");
		}

		private void SOCIALTAX_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the social-insurance rates item, which the designer hides.
            openSelectedWindowAsChildToEdit("SOCIALTAX");
		}

		private void PENSIONTAX_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the pension rates item, which the designer hides.
            openSelectedWindowAsChildToEdit("PENSIONTAX");
		}

		/// <summary>
		/// Shows the stavka of the earliest PNTAX row dated in 2008, or a warning when no such row
		/// exists.
		/// </summary>
		private void testToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
			// PNTAX is loaded through the helper. The date filter below runs on the in-memory
			// DataTable, not in SQL.
			DataModel mPenTax = getDataModelForTable("PNTAX");

			// Rows are sorted by BDATE in ascending order, so index 0 is the earliest matching
			// row. The two date literals are parsed by the DataTable expression rules.
			DataRow[] selectedReports = mPenTax.getDataSource().Tables[mPenTax.TableName].Select("BDATE >= '01.01.2008' and BDATE<='31.12.2008'", "BDATE ASC");
			
			if (selectedReports.Length > 0)
			{
				MessageBox.Show(selectedReports[0]["stavka"].ToString());
			}
			else
				MessageBox.Show("Проверьте справочник подоходного налога!");

			
		}

		private void tabelToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to tabelToolStripMenuItem in the lists menu.
            openSelectedWindowAsChildToEdit("TABELHH");
		}

		private void SICKLIST_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the sick-leave journal item in the documents menu.
            openSelectedWindowAsChildToEdit("SICKLIST");
		}

		private void ONLEAVE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the leave journal item in the documents menu.
            openSelectedWindowAsChildToEdit("ONLEAVE");
		}

		private void CASHDOCREPFILE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the document report-type item in the administration submenu.
            openSelectedWindowAsChildToEdit("CASHDOCREPFILE");
		}

		private void TYPECASHDOC_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the payment-document type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPECASHDOC");
		}

		private void TYPESORTFORSOTRUDNIK_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the sort-type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPESORTFORSOTRUDNIK");
		}

		private void ïëToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("CASHDOC");
		}

		private void TYPEDOC_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the document-type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPEDOC");
		}

		private void TYPEVALUE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the value-type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPEVALUE");
		}

		private void DOCREPFILE_ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
            // Wired to the cash-document report-type item in the administration submenu.
            openSelectedWindowAsChildToEdit("DOCREPFILE");
		}

		private void TYPEORDERDOC_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the order-document type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPEORDERDOC");
		}

		private void TYPEORDERDOCFORONCE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the one-time order-document type item in the administration submenu.
            openSelectedWindowAsChildToEdit("TYPEORDERDOCFORONCE");
		}

		private void SALDO_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to сальдоToolStripMenuItem in the directories menu.
            openSelectedWindowAsChildToEdit("SALDO");
		}

		private void ORDERDOCFORCONST_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the permanent-accrual orders item in the documents menu.
            openSelectedWindowAsChildToEdit("ORDERDOCFORCONST");
		}

		private void ORDERDOCFORONCE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the one-time accrual orders item in the documents menu.
            openSelectedWindowAsChildToEdit("ORDERDOCFORONCE");
		}

		private void FormP50toolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Modal: ShowDialog holds the menus until the report closes, unlike the second form of
            // the report handled next.
            openSelectedReportWindow("REPORT_FORMP50");
		}

		private void FormP50V2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Created through createReport after cached memory is freed. No message appears if the
            // report code is unknown.
            openSelectedReportWindowAsChild("REPORT_FORMP50_V_2");
        }

		private void WageCalcListsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			openSelectedReportWindowAsChild("REPORT_WAGECALCLIST");
        }

		private void importDBFromPrivinixToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // The import report opens modally.
            openSelectedReportWindow("REPORT_IMPORTDBFROMCHIZH");
        }

		private void TYPEEXPERIENCE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to типыВыслугToolStripMenuItem in the directories menu.
            openSelectedWindowAsChildToEdit("TYPEEXPERIENCE");
		}

		private void calcZPToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // The wage calculation opens modally, so nothing else can be used until it closes.
            openSelectedReportWindow("REPORT_CALCZP");
		}

        /// <summary>
        /// Opens REPORT_PERCENT_RECOUNT directly, without freeing memory first.
        /// </summary>
        private void REPORT_PERCENT_RECOUNT_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateReportWindowParam createReportWindowParam = new CreateReportWindowParam();

            createReportWindowParam.autorisationSys = autorisationSys;
            createReportWindowParam.managerCoordination = managerCoordinationSys;
            // Uses the same report code as recalcProc_Click.
            createReportWindowParam.reportName = "REPORT_PERCENT_RECOUNT";

            managerCoordinationSys.createReport(createReportWindowParam);
        }

		private void DFMASTER_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the 1ДФ item in the reports menu, although it opens the DFMASTER table
            // rather than a report window.
            openSelectedWindowAsChildToEdit("DFMASTER");
			
		}

		private void esvToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // ESVTAX is the table behind the ЄСВ rates item.
            openSelectedWindowAsChildToEdit("ESVTAX");

		}

		private void TotalDepToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the department summary item in the reports menu.
            openSelectedReportWindowAsChild("REPORT_WAGECALC_TOTAL_DEP");

		}

		private void typealimtaxToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the enforcement-document accrual types item.
            openSelectedWindowAsChildToEdit("TYPEALIMTAX");

		}

       private void stavkaforpostToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the enforcement-document rates item.
            openSelectedWindowAsChildToEdit("STAVKAFORPOST");
		}

		private void mo5ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the МО 5 item in the documents menu.
            openSelectedWindowAsChildToEdit("MO5");
		}

		private void prepaymentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the advance item in the documents menu.
            openSelectedWindowAsChildToEdit("PREPAYMENT");

		}

		private void REPORT_SOURCEFIN_MO_5_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the МО 5 report item, despite the menu field's Cyrillic suffix.
            openSelectedReportWindowAsChild("REPORT_SOURCEFIN_MO_5");
		}

		private void sotrforeditavansToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the advance-editing item at the top of the lists menu.
            openSelectedWindowAsChildToEdit("SOTRFOREDITAVANS");
		}

		private void cashdocToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to cashdocToolStripMenuItem. ïëToolStripMenuItem_Click opens the same CASHDOC
            // table.
            openSelectedWindowAsChildToEdit("CASHDOC");
		}

		private void oncechlistToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the one-time part list item in the lists menu.
            openSelectedWindowAsChildToEdit("ONCECHLIST");
		}

		private void constantchlistToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the permanent part list item in the lists menu.
            openSelectedWindowAsChildToEdit("CONSTANTCHLIST");
		}

		private void privilegelistToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the social benefit list item in the lists menu.
            openSelectedWindowAsChildToEdit("PRIVILEGELIST");
		}

		private void spetsstazhToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the special-service types item in the administration submenu.
            openSelectedWindowAsChildToEdit("SPETSSTAZH");
		}

		/// <summary>
		/// Wired to the qCreateSotrudnikFullForm toolbar button, which FILLSOTR1 enables.
		/// </summary>
		private void toolStripButton4_Click(object sender, System.EventArgs e)
		{
            // Also runs for the hidden toolStripButton4, which shares this handler.
            openSelectedReportWindowAsChild("REPORT_RECRUITMENT");
		}

		private void toolStripButton3_Click(object sender, System.EventArgs e)
		{
			// Wired to the hidden, right-aligned toolStripButton3.
			CreateFormMessageForControl();
		}

		/// <summary>
		/// Созадет форму со списком писем на контроле.
		/// </summary>
		private void CreateFormMessageForControl()
		{
			// Same parameter pattern as openSelectedReportWindow, with a fixed report code.
			CreateReportWindowParam cretatedWindowParam = new CreateReportWindowParam();
			cretatedWindowParam.autorisationSys = this.autorisationSys;
			cretatedWindowParam.managerCoordination = managerCoordinationSys;
			cretatedWindowParam.reportName = "REPORT_LIST_CONTROL_FIZ_LIC";
			// Overwrites the field that openSelectedReportWindow also sets.
			formMessageForControl = managerCoordinationSys.createReportWindow(cretatedWindowParam);
			if (formMessageForControl != null)
			{
				((Form)formMessageForControl).ShowDialog();
				((Control)formMessageForControl).Focus();
			}
			else MessageBox.Show("Отчет отсутствует!");
		}

		/// <summary>
		/// Frees cached model memory before the export form loads the invoices it writes to XML.
		/// </summary>
		private void exportOurNK_XmlToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DataModel.tryFreeMemory();
			// CreatedWindowParam is a different block from CreateReportWindowParam and also
			// carries the events manager.
			CreatedWindowParam cretatedWindowParam = new CreatedWindowParam();

			cretatedWindowParam.autorisationSys = this.autorisationSys;
			cretatedWindowParam.managerEventsDb = this.managerEventsDbSys;
			cretatedWindowParam.manCoordSys = this.managerCoordinationSys;

			Talnovio.WC.Nalognaklad.ExportToXMLOurNalognakladForm LetterStatusForm = new Talnovio.WC.Nalognaklad.ExportToXMLOurNalognakladForm(cretatedWindowParam,
				"Параметры выгрузки", "");
			// Modal, so this handler returns only after the export window closes.
			LetterStatusForm.ShowDialog();
		}

		/// <summary>
		/// Parent item of the two fund summaries. Clicking the parent does nothing; its child items
		/// open REPORT_NFZP and REPORT_NFZP2.
		/// </summary>
		private void NFZPToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{

		}

		private void personiddocToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("PERSONIFDOC");
		}

		private void exportPersonToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the personification export item in the '!' menu, which the designer hides.
            openSelectedReportWindow("REPORT_PFF_EXPORT");
		}

		private void expoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the 1ДФ export item in the '!' menu.
            openSelectedReportWindow("REPORT_1DF_EXPORT");
		}

		/// <summary>
		/// Month closing opens modally, so the user cannot work in other windows while it is open.
		/// </summary>
		private void REPORT_TRANSITIONMONTH_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedReportWindow("REPORT_TRANSITIONMONTH");
		}

		private void rankToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to rankToolStripMenuItem in the additional-directories submenu.
            openSelectedWindowAsChildToEdit("RANK");
		}

		private void sotrudnikendworkToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the dismissed-employee archive item in the lists menu.
            openSelectedWindowAsChildToEdit("SOTRUDNIKENDWORK");
		}

		private void docalimonyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the enforcement transfer journal in the documents menu.
            openSelectedWindowAsChildToEdit("DOCALIMONY");
		}

		private void KategorySotrSumsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the employee-category summary item in the reports menu.
            openSelectedReportWindowAsChild("REPORT_KATSNUSUMS");
		}

		private void optionsprogToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Opens the same table as the Help and '!' system-parameter items.
            openSelectedWindowAsChildToEdit("OPTIONSPROG");
		}

		private void REPORT_WAGE_NAKL_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the income reports and certificates item in the reports menu.
			openSelectedReportWindowAsChild("REPORT_WAGE_NAKL");
		}

		private void PnTaxUpperMaxStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the income-tax excess item, which the designer hides.
            openSelectedReportWindowAsChild("REPORT_PNTAX_UPPER");
		}

		private void EsvUppertoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the ЄСВ wage-fund excess item in the reports menu.
            openSelectedReportWindowAsChild("REPORT_ESV_UPPER");
		}

		/// <summary>
		/// Same report as REPORT_PERCENT_RECOUNT_ToolStripMenuItem_Click. This is the handler wired
		/// to the length-of-service recount menu item.
		/// </summary>
		private void recalcProc_Click(object sender, System.EventArgs e)
		{
            CreateReportWindowParam createReportWindowParam = new CreateReportWindowParam();

            createReportWindowParam.autorisationSys = autorisationSys;
            createReportWindowParam.managerCoordination = managerCoordinationSys;
            createReportWindowParam.reportName = "REPORT_PERCENT_RECOUNT";

            managerCoordinationSys.createReport(createReportWindowParam);
		}

		private void printListNUFromConstantchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the only item of the list-printing submenu.
            openSelectedReportWindowAsChild("REPORT_GET_INFO_NU_LIST_FROM_CONSTANTCH");
		}

		private void WageCalcInSaldoMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void recalcPNToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the yearly income-tax recount item in the calculations menu.
            openSelectedReportWindowAsChild("REPORT_RECALCPN");
		}

		private void paydSums_Click(object sender, System.EventArgs e)
		{
            // Wired to the payment register item in the payout reports submenu.
            openSelectedReportWindowAsChild("REPORT_PAYD_SUMS");
		}

		private void SldTotalSums_Click(object sender, System.EventArgs e)
		{
            // Wired to the saldo payout item in the payout reports submenu.
            openSelectedReportWindowAsChild("REPORT_SLD_SUMS");
		}

		private void SchetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // SCHET is also opened by PlanSchetovToolStripMenuItem_Click from the hidden balance
            // menu.
            openSelectedWindowAsChildToEdit("SCHET");
		}

		private void balancesaldoToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
            // Wired to the saldo item of the hidden balance menu.
            openSelectedWindowAsChildToEdit("BALANCESALDO");
		}

		private void balanceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the balance item of the hidden balance menu.
            openSelectedWindowAsChildToEdit("BALANCE");
		}

		private void balanceInfo_Click(object sender, System.EventArgs e)
		{
            // Wired to the turnover summary in the hidden balance reports submenu.
            openSelectedReportWindowAsChild("REPORT_BALNCE");
		}

		private void typeschetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // TYPESCHET is also opened by VidSchetovToolStripMenuItem_Click.
            openSelectedWindowAsChildToEdit("TYPESCHET");
        
		}

		private void calcBalanceSaldoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the saldo-on-date calculation in the hidden balance menu.
            openSelectedReportWindowAsChild("REPORT_CALC_BALANCESALDO");
		}

		private void curdatebalanceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the posting-document item in the hidden balance menu.
            openSelectedReportWindowAsChild("CHANGE_CUR_DATE_BALANCE");
		}

		private void changecurdatedocToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the current document period item at the top of the documents menu.
            openSelectedReportWindowAsChild("CHANGE_CUR_DATE_DOC");
		}

		private void RepostForDeclaraciyaToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the first declaration certificate item, which the designer hides.
            openSelectedReportWindowAsChild("REPORT_WAGE_DECLARACIYA");
		}

		private void OrganizationsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // This handler and the tax-invoice handlers below are wired to items of the hidden
            // tax-invoice menu.
            openSelectedWindowAsChildToEdit("ORGANIZATIONS");

		}

		private void CiToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("CI");
		}

		private void NalognakladToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("NALOGNAKLAD");

		}

		private void tovarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("TOVAR");

		}

		private void VidNalogNakladToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("VIDNALOGNAKLAD");

		}

		private void RepostForDeclaraciya2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the visible second declaration certificate item.
            openSelectedReportWindowAsChild("REPORT_WAGE_DECLARACIYA2");
		}

		private void formaraschetaToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("FORMARASCHETA");

		}

		private void viddogovorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("VIDDOGOVOR");
		}

		private void MediumProcFromPositionsSnuToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the average-percentage item in the other-calculations submenu.
            openSelectedReportWindowAsChild("MEDIUM_PROC_POSITION_SNU");
		}

		private void IndexZPToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the inflation index item. The table is INDEXCOMSUMER.
            openSelectedWindowAsChildToEdit("INDEXCOMSUMER");

		}

		private void RecalcIndexsationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the indexation calculation item in the calculations menu.
            openSelectedReportWindowAsChild("REPORT_RECALCINDEXATIONS");

		}

		private void recalcPnReport_Click(object sender, System.EventArgs e)
		{
            // Wired to the income-tax recount report in the other-calculations submenu.
            openSelectedReportWindowAsChild("REPORT_RECALCPN2");

		}

		private void pffexportTodbfMedoc_Click(object sender, System.EventArgs e)
		{
            // Wired to the dbf export item in the '!' menu.
            openSelectedReportWindowAsChild("REP_PFF_EXP_MDOC");

		}

		private void balancedocToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("BALANCEDOC");
		}

		private void PlanSchetovToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // This handler and the directory handlers below are wired to the hidden balance
            // directories submenu.
            openSelectedWindowAsChildToEdit("SCHET");
		}

		private void VidSchetovToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("TYPESCHET");
		}

		private void HozoperationsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("HOSOPERATIONS");
		}

		private void KEKV_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("KEKV");
		}

		private void KEKV_ANALIT_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("KEKVDET");
		}

		private void ClassSchetovToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("CLASSSHET");
		}

		private void SCHETFIRSTORDER_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            openSelectedWindowAsChildToEdit("SCHETFIRSTORDER");
		}

		private void balancedocToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
            // This is the handler the designer wires to balancedocToolStripMenuItem.
            openSelectedWindowAsChildToEdit("BALANCEDOC");
		}

		private void balancedoc2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the second posting document in the hidden balance documents submenu.
            openSelectedWindowAsChildToEdit("BALANCEDOC2");
		}

		private void oborotkaSchetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the account turnover report in the hidden balance reports submenu.
            openSelectedReportWindowAsChild("REPORT_OBOROTKASCHET");

		}

		private void adminTBLToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Modal administration form that receives all four managers. It is reachable from a
			// hidden Help item and from the "!" menu.
			AdminGeneratorForm admForm = new AdminGeneratorForm(this.managerConnectionSys, this.managerCoordinationSys, this.autorisationSys, this.managerEventsDbSys);
			// Modal, so the main window stays blocked while the administration form is open.
			admForm.ShowDialog();

		}

		private void propsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The organisation name and EDRPOU edited here reach the title only on the next start,
			// because MainForm_Load reads PROPS once.
			openSelectedWindowAsChildToEdit("PROPS");
		}

		private void TEMA_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the themes item in the additional-directories submenu.
			openSelectedWindowAsChildToEdit("TEMA");
		}

		private void oPTIONSPROGToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			openSelectedWindowAsChildToEdit("OPTIONSPROG");
		}

		private void oPTIONSPROGToolStripMenuItem1_Click_1(object sender, System.EventArgs e)
		{
            // Wired to both OPTIONSPROG items: the hidden one in Help and the visible one in the
            // '!' menu.
            openSelectedWindowAsChildToEdit("OPTIONSPROG");
		}

		private void REPORTTYPE_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the report-type item in the administration submenu.
			openSelectedWindowAsChildToEdit("REPORTTYPE");
		}

		/// <summary>
		/// Opens the address stored in the clicked link's LinkData with the shell's default
		/// handler.
		/// </summary>
		private void lnkUpd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData is read with as, and the Link added in MainForm_Load holds a string.
			System.Diagnostics.Process.Start(e.Link.LinkData as string);
		}

		private void TarifsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Wired to the tariff salaries item in the additional-directories submenu.
            openSelectedWindowAsChildToEdit("TARIFS");

		}

		private void depToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the departments item under the fund summary.
			openSelectedReportWindowAsChild("REPORT_NFZP");
		}

		/// <summary>
		/// Wired to the qCreateKartkaSotrTSB toolbar button, which FILLSOTR2 enables.
		/// </summary>
		private void toolStripButton5_Click(object sender, System.EventArgs e)
		{
			openSelectedReportWindowAsChild("REPORT_QRECRUITMENT");
		}

		private void sotrToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the employees item under the fund summary.
			openSelectedReportWindowAsChild("REPORT_NFZP2");
		}

		private void HolidaysToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the holidays item in the system-directories submenu.
			openSelectedWindowAsChildToEdit("HOLIDAYS");
		}

        private void businesstripToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Wired to the business-trip journal item in the documents menu.
            openSelectedWindowAsChildToEdit("BUSINESSTRIP");
		}

		private void recalcZpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Wired to the wage recount item in the calculations menu.
			openSelectedReportWindowAsChild("REPORT_RECALCZP");

		}

		/// <summary>
		/// Help is a drop-down parent; its items carry all the behaviour.
		/// </summary>
		private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Each toolbar button has its own Click handler, so nothing is done at strip level.
		/// </summary>
		private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

		/// <summary>
		/// The matching '!' menu item is wired to oPTIONSPROGToolStripMenuItem1_Click_1 instead of
		/// this method.
		/// </summary>
		private void системніПараметриПрограмиOPTIONSPROGToolStripMenuItem__Click(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Shared by the backup items in the "!" menu and in the Help menu. It runs on the UI
        /// thread with its own progress bar, separate from the pb field used by the upload path.
        /// </summary>
        private void tmenuItemCreateCopyDataBase_Click(object sender, EventArgs e)
        {
            Talnovio.ProgressBar.ProgressBar pb = new Talnovio.ProgressBar.ProgressBar(this);
            // Needs the Inspector assigned at the end of a successful MainForm_Load.
            DataModel.MakeCopyDataBase(pb, this.managerConnectionSys.Inspector );
        }


        /// <summary>
        /// BeginInvoke runs doCopyUpoadAction on a thread-pool thread. The UI thread goes on to
        /// show the shared progress form.
        /// </summary>
        private void createCopyDB_sendZipFile_Click(object sender, EventArgs e)
        {
			// Wraps the parameterless copy-and-upload method.
			WorkFunctionDelegate wfd = new WorkFunctionDelegate(doCopyUpoadAction);
			// No callback or state object is passed, so the worker reports back only through pb
			// and its message boxes.
			wfd.BeginInvoke(null, null);

			pb.ShowProgressForm(true);
        }

		/// <summary>
		/// Runs off the UI thread. Every branch moves EventsSoFar from 0 to 1 on the shared
		/// progress bar before showing its message, which ends the progress display. There are
		/// three outcomes: copied and uploaded, copied but not uploaded, and not copied.
		/// </summary>
		private void doCopyUpoadAction()
		{
			// One event in total, none done yet. Setting EventsSoFar to 1 marks the single step
			// finished.
			ShowProgressArgs args = new ShowProgressArgs(1, 0);

			// CreateCopyDB fills this with the archive path that the messages below show.
			string pathToZipFile = string.Empty;
			// pathToZipFile is filled as an out argument. The upload is attempted only when the copy
			// was created.
			if (managerConnectionSys.Inspector.CreateCopyDB(managerConnectionSys.Inspector.CUR_VERSION_PROG, true, out pathToZipFile))
			{
				// The archive path from the copy step is handed to the upload.
				if (managerConnectionSys.Inspector.UploadFileToService(pathToZipFile))
				{
					
					args.EventsSoFar = 1;
					// The worker thread is passed as the source of the progress update.
					pb.ShowProgress(Thread.CurrentThread, args);

					MessageBox.Show("Копія БД створена в архівному файлі: " + pathToZipFile + " . Файл завантажено до спеціалістів технічної підтримки",
									"Створення копії програми",
									MessageBoxButtons.OK);
				}
				else
				{
					
					args.EventsSoFar = 1;
					pb.ShowProgress(Thread.CurrentThread, args);

					MessageBox.Show("Копію БД створена. Архфіний файл до спеціалістів технічної підтримки не завантажено. Зверніться за технічної домогою до спеціаліста по обслуговуванню програми.",
									"Увага!",
									MessageBoxButtons.OK);
				}
			}
			else
			{
				
				args.EventsSoFar = 1;
				pb.ShowProgress(Thread.CurrentThread, args);

				MessageBox.Show("Копію БД не створена. Зверніться за технічної домогою до спеціаліста по обслуговуванню програми.",
									"Увага!",
									MessageBoxButtons.OK);
			}
		}

        /// <summary>
        /// Maps the stored mode to the dialog code: "YES" is 1, "NO" is 2, anything else is 0. Any
        /// result other than Yes stores "NO", so cancelling the dialog also switches a "YES"
        /// setting to "NO".
        /// </summary>
        private void changeCalcEsvBtn_Click(object sender, EventArgs e)
        {
            // Read fresh from OPTIONSPROG on every click, so an edit made in the options table is
            // picked up.
            string ISCALCESV2015AFTER2016 = getOptionValue(@"ISCALCESV2015AFTER2016");
            int dialogCode = 0;

            if (ISCALCESV2015AFTER2016  == "NO")
            {
                // For example, a stored "NO" opens the dialog with code 2.
                dialogCode = 2;
            }
            else if (ISCALCESV2015AFTER2016 == "YES")
            {
                dialogCode = 1;
            }
            // MainForm_Load passes 0 on the first start, while this handler passes 1 or 2 from the
            // stored mode.
            ChangeCalcEsvForm fCES = new ChangeCalcEsvForm(dialogCode );

            if (fCES.ShowDialog(this) == DialogResult.Yes)//calc with old calc esv
            {
                setOptionValue(@"ISCALCESV2015AFTER2016", "YES");
            }
            else//calc with new 
            {
                    setOptionValue(@"ISCALCESV2015AFTER2016", "NO");
            }
        }

        private void note2Lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed address with the shell's default handler. It does not use any
            // LinkData.
            System.Diagnostics.Process.Start("http://sfs.gov.ua/nove-pro-podatki--novini-/232640.html");
        }

        /// <summary>
        /// Same mapping and storing rule as changeCalcEsvBtn_Click. Cancelling stores "NO".
        /// </summary>
        private void changeCalcEsvBtnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ISCALCESV2015AFTER2016 = getOptionValue(@"ISCALCESV2015AFTER2016");
            int dialogCode = 0;

            if (ISCALCESV2015AFTER2016 == "NO")
            {
                dialogCode = 2;
            }
            else if (ISCALCESV2015AFTER2016 == "YES")
            {
                dialogCode = 1;
            }
            // The stored value picks the dialog code exactly as in changeCalcEsvBtn_Click.
            ChangeCalcEsvForm fCES = new ChangeCalcEsvForm(dialogCode ) ;

            if (fCES.ShowDialog(this) == DialogResult.Yes)//calc with old calc esv
            {
                setOptionValue(@"ISCALCESV2015AFTER2016", "YES");
            }
            else//calc with new 
            {
                setOptionValue(@"ISCALCESV2015AFTER2016", "NO");
            }
        }

        private void PersonInfoSotrudnikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the personal-data item in the directories menu.
            openSelectedWindowAsChildToEdit("PERSON_INFO_SOTRUDNIK");
        }

        private void order_docToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the orders item in the documents menu.
            openSelectedWindowAsChildToEdit("ORDER_DOC");
        }

        private void d030010DocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the hiring notification item in the reports menu.
            openSelectedWindowAsChildToEdit("DOC_030010");
        }

        private void RegLetterArchiving_Click(object sender, EventArgs e)
        {
            CreateReportWindowParam createReportWindowParam = new CreateReportWindowParam();

            createReportWindowParam.autorisationSys = autorisationSys;
            createReportWindowParam.managerCoordination = managerCoordinationSys;
            createReportWindowParam.reportName = "REPORT_FOR_ARCHIVATOR";

            // Goes through createReport directly, without the memory release that
            // openSelectedReportWindowAsChild does first.
            managerCoordinationSys.createReport(createReportWindowParam);

        }

        private void PayrollCalculationReportXLSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the third payroll statement item in the reports menu.
            openSelectedReportWindowAsChild("REPORT_PAYROLL_CALCULATION_XLS");
		}

		private void tarifgroupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Wired to the tariff groups item in the additional-directories submenu.
			openSelectedWindowAsChildToEdit("TARIFFGROUP");
        }

		private void mo5XLSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Wired to the МО 5 spreadsheet item in the reports menu.
			openSelectedReportWindowAsChild("REPORT_MO5_XLS");
		}

		private void createCasfDocsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Wired to the automatic payment-document item in the documents menu.
			openSelectedReportWindowAsChild("REPORT_CREATE_CASHDOC");
        }

		/// <summary>
		/// Releases designer components, then the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base disposal runs whether disposing is true or false.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated. Several items share handlers, for example the two backup items, the
		/// two admin items and the OPTIONSPROG items. Renaming a handler means updating every place
		/// it is wired.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.directoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.departmantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.positionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.remitteeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hosoperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SnuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sourcefinanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SotrudnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PersonInfoSotrudnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сальдоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.типыВыслугToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.системныеСправочникиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stavkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиПодохНалогаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиПенсионногоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиСоцСтрахаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиБезработицыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pentaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.esvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nfzpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиНФЗПToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видыСтавокНФЗПToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиСоцЛьготыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиМинЗПToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ставкиПрожитМинимумаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alimentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.typealimtaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stavkaforpostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.IndexZPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HolidaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detaiguidelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kekvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.typeassuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.typeworksotrudnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.typepayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.темыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TarifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tarifgroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.propsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видРепортаДляОтчетовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видРепортаДляКассовогоДокументаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.типПлатежногоДокументаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видДокументаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.типСортировкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.типЗначенияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.типДокументаПриказовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spetsstazhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SchetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.typeschetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calcsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calcZPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.recalcZpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.recalcProc = new System.Windows.Forms.ToolStripMenuItem();
			this.recalcPNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RecalcIndexsationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.docToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.changecurdatedocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.документприказНаПостояннуюЧастьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.документприказНаРазовуюЧастьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.order_docToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.mo5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.prepaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cashdocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createCasfDocsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.больничныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.отпускToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.businesstripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.docalimonyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.reportSubMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FormP50toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FormP50V2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WageCalcListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PayrollCalculationReportXLSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mo5XLSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.TotalDepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NFZPToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.depToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sotrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KategorySotrSumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.PnTaxUpperMaxStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EsvUppertoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.зПОтчетОДоходахToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.personiddocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.отчетПоТрудуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.отчет1ДФToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.d030010DocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.paydReports = new System.Windows.Forms.ToolStripMenuItem();
			this.paydSums = new System.Windows.Forms.ToolStripMenuItem();
			this.SldTotalSums = new System.Windows.Forms.ToolStripMenuItem();
			this.SpravkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RepostForDeclaraciyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RepostForDeclaraciya2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.другиеРасчетыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MediumProcFromPositionsSnuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recalcPnReport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.ListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sotrforeditavansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oncechlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.constantchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.privilegelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.sotrudnikendworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.печатьСписковToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printListNUFromConstantchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.переходНаСледующийМесяцToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.выполнитьПереходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.adminTBLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oPTIONSPROGToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tmenuItemCreateCopyDataBase_ = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.createCopyDB_sendZipFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.оборотныйБалансToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.curdatebalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.balancesaldoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.balanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BalanceReports = new System.Windows.Forms.ToolStripMenuItem();
			this.balanceInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.oborotkaSchetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calcBalanceSaldoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Spravo4nikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PlanSchetovToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VidSchetovToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HozoperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KEKV_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KEKV_ANALIT_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClassSchetovToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SchetFirstRangПорядкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.docsbalansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.balancedocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.balancedoc2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NalogNakladStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OrganizationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NalognakladToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tovarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VidNalogNakladToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportOurNK_XmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formaraschetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viddogovorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userspogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importDBFromPrivinixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportPersonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.expoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsprogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tmenuItemCreateCopyDataBase = new System.Windows.Forms.ToolStripMenuItem();
			this.pffexportTodbfMedoc = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.adminTBLToolStripMenuItem_ = new System.Windows.Forms.ToolStripMenuItem();
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_ = new System.Windows.Forms.ToolStripMenuItem();
			this.changeCalcEsvBtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.qCreateSotrudnikFullForm = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.qCreateKartkaSotrTSB = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.timerControlMessageOn = new System.Windows.Forms.Timer();
			this.timerControlMessageOff = new System.Windows.Forms.Timer();
			this.lblFon = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lnkUpd = new System.Windows.Forms.LinkLabel();
			this.RegLetterArchiving = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.directoryMenuItem,
			this.calcsToolStripMenuItem,
			this.docToolStripMenuItem1,
			this.reportSubMenuItem,
			this.ListsToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.переходНаСледующийМесяцToolStripMenuItem,
			this.helpToolStripMenuItem,
			this.оборотныйБалансToolStripMenuItem,
			this.NalogNakladStripMenuItem,
			this.fileToolStripMenuItem});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(1354, 28);
			this.mainMenu.TabIndex = 1;
			// 
			// directoryMenuItem
			// 
			this.directoryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.departmantsToolStripMenuItem,
			this.positionsToolStripMenuItem,
			this.graphToolStripMenuItem,
			this.remitteeToolStripMenuItem,
			this.hosoperationsToolStripMenuItem,
			this.SnuToolStripMenuItem,
			this.sourcefinanceToolStripMenuItem,
			this.SotrudnikToolStripMenuItem,
			this.PersonInfoSotrudnikToolStripMenuItem,
			this.сальдоToolStripMenuItem,
			this.типыВыслугToolStripMenuItem,
			this.системныеСправочникиToolStripMenuItem,
			this.detaiguidelToolStripMenuItem,
			this.adminToolStripMenuItem,
			this.SchetToolStripMenuItem,
			this.typeschetToolStripMenuItem});
			this.directoryMenuItem.Name = "directoryMenuItem";
			this.directoryMenuItem.Size = new System.Drawing.Size(76, 24);
			this.directoryMenuItem.Text = "Довідники";
			// 
			// departmantsToolStripMenuItem
			// 
			this.departmantsToolStripMenuItem.Name = "departmantsToolStripMenuItem";
			this.departmantsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.departmantsToolStripMenuItem.Text = "Підрозділи";
			this.departmantsToolStripMenuItem.Click += new System.EventHandler(this.departmantsToolStripMenuItem_Click);
			// 
			// positionsToolStripMenuItem
			// 
			this.positionsToolStripMenuItem.Name = "positionsToolStripMenuItem";
			this.positionsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.positionsToolStripMenuItem.Text = "Посади ";
			this.positionsToolStripMenuItem.Click += new System.EventHandler(this.executerToolStripMenuItem_Click);
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.graphToolStripMenuItem.Text = "Норми робочого часу";
			this.graphToolStripMenuItem.Click += new System.EventHandler(this.regionToolStripMenuItem_Click);
			// 
			// remitteeToolStripMenuItem
			// 
			this.remitteeToolStripMenuItem.Name = "remitteeToolStripMenuItem";
			this.remitteeToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.remitteeToolStripMenuItem.Text = "Отримувачі по Вик.листам";
			this.remitteeToolStripMenuItem.Click += new System.EventHandler(this.declarantToolStripMenuItem_Click);
			// 
			// hosoperationsToolStripMenuItem
			// 
			this.hosoperationsToolStripMenuItem.Name = "hosoperationsToolStripMenuItem";
			this.hosoperationsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.hosoperationsToolStripMenuItem.Text = "Хоз. операції";
			this.hosoperationsToolStripMenuItem.Click += new System.EventHandler(this.revisorsToolStripMenuItem_Click);
			// 
			// SnuToolStripMenuItem
			// 
			this.SnuToolStripMenuItem.Name = "SnuToolStripMenuItem";
			this.SnuToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.SnuToolStripMenuItem.Text = "Види Нарахувань та Утримань";
			this.SnuToolStripMenuItem.Click += new System.EventHandler(this.organizationToolStripMenuItem_Click);
			// 
			// sourcefinanceToolStripMenuItem
			// 
			this.sourcefinanceToolStripMenuItem.Name = "sourcefinanceToolStripMenuItem";
			this.sourcefinanceToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.sourcefinanceToolStripMenuItem.Text = "Статті фінансування";
			this.sourcefinanceToolStripMenuItem.Click += new System.EventHandler(this.sourcefinanceToolStripMenuItem_Click);
			// 
			// SotrudnikToolStripMenuItem
			// 
			this.SotrudnikToolStripMenuItem.Image = global::MainWindow.Properties.Resources.Sotrudnik_list;
			this.SotrudnikToolStripMenuItem.Name = "SotrudnikToolStripMenuItem";
			this.SotrudnikToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.SotrudnikToolStripMenuItem.Text = "Співробітники";
			this.SotrudnikToolStripMenuItem.Click += new System.EventHandler(this.SotrudnikToolStripMenuItem_Click);
			// 
			// PersonInfoSotrudnikToolStripMenuItem
			// 
			this.PersonInfoSotrudnikToolStripMenuItem.Image = global::MainWindow.Properties.Resources.person_info_32;
			this.PersonInfoSotrudnikToolStripMenuItem.Name = "PersonInfoSotrudnikToolStripMenuItem";
			this.PersonInfoSotrudnikToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.PersonInfoSotrudnikToolStripMenuItem.Text = "Персональні дані по співробітникам";
			this.PersonInfoSotrudnikToolStripMenuItem.Click += new System.EventHandler(this.PersonInfoSotrudnikToolStripMenuItem_Click);
			// 
			// сальдоToolStripMenuItem
			// 
			this.сальдоToolStripMenuItem.Name = "сальдоToolStripMenuItem";
			this.сальдоToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.сальдоToolStripMenuItem.Text = "Сальдо";
			this.сальдоToolStripMenuItem.Click += new System.EventHandler(this.SALDO_ToolStripMenuItem_Click);
			// 
			// типыВыслугToolStripMenuItem
			// 
			this.типыВыслугToolStripMenuItem.Name = "типыВыслугToolStripMenuItem";
			this.типыВыслугToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.типыВыслугToolStripMenuItem.Text = "Типи вислуги ";
			this.типыВыслугToolStripMenuItem.Click += new System.EventHandler(this.TYPEEXPERIENCE_ToolStripMenuItem_Click);
			// 
			// системныеСправочникиToolStripMenuItem
			// 
			this.системныеСправочникиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.stavkiToolStripMenuItem,
			this.nfzpToolStripMenuItem,
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem,
			this.alimentiToolStripMenuItem,
			this.IndexZPToolStripMenuItem,
			this.HolidaysToolStripMenuItem});
			this.системныеСправочникиToolStripMenuItem.Name = "системныеСправочникиToolStripMenuItem";
			this.системныеСправочникиToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.системныеСправочникиToolStripMenuItem.Text = "Системні довідники - ставки та %";
			// 
			// stavkiToolStripMenuItem
			// 
			this.stavkiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ставкиПодохНалогаToolStripMenuItem,
			this.ставкиПенсионногоToolStripMenuItem,
			this.ставкиСоцСтрахаToolStripMenuItem,
			this.ставкиБезработицыToolStripMenuItem,
			this.pentaxToolStripMenuItem,
			this.esvToolStripMenuItem});
			this.stavkiToolStripMenuItem.Name = "stavkiToolStripMenuItem";
			this.stavkiToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.stavkiToolStripMenuItem.Text = "Ставки Соц. утримань";
			// 
			// ставкиПодохНалогаToolStripMenuItem
			// 
			this.ставкиПодохНалогаToolStripMenuItem.Name = "ставкиПодохНалогаToolStripMenuItem";
			this.ставкиПодохНалогаToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.ставкиПодохНалогаToolStripMenuItem.Text = "Ставки ПДФО";
			this.ставкиПодохНалогаToolStripMenuItem.Click += new System.EventHandler(this.PNTAX_ToolStripMenuItem_Click);
			// 
			// ставкиПенсионногоToolStripMenuItem
			// 
			this.ставкиПенсионногоToolStripMenuItem.Name = "ставкиПенсионногоToolStripMenuItem";
			this.ставкиПенсионногоToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.ставкиПенсионногоToolStripMenuItem.Text = "Ставки пенсионного";
			this.ставкиПенсионногоToolStripMenuItem.Visible = false;
			this.ставкиПенсионногоToolStripMenuItem.Click += new System.EventHandler(this.PENSIONTAX_ToolStripMenuItem_Click);
			// 
			// ставкиСоцСтрахаToolStripMenuItem
			// 
			this.ставкиСоцСтрахаToolStripMenuItem.Name = "ставкиСоцСтрахаToolStripMenuItem";
			this.ставкиСоцСтрахаToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.ставкиСоцСтрахаToolStripMenuItem.Text = "Ставки Соц. Страха";
			this.ставкиСоцСтрахаToolStripMenuItem.Visible = false;
			this.ставкиСоцСтрахаToolStripMenuItem.Click += new System.EventHandler(this.SOCIALTAX_ToolStripMenuItem_Click);
			// 
			// ставкиБезработицыToolStripMenuItem
			// 
			this.ставкиБезработицыToolStripMenuItem.Name = "ставкиБезработицыToolStripMenuItem";
			this.ставкиБезработицыToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.ставкиБезработицыToolStripMenuItem.Text = "Ставки Безработицы";
			this.ставкиБезработицыToolStripMenuItem.Visible = false;
			this.ставкиБезработицыToolStripMenuItem.Click += new System.EventHandler(this.OUTWORKTAX_ToolStripMenuItem_Click);
			// 
			// pentaxToolStripMenuItem
			// 
			this.pentaxToolStripMenuItem.Name = "pentaxToolStripMenuItem";
			this.pentaxToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.pentaxToolStripMenuItem.Text = "Виды ПФ удержаний";
			this.pentaxToolStripMenuItem.Visible = false;
			this.pentaxToolStripMenuItem.Click += new System.EventHandler(this.typeresultToolStripMenuItem_Click);
			// 
			// esvToolStripMenuItem
			// 
			this.esvToolStripMenuItem.Name = "esvToolStripMenuItem";
			this.esvToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.esvToolStripMenuItem.Text = "Ставки ЄСВ";
			this.esvToolStripMenuItem.Click += new System.EventHandler(this.esvToolStripMenuItem_Click);
			// 
			// nfzpToolStripMenuItem
			// 
			this.nfzpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ставкиНФЗПToolStripMenuItem,
			this.видыСтавокНФЗПToolStripMenuItem});
			this.nfzpToolStripMenuItem.Name = "nfzpToolStripMenuItem";
			this.nfzpToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.nfzpToolStripMenuItem.Text = "НФЗП";
			// 
			// ставкиНФЗПToolStripMenuItem
			// 
			this.ставкиНФЗПToolStripMenuItem.Name = "ставкиНФЗПToolStripMenuItem";
			this.ставкиНФЗПToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.ставкиНФЗПToolStripMenuItem.Text = "Ставки НФЗП";
			this.ставкиНФЗПToolStripMenuItem.Click += new System.EventHandler(this.STAVKANFZP_ToolStripMenuItem_Click);
			// 
			// видыСтавокНФЗПToolStripMenuItem
			// 
			this.видыСтавокНФЗПToolStripMenuItem.Name = "видыСтавокНФЗПToolStripMenuItem";
			this.видыСтавокНФЗПToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.видыСтавокНФЗПToolStripMenuItem.Text = "Види Ставок НФЗП";
			this.видыСтавокНФЗПToolStripMenuItem.Click += new System.EventHandler(this.TYPENFZP_ToolStripMenuItem_Click);
			// 
			// stavkiSocStandartСоцСтандартовToolStripMenuItem
			// 
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem,
			this.ставкиСоцЛьготыToolStripMenuItem,
			this.ставкиМинЗПToolStripMenuItem,
			this.ставкиПрожитМинимумаToolStripMenuItem});
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Name = "stavkiSocStandartСоцСтандартовToolStripMenuItem";
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Text = "Ставки Соц.Стандартів";
			// 
			// ставкиМаксимальноЗПДляОбложенияToolStripMenuItem
			// 
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Name = "ставкиМаксимальноЗПДляОбложенияToolStripMenuItem";
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Text = "Ставки Макс. ЗП ";
			this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Click += new System.EventHandler(this.MAXZP_ToolStripMenuItem_Click);
			// 
			// ставкиСоцЛьготыToolStripMenuItem
			// 
			this.ставкиСоцЛьготыToolStripMenuItem.Name = "ставкиСоцЛьготыToolStripMenuItem";
			this.ставкиСоцЛьготыToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.ставкиСоцЛьготыToolStripMenuItem.Text = "Ставки Соц пільги";
			this.ставкиСоцЛьготыToolStripMenuItem.Click += new System.EventHandler(this.SOCL_ToolStripMenuItem_Click);
			// 
			// ставкиМинЗПToolStripMenuItem
			// 
			this.ставкиМинЗПToolStripMenuItem.Name = "ставкиМинЗПToolStripMenuItem";
			this.ставкиМинЗПToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.ставкиМинЗПToolStripMenuItem.Text = "Ставки Мін. ЗП";
			this.ставкиМинЗПToolStripMenuItem.Click += new System.EventHandler(this.MINZP_ToolStripMenuItem_Click);
			// 
			// ставкиПрожитМинимумаToolStripMenuItem
			// 
			this.ставкиПрожитМинимумаToolStripMenuItem.Name = "ставкиПрожитМинимумаToolStripMenuItem";
			this.ставкиПрожитМинимумаToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.ставкиПрожитМинимумаToolStripMenuItem.Text = "Ставки Прожит. мін.";
			this.ставкиПрожитМинимумаToolStripMenuItem.Click += new System.EventHandler(this.PROGITMIN_ToolStripMenuItem_Click);
			// 
			// alimentiToolStripMenuItem
			// 
			this.alimentiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.typealimtaxToolStripMenuItem,
			this.stavkaforpostToolStripMenuItem});
			this.alimentiToolStripMenuItem.Name = "alimentiToolStripMenuItem";
			this.alimentiToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.alimentiToolStripMenuItem.Text = "Виконавчі листи";
			// 
			// typealimtaxToolStripMenuItem
			// 
			this.typealimtaxToolStripMenuItem.Name = "typealimtaxToolStripMenuItem";
			this.typealimtaxToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			this.typealimtaxToolStripMenuItem.Text = "Типи нарахувань Викон. листів";
			this.typealimtaxToolStripMenuItem.Click += new System.EventHandler(this.typealimtaxToolStripMenuItem_Click);
			// 
			// stavkaforpostToolStripMenuItem
			// 
			this.stavkaforpostToolStripMenuItem.Name = "stavkaforpostToolStripMenuItem";
			this.stavkaforpostToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			this.stavkaforpostToolStripMenuItem.Text = "Ставки Вик. листів";
			this.stavkaforpostToolStripMenuItem.Click += new System.EventHandler(this.stavkaforpostToolStripMenuItem_Click);
			// 
			// IndexZPToolStripMenuItem
			// 
			this.IndexZPToolStripMenuItem.Name = "IndexZPToolStripMenuItem";
			this.IndexZPToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.IndexZPToolStripMenuItem.Text = "Індекси інфляції";
			this.IndexZPToolStripMenuItem.Click += new System.EventHandler(this.IndexZPToolStripMenuItem_Click);
			// 
			// HolidaysToolStripMenuItem
			// 
			this.HolidaysToolStripMenuItem.Name = "HolidaysToolStripMenuItem";
			this.HolidaysToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.HolidaysToolStripMenuItem.Text = "Святкові та неробочі дні";
			this.HolidaysToolStripMenuItem.Click += new System.EventHandler(this.HolidaysToolStripMenuItem_Click);
			// 
			// detaiguidelToolStripMenuItem
			// 
			this.detaiguidelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.kategoryToolStripMenuItem,
			this.rankToolStripMenuItem,
			this.kekvToolStripMenuItem,
			this.typeassuranceToolStripMenuItem,
			this.typeworksotrudnikToolStripMenuItem,
			this.typepayToolStripMenuItem,
			this.темыToolStripMenuItem,
			this.TarifsToolStripMenuItem,
			this.tarifgroupToolStripMenuItem});
			this.detaiguidelToolStripMenuItem.Name = "detaiguidelToolStripMenuItem";
			this.detaiguidelToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.detaiguidelToolStripMenuItem.Text = "Додаткові довідники";
			// 
			// kategoryToolStripMenuItem
			// 
			this.kategoryToolStripMenuItem.Name = "kategoryToolStripMenuItem";
			this.kategoryToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.kategoryToolStripMenuItem.Text = "Категорії працівника";
			this.kategoryToolStripMenuItem.Click += new System.EventHandler(this.typereferenceToolStripMenuItem_Click);
			// 
			// rankToolStripMenuItem
			// 
			this.rankToolStripMenuItem.Name = "rankToolStripMenuItem";
			this.rankToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.rankToolStripMenuItem.Text = "Звання";
			this.rankToolStripMenuItem.Click += new System.EventHandler(this.rankToolStripMenuItem_Click);
			// 
			// kekvToolStripMenuItem
			// 
			this.kekvToolStripMenuItem.Name = "kekvToolStripMenuItem";
			this.kekvToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.kekvToolStripMenuItem.Text = "КЕКВ";
			this.kekvToolStripMenuItem.Click += new System.EventHandler(this.typewarningToolStripMenuItem_Click);
			// 
			// typeassuranceToolStripMenuItem
			// 
			this.typeassuranceToolStripMenuItem.Name = "typeassuranceToolStripMenuItem";
			this.typeassuranceToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.typeassuranceToolStripMenuItem.Text = "Види соц.забезпечения";
			this.typeassuranceToolStripMenuItem.Click += new System.EventHandler(this.typerepeatedToolStripMenuItem_Click);
			// 
			// typeworksotrudnikToolStripMenuItem
			// 
			this.typeworksotrudnikToolStripMenuItem.Name = "typeworksotrudnikToolStripMenuItem";
			this.typeworksotrudnikToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.typeworksotrudnikToolStripMenuItem.Text = "Види співробітників";
			this.typeworksotrudnikToolStripMenuItem.Click += new System.EventHandler(this.typeperiodToolStripMenuItem_Click);
			// 
			// typepayToolStripMenuItem
			// 
			this.typepayToolStripMenuItem.Name = "typepayToolStripMenuItem";
			this.typepayToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.typepayToolStripMenuItem.Text = "Види виплат ЗП";
			this.typepayToolStripMenuItem.Click += new System.EventHandler(this.typemotiveToolStripMenuItem_Click);
			// 
			// темыToolStripMenuItem
			// 
			this.темыToolStripMenuItem.Name = "темыToolStripMenuItem";
			this.темыToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.темыToolStripMenuItem.Text = "Теми";
			this.темыToolStripMenuItem.Click += new System.EventHandler(this.TEMA_ToolStripMenuItem_Click);
			// 
			// TarifsToolStripMenuItem
			// 
			this.TarifsToolStripMenuItem.Name = "TarifsToolStripMenuItem";
			this.TarifsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.TarifsToolStripMenuItem.Text = "Тарифні оклади";
			this.TarifsToolStripMenuItem.Click += new System.EventHandler(this.TarifsToolStripMenuItem_Click);
			// 
			// tarifgroupToolStripMenuItem
			// 
			this.tarifgroupToolStripMenuItem.Name = "tarifgroupToolStripMenuItem";
			this.tarifgroupToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.tarifgroupToolStripMenuItem.Text = "Тарифні групи НУ";
			this.tarifgroupToolStripMenuItem.Click += new System.EventHandler(this.tarifgroupToolStripMenuItem_Click);
			// 
			// adminToolStripMenuItem
			// 
			this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.propsToolStripMenuItem,
			this.видРепортаДляОтчетовToolStripMenuItem,
			this.видРепортаДляКассовогоДокументаToolStripMenuItem,
			this.типПлатежногоДокументаToolStripMenuItem,
			this.видДокументаToolStripMenuItem,
			this.типСортировкиToolStripMenuItem,
			this.типЗначенияToolStripMenuItem,
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1,
			this.типДокументаПриказовToolStripMenuItem,
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem,
			this.spetsstazhToolStripMenuItem});
			this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
			this.adminToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.adminToolStripMenuItem.Text = "Довідники адміністрування програми ";
			// 
			// propsToolStripMenuItem
			// 
			this.propsToolStripMenuItem.Name = "propsToolStripMenuItem";
			this.propsToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.propsToolStripMenuItem.Text = "Характиристики Організациї для Звітів";
			this.propsToolStripMenuItem.Click += new System.EventHandler(this.propsToolStripMenuItem_Click);
			// 
			// видРепортаДляОтчетовToolStripMenuItem
			// 
			this.видРепортаДляОтчетовToolStripMenuItem.Name = "видРепортаДляОтчетовToolStripMenuItem";
			this.видРепортаДляОтчетовToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.видРепортаДляОтчетовToolStripMenuItem.Text = "Вид репорту для звіту";
			this.видРепортаДляОтчетовToolStripMenuItem.Click += new System.EventHandler(this.REPORTTYPE_ToolStripMenuItem_Click);
			// 
			// видРепортаДляКассовогоДокументаToolStripMenuItem
			// 
			this.видРепортаДляКассовогоДокументаToolStripMenuItem.Name = "видРепортаДляКассовогоДокументаToolStripMenuItem";
			this.видРепортаДляКассовогоДокументаToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.видРепортаДляКассовогоДокументаToolStripMenuItem.Text = "Вид репорта для  документів";
			this.видРепортаДляКассовогоДокументаToolStripMenuItem.Click += new System.EventHandler(this.CASHDOCREPFILE_ToolStripMenuItem_Click);
			// 
			// типПлатежногоДокументаToolStripMenuItem
			// 
			this.типПлатежногоДокументаToolStripMenuItem.Name = "типПлатежногоДокументаToolStripMenuItem";
			this.типПлатежногоДокументаToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.типПлатежногоДокументаToolStripMenuItem.Text = "Тип платіжного документу";
			this.типПлатежногоДокументаToolStripMenuItem.Click += new System.EventHandler(this.TYPECASHDOC_ToolStripMenuItem_Click);
			// 
			// видДокументаToolStripMenuItem
			// 
			this.видДокументаToolStripMenuItem.Name = "видДокументаToolStripMenuItem";
			this.видДокументаToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.видДокументаToolStripMenuItem.Text = "Вид документа";
			this.видДокументаToolStripMenuItem.Click += new System.EventHandler(this.TYPEDOC_ToolStripMenuItem_Click);
			// 
			// типСортировкиToolStripMenuItem
			// 
			this.типСортировкиToolStripMenuItem.Name = "типСортировкиToolStripMenuItem";
			this.типСортировкиToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.типСортировкиToolStripMenuItem.Text = "Тип сортування";
			this.типСортировкиToolStripMenuItem.Click += new System.EventHandler(this.TYPESORTFORSOTRUDNIK_ToolStripMenuItem_Click);
			// 
			// типЗначенияToolStripMenuItem
			// 
			this.типЗначенияToolStripMenuItem.Name = "типЗначенияToolStripMenuItem";
			this.типЗначенияToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.типЗначенияToolStripMenuItem.Text = "Тип значення";
			this.типЗначенияToolStripMenuItem.Click += new System.EventHandler(this.TYPEVALUE_ToolStripMenuItem_Click);
			// 
			// видРепортаДляКассовогоДокументаToolStripMenuItem1
			// 
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Name = "видРепортаДляКассовогоДокументаToolStripMenuItem1";
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Text = "Вид репорта для касового документу";
			this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Click += new System.EventHandler(this.DOCREPFILE_ToolStripMenuItem1_Click);
			// 
			// типДокументаПриказовToolStripMenuItem
			// 
			this.типДокументаПриказовToolStripMenuItem.Name = "типДокументаПриказовToolStripMenuItem";
			this.типДокументаПриказовToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.типДокументаПриказовToolStripMenuItem.Text = "Тип документа приказів";
			this.типДокументаПриказовToolStripMenuItem.Click += new System.EventHandler(this.TYPEORDERDOC_ToolStripMenuItem_Click);
			// 
			// типДокументаПриказовДляРазовойЧастиToolStripMenuItem
			// 
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Name = "типДокументаПриказовДляРазовойЧастиToolStripMenuItem";
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Text = "Тип документа приказів для разової частини";
			this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Click += new System.EventHandler(this.TYPEORDERDOCFORONCE_ToolStripMenuItem_Click);
			// 
			// spetsstazhToolStripMenuItem
			// 
			this.spetsstazhToolStripMenuItem.Name = "spetsstazhToolStripMenuItem";
			this.spetsstazhToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
			this.spetsstazhToolStripMenuItem.Text = "Види спецстажу";
			this.spetsstazhToolStripMenuItem.Click += new System.EventHandler(this.spetsstazhToolStripMenuItem_Click);
			// 
			// SchetToolStripMenuItem
			// 
			this.SchetToolStripMenuItem.Name = "SchetToolStripMenuItem";
			this.SchetToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.SchetToolStripMenuItem.Text = "План Бух.рахунків";
			this.SchetToolStripMenuItem.Click += new System.EventHandler(this.SchetToolStripMenuItem_Click);
			// 
			// typeschetToolStripMenuItem
			// 
			this.typeschetToolStripMenuItem.Name = "typeschetToolStripMenuItem";
			this.typeschetToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.typeschetToolStripMenuItem.Text = "Види Бух.рахунків";
			this.typeschetToolStripMenuItem.Click += new System.EventHandler(this.typeschetToolStripMenuItem_Click);
			// 
			// calcsToolStripMenuItem
			// 
			this.calcsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.calcZPToolStripMenuItem,
			this.toolStripSeparator15,
			this.recalcZpToolStripMenuItem,
			this.toolStripSeparator16,
			this.recalcProc,
			this.recalcPNToolStripMenuItem,
			this.RecalcIndexsationToolStripMenuItem,
			this.toolStripSeparator17});
			this.calcsToolStripMenuItem.Name = "calcsToolStripMenuItem";
			this.calcsToolStripMenuItem.Size = new System.Drawing.Size(82, 24);
			this.calcsToolStripMenuItem.Text = "Розрахунки";
			// 
			// calcZPToolStripMenuItem
			// 
			this.calcZPToolStripMenuItem.Name = "calcZPToolStripMenuItem";
			this.calcZPToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.calcZPToolStripMenuItem.Text = "Розрахунок ЗП";
			this.calcZPToolStripMenuItem.Click += new System.EventHandler(this.calcZPToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(222, 6);
			// 
			// recalcZpToolStripMenuItem
			// 
			this.recalcZpToolStripMenuItem.Name = "recalcZpToolStripMenuItem";
			this.recalcZpToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.recalcZpToolStripMenuItem.Text = "Перерахунок ЗП";
			this.recalcZpToolStripMenuItem.Click += new System.EventHandler(this.recalcZpToolStripMenuItem_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(222, 6);
			// 
			// recalcProc
			// 
			this.recalcProc.Name = "recalcProc";
			this.recalcProc.Size = new System.Drawing.Size(225, 22);
			this.recalcProc.Text = "Перерахунок вислуги років";
			this.recalcProc.Click += new System.EventHandler(this.recalcProc_Click);
			// 
			// recalcPNToolStripMenuItem
			// 
			this.recalcPNToolStripMenuItem.Name = "recalcPNToolStripMenuItem";
			this.recalcPNToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.recalcPNToolStripMenuItem.Text = "Перерахунок ПДФО за рік";
			this.recalcPNToolStripMenuItem.Click += new System.EventHandler(this.recalcPNToolStripMenuItem_Click);
			// 
			// RecalcIndexsationToolStripMenuItem
			// 
			this.RecalcIndexsationToolStripMenuItem.Name = "RecalcIndexsationToolStripMenuItem";
			this.RecalcIndexsationToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.RecalcIndexsationToolStripMenuItem.Text = "Розрахунок індексації ЗП";
			this.RecalcIndexsationToolStripMenuItem.Click += new System.EventHandler(this.RecalcIndexsationToolStripMenuItem_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(222, 6);
			// 
			// docToolStripMenuItem1
			// 
			this.docToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.changecurdatedocToolStripMenuItem,
			this.toolStripSeparator11,
			this.документприказНаПостояннуюЧастьToolStripMenuItem,
			this.документприказНаРазовуюЧастьToolStripMenuItem,
			this.order_docToolStripMenuItem,
			this.toolStripSeparator10,
			this.mo5ToolStripMenuItem,
			this.toolStripSeparator12,
			this.prepaymentToolStripMenuItem,
			this.cashdocToolStripMenuItem,
			this.createCasfDocsToolStripMenuItem,
			this.toolStripSeparator13,
			this.больничныйToolStripMenuItem,
			this.отпускToolStripMenuItem,
			this.businesstripToolStripMenuItem,
			this.docalimonyToolStripMenuItem,
			this.toolStripSeparator14});
			this.docToolStripMenuItem1.Name = "docToolStripMenuItem1";
			this.docToolStripMenuItem1.Size = new System.Drawing.Size(80, 24);
			this.docToolStripMenuItem1.Text = "Документи";
			// 
			// changecurdatedocToolStripMenuItem
			// 
			this.changecurdatedocToolStripMenuItem.Image = global::MainWindow.Properties.Resources.timeschedule_32;
			this.changecurdatedocToolStripMenuItem.Name = "changecurdatedocToolStripMenuItem";
			this.changecurdatedocToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.changecurdatedocToolStripMenuItem.Text = "Поточний період документів";
			this.changecurdatedocToolStripMenuItem.Click += new System.EventHandler(this.changecurdatedocToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(363, 6);
			// 
			// документприказНаПостояннуюЧастьToolStripMenuItem
			// 
			this.документприказНаПостояннуюЧастьToolStripMenuItem.Name = "документприказНаПостояннуюЧастьToolStripMenuItem";
			this.документприказНаПостояннуюЧастьToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.документприказНаПостояннуюЧастьToolStripMenuItem.Text = "Накази на постійні нарахування";
			this.документприказНаПостояннуюЧастьToolStripMenuItem.Click += new System.EventHandler(this.ORDERDOCFORCONST_ToolStripMenuItem_Click);
			// 
			// документприказНаРазовуюЧастьToolStripMenuItem
			// 
			this.документприказНаРазовуюЧастьToolStripMenuItem.Name = "документприказНаРазовуюЧастьToolStripMenuItem";
			this.документприказНаРазовуюЧастьToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.документприказНаРазовуюЧастьToolStripMenuItem.Text = "Накази на разові нарахування";
			this.документприказНаРазовуюЧастьToolStripMenuItem.Click += new System.EventHandler(this.ORDERDOCFORONCE_ToolStripMenuItem_Click);
			// 
			// order_docToolStripMenuItem
			// 
			this.order_docToolStripMenuItem.Image = global::MainWindow.Properties.Resources.purchase_order;
			this.order_docToolStripMenuItem.Name = "order_docToolStripMenuItem";
			this.order_docToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.order_docToolStripMenuItem.Text = "Накази";
			this.order_docToolStripMenuItem.Click += new System.EventHandler(this.order_docToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(363, 6);
			// 
			// mo5ToolStripMenuItem
			// 
			this.mo5ToolStripMenuItem.Image = global::MainWindow.Properties.Resources.basic3_019_presentation_keynote_32;
			this.mo5ToolStripMenuItem.Name = "mo5ToolStripMenuItem";
			this.mo5ToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.mo5ToolStripMenuItem.Text = "МО 5 (Меморіальній ордер № 5 поточний та архіви)";
			this.mo5ToolStripMenuItem.Click += new System.EventHandler(this.mo5ToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(363, 6);
			// 
			// prepaymentToolStripMenuItem
			// 
			this.prepaymentToolStripMenuItem.Image = global::MainWindow.Properties.Resources.Credit_Card_32;
			this.prepaymentToolStripMenuItem.Name = "prepaymentToolStripMenuItem";
			this.prepaymentToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.prepaymentToolStripMenuItem.Text = "Аванс";
			this.prepaymentToolStripMenuItem.Click += new System.EventHandler(this.prepaymentToolStripMenuItem_Click);
			// 
			// cashdocToolStripMenuItem
			// 
			this.cashdocToolStripMenuItem.Image = global::MainWindow.Properties.Resources.cash_doc_32_32;
			this.cashdocToolStripMenuItem.Name = "cashdocToolStripMenuItem";
			this.cashdocToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.cashdocToolStripMenuItem.Text = "Платіжні документи";
			this.cashdocToolStripMenuItem.Click += new System.EventHandler(this.cashdocToolStripMenuItem_Click);
			// 
			// createCasfDocsToolStripMenuItem
			// 
			this.createCasfDocsToolStripMenuItem.Image = global::MainWindow.Properties.Resources.add_money_cash_create_account_shield_32;
			this.createCasfDocsToolStripMenuItem.Name = "createCasfDocsToolStripMenuItem";
			this.createCasfDocsToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.createCasfDocsToolStripMenuItem.Text = "Автоматичне створення Платіжних документів";
			this.createCasfDocsToolStripMenuItem.Click += new System.EventHandler(this.createCasfDocsToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(363, 6);
			// 
			// больничныйToolStripMenuItem
			// 
			this.больничныйToolStripMenuItem.Image = global::MainWindow.Properties.Resources.sicklist;
			this.больничныйToolStripMenuItem.Name = "больничныйToolStripMenuItem";
			this.больничныйToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.больничныйToolStripMenuItem.Text = "Журнал Лікарняних";
			this.больничныйToolStripMenuItem.Click += new System.EventHandler(this.SICKLIST_ToolStripMenuItem_Click);
			// 
			// отпускToolStripMenuItem
			// 
			this.отпускToolStripMenuItem.Image = global::MainWindow.Properties.Resources.vacation;
			this.отпускToolStripMenuItem.Name = "отпускToolStripMenuItem";
			this.отпускToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.отпускToolStripMenuItem.Text = "Журнал Відпусток";
			this.отпускToolStripMenuItem.Click += new System.EventHandler(this.ONLEAVE_ToolStripMenuItem_Click);
			// 
			// businesstripToolStripMenuItem
			// 
			this.businesstripToolStripMenuItem.Image = global::MainWindow.Properties.Resources.buisnesstrip;
			this.businesstripToolStripMenuItem.Name = "businesstripToolStripMenuItem";
			this.businesstripToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.businesstripToolStripMenuItem.Text = "Журнал Відрядженнь";
			this.businesstripToolStripMenuItem.Click += new System.EventHandler(this.businesstripToolStripMenuItem_Click);
			// 
			// docalimonyToolStripMenuItem
			// 
			this.docalimonyToolStripMenuItem.Name = "docalimonyToolStripMenuItem";
			this.docalimonyToolStripMenuItem.Size = new System.Drawing.Size(366, 26);
			this.docalimonyToolStripMenuItem.Text = "Журнал переказів Виконавчих листів";
			this.docalimonyToolStripMenuItem.Click += new System.EventHandler(this.docalimonyToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(363, 6);
			// 
			// reportSubMenuItem
			// 
			this.reportSubMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FormP50toolStripMenuItem,
			this.FormP50V2ToolStripMenuItem,
			this.WageCalcListsToolStripMenuItem,
			this.PayrollCalculationReportXLSToolStripMenuItem,
			this.toolStripSeparator18,
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem,
			this.mo5XLSToolStripMenuItem,
			this.toolStripSeparator19,
			this.TotalDepToolStripMenuItem,
			this.NFZPToolStripMenuItem1,
			this.KategorySotrSumsToolStripMenuItem,
			this.toolStripSeparator20,
			this.PnTaxUpperMaxStripMenuItem,
			this.EsvUppertoolStripMenuItem,
			this.toolStripSeparator21,
			this.зПОтчетОДоходахToolStripMenuItem,
			this.toolStripSeparator22,
			this.personiddocToolStripMenuItem,
			this.отчетПоТрудуToolStripMenuItem,
			this.отчет1ДФToolStripMenuItem,
			this.d030010DocToolStripMenuItem,
			this.toolStripSeparator23,
			this.paydReports,
			this.SpravkiToolStripMenuItem,
			this.другиеРасчетыToolStripMenuItem,
			this.toolStripSeparator24});
			this.reportSubMenuItem.Name = "reportSubMenuItem";
			this.reportSubMenuItem.Size = new System.Drawing.Size(47, 24);
			this.reportSubMenuItem.Text = "Звіти";
			// 
			// FormP50toolStripMenuItem
			// 
			this.FormP50toolStripMenuItem.Name = "FormP50toolStripMenuItem";
			this.FormP50toolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.FormP50toolStripMenuItem.Text = "ЗП: Розрахунково-платіжна відомість №1 (+фільтр нарахувань)";
			this.FormP50toolStripMenuItem.Click += new System.EventHandler(this.FormP50toolStripMenuItem_Click);
			// 
			// FormP50V2ToolStripMenuItem
			// 
			this.FormP50V2ToolStripMenuItem.Name = "FormP50V2ToolStripMenuItem";
			this.FormP50V2ToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.FormP50V2ToolStripMenuItem.Text = "ЗП:Розрахунково-платіжна відомість №2";
			this.FormP50V2ToolStripMenuItem.Click += new System.EventHandler(this.FormP50V2ToolStripMenuItem_Click);
			// 
			// WageCalcListsToolStripMenuItem
			// 
			this.WageCalcListsToolStripMenuItem.Name = "WageCalcListsToolStripMenuItem";
			this.WageCalcListsToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.WageCalcListsToolStripMenuItem.Text = "ЗП:Розрахункові листи та картки співробітників";
			this.WageCalcListsToolStripMenuItem.Click += new System.EventHandler(this.WageCalcListsToolStripMenuItem_Click);
			// 
			// PayrollCalculationReportXLSToolStripMenuItem
			// 
			this.PayrollCalculationReportXLSToolStripMenuItem.Name = "PayrollCalculationReportXLSToolStripMenuItem";
			this.PayrollCalculationReportXLSToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.PayrollCalculationReportXLSToolStripMenuItem.Text = "ЗП: Розрахунково-платіжна відомість № 3 (XLS)";
			this.PayrollCalculationReportXLSToolStripMenuItem.Click += new System.EventHandler(this.PayrollCalculationReportXLSToolStripMenuItem_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(421, 6);
			// 
			// PreviewMO5предварительныйПросмотрToolStripMenuItem
			// 
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Name = "PreviewMO5предварительныйПросмотрToolStripMenuItem";
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Text = "ЗП: Звіт \"Меморіальный ордер № 5\" ";
			this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Click += new System.EventHandler(this.REPORT_SOURCEFIN_MO_5_ToolStripMenuItem_Click);
			// 
			// mo5XLSToolStripMenuItem
			// 
			this.mo5XLSToolStripMenuItem.Name = "mo5XLSToolStripMenuItem";
			this.mo5XLSToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.mo5XLSToolStripMenuItem.Text = "ЗП: Звіт \"Меморіальный ордер № 5\" (XLS)";
			this.mo5XLSToolStripMenuItem.Click += new System.EventHandler(this.mo5XLSToolStripMenuItem_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(421, 6);
			// 
			// TotalDepToolStripMenuItem
			// 
			this.TotalDepToolStripMenuItem.Name = "TotalDepToolStripMenuItem";
			this.TotalDepToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.TotalDepToolStripMenuItem.Text = "ЗП: Зведена за відділами";
			this.TotalDepToolStripMenuItem.Click += new System.EventHandler(this.TotalDepToolStripMenuItem_Click);
			// 
			// NFZPToolStripMenuItem1
			// 
			this.NFZPToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.depToolStripMenuItem,
			this.sotrToolStripMenuItem});
			this.NFZPToolStripMenuItem1.Name = "NFZPToolStripMenuItem1";
			this.NFZPToolStripMenuItem1.Size = new System.Drawing.Size(424, 22);
			this.NFZPToolStripMenuItem1.Text = "ЗП: Зведена за фондами";
			this.NFZPToolStripMenuItem1.Click += new System.EventHandler(this.NFZPToolStripMenuItem1_Click);
			// 
			// depToolStripMenuItem
			// 
			this.depToolStripMenuItem.Name = "depToolStripMenuItem";
			this.depToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.depToolStripMenuItem.Text = "підрозділи";
			this.depToolStripMenuItem.Click += new System.EventHandler(this.depToolStripMenuItem_Click);
			// 
			// sotrToolStripMenuItem
			// 
			this.sotrToolStripMenuItem.Name = "sotrToolStripMenuItem";
			this.sotrToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sotrToolStripMenuItem.Text = "співробітники";
			this.sotrToolStripMenuItem.Click += new System.EventHandler(this.sotrToolStripMenuItem_Click);
			// 
			// KategorySotrSumsToolStripMenuItem
			// 
			this.KategorySotrSumsToolStripMenuItem.Name = "KategorySotrSumsToolStripMenuItem";
			this.KategorySotrSumsToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.KategorySotrSumsToolStripMenuItem.Text = "ЗП:Зведена за категоріями співробітників";
			this.KategorySotrSumsToolStripMenuItem.Click += new System.EventHandler(this.KategorySotrSumsToolStripMenuItem_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(421, 6);
			// 
			// PnTaxUpperMaxStripMenuItem
			// 
			this.PnTaxUpperMaxStripMenuItem.Name = "PnTaxUpperMaxStripMenuItem";
			this.PnTaxUpperMaxStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.PnTaxUpperMaxStripMenuItem.Text = "ЗП:Звіт перевищенния ПДФО ";
			this.PnTaxUpperMaxStripMenuItem.Visible = false;
			this.PnTaxUpperMaxStripMenuItem.Click += new System.EventHandler(this.PnTaxUpperMaxStripMenuItem_Click);
			// 
			// EsvUppertoolStripMenuItem
			// 
			this.EsvUppertoolStripMenuItem.Name = "EsvUppertoolStripMenuItem";
			this.EsvUppertoolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.EsvUppertoolStripMenuItem.Text = "ЗП:Звіт перевищення по Фонду ЗП для ЄСВ";
			this.EsvUppertoolStripMenuItem.Click += new System.EventHandler(this.EsvUppertoolStripMenuItem_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(421, 6);
			// 
			// зПОтчетОДоходахToolStripMenuItem
			// 
			this.зПОтчетОДоходахToolStripMenuItem.Name = "зПОтчетОДоходахToolStripMenuItem";
			this.зПОтчетОДоходахToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.зПОтчетОДоходахToolStripMenuItem.Text = "ЗП:Звіти та справки щодо доходів";
			this.зПОтчетОДоходахToolStripMenuItem.Click += new System.EventHandler(this.REPORT_WAGE_NAKL_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(421, 6);
			// 
			// personiddocToolStripMenuItem
			// 
			this.personiddocToolStripMenuItem.Name = "personiddocToolStripMenuItem";
			this.personiddocToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.personiddocToolStripMenuItem.Text = "Персоніфікація";
			this.personiddocToolStripMenuItem.Click += new System.EventHandler(this.personiddocToolStripMenuItem_Click);
			// 
			// отчетПоТрудуToolStripMenuItem
			// 
			this.отчетПоТрудуToolStripMenuItem.Name = "отчетПоТрудуToolStripMenuItem";
			this.отчетПоТрудуToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.отчетПоТрудуToolStripMenuItem.Text = "Отчет по труду";
			this.отчетПоТрудуToolStripMenuItem.Visible = false;
			// 
			// отчет1ДФToolStripMenuItem
			// 
			this.отчет1ДФToolStripMenuItem.Name = "отчет1ДФToolStripMenuItem";
			this.отчет1ДФToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.отчет1ДФToolStripMenuItem.Text = "Звіт 1ДФ";
			this.отчет1ДФToolStripMenuItem.Click += new System.EventHandler(this.DFMASTER_ToolStripMenuItem_Click);
			// 
			// d030010DocToolStripMenuItem
			// 
			this.d030010DocToolStripMenuItem.Name = "d030010DocToolStripMenuItem";
			this.d030010DocToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.d030010DocToolStripMenuItem.Text = "Звіт. повідомлення про прийняття працівника на роботу";
			this.d030010DocToolStripMenuItem.Click += new System.EventHandler(this.d030010DocToolStripMenuItem_Click);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(421, 6);
			// 
			// paydReports
			// 
			this.paydReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.paydSums,
			this.SldTotalSums});
			this.paydReports.Name = "paydReports";
			this.paydReports.Size = new System.Drawing.Size(424, 22);
			this.paydReports.Text = "Звіти по виплатам";
			// 
			// paydSums
			// 
			this.paydSums.Name = "paydSums";
			this.paydSums.Size = new System.Drawing.Size(307, 22);
			this.paydSums.Text = "Реестр проведенных выплат по Платежам";
			this.paydSums.Click += new System.EventHandler(this.paydSums_Click);
			// 
			// SldTotalSums
			// 
			this.SldTotalSums.Name = "SldTotalSums";
			this.SldTotalSums.Size = new System.Drawing.Size(307, 22);
			this.SldTotalSums.Text = "Выплаты по таблице Сальдо";
			this.SldTotalSums.Click += new System.EventHandler(this.SldTotalSums_Click);
			// 
			// SpravkiToolStripMenuItem
			// 
			this.SpravkiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.RepostForDeclaraciyaToolStripMenuItem,
			this.RepostForDeclaraciya2ToolStripMenuItem});
			this.SpravkiToolStripMenuItem.Name = "SpravkiToolStripMenuItem";
			this.SpravkiToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.SpravkiToolStripMenuItem.Text = "Інші Довідки";
			// 
			// RepostForDeclaraciyaToolStripMenuItem
			// 
			this.RepostForDeclaraciyaToolStripMenuItem.Name = "RepostForDeclaraciyaToolStripMenuItem";
			this.RepostForDeclaraciyaToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.RepostForDeclaraciyaToolStripMenuItem.Text = "Довідка для декларації";
			this.RepostForDeclaraciyaToolStripMenuItem.Visible = false;
			this.RepostForDeclaraciyaToolStripMenuItem.Click += new System.EventHandler(this.RepostForDeclaraciyaToolStripMenuItem_Click);
			// 
			// RepostForDeclaraciya2ToolStripMenuItem
			// 
			this.RepostForDeclaraciya2ToolStripMenuItem.Name = "RepostForDeclaraciya2ToolStripMenuItem";
			this.RepostForDeclaraciya2ToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.RepostForDeclaraciya2ToolStripMenuItem.Text = "Довідка для декларації 2";
			this.RepostForDeclaraciya2ToolStripMenuItem.Click += new System.EventHandler(this.RepostForDeclaraciya2ToolStripMenuItem_Click);
			// 
			// другиеРасчетыToolStripMenuItem
			// 
			this.другиеРасчетыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MediumProcFromPositionsSnuToolStripMenuItem,
			this.recalcPnReport});
			this.другиеРасчетыToolStripMenuItem.Name = "другиеРасчетыToolStripMenuItem";
			this.другиеРасчетыToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.другиеРасчетыToolStripMenuItem.Text = "Інші розрахунки";
			// 
			// MediumProcFromPositionsSnuToolStripMenuItem
			// 
			this.MediumProcFromPositionsSnuToolStripMenuItem.Name = "MediumProcFromPositionsSnuToolStripMenuItem";
			this.MediumProcFromPositionsSnuToolStripMenuItem.Size = new System.Drawing.Size(325, 22);
			this.MediumProcFromPositionsSnuToolStripMenuItem.Text = "Розрахунок середнього відсотку НУ по посаді";
			this.MediumProcFromPositionsSnuToolStripMenuItem.Click += new System.EventHandler(this.MediumProcFromPositionsSnuToolStripMenuItem_Click);
			// 
			// recalcPnReport
			// 
			this.recalcPnReport.Name = "recalcPnReport";
			this.recalcPnReport.Size = new System.Drawing.Size(325, 22);
			this.recalcPnReport.Text = "Звіт перерахунку ПДФО";
			this.recalcPnReport.Click += new System.EventHandler(this.recalcPnReport_Click);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(421, 6);
			// 
			// ListsToolStripMenuItem
			// 
			this.ListsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sotrforeditavansToolStripMenuItem,
			this.oncechlistToolStripMenuItem,
			this.constantchlistToolStripMenuItem,
			this.privilegelistToolStripMenuItem,
			this.tabelToolStripMenuItem,
			this.toolStripSeparator25,
			this.sotrudnikendworkToolStripMenuItem,
			this.toolStripMenuItem1,
			this.печатьСписковToolStripMenuItem,
			this.toolStripSeparator26});
			this.ListsToolStripMenuItem.Name = "ListsToolStripMenuItem";
			this.ListsToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
			this.ListsToolStripMenuItem.Text = " Списки та фільтри";
			// 
			// sotrforeditavansToolStripMenuItem
			// 
			this.sotrforeditavansToolStripMenuItem.Name = "sotrforeditavansToolStripMenuItem";
			this.sotrforeditavansToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.sotrforeditavansToolStripMenuItem.Text = "Редагування авансу в картці співробітника";
			this.sotrforeditavansToolStripMenuItem.Click += new System.EventHandler(this.sotrforeditavansToolStripMenuItem_Click);
			// 
			// oncechlistToolStripMenuItem
			// 
			this.oncechlistToolStripMenuItem.Name = "oncechlistToolStripMenuItem";
			this.oncechlistToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.oncechlistToolStripMenuItem.Text = "Редагування списком Разової частини";
			this.oncechlistToolStripMenuItem.Click += new System.EventHandler(this.oncechlistToolStripMenuItem_Click);
			// 
			// constantchlistToolStripMenuItem
			// 
			this.constantchlistToolStripMenuItem.Name = "constantchlistToolStripMenuItem";
			this.constantchlistToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.constantchlistToolStripMenuItem.Text = "Редагування списком Постійної частини";
			this.constantchlistToolStripMenuItem.Click += new System.EventHandler(this.constantchlistToolStripMenuItem_Click);
			// 
			// privilegelistToolStripMenuItem
			// 
			this.privilegelistToolStripMenuItem.Name = "privilegelistToolStripMenuItem";
			this.privilegelistToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.privilegelistToolStripMenuItem.Text = "Редагування списком Соц.пільг для ПДФО";
			this.privilegelistToolStripMenuItem.Click += new System.EventHandler(this.privilegelistToolStripMenuItem_Click);
			// 
			// tabelToolStripMenuItem
			// 
			this.tabelToolStripMenuItem.Name = "tabelToolStripMenuItem";
			this.tabelToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.tabelToolStripMenuItem.Text = "Редагування списком Табелю";
			this.tabelToolStripMenuItem.Click += new System.EventHandler(this.tabelToolStripMenuItem_Click);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(306, 6);
			// 
			// sotrudnikendworkToolStripMenuItem
			// 
			this.sotrudnikendworkToolStripMenuItem.Name = "sotrudnikendworkToolStripMenuItem";
			this.sotrudnikendworkToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.sotrudnikendworkToolStripMenuItem.Text = "Архів звільнених співробітників";
			this.sotrudnikendworkToolStripMenuItem.Click += new System.EventHandler(this.sotrudnikendworkToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(306, 6);
			// 
			// печатьСписковToolStripMenuItem
			// 
			this.печатьСписковToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.printListNUFromConstantchToolStripMenuItem});
			this.печатьСписковToolStripMenuItem.Name = "печатьСписковToolStripMenuItem";
			this.печатьСписковToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
			this.печатьСписковToolStripMenuItem.Text = "Друк списків";
			// 
			// printListNUFromConstantchToolStripMenuItem
			// 
			this.printListNUFromConstantchToolStripMenuItem.Name = "printListNUFromConstantchToolStripMenuItem";
			this.printListNUFromConstantchToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.printListNUFromConstantchToolStripMenuItem.Text = "НУ из постійної частини";
			this.printListNUFromConstantchToolStripMenuItem.Click += new System.EventHandler(this.printListNUFromConstantchToolStripMenuItem_Click);
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(306, 6);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.optionsToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(109, 24);
			this.toolsToolStripMenuItem.Text = "Настройки окон";
			this.toolsToolStripMenuItem.Visible = false;
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cascadeToolStripMenuItem,
			this.iconsToolStripMenuItem,
			this.verticalToolStripMenuItem,
			this.horizontalToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
			this.optionsToolStripMenuItem.Text = "Упорядочить окна";
			// 
			// cascadeToolStripMenuItem
			// 
			this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
			this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.cascadeToolStripMenuItem.Text = "Каскадом";
			this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CASCADE_ToolStripMenuItem_Click);
			// 
			// iconsToolStripMenuItem
			// 
			this.iconsToolStripMenuItem.Name = "iconsToolStripMenuItem";
			this.iconsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.iconsToolStripMenuItem.Text = "Иконками";
			this.iconsToolStripMenuItem.Click += new System.EventHandler(this.ICON_ToolStripMenuItem_Click);
			// 
			// verticalToolStripMenuItem
			// 
			this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
			this.verticalToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.verticalToolStripMenuItem.Text = "Вертикально";
			this.verticalToolStripMenuItem.Click += new System.EventHandler(this.VERTICAL_ToolStripMenuItem_Click);
			// 
			// horizontalToolStripMenuItem
			// 
			this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
			this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.horizontalToolStripMenuItem.Text = "Горизонтально";
			this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.HORIZONTAL_ToolStripMenuItem_Click);
			// 
			// переходНаСледующийМесяцToolStripMenuItem
			// 
			this.переходНаСледующийМесяцToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.выполнитьПереходToolStripMenuItem});
			this.переходНаСледующийМесяцToolStripMenuItem.Name = "переходНаСледующийМесяцToolStripMenuItem";
			this.переходНаСледующийМесяцToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
			this.переходНаСледующийМесяцToolStripMenuItem.Text = "Завершення періоду розрахунку ЗП";
			// 
			// выполнитьПереходToolStripMenuItem
			// 
			this.выполнитьПереходToolStripMenuItem.Name = "выполнитьПереходToolStripMenuItem";
			this.выполнитьПереходToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.выполнитьПереходToolStripMenuItem.Text = "Закрити поточну ЗП";
			this.выполнитьПереходToolStripMenuItem.Click += new System.EventHandler(this.REPORT_TRANSITIONMONTH_ToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator5,
			this.adminTBLToolStripMenuItem,
			this.aboutToolStripMenuItem,
			this.oPTIONSPROGToolStripMenuItem1,
			this.toolStripSeparator7,
			this.tmenuItemCreateCopyDataBase_,
			this.toolStripSeparator8,
			this.createCopyDB_sendZipFile,
			this.toolStripSeparator9});
			this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(95, 24);
			this.helpToolStripMenuItem.Text = "Допомога";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(362, 6);
			// 
			// adminTBLToolStripMenuItem
			// 
			this.adminTBLToolStripMenuItem.Name = "adminTBLToolStripMenuItem";
			this.adminTBLToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
			this.adminTBLToolStripMenuItem.Text = "Адміністрування (Admin TBL)";
			this.adminTBLToolStripMenuItem.Visible = false;
			this.adminTBLToolStripMenuItem.Click += new System.EventHandler(this.adminTBLToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
			this.aboutToolStripMenuItem.Text = "Інструкція бухгалтеру щодо використання програми";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// oPTIONSPROGToolStripMenuItem1
			// 
			this.oPTIONSPROGToolStripMenuItem1.Name = "oPTIONSPROGToolStripMenuItem1";
			this.oPTIONSPROGToolStripMenuItem1.Size = new System.Drawing.Size(365, 22);
			this.oPTIONSPROGToolStripMenuItem1.Text = "Системні параметри програми (OPTIONSPROG)";
			this.oPTIONSPROGToolStripMenuItem1.Visible = false;
			this.oPTIONSPROGToolStripMenuItem1.Click += new System.EventHandler(this.oPTIONSPROGToolStripMenuItem1_Click_1);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(362, 6);
			// 
			// tmenuItemCreateCopyDataBase_
			// 
			this.tmenuItemCreateCopyDataBase_.Name = "tmenuItemCreateCopyDataBase_";
			this.tmenuItemCreateCopyDataBase_.Size = new System.Drawing.Size(365, 22);
			this.tmenuItemCreateCopyDataBase_.Text = "Створення резервної копії БД";
			this.tmenuItemCreateCopyDataBase_.Click += new System.EventHandler(this.tmenuItemCreateCopyDataBase_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(362, 6);
			// 
			// createCopyDB_sendZipFile
			// 
			this.createCopyDB_sendZipFile.Name = "createCopyDB_sendZipFile";
			this.createCopyDB_sendZipFile.Size = new System.Drawing.Size(365, 22);
			this.createCopyDB_sendZipFile.Text = "Створити копію БД та відправити техн. підтримку";
			this.createCopyDB_sendZipFile.Click += new System.EventHandler(this.createCopyDB_sendZipFile_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(362, 6);
			// 
			// оборотныйБалансToolStripMenuItem
			// 
			this.оборотныйБалансToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.curdatebalanceToolStripMenuItem,
			this.balancesaldoToolStripMenuItem1,
			this.balanceToolStripMenuItem,
			this.BalanceReports,
			this.calcBalanceSaldoToolStripMenuItem,
			this.Spravo4nikiToolStripMenuItem,
			this.docsbalansToolStripMenuItem});
			this.оборотныйБалансToolStripMenuItem.Name = "оборотныйБалансToolStripMenuItem";
			this.оборотныйБалансToolStripMenuItem.Size = new System.Drawing.Size(126, 24);
			this.оборотныйБалансToolStripMenuItem.Text = "Оборотный баланс";
			this.оборотныйБалансToolStripMenuItem.Visible = false;
			// 
			// curdatebalanceToolStripMenuItem
			// 
			this.curdatebalanceToolStripMenuItem.Name = "curdatebalanceToolStripMenuItem";
			this.curdatebalanceToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.curdatebalanceToolStripMenuItem.Text = "Документ для проводок";
			this.curdatebalanceToolStripMenuItem.Click += new System.EventHandler(this.curdatebalanceToolStripMenuItem_Click);
			// 
			// balancesaldoToolStripMenuItem1
			// 
			this.balancesaldoToolStripMenuItem1.Name = "balancesaldoToolStripMenuItem1";
			this.balancesaldoToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
			this.balancesaldoToolStripMenuItem1.Text = "Сальдо";
			this.balancesaldoToolStripMenuItem1.Click += new System.EventHandler(this.balancesaldoToolStripMenuItem1_Click);
			// 
			// balanceToolStripMenuItem
			// 
			this.balanceToolStripMenuItem.Name = "balanceToolStripMenuItem";
			this.balanceToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.balanceToolStripMenuItem.Text = "Баланс";
			this.balanceToolStripMenuItem.Click += new System.EventHandler(this.balanceToolStripMenuItem_Click);
			// 
			// BalanceReports
			// 
			this.BalanceReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.balanceInfo,
			this.oborotkaSchetToolStripMenuItem});
			this.BalanceReports.Name = "BalanceReports";
			this.BalanceReports.Size = new System.Drawing.Size(206, 22);
			this.BalanceReports.Text = "Отчеты";
			// 
			// balanceInfo
			// 
			this.balanceInfo.Name = "balanceInfo";
			this.balanceInfo.Size = new System.Drawing.Size(241, 22);
			this.balanceInfo.Text = "Сводный баланс по оборотам";
			this.balanceInfo.Click += new System.EventHandler(this.balanceInfo_Click);
			// 
			// oborotkaSchetToolStripMenuItem
			// 
			this.oborotkaSchetToolStripMenuItem.Name = "oborotkaSchetToolStripMenuItem";
			this.oborotkaSchetToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.oborotkaSchetToolStripMenuItem.Text = "Оборотка по счету";
			this.oborotkaSchetToolStripMenuItem.Click += new System.EventHandler(this.oborotkaSchetToolStripMenuItem_Click);
			// 
			// calcBalanceSaldoToolStripMenuItem
			// 
			this.calcBalanceSaldoToolStripMenuItem.Name = "calcBalanceSaldoToolStripMenuItem";
			this.calcBalanceSaldoToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.calcBalanceSaldoToolStripMenuItem.Text = "Расчет Сальдо на дату";
			this.calcBalanceSaldoToolStripMenuItem.Click += new System.EventHandler(this.calcBalanceSaldoToolStripMenuItem_Click);
			// 
			// Spravo4nikiToolStripMenuItem
			// 
			this.Spravo4nikiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.PlanSchetovToolStripMenuItem,
			this.VidSchetovToolStripMenuItem,
			this.HozoperationsToolStripMenuItem,
			this.KEKV_ToolStripMenuItem,
			this.KEKV_ANALIT_ToolStripMenuItem,
			this.ClassSchetovToolStripMenuItem,
			this.SchetFirstRangПорядкаToolStripMenuItem});
			this.Spravo4nikiToolStripMenuItem.Name = "Spravo4nikiToolStripMenuItem";
			this.Spravo4nikiToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.Spravo4nikiToolStripMenuItem.Text = "Справочники";
			// 
			// PlanSchetovToolStripMenuItem
			// 
			this.PlanSchetovToolStripMenuItem.Name = "PlanSchetovToolStripMenuItem";
			this.PlanSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.PlanSchetovToolStripMenuItem.Text = "План Бух.счетов";
			this.PlanSchetovToolStripMenuItem.Click += new System.EventHandler(this.PlanSchetovToolStripMenuItem_Click);
			// 
			// VidSchetovToolStripMenuItem
			// 
			this.VidSchetovToolStripMenuItem.Name = "VidSchetovToolStripMenuItem";
			this.VidSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.VidSchetovToolStripMenuItem.Text = "Виды Бух.счетов";
			this.VidSchetovToolStripMenuItem.Click += new System.EventHandler(this.VidSchetovToolStripMenuItem_Click);
			// 
			// HozoperationsToolStripMenuItem
			// 
			this.HozoperationsToolStripMenuItem.Name = "HozoperationsToolStripMenuItem";
			this.HozoperationsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.HozoperationsToolStripMenuItem.Text = "Хоз. операции";
			this.HozoperationsToolStripMenuItem.Click += new System.EventHandler(this.HozoperationsToolStripMenuItem_Click);
			// 
			// KEKV_ToolStripMenuItem
			// 
			this.KEKV_ToolStripMenuItem.Name = "KEKV_ToolStripMenuItem";
			this.KEKV_ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.KEKV_ToolStripMenuItem.Text = "КЕКВ";
			this.KEKV_ToolStripMenuItem.Click += new System.EventHandler(this.KEKV_ToolStripMenuItem_Click);
			// 
			// KEKV_ANALIT_ToolStripMenuItem
			// 
			this.KEKV_ANALIT_ToolStripMenuItem.Name = "KEKV_ANALIT_ToolStripMenuItem";
			this.KEKV_ANALIT_ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.KEKV_ANALIT_ToolStripMenuItem.Text = "КЕКВ аналитика";
			this.KEKV_ANALIT_ToolStripMenuItem.Click += new System.EventHandler(this.KEKV_ANALIT_ToolStripMenuItem_Click);
			// 
			// ClassSchetovToolStripMenuItem
			// 
			this.ClassSchetovToolStripMenuItem.Name = "ClassSchetovToolStripMenuItem";
			this.ClassSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.ClassSchetovToolStripMenuItem.Text = "Класс счетов";
			this.ClassSchetovToolStripMenuItem.Click += new System.EventHandler(this.ClassSchetovToolStripMenuItem_Click);
			// 
			// SchetFirstRangПорядкаToolStripMenuItem
			// 
			this.SchetFirstRangПорядкаToolStripMenuItem.Name = "SchetFirstRangПорядкаToolStripMenuItem";
			this.SchetFirstRangПорядкаToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.SchetFirstRangПорядкаToolStripMenuItem.Text = "Счета первого порядка";
			this.SchetFirstRangПорядкаToolStripMenuItem.Click += new System.EventHandler(this.SCHETFIRSTORDER_ToolStripMenuItem_Click);
			// 
			// docsbalansToolStripMenuItem
			// 
			this.docsbalansToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.balancedocToolStripMenuItem,
			this.balancedoc2ToolStripMenuItem});
			this.docsbalansToolStripMenuItem.Name = "docsbalansToolStripMenuItem";
			this.docsbalansToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.docsbalansToolStripMenuItem.Text = "Документы";
			// 
			// balancedocToolStripMenuItem
			// 
			this.balancedocToolStripMenuItem.Name = "balancedocToolStripMenuItem";
			this.balancedocToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.balancedocToolStripMenuItem.Text = "Документ для проводок";
			this.balancedocToolStripMenuItem.Click += new System.EventHandler(this.balancedocToolStripMenuItem_Click_1);
			// 
			// balancedoc2ToolStripMenuItem
			// 
			this.balancedoc2ToolStripMenuItem.Name = "balancedoc2ToolStripMenuItem";
			this.balancedoc2ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.balancedoc2ToolStripMenuItem.Text = "Документ по проводкам #";
			this.balancedoc2ToolStripMenuItem.Click += new System.EventHandler(this.balancedoc2ToolStripMenuItem_Click);
			// 
			// NalogNakladStripMenuItem
			// 
			this.NalogNakladStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OrganizationsToolStripMenuItem,
			this.CiToolStripMenuItem,
			this.NalognakladToolStripMenuItem,
			this.tovarToolStripMenuItem,
			this.VidNalogNakladToolStripMenuItem,
			this.exportOurNK_XmlToolStripMenuItem,
			this.formaraschetaToolStripMenuItem,
			this.viddogovorToolStripMenuItem});
			this.NalogNakladStripMenuItem.Name = "NalogNakladStripMenuItem";
			this.NalogNakladStripMenuItem.Size = new System.Drawing.Size(144, 24);
			this.NalogNakladStripMenuItem.Text = "Налоговые накладные";
			this.NalogNakladStripMenuItem.Visible = false;
			// 
			// OrganizationsToolStripMenuItem
			// 
			this.OrganizationsToolStripMenuItem.Name = "OrganizationsToolStripMenuItem";
			this.OrganizationsToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.OrganizationsToolStripMenuItem.Text = "Контрагенты";
			this.OrganizationsToolStripMenuItem.Click += new System.EventHandler(this.OrganizationsToolStripMenuItem_Click);
			// 
			// CiToolStripMenuItem
			// 
			this.CiToolStripMenuItem.Name = "CiToolStripMenuItem";
			this.CiToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.CiToolStripMenuItem.Text = "Ед.измерения";
			this.CiToolStripMenuItem.Click += new System.EventHandler(this.CiToolStripMenuItem_Click);
			// 
			// NalognakladToolStripMenuItem
			// 
			this.NalognakladToolStripMenuItem.Name = "NalognakladToolStripMenuItem";
			this.NalognakladToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.NalognakladToolStripMenuItem.Text = "Налоговые накладные";
			this.NalognakladToolStripMenuItem.Click += new System.EventHandler(this.NalognakladToolStripMenuItem_Click);
			// 
			// tovarToolStripMenuItem
			// 
			this.tovarToolStripMenuItem.Name = "tovarToolStripMenuItem";
			this.tovarToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.tovarToolStripMenuItem.Text = "Продукция";
			this.tovarToolStripMenuItem.Click += new System.EventHandler(this.tovarToolStripMenuItem_Click);
			// 
			// VidNalogNakladToolStripMenuItem
			// 
			this.VidNalogNakladToolStripMenuItem.Name = "VidNalogNakladToolStripMenuItem";
			this.VidNalogNakladToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.VidNalogNakladToolStripMenuItem.Text = "Вид Налоговой накладной";
			this.VidNalogNakladToolStripMenuItem.Click += new System.EventHandler(this.VidNalogNakladToolStripMenuItem_Click);
			// 
			// exportOurNK_XmlToolStripMenuItem
			// 
			this.exportOurNK_XmlToolStripMenuItem.Name = "exportOurNK_XmlToolStripMenuItem";
			this.exportOurNK_XmlToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.exportOurNK_XmlToolStripMenuItem.Text = "Экспорт полученных НК в XML";
			this.exportOurNK_XmlToolStripMenuItem.Click += new System.EventHandler(this.exportOurNK_XmlToolStripMenuItem_Click);
			// 
			// formaraschetaToolStripMenuItem
			// 
			this.formaraschetaToolStripMenuItem.Name = "formaraschetaToolStripMenuItem";
			this.formaraschetaToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.formaraschetaToolStripMenuItem.Text = "Форма расчета";
			this.formaraschetaToolStripMenuItem.Click += new System.EventHandler(this.formaraschetaToolStripMenuItem_Click);
			// 
			// viddogovorToolStripMenuItem
			// 
			this.viddogovorToolStripMenuItem.Name = "viddogovorToolStripMenuItem";
			this.viddogovorToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
			this.viddogovorToolStripMenuItem.Text = "Вид договора";
			this.viddogovorToolStripMenuItem.Click += new System.EventHandler(this.viddogovorToolStripMenuItem_Click);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.userspogToolStripMenuItem,
			this.reportTypeToolStripMenuItem,
			this.importDBFromPrivinixToolStripMenuItem,
			this.exportPersonToolStripMenuItem,
			this.expoToolStripMenuItem,
			this.optionsprogToolStripMenuItem,
			this.tmenuItemCreateCopyDataBase,
			this.pffexportTodbfMedoc,
			this.exitToolStripMenuItem,
			this.toolStripSeparator6,
			this.adminTBLToolStripMenuItem_,
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(22, 24);
			this.fileToolStripMenuItem.Text = "!";
			// 
			// userspogToolStripMenuItem
			// 
			this.userspogToolStripMenuItem.Name = "userspogToolStripMenuItem";
			this.userspogToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.userspogToolStripMenuItem.Text = "Користувачі програми";
			this.userspogToolStripMenuItem.Click += new System.EventHandler(this.userspogToolStripMenuItem_Click);
			// 
			// reportTypeToolStripMenuItem
			// 
			this.reportTypeToolStripMenuItem.Name = "reportTypeToolStripMenuItem";
			this.reportTypeToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.reportTypeToolStripMenuItem.Text = "Налаштування файлів репортів";
			this.reportTypeToolStripMenuItem.Visible = false;
			this.reportTypeToolStripMenuItem.Click += new System.EventHandler(this.cellinfoToolStripMenuItem_Click);
			// 
			// importDBFromPrivinixToolStripMenuItem
			// 
			this.importDBFromPrivinixToolStripMenuItem.Name = "importDBFromPrivinixToolStripMenuItem";
			this.importDBFromPrivinixToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.importDBFromPrivinixToolStripMenuItem.Text = "Імпорт БД з Чиж-Бухгалтерія";
			this.importDBFromPrivinixToolStripMenuItem.Click += new System.EventHandler(this.importDBFromPrivinixToolStripMenuItem_Click);
			// 
			// exportPersonToolStripMenuItem
			// 
			this.exportPersonToolStripMenuItem.Name = "exportPersonToolStripMenuItem";
			this.exportPersonToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.exportPersonToolStripMenuItem.Text = "Експорт персоніфікації в dbf";
			this.exportPersonToolStripMenuItem.Visible = false;
			this.exportPersonToolStripMenuItem.Click += new System.EventHandler(this.exportPersonToolStripMenuItem_Click);
			// 
			// expoToolStripMenuItem
			// 
			this.expoToolStripMenuItem.Name = "expoToolStripMenuItem";
			this.expoToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.expoToolStripMenuItem.Text = "Експорт звіту 1ДФ в dbf";
			this.expoToolStripMenuItem.Click += new System.EventHandler(this.expoToolStripMenuItem_Click);
			// 
			// optionsprogToolStripMenuItem
			// 
			this.optionsprogToolStripMenuItem.Name = "optionsprogToolStripMenuItem";
			this.optionsprogToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.optionsprogToolStripMenuItem.Text = "Налаштування програми";
			this.optionsprogToolStripMenuItem.Click += new System.EventHandler(this.optionsprogToolStripMenuItem_Click);
			// 
			// tmenuItemCreateCopyDataBase
			// 
			this.tmenuItemCreateCopyDataBase.Name = "tmenuItemCreateCopyDataBase";
			this.tmenuItemCreateCopyDataBase.Size = new System.Drawing.Size(338, 22);
			this.tmenuItemCreateCopyDataBase.Text = "Створення резервної копії БД";
			this.tmenuItemCreateCopyDataBase.Click += new System.EventHandler(this.tmenuItemCreateCopyDataBase_Click);
			// 
			// pffexportTodbfMedoc
			// 
			this.pffexportTodbfMedoc.Name = "pffexportTodbfMedoc";
			this.pffexportTodbfMedoc.Size = new System.Drawing.Size(338, 22);
			this.pffexportTodbfMedoc.Text = "Експорт  dbf  в M.E. Doc";
			this.pffexportTodbfMedoc.Click += new System.EventHandler(this.pffexportTodbfMedoc_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(335, 6);
			// 
			// adminTBLToolStripMenuItem_
			// 
			this.adminTBLToolStripMenuItem_.Name = "adminTBLToolStripMenuItem_";
			this.adminTBLToolStripMenuItem_.Size = new System.Drawing.Size(338, 22);
			this.adminTBLToolStripMenuItem_.Text = "Адміністрування (Admin TBL)";
			this.adminTBLToolStripMenuItem_.Click += new System.EventHandler(this.adminTBLToolStripMenuItem_Click);
			// 
			// системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_
			// 
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_.Name = "системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_";
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_.Size = new System.Drawing.Size(338, 22);
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_.Text = "Системні параметри програми (OPTIONSPROG)";
			this.системніПараметриПрограмиOPTIONSPROGToolStripMenuItem_.Click += new System.EventHandler(this.oPTIONSPROGToolStripMenuItem1_Click_1);
			// 
			// changeCalcEsvBtnToolStripMenuItem
			// 
			this.changeCalcEsvBtnToolStripMenuItem.Name = "changeCalcEsvBtnToolStripMenuItem";
			this.changeCalcEsvBtnToolStripMenuItem.Size = new System.Drawing.Size(338, 22);
			this.changeCalcEsvBtnToolStripMenuItem.Text = "Змінити режим розрахунку ЄСВ за 2015р.";
			this.changeCalcEsvBtnToolStripMenuItem.Click += new System.EventHandler(this.changeCalcEsvBtnToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator3,
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripSeparator4,
			this.toolStripButton3,
			this.qCreateSotrudnikFullForm,
			this.toolStripSeparator1,
			this.qCreateKartkaSotrTSB,
			this.toolStripSeparator2,
			this.toolStripButton4});
			this.toolStrip1.Location = new System.Drawing.Point(0, 28);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1354, 47);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.AutoSize = false;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(44, 44);
			this.toolStripButton1.Text = "Співробітники";
			this.toolStripButton1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.toolStripButton1.CheckedChanged += new System.EventHandler(this.newIncomingToolStripMenuItem_Click);
			this.toolStripButton1.Click += new System.EventHandler(this.newIncomingToolStripMenuItem_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.AutoSize = false;
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(44, 44);
			this.toolStripButton2.Text = "Юр.  лицо : Новое входящее ";
			this.toolStripButton2.Visible = false;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton3.AutoSize = false;
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(44, 44);
			this.toolStripButton3.Text = "Список писем на контроле";
			this.toolStripButton3.Visible = false;
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// qCreateSotrudnikFullForm
			// 
			this.qCreateSotrudnikFullForm.AutoSize = false;
			this.qCreateSotrudnikFullForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.qCreateSotrudnikFullForm.Enabled = false;
			this.qCreateSotrudnikFullForm.Image = ((System.Drawing.Image)(resources.GetObject("qCreateSotrudnikFullForm.Image")));
			this.qCreateSotrudnikFullForm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.qCreateSotrudnikFullForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.qCreateSotrudnikFullForm.Name = "qCreateSotrudnikFullForm";
			this.qCreateSotrudnikFullForm.Size = new System.Drawing.Size(44, 44);
			this.qCreateSotrudnikFullForm.Text = "Прийом співробітника";
			this.qCreateSotrudnikFullForm.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.qCreateSotrudnikFullForm.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
			// 
			// qCreateKartkaSotrTSB
			// 
			this.qCreateKartkaSotrTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.qCreateKartkaSotrTSB.Enabled = false;
			this.qCreateKartkaSotrTSB.Image = ((System.Drawing.Image)(resources.GetObject("qCreateKartkaSotrTSB.Image")));
			this.qCreateKartkaSotrTSB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.qCreateKartkaSotrTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.qCreateKartkaSotrTSB.Name = "qCreateKartkaSotrTSB";
			this.qCreateKartkaSotrTSB.Size = new System.Drawing.Size(47, 44);
			this.qCreateKartkaSotrTSB.Text = "Створення картки співробітника";
			this.qCreateKartkaSotrTSB.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(24, 44);
			this.toolStripButton4.Text = "toolStripButton4";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			this.toolStripButton4.Visible = false;
			// 
			// timerControlMessageOn
			// 
			this.timerControlMessageOn.Interval = 10000;
			// 
			// timerControlMessageOff
			// 
			this.timerControlMessageOff.Interval = 5000;
			// 
			// lblFon
			// 
			this.lblFon.AccessibleRole = System.Windows.Forms.AccessibleRole.Border;
			this.lblFon.AutoSize = true;
			this.lblFon.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblFon.Font = new System.Drawing.Font("Verdana", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFon.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblFon.Location = new System.Drawing.Point(2, 0);
			this.lblFon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFon.Name = "lblFon";
			this.lblFon.Size = new System.Drawing.Size(10, 69);
			this.lblFon.TabIndex = 3;
			this.lblFon.Text = "\r\n\r\n\r\n";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.Controls.Add(this.lnkUpd);
			this.panel1.Controls.Add(this.lblFon);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 658);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1354, 31);
			this.panel1.TabIndex = 4;
			// 
			// lnkUpd
			// 
			this.lnkUpd.AutoSize = true;
			this.lnkUpd.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lnkUpd.Location = new System.Drawing.Point(3, 0);
			this.lnkUpd.Name = "lnkUpd";
			this.lnkUpd.Size = new System.Drawing.Size(448, 23);
			this.lnkUpd.TabIndex = 4;
			this.lnkUpd.TabStop = true;
			this.lnkUpd.Text = "Talnovio.Софт.Розрахунок заробітної плати.";
			this.lnkUpd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpd_LinkClicked);
			// 
			// RegLetterArchiving
			// 
			this.RegLetterArchiving.Name = "RegLetterArchiving";
			this.RegLetterArchiving.Size = new System.Drawing.Size(338, 22);
			this.RegLetterArchiving.Text = "Архивирование Регистратора";
			this.RegLetterArchiving.Click += new System.EventHandler(this.RegLetterArchiving_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::MainWindow.Properties.Resources.Dolphin_Software;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ClientSize = new System.Drawing.Size(1354, 689);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.mainMenu);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Talnovio. Calc :Заробітна плата";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
