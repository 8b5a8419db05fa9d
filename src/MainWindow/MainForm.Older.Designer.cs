namespace MainWindow
{
    partial class MainForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userspogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDBFromPrivinixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPersonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsprogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmenuItemCreateCopyDataBase = new System.Windows.Forms.ToolStripMenuItem();
            this.pffexportTodbfMedoc = new System.Windows.Forms.ToolStripMenuItem();
            this.directoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remitteeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hosoperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SnuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourcefinanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SotrudnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сальдоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.типыВыслугToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detaiguidelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kekvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeassuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeworksotrudnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typepayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.темыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TarifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.recalcProc = new System.Windows.Forms.ToolStripMenuItem();
            this.recalcPNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecalcIndexsationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.docToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.changecurdatedocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mo5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prepaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashdocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.больничныйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отпускToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.документприказНаПостояннуюЧастьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.документприказНаРазовуюЧастьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.docalimonyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormP50toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormP50V2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WageCalcListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TotalDepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NFZPToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.KategorySotrSumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnTaxUpperMaxStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EsvUppertoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.зПОтчетОДоходахToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personiddocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отчетПоТрудуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отчет1ДФToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paydReports = new System.Windows.Forms.ToolStripMenuItem();
            this.paydSums = new System.Windows.Forms.ToolStripMenuItem();
            this.SldTotalSums = new System.Windows.Forms.ToolStripMenuItem();
            this.SpravkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RepostForDeclaraciyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RepostForDeclaraciya2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.другиеРасчетыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MediumProcFromPositionsSnuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recalcPnReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sotrforeditavansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oncechlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.constantchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.privilegelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sotrudnikendworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.печатьСписковToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printListNUFromConstantchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminTBLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPTIONSPROGToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.timerControlMessageOn = new System.Windows.Forms.Timer(this.components);
            this.timerControlMessageOff = new System.Windows.Forms.Timer(this.components);
            this.lblFon = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lnkUpd = new System.Windows.Forms.LinkLabel();
            this.mainMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.directoryMenuItem,
            this.calcsToolStripMenuItem,
            this.docToolStripMenuItem1,
            this.reportSubMenuItem,
            this.ListsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.переходНаСледующийМесяцToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.оборотныйБалансToolStripMenuItem,
            this.NalogNakladStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1354, 24);
            this.mainMenu.TabIndex = 1;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.userspogToolStripMenuItem,
            this.reportTypeToolStripMenuItem,
            this.importDBFromPrivinixToolStripMenuItem,
            this.exportPersonToolStripMenuItem,
            this.expoToolStripMenuItem,
            this.optionsprogToolStripMenuItem,
            this.tmenuItemCreateCopyDataBase,
            this.pffexportTodbfMedoc});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.userspogToolStripMenuItem.Name = "userspogToolStripMenuItem";
            this.userspogToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.userspogToolStripMenuItem.Text = "Пользователи программы";
            this.userspogToolStripMenuItem.Click += new System.EventHandler(this.userspogToolStripMenuItem_Click);
            this.reportTypeToolStripMenuItem.Name = "reportTypeToolStripMenuItem";
            this.reportTypeToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.reportTypeToolStripMenuItem.Text = "Настройки файлов репортов";
            this.reportTypeToolStripMenuItem.Visible = false;
            this.reportTypeToolStripMenuItem.Click += new System.EventHandler(this.cellinfoToolStripMenuItem_Click);
            this.importDBFromPrivinixToolStripMenuItem.Name = "importDBFromPrivinixToolStripMenuItem";
            this.importDBFromPrivinixToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.importDBFromPrivinixToolStripMenuItem.Text = "Импорт БД из Чиж-Бухгалтерия";
            this.importDBFromPrivinixToolStripMenuItem.Click += new System.EventHandler(this.importDBFromPrivinixToolStripMenuItem_Click);
            this.exportPersonToolStripMenuItem.Name = "exportPersonToolStripMenuItem";
            this.exportPersonToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.exportPersonToolStripMenuItem.Text = "Экспорт персонификации в dbf";
            this.exportPersonToolStripMenuItem.Click += new System.EventHandler(this.exportPersonToolStripMenuItem_Click);
            this.expoToolStripMenuItem.Name = "expoToolStripMenuItem";
            this.expoToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.expoToolStripMenuItem.Text = "Экспорт отчета по 1ДФ в формат ДБФ";
            this.expoToolStripMenuItem.Click += new System.EventHandler(this.expoToolStripMenuItem_Click);
            this.optionsprogToolStripMenuItem.Name = "optionsprogToolStripMenuItem";
            this.optionsprogToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
            this.optionsprogToolStripMenuItem.Text = "Настройки программы";
            this.optionsprogToolStripMenuItem.Click += new System.EventHandler(this.optionsprogToolStripMenuItem_Click);
            this.tmenuItemCreateCopyDataBase.Name = "tmenuItemCreateCopyDataBase";
            this.tmenuItemCreateCopyDataBase.Size = new System.Drawing.Size(298, 22);
            this.tmenuItemCreateCopyDataBase.Text = "Создание копии базы";
            this.tmenuItemCreateCopyDataBase.Click += new System.EventHandler(this.tmenuItemCreateCopyDataBase_Click);
            this.pffexportTodbfMedoc.Name = "pffexportTodbfMedoc";
            this.pffexportTodbfMedoc.Size = new System.Drawing.Size(298, 22);
            this.pffexportTodbfMedoc.Text = "Экспорт персонификации в dbf M.E. Doc";
            this.pffexportTodbfMedoc.Click += new System.EventHandler(this.pffexportTodbfMedoc_Click);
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
            this.сальдоToolStripMenuItem,
            this.типыВыслугToolStripMenuItem,
            this.detaiguidelToolStripMenuItem,
            this.системныеСправочникиToolStripMenuItem,
            this.adminToolStripMenuItem,
            this.SchetToolStripMenuItem,
            this.typeschetToolStripMenuItem});
            this.directoryMenuItem.Name = "directoryMenuItem";
            this.directoryMenuItem.Size = new System.Drawing.Size(94, 20);
            this.directoryMenuItem.Text = "Справочники";
            this.departmantsToolStripMenuItem.Name = "departmantsToolStripMenuItem";
            this.departmantsToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.departmantsToolStripMenuItem.Text = "Подразделения";
            this.departmantsToolStripMenuItem.Click += new System.EventHandler(this.departmantsToolStripMenuItem_Click);
            this.positionsToolStripMenuItem.Name = "positionsToolStripMenuItem";
            this.positionsToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.positionsToolStripMenuItem.Text = "Должности";
            this.positionsToolStripMenuItem.Click += new System.EventHandler(this.executerToolStripMenuItem_Click);
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.graphToolStripMenuItem.Text = "Нормы раб. времени";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.regionToolStripMenuItem_Click);
            this.remitteeToolStripMenuItem.Name = "remitteeToolStripMenuItem";
            this.remitteeToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.remitteeToolStripMenuItem.Text = "Получатели алиментов";
            this.remitteeToolStripMenuItem.Click += new System.EventHandler(this.declarantToolStripMenuItem_Click);
            this.hosoperationsToolStripMenuItem.Name = "hosoperationsToolStripMenuItem";
            this.hosoperationsToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.hosoperationsToolStripMenuItem.Text = "Хоз. операции";
            this.hosoperationsToolStripMenuItem.Click += new System.EventHandler(this.revisorsToolStripMenuItem_Click);
            this.SnuToolStripMenuItem.Name = "SnuToolStripMenuItem";
            this.SnuToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.SnuToolStripMenuItem.Text = "Виды Н\\У";
            this.SnuToolStripMenuItem.Click += new System.EventHandler(this.organizationToolStripMenuItem_Click);
            this.sourcefinanceToolStripMenuItem.Name = "sourcefinanceToolStripMenuItem";
            this.sourcefinanceToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.sourcefinanceToolStripMenuItem.Text = "Истчоники финансирования";
            this.sourcefinanceToolStripMenuItem.Click += new System.EventHandler(this.sourcefinanceToolStripMenuItem_Click);
            this.SotrudnikToolStripMenuItem.Name = "SotrudnikToolStripMenuItem";
            this.SotrudnikToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.SotrudnikToolStripMenuItem.Text = "Сотрудники";
            this.SotrudnikToolStripMenuItem.Click += new System.EventHandler(this.SotrudnikToolStripMenuItem_Click);
            this.сальдоToolStripMenuItem.Name = "сальдоToolStripMenuItem";
            this.сальдоToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.сальдоToolStripMenuItem.Text = "Сальдо";
            this.сальдоToolStripMenuItem.Click += new System.EventHandler(this.SALDO_ToolStripMenuItem_Click);
            this.типыВыслугToolStripMenuItem.Name = "типыВыслугToolStripMenuItem";
            this.типыВыслугToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.типыВыслугToolStripMenuItem.Text = "Типы выслуг";
            this.типыВыслугToolStripMenuItem.Click += new System.EventHandler(this.TYPEEXPERIENCE_ToolStripMenuItem_Click);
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
            this.TarifsToolStripMenuItem});
            this.detaiguidelToolStripMenuItem.Name = "detaiguidelToolStripMenuItem";
            this.detaiguidelToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.detaiguidelToolStripMenuItem.Text = "Дополнительные справочники";
            this.kategoryToolStripMenuItem.Name = "kategoryToolStripMenuItem";
            this.kategoryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.kategoryToolStripMenuItem.Text = "Категории сотрудников";
            this.kategoryToolStripMenuItem.Click += new System.EventHandler(this.typereferenceToolStripMenuItem_Click);
            this.rankToolStripMenuItem.Name = "rankToolStripMenuItem";
            this.rankToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.rankToolStripMenuItem.Text = "Звания";
            this.rankToolStripMenuItem.Click += new System.EventHandler(this.rankToolStripMenuItem_Click);
            this.kekvToolStripMenuItem.Name = "kekvToolStripMenuItem";
            this.kekvToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.kekvToolStripMenuItem.Text = "КЕКВ";
            this.kekvToolStripMenuItem.Click += new System.EventHandler(this.typewarningToolStripMenuItem_Click);
            this.typeassuranceToolStripMenuItem.Name = "typeassuranceToolStripMenuItem";
            this.typeassuranceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.typeassuranceToolStripMenuItem.Text = "Виды соц.обеспечения";
            this.typeassuranceToolStripMenuItem.Click += new System.EventHandler(this.typerepeatedToolStripMenuItem_Click);
            this.typeworksotrudnikToolStripMenuItem.Name = "typeworksotrudnikToolStripMenuItem";
            this.typeworksotrudnikToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.typeworksotrudnikToolStripMenuItem.Text = "Виды сотрудников";
            this.typeworksotrudnikToolStripMenuItem.Click += new System.EventHandler(this.typeperiodToolStripMenuItem_Click);
            this.typepayToolStripMenuItem.Name = "typepayToolStripMenuItem";
            this.typepayToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.typepayToolStripMenuItem.Text = "Виды выплат ЗП";
            this.typepayToolStripMenuItem.Click += new System.EventHandler(this.typemotiveToolStripMenuItem_Click);
            this.темыToolStripMenuItem.Name = "темыToolStripMenuItem";
            this.темыToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.темыToolStripMenuItem.Text = "Темы";
            this.темыToolStripMenuItem.Click += new System.EventHandler(this.TEMA_ToolStripMenuItem_Click);
            this.TarifsToolStripMenuItem.Name = "TarifsToolStripMenuItem";
            this.TarifsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.TarifsToolStripMenuItem.Text = "Тарифні оклади";
            this.TarifsToolStripMenuItem.Click += new System.EventHandler(this.TarifsToolStripMenuItem_Click);
            // 
            // системныеСправочникиToolStripMenuItem
            // 
            this.системныеСправочникиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stavkiToolStripMenuItem,
            this.nfzpToolStripMenuItem,
            this.stavkiSocStandartСоцСтандартовToolStripMenuItem,
            this.alimentiToolStripMenuItem,
            this.IndexZPToolStripMenuItem});
            this.системныеСправочникиToolStripMenuItem.Name = "системныеСправочникиToolStripMenuItem";
            this.системныеСправочникиToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.системныеСправочникиToolStripMenuItem.Text = "Системные справочники";
            this.stavkiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ставкиПодохНалогаToolStripMenuItem,
            this.ставкиПенсионногоToolStripMenuItem,
            this.ставкиСоцСтрахаToolStripMenuItem,
            this.ставкиБезработицыToolStripMenuItem,
            this.pentaxToolStripMenuItem,
            this.esvToolStripMenuItem});
            this.stavkiToolStripMenuItem.Name = "stavkiToolStripMenuItem";
            this.stavkiToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.stavkiToolStripMenuItem.Text = "Ставки Соц. удержаний";
            this.ставкиПодохНалогаToolStripMenuItem.Name = "ставкиПодохНалогаToolStripMenuItem";
            this.ставкиПодохНалогаToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ставкиПодохНалогаToolStripMenuItem.Text = "Ставки Подох. Налога";
            this.ставкиПодохНалогаToolStripMenuItem.Click += new System.EventHandler(this.PNTAX_ToolStripMenuItem_Click);
            this.ставкиПенсионногоToolStripMenuItem.Name = "ставкиПенсионногоToolStripMenuItem";
            this.ставкиПенсионногоToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ставкиПенсионногоToolStripMenuItem.Text = "Ставки пенсионного";
            this.ставкиПенсионногоToolStripMenuItem.Click += new System.EventHandler(this.PENSIONTAX_ToolStripMenuItem_Click);
            this.ставкиСоцСтрахаToolStripMenuItem.Name = "ставкиСоцСтрахаToolStripMenuItem";
            this.ставкиСоцСтрахаToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ставкиСоцСтрахаToolStripMenuItem.Text = "Ставки Соц. Страха";
            this.ставкиСоцСтрахаToolStripMenuItem.Click += new System.EventHandler(this.SOCIALTAX_ToolStripMenuItem_Click);
            this.ставкиБезработицыToolStripMenuItem.Name = "ставкиБезработицыToolStripMenuItem";
            this.ставкиБезработицыToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ставкиБезработицыToolStripMenuItem.Text = "Ставки Безработицы";
            this.ставкиБезработицыToolStripMenuItem.Click += new System.EventHandler(this.OUTWORKTAX_ToolStripMenuItem_Click);
            this.pentaxToolStripMenuItem.Name = "pentaxToolStripMenuItem";
            this.pentaxToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.pentaxToolStripMenuItem.Text = "Виды ПФ удержаний";
            this.pentaxToolStripMenuItem.Click += new System.EventHandler(this.typeresultToolStripMenuItem_Click);
            this.esvToolStripMenuItem.Name = "esvToolStripMenuItem";
            this.esvToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.esvToolStripMenuItem.Text = "Ставки Ед.Соц.Взн.";
            this.esvToolStripMenuItem.Click += new System.EventHandler(this.esvToolStripMenuItem_Click);
            this.nfzpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ставкиНФЗПToolStripMenuItem,
            this.видыСтавокНФЗПToolStripMenuItem});
            this.nfzpToolStripMenuItem.Name = "nfzpToolStripMenuItem";
            this.nfzpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.nfzpToolStripMenuItem.Text = "НФЗП";
            this.ставкиНФЗПToolStripMenuItem.Name = "ставкиНФЗПToolStripMenuItem";
            this.ставкиНФЗПToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ставкиНФЗПToolStripMenuItem.Text = "Ставки НФЗП";
            this.ставкиНФЗПToolStripMenuItem.Click += new System.EventHandler(this.STAVKANFZP_ToolStripMenuItem_Click);
            this.видыСтавокНФЗПToolStripMenuItem.Name = "видыСтавокНФЗПToolStripMenuItem";
            this.видыСтавокНФЗПToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.видыСтавокНФЗПToolStripMenuItem.Text = "Виды Ставок НФЗП";
            this.видыСтавокНФЗПToolStripMenuItem.Click += new System.EventHandler(this.TYPENFZP_ToolStripMenuItem_Click);
            this.stavkiSocStandartСоцСтандартовToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem,
            this.ставкиСоцЛьготыToolStripMenuItem,
            this.ставкиМинЗПToolStripMenuItem,
            this.ставкиПрожитМинимумаToolStripMenuItem});
            this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Name = "stavkiSocStandartСоцСтандартовToolStripMenuItem";
            this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.stavkiSocStandartСоцСтандартовToolStripMenuItem.Text = "Ставки Соц.Стандартов";
            this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Name = "ставкиМаксимальноЗПДляОбложенияToolStripMenuItem";
            this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Text = "Ставки Максимально ЗП для обложения";
            this.ставкиМаксимальноЗПДляОбложенияToolStripMenuItem.Click += new System.EventHandler(this.MAXZP_ToolStripMenuItem_Click);
            this.ставкиСоцЛьготыToolStripMenuItem.Name = "ставкиСоцЛьготыToolStripMenuItem";
            this.ставкиСоцЛьготыToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.ставкиСоцЛьготыToolStripMenuItem.Text = "Ставки Соц льготы";
            this.ставкиСоцЛьготыToolStripMenuItem.Click += new System.EventHandler(this.SOCL_ToolStripMenuItem_Click);
            this.ставкиМинЗПToolStripMenuItem.Name = "ставкиМинЗПToolStripMenuItem";
            this.ставкиМинЗПToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.ставкиМинЗПToolStripMenuItem.Text = "Ставки мин. ЗП";
            this.ставкиМинЗПToolStripMenuItem.Click += new System.EventHandler(this.MINZP_ToolStripMenuItem_Click);
            this.ставкиПрожитМинимумаToolStripMenuItem.Name = "ставкиПрожитМинимумаToolStripMenuItem";
            this.ставкиПрожитМинимумаToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.ставкиПрожитМинимумаToolStripMenuItem.Text = "Ставки прожит минимума";
            this.ставкиПрожитМинимумаToolStripMenuItem.Click += new System.EventHandler(this.PROGITMIN_ToolStripMenuItem_Click);
            this.alimentiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.typealimtaxToolStripMenuItem,
            this.stavkaforpostToolStripMenuItem});
            this.alimentiToolStripMenuItem.Name = "alimentiToolStripMenuItem";
            this.alimentiToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.alimentiToolStripMenuItem.Text = "Алименты";
            this.typealimtaxToolStripMenuItem.Name = "typealimtaxToolStripMenuItem";
            this.typealimtaxToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.typealimtaxToolStripMenuItem.Text = "Типы перечисления алиментов";
            this.typealimtaxToolStripMenuItem.Click += new System.EventHandler(this.typealimtaxToolStripMenuItem_Click);
            this.stavkaforpostToolStripMenuItem.Name = "stavkaforpostToolStripMenuItem";
            this.stavkaforpostToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.stavkaforpostToolStripMenuItem.Text = "Ставки перечисления алиментов";
            this.stavkaforpostToolStripMenuItem.Click += new System.EventHandler(this.stavkaforpostToolStripMenuItem_Click);
            this.IndexZPToolStripMenuItem.Name = "IndexZPToolStripMenuItem";
            this.IndexZPToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.IndexZPToolStripMenuItem.Text = "Индексы инфляции";
            this.IndexZPToolStripMenuItem.Click += new System.EventHandler(this.IndexZPToolStripMenuItem_Click);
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
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.adminToolStripMenuItem.Text = "Административные справочники";
            this.propsToolStripMenuItem.Name = "propsToolStripMenuItem";
            this.propsToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.propsToolStripMenuItem.Text = "Характиристики Организации для Отчетов";
            this.propsToolStripMenuItem.Click += new System.EventHandler(this.propsToolStripMenuItem_Click);
            this.видРепортаДляОтчетовToolStripMenuItem.Name = "видРепортаДляОтчетовToolStripMenuItem";
            this.видРепортаДляОтчетовToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.видРепортаДляОтчетовToolStripMenuItem.Text = "Вид репорта для Отчетов";
            this.видРепортаДляОтчетовToolStripMenuItem.Click += new System.EventHandler(this.REPORTTYPE_ToolStripMenuItem_Click);
            this.видРепортаДляКассовогоДокументаToolStripMenuItem.Name = "видРепортаДляКассовогоДокументаToolStripMenuItem";
            this.видРепортаДляКассовогоДокументаToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.видРепортаДляКассовогоДокументаToolStripMenuItem.Text = "Вид репорта для  документов";
            this.видРепортаДляКассовогоДокументаToolStripMenuItem.Click += new System.EventHandler(this.CASHDOCREPFILE_ToolStripMenuItem_Click);
            this.типПлатежногоДокументаToolStripMenuItem.Name = "типПлатежногоДокументаToolStripMenuItem";
            this.типПлатежногоДокументаToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.типПлатежногоДокументаToolStripMenuItem.Text = "Тип платежного документа";
            this.типПлатежногоДокументаToolStripMenuItem.Click += new System.EventHandler(this.TYPECASHDOC_ToolStripMenuItem_Click);
            this.видДокументаToolStripMenuItem.Name = "видДокументаToolStripMenuItem";
            this.видДокументаToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.видДокументаToolStripMenuItem.Text = "Вид документа";
            this.видДокументаToolStripMenuItem.Click += new System.EventHandler(this.TYPEDOC_ToolStripMenuItem_Click);
            this.типСортировкиToolStripMenuItem.Name = "типСортировкиToolStripMenuItem";
            this.типСортировкиToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.типСортировкиToolStripMenuItem.Text = "Тип сортировки";
            this.типСортировкиToolStripMenuItem.Click += new System.EventHandler(this.TYPESORTFORSOTRUDNIK_ToolStripMenuItem_Click);
            this.типЗначенияToolStripMenuItem.Name = "типЗначенияToolStripMenuItem";
            this.типЗначенияToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.типЗначенияToolStripMenuItem.Text = "Тип значения";
            this.типЗначенияToolStripMenuItem.Click += new System.EventHandler(this.TYPEVALUE_ToolStripMenuItem_Click);
            this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Name = "видРепортаДляКассовогоДокументаToolStripMenuItem1";
            this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Size = new System.Drawing.Size(314, 22);
            this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Text = "Вид репорта для кассового документа";
            this.видРепортаДляКассовогоДокументаToolStripMenuItem1.Click += new System.EventHandler(this.DOCREPFILE_ToolStripMenuItem1_Click);
            this.типДокументаПриказовToolStripMenuItem.Name = "типДокументаПриказовToolStripMenuItem";
            this.типДокументаПриказовToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.типДокументаПриказовToolStripMenuItem.Text = "Тип документа приказов";
            this.типДокументаПриказовToolStripMenuItem.Click += new System.EventHandler(this.TYPEORDERDOC_ToolStripMenuItem_Click);
            this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Name = "типДокументаПриказовДляРазовойЧастиToolStripMenuItem";
            this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Text = "Тип документа приказов для разовой части";
            this.типДокументаПриказовДляРазовойЧастиToolStripMenuItem.Click += new System.EventHandler(this.TYPEORDERDOCFORONCE_ToolStripMenuItem_Click);
            this.spetsstazhToolStripMenuItem.Name = "spetsstazhToolStripMenuItem";
            this.spetsstazhToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.spetsstazhToolStripMenuItem.Text = "Виды спецстажа";
            this.spetsstazhToolStripMenuItem.Click += new System.EventHandler(this.spetsstazhToolStripMenuItem_Click);
            this.SchetToolStripMenuItem.Name = "SchetToolStripMenuItem";
            this.SchetToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.SchetToolStripMenuItem.Text = "План Бух.счетов";
            this.SchetToolStripMenuItem.Click += new System.EventHandler(this.SchetToolStripMenuItem_Click);
            this.typeschetToolStripMenuItem.Name = "typeschetToolStripMenuItem";
            this.typeschetToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.typeschetToolStripMenuItem.Text = "Виды Бух.счетов";
            this.typeschetToolStripMenuItem.Click += new System.EventHandler(this.typeschetToolStripMenuItem_Click);
            // 
            // calcsToolStripMenuItem
            // 
            this.calcsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calcZPToolStripMenuItem,
            this.recalcProc,
            this.recalcPNToolStripMenuItem,
            this.RecalcIndexsationToolStripMenuItem});
            this.calcsToolStripMenuItem.Name = "calcsToolStripMenuItem";
            this.calcsToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.calcsToolStripMenuItem.Text = "Расчеты";
            this.calcZPToolStripMenuItem.Name = "calcZPToolStripMenuItem";
            this.calcZPToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.calcZPToolStripMenuItem.Text = "Расчет ЗП";
            this.calcZPToolStripMenuItem.Click += new System.EventHandler(this.calcZPToolStripMenuItem_Click);
            this.recalcProc.Name = "recalcProc";
            this.recalcProc.Size = new System.Drawing.Size(251, 22);
            this.recalcProc.Text = "Пересчет процента выслуги лет";
            this.recalcProc.Click += new System.EventHandler(this.recalcProc_Click);
            this.recalcPNToolStripMenuItem.Name = "recalcPNToolStripMenuItem";
            this.recalcPNToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.recalcPNToolStripMenuItem.Text = "Пересчет подоходного налога";
            this.recalcPNToolStripMenuItem.Click += new System.EventHandler(this.recalcPNToolStripMenuItem_Click);
            this.RecalcIndexsationToolStripMenuItem.Name = "RecalcIndexsationToolStripMenuItem";
            this.RecalcIndexsationToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.RecalcIndexsationToolStripMenuItem.Text = "Расчет индексации ЗП";
            this.RecalcIndexsationToolStripMenuItem.Click += new System.EventHandler(this.RecalcIndexsationToolStripMenuItem_Click);
            // 
            // docToolStripMenuItem1
            // 
            this.docToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changecurdatedocToolStripMenuItem,
            this.mo5ToolStripMenuItem,
            this.prepaymentToolStripMenuItem,
            this.cashdocToolStripMenuItem,
            this.больничныйToolStripMenuItem,
            this.отпускToolStripMenuItem,
            this.документприказНаПостояннуюЧастьToolStripMenuItem,
            this.документприказНаРазовуюЧастьToolStripMenuItem,
            this.docalimonyToolStripMenuItem});
            this.docToolStripMenuItem1.Name = "docToolStripMenuItem1";
            this.docToolStripMenuItem1.Size = new System.Drawing.Size(82, 20);
            this.docToolStripMenuItem1.Text = "Документы";
            this.changecurdatedocToolStripMenuItem.Name = "changecurdatedocToolStripMenuItem";
            this.changecurdatedocToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.changecurdatedocToolStripMenuItem.Text = "Текущий период Документов";
            this.changecurdatedocToolStripMenuItem.Click += new System.EventHandler(this.changecurdatedocToolStripMenuItem_Click);
            this.mo5ToolStripMenuItem.Name = "mo5ToolStripMenuItem";
            this.mo5ToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.mo5ToolStripMenuItem.Text = "МО 5";
            this.mo5ToolStripMenuItem.Click += new System.EventHandler(this.mo5ToolStripMenuItem_Click);
            this.prepaymentToolStripMenuItem.Name = "prepaymentToolStripMenuItem";
            this.prepaymentToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.prepaymentToolStripMenuItem.Text = "Аванс";
            this.prepaymentToolStripMenuItem.Click += new System.EventHandler(this.prepaymentToolStripMenuItem_Click);
            this.cashdocToolStripMenuItem.Name = "cashdocToolStripMenuItem";
            this.cashdocToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.cashdocToolStripMenuItem.Text = "Платежные документы";
            this.cashdocToolStripMenuItem.Click += new System.EventHandler(this.cashdocToolStripMenuItem_Click);
            this.больничныйToolStripMenuItem.Name = "больничныйToolStripMenuItem";
            this.больничныйToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.больничныйToolStripMenuItem.Text = "Больничный";
            this.больничныйToolStripMenuItem.Click += new System.EventHandler(this.SICKLIST_ToolStripMenuItem_Click);
            this.отпускToolStripMenuItem.Name = "отпускToolStripMenuItem";
            this.отпускToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.отпускToolStripMenuItem.Text = "Отпуск";
            this.отпускToolStripMenuItem.Click += new System.EventHandler(this.ONLEAVE_ToolStripMenuItem_Click);
            this.документприказНаПостояннуюЧастьToolStripMenuItem.Name = "документприказНаПостояннуюЧастьToolStripMenuItem";
            this.документприказНаПостояннуюЧастьToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.документприказНаПостояннуюЧастьToolStripMenuItem.Text = "Документ-приказ на постоянную часть";
            this.документприказНаПостояннуюЧастьToolStripMenuItem.Click += new System.EventHandler(this.ORDERDOCFORCONST_ToolStripMenuItem_Click);
            this.документприказНаРазовуюЧастьToolStripMenuItem.Name = "документприказНаРазовуюЧастьToolStripMenuItem";
            this.документприказНаРазовуюЧастьToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.документприказНаРазовуюЧастьToolStripMenuItem.Text = "Документ-приказ на разовую часть";
            this.документприказНаРазовуюЧастьToolStripMenuItem.Click += new System.EventHandler(this.ORDERDOCFORONCE_ToolStripMenuItem_Click);
            this.docalimonyToolStripMenuItem.Name = "docalimonyToolStripMenuItem";
            this.docalimonyToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.docalimonyToolStripMenuItem.Text = "Документ-перевод алиментов";
            this.docalimonyToolStripMenuItem.Click += new System.EventHandler(this.docalimonyToolStripMenuItem_Click);
            // 
            // reportSubMenuItem
            // 
            this.reportSubMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormP50toolStripMenuItem,
            this.FormP50V2ToolStripMenuItem,
            this.WageCalcListsToolStripMenuItem,
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem,
            this.TotalDepToolStripMenuItem,
            this.NFZPToolStripMenuItem1,
            this.KategorySotrSumsToolStripMenuItem,
            this.PnTaxUpperMaxStripMenuItem,
            this.EsvUppertoolStripMenuItem,
            this.зПОтчетОДоходахToolStripMenuItem,
            this.personiddocToolStripMenuItem,
            this.отчетПоТрудуToolStripMenuItem,
            this.отчет1ДФToolStripMenuItem,
            this.paydReports,
            this.SpravkiToolStripMenuItem,
            this.другиеРасчетыToolStripMenuItem});
            this.reportSubMenuItem.Name = "reportSubMenuItem";
            this.reportSubMenuItem.Size = new System.Drawing.Size(60, 20);
            this.reportSubMenuItem.Text = "Отчеты";
            this.FormP50toolStripMenuItem.Name = "FormP50toolStripMenuItem";
            this.FormP50toolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.FormP50toolStripMenuItem.Text = "ЗП: Расчетно-платежная ведомость №1";
            this.FormP50toolStripMenuItem.Click += new System.EventHandler(this.FormP50toolStripMenuItem_Click);
            this.FormP50V2ToolStripMenuItem.Name = "FormP50V2ToolStripMenuItem";
            this.FormP50V2ToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.FormP50V2ToolStripMenuItem.Text = "ЗП:Расчетно-платежная ведомость №2 с итогами";
            this.FormP50V2ToolStripMenuItem.Click += new System.EventHandler(this.FormP50V2ToolStripMenuItem_Click);
            this.WageCalcListsToolStripMenuItem.Name = "WageCalcListsToolStripMenuItem";
            this.WageCalcListsToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.WageCalcListsToolStripMenuItem.Text = "ЗП:Расчетные листки";
            this.WageCalcListsToolStripMenuItem.Click += new System.EventHandler(this.WageCalcListsToolStripMenuItem_Click);
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Name = "PreviewMO5предварительныйПросмотрToolStripMenuItem";
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Text = "ЗП: Мемориальный ордер № 5 (предварительный просмотр)";
            this.PreviewMO5предварительныйПросмотрToolStripMenuItem.Click += new System.EventHandler(this.REPORT_SOURCEFIN_MO_5_ToolStripMenuItem_Click);
            this.TotalDepToolStripMenuItem.Name = "TotalDepToolStripMenuItem";
            this.TotalDepToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.TotalDepToolStripMenuItem.Text = "ЗП: Сводная по отделам";
            this.TotalDepToolStripMenuItem.Click += new System.EventHandler(this.TotalDepToolStripMenuItem_Click);
            this.NFZPToolStripMenuItem1.Name = "NFZPToolStripMenuItem1";
            this.NFZPToolStripMenuItem1.Size = new System.Drawing.Size(414, 22);
            this.NFZPToolStripMenuItem1.Text = "ЗП: Сводная пофондам";
            this.NFZPToolStripMenuItem1.Click += new System.EventHandler(this.NFZPToolStripMenuItem1_Click);
            this.KategorySotrSumsToolStripMenuItem.Name = "KategorySotrSumsToolStripMenuItem";
            this.KategorySotrSumsToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.KategorySotrSumsToolStripMenuItem.Text = "ЗП:Сводная по категориям сотрудников";
            this.KategorySotrSumsToolStripMenuItem.Click += new System.EventHandler(this.KategorySotrSumsToolStripMenuItem_Click);
            this.PnTaxUpperMaxStripMenuItem.Name = "PnTaxUpperMaxStripMenuItem";
            this.PnTaxUpperMaxStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.PnTaxUpperMaxStripMenuItem.Text = "ЗП:Список превышений по Подоходному налогу";
            this.PnTaxUpperMaxStripMenuItem.Click += new System.EventHandler(this.PnTaxUpperMaxStripMenuItem_Click);
            this.EsvUppertoolStripMenuItem.Name = "EsvUppertoolStripMenuItem";
            this.EsvUppertoolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.EsvUppertoolStripMenuItem.Text = "ЗП:Список превышений по ЕСВ";
            this.EsvUppertoolStripMenuItem.Click += new System.EventHandler(this.EsvUppertoolStripMenuItem_Click);
            this.зПОтчетОДоходахToolStripMenuItem.Name = "зПОтчетОДоходахToolStripMenuItem";
            this.зПОтчетОДоходахToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.зПОтчетОДоходахToolStripMenuItem.Text = "ЗП:Отчет о доходах";
            this.зПОтчетОДоходахToolStripMenuItem.Click += new System.EventHandler(this.REPORT_WAGE_NAKL_ToolStripMenuItem_Click);
            this.personiddocToolStripMenuItem.Name = "personiddocToolStripMenuItem";
            this.personiddocToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.personiddocToolStripMenuItem.Text = "Персонификация";
            this.personiddocToolStripMenuItem.Click += new System.EventHandler(this.personiddocToolStripMenuItem_Click);
            this.отчетПоТрудуToolStripMenuItem.Name = "отчетПоТрудуToolStripMenuItem";
            this.отчетПоТрудуToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.отчетПоТрудуToolStripMenuItem.Text = "Отчет по труду";
            this.отчет1ДФToolStripMenuItem.Name = "отчет1ДФToolStripMenuItem";
            this.отчет1ДФToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.отчет1ДФToolStripMenuItem.Text = "Отчет 1ДФ";
            this.отчет1ДФToolStripMenuItem.Click += new System.EventHandler(this.DFMASTER_ToolStripMenuItem_Click);
            this.paydReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paydSums,
            this.SldTotalSums});
            this.paydReports.Name = "paydReports";
            this.paydReports.Size = new System.Drawing.Size(414, 22);
            this.paydReports.Text = "Отчеты по выплатам";
            this.paydSums.Name = "paydSums";
            this.paydSums.Size = new System.Drawing.Size(307, 22);
            this.paydSums.Text = "Реестр проведенных выплат по Платежам";
            this.paydSums.Click += new System.EventHandler(this.paydSums_Click);
            this.SldTotalSums.Name = "SldTotalSums";
            this.SldTotalSums.Size = new System.Drawing.Size(307, 22);
            this.SldTotalSums.Text = "Выплаты по таблице Сальдо";
            this.SldTotalSums.Click += new System.EventHandler(this.SldTotalSums_Click);
            this.SpravkiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RepostForDeclaraciyaToolStripMenuItem,
            this.RepostForDeclaraciya2ToolStripMenuItem});
            this.SpravkiToolStripMenuItem.Name = "SpravkiToolStripMenuItem";
            this.SpravkiToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.SpravkiToolStripMenuItem.Text = "Справки";
            this.RepostForDeclaraciyaToolStripMenuItem.Name = "RepostForDeclaraciyaToolStripMenuItem";
            this.RepostForDeclaraciyaToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.RepostForDeclaraciyaToolStripMenuItem.Text = "Справка для декларации";
            this.RepostForDeclaraciyaToolStripMenuItem.Visible = false;
            this.RepostForDeclaraciyaToolStripMenuItem.Click += new System.EventHandler(this.RepostForDeclaraciyaToolStripMenuItem_Click);
            this.RepostForDeclaraciya2ToolStripMenuItem.Name = "RepostForDeclaraciya2ToolStripMenuItem";
            this.RepostForDeclaraciya2ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.RepostForDeclaraciya2ToolStripMenuItem.Text = "Справка для декларации 2";
            this.RepostForDeclaraciya2ToolStripMenuItem.Click += new System.EventHandler(this.RepostForDeclaraciya2ToolStripMenuItem_Click);
            this.другиеРасчетыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MediumProcFromPositionsSnuToolStripMenuItem,
            this.recalcPnReport});
            this.другиеРасчетыToolStripMenuItem.Name = "другиеРасчетыToolStripMenuItem";
            this.другиеРасчетыToolStripMenuItem.Size = new System.Drawing.Size(414, 22);
            this.другиеРасчетыToolStripMenuItem.Text = "Другие расчеты";
            this.MediumProcFromPositionsSnuToolStripMenuItem.Name = "MediumProcFromPositionsSnuToolStripMenuItem";
            this.MediumProcFromPositionsSnuToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.MediumProcFromPositionsSnuToolStripMenuItem.Text = "Расчет среднего процента НУ по должности";
            this.MediumProcFromPositionsSnuToolStripMenuItem.Click += new System.EventHandler(this.MediumProcFromPositionsSnuToolStripMenuItem_Click);
            this.recalcPnReport.Name = "recalcPnReport";
            this.recalcPnReport.Size = new System.Drawing.Size(319, 22);
            this.recalcPnReport.Text = "Отчет о пересчете ПН";
            this.recalcPnReport.Click += new System.EventHandler(this.recalcPnReport_Click);
            // 
            // ListsToolStripMenuItem
            // 
            this.ListsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sotrforeditavansToolStripMenuItem,
            this.oncechlistToolStripMenuItem,
            this.constantchlistToolStripMenuItem,
            this.privilegelistToolStripMenuItem,
            this.tabelToolStripMenuItem,
            this.sotrudnikendworkToolStripMenuItem,
            this.toolStripMenuItem1,
            this.печатьСписковToolStripMenuItem});
            this.ListsToolStripMenuItem.Name = "ListsToolStripMenuItem";
            this.ListsToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.ListsToolStripMenuItem.Text = " Списки";
            this.sotrforeditavansToolStripMenuItem.Name = "sotrforeditavansToolStripMenuItem";
            this.sotrforeditavansToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.sotrforeditavansToolStripMenuItem.Text = "Редактирование списком аванса в карточке сотрудника";
            this.sotrforeditavansToolStripMenuItem.Click += new System.EventHandler(this.sotrforeditavansToolStripMenuItem_Click);
            this.oncechlistToolStripMenuItem.Name = "oncechlistToolStripMenuItem";
            this.oncechlistToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.oncechlistToolStripMenuItem.Text = "Редактирование списком Разовой части ";
            this.oncechlistToolStripMenuItem.Click += new System.EventHandler(this.oncechlistToolStripMenuItem_Click);
            this.constantchlistToolStripMenuItem.Name = "constantchlistToolStripMenuItem";
            this.constantchlistToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.constantchlistToolStripMenuItem.Text = "Редактирование списком Постоянной части";
            this.constantchlistToolStripMenuItem.Click += new System.EventHandler(this.constantchlistToolStripMenuItem_Click);
            this.privilegelistToolStripMenuItem.Name = "privilegelistToolStripMenuItem";
            this.privilegelistToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.privilegelistToolStripMenuItem.Text = "Редактирование списком Соц.льгот";
            this.privilegelistToolStripMenuItem.Click += new System.EventHandler(this.privilegelistToolStripMenuItem_Click);
            this.tabelToolStripMenuItem.Name = "tabelToolStripMenuItem";
            this.tabelToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.tabelToolStripMenuItem.Text = "Редактирование списком Табелей";
            this.tabelToolStripMenuItem.Click += new System.EventHandler(this.tabelToolStripMenuItem_Click);
            this.sotrudnikendworkToolStripMenuItem.Name = "sotrudnikendworkToolStripMenuItem";
            this.sotrudnikendworkToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.sotrudnikendworkToolStripMenuItem.Text = "Архив увроленных сотрудников";
            this.sotrudnikendworkToolStripMenuItem.Click += new System.EventHandler(this.sotrudnikendworkToolStripMenuItem_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(379, 6);
            this.печатьСписковToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printListNUFromConstantchToolStripMenuItem});
            this.печатьСписковToolStripMenuItem.Name = "печатьСписковToolStripMenuItem";
            this.печатьСписковToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.печатьСписковToolStripMenuItem.Text = "Печать списков";
            this.printListNUFromConstantchToolStripMenuItem.Name = "printListNUFromConstantchToolStripMenuItem";
            this.printListNUFromConstantchToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.printListNUFromConstantchToolStripMenuItem.Text = "НУ из постоянной части";
            this.printListNUFromConstantchToolStripMenuItem.Click += new System.EventHandler(this.printListNUFromConstantchToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(109, 20);
            this.toolsToolStripMenuItem.Text = "Настройки окон";
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.iconsToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.horizontalToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.optionsToolStripMenuItem.Text = "Упорядочить окна";
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.cascadeToolStripMenuItem.Text = "Каскадом";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CASCADE_ToolStripMenuItem_Click);
            this.iconsToolStripMenuItem.Name = "iconsToolStripMenuItem";
            this.iconsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.iconsToolStripMenuItem.Text = "Иконками";
            this.iconsToolStripMenuItem.Click += new System.EventHandler(this.ICON_ToolStripMenuItem_Click);
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.verticalToolStripMenuItem.Text = "Вертикально";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.VERTICAL_ToolStripMenuItem_Click);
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
            this.переходНаСледующийМесяцToolStripMenuItem.Size = new System.Drawing.Size(187, 20);
            this.переходНаСледующийМесяцToolStripMenuItem.Text = "Переход на следующий месяц";
            this.выполнитьПереходToolStripMenuItem.Name = "выполнитьПереходToolStripMenuItem";
            this.выполнитьПереходToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.выполнитьПереходToolStripMenuItem.Text = "Выполнить переход";
            this.выполнитьПереходToolStripMenuItem.Click += new System.EventHandler(this.REPORT_TRANSITIONMONTH_ToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem,
            this.adminTBLToolStripMenuItem,
            this.oPTIONSPROGToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(152, 6);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.adminTBLToolStripMenuItem.Name = "adminTBLToolStripMenuItem";
            this.adminTBLToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.adminTBLToolStripMenuItem.Text = "Admin TBL";
            this.adminTBLToolStripMenuItem.Click += new System.EventHandler(this.adminTBLToolStripMenuItem_Click);
            this.oPTIONSPROGToolStripMenuItem1.Name = "oPTIONSPROGToolStripMenuItem1";
            this.oPTIONSPROGToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.oPTIONSPROGToolStripMenuItem1.Text = "OPTIONSPROG";
            this.oPTIONSPROGToolStripMenuItem1.Click += new System.EventHandler(this.oPTIONSPROGToolStripMenuItem1_Click_1);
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
            this.оборотныйБалансToolStripMenuItem.Size = new System.Drawing.Size(126, 20);
            this.оборотныйБалансToolStripMenuItem.Text = "Оборотный баланс";
            this.curdatebalanceToolStripMenuItem.Name = "curdatebalanceToolStripMenuItem";
            this.curdatebalanceToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.curdatebalanceToolStripMenuItem.Text = "Документ для проводок";
            this.curdatebalanceToolStripMenuItem.Click += new System.EventHandler(this.curdatebalanceToolStripMenuItem_Click);
            this.balancesaldoToolStripMenuItem1.Name = "balancesaldoToolStripMenuItem1";
            this.balancesaldoToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.balancesaldoToolStripMenuItem1.Text = "Сальдо";
            this.balancesaldoToolStripMenuItem1.Click += new System.EventHandler(this.balancesaldoToolStripMenuItem1_Click);
            this.balanceToolStripMenuItem.Name = "balanceToolStripMenuItem";
            this.balanceToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.balanceToolStripMenuItem.Text = "Баланс";
            this.balanceToolStripMenuItem.Click += new System.EventHandler(this.balanceToolStripMenuItem_Click);
            this.BalanceReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balanceInfo,
            this.oborotkaSchetToolStripMenuItem});
            this.BalanceReports.Name = "BalanceReports";
            this.BalanceReports.Size = new System.Drawing.Size(206, 22);
            this.BalanceReports.Text = "Отчеты";
            this.balanceInfo.Name = "balanceInfo";
            this.balanceInfo.Size = new System.Drawing.Size(241, 22);
            this.balanceInfo.Text = "Сводный баланс по оборотам";
            this.balanceInfo.Click += new System.EventHandler(this.balanceInfo_Click);
            this.oborotkaSchetToolStripMenuItem.Name = "oborotkaSchetToolStripMenuItem";
            this.oborotkaSchetToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.oborotkaSchetToolStripMenuItem.Text = "Оборотка по счету";
            this.oborotkaSchetToolStripMenuItem.Click += new System.EventHandler(this.oborotkaSchetToolStripMenuItem_Click);
            this.calcBalanceSaldoToolStripMenuItem.Name = "calcBalanceSaldoToolStripMenuItem";
            this.calcBalanceSaldoToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.calcBalanceSaldoToolStripMenuItem.Text = "Расчет Сальдо на дату";
            this.calcBalanceSaldoToolStripMenuItem.Click += new System.EventHandler(this.calcBalanceSaldoToolStripMenuItem_Click);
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
            this.PlanSchetovToolStripMenuItem.Name = "PlanSchetovToolStripMenuItem";
            this.PlanSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.PlanSchetovToolStripMenuItem.Text = "План Бух.счетов";
            this.PlanSchetovToolStripMenuItem.Click += new System.EventHandler(this.PlanSchetovToolStripMenuItem_Click);
            this.VidSchetovToolStripMenuItem.Name = "VidSchetovToolStripMenuItem";
            this.VidSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.VidSchetovToolStripMenuItem.Text = "Виды Бух.счетов";
            this.VidSchetovToolStripMenuItem.Click += new System.EventHandler(this.VidSchetovToolStripMenuItem_Click);
            this.HozoperationsToolStripMenuItem.Name = "HozoperationsToolStripMenuItem";
            this.HozoperationsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.HozoperationsToolStripMenuItem.Text = "Хоз. операции";
            this.HozoperationsToolStripMenuItem.Click += new System.EventHandler(this.HozoperationsToolStripMenuItem_Click);
            this.KEKV_ToolStripMenuItem.Name = "KEKV_ToolStripMenuItem";
            this.KEKV_ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.KEKV_ToolStripMenuItem.Text = "КЕКВ";
            this.KEKV_ToolStripMenuItem.Click += new System.EventHandler(this.KEKV_ToolStripMenuItem_Click);
            this.KEKV_ANALIT_ToolStripMenuItem.Name = "KEKV_ANALIT_ToolStripMenuItem";
            this.KEKV_ANALIT_ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.KEKV_ANALIT_ToolStripMenuItem.Text = "КЕКВ аналитика";
            this.KEKV_ANALIT_ToolStripMenuItem.Click += new System.EventHandler(this.KEKV_ANALIT_ToolStripMenuItem_Click);
            this.ClassSchetovToolStripMenuItem.Name = "ClassSchetovToolStripMenuItem";
            this.ClassSchetovToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ClassSchetovToolStripMenuItem.Text = "Класс счетов";
            this.ClassSchetovToolStripMenuItem.Click += new System.EventHandler(this.ClassSchetovToolStripMenuItem_Click);
            this.SchetFirstRangПорядкаToolStripMenuItem.Name = "SchetFirstRangПорядкаToolStripMenuItem";
            this.SchetFirstRangПорядкаToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.SchetFirstRangПорядкаToolStripMenuItem.Text = "Счета первого порядка";
            this.SchetFirstRangПорядкаToolStripMenuItem.Click += new System.EventHandler(this.SCHETFIRSTORDER_ToolStripMenuItem_Click);
            this.docsbalansToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balancedocToolStripMenuItem,
            this.balancedoc2ToolStripMenuItem});
            this.docsbalansToolStripMenuItem.Name = "docsbalansToolStripMenuItem";
            this.docsbalansToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.docsbalansToolStripMenuItem.Text = "Документы";
            this.balancedocToolStripMenuItem.Name = "balancedocToolStripMenuItem";
            this.balancedocToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.balancedocToolStripMenuItem.Text = "Документ для проводок";
            this.balancedocToolStripMenuItem.Click += new System.EventHandler(this.balancedocToolStripMenuItem_Click_1);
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
            this.NalogNakladStripMenuItem.Size = new System.Drawing.Size(144, 20);
            this.NalogNakladStripMenuItem.Text = "Налоговые накладные";
            this.OrganizationsToolStripMenuItem.Name = "OrganizationsToolStripMenuItem";
            this.OrganizationsToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.OrganizationsToolStripMenuItem.Text = "Контрагенты";
            this.OrganizationsToolStripMenuItem.Click += new System.EventHandler(this.OrganizationsToolStripMenuItem_Click);
            this.CiToolStripMenuItem.Name = "CiToolStripMenuItem";
            this.CiToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.CiToolStripMenuItem.Text = "Ед.измерения";
            this.CiToolStripMenuItem.Click += new System.EventHandler(this.CiToolStripMenuItem_Click);
            this.NalognakladToolStripMenuItem.Name = "NalognakladToolStripMenuItem";
            this.NalognakladToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.NalognakladToolStripMenuItem.Text = "Налоговые накладные";
            this.NalognakladToolStripMenuItem.Click += new System.EventHandler(this.NalognakladToolStripMenuItem_Click);
            this.tovarToolStripMenuItem.Name = "tovarToolStripMenuItem";
            this.tovarToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.tovarToolStripMenuItem.Text = "Продукция";
            this.tovarToolStripMenuItem.Click += new System.EventHandler(this.tovarToolStripMenuItem_Click);
            this.VidNalogNakladToolStripMenuItem.Name = "VidNalogNakladToolStripMenuItem";
            this.VidNalogNakladToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.VidNalogNakladToolStripMenuItem.Text = "Вид Налоговой накладной";
            this.VidNalogNakladToolStripMenuItem.Click += new System.EventHandler(this.VidNalogNakladToolStripMenuItem_Click);
            this.exportOurNK_XmlToolStripMenuItem.Name = "exportOurNK_XmlToolStripMenuItem";
            this.exportOurNK_XmlToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.exportOurNK_XmlToolStripMenuItem.Text = "Экспорт полученных НК в XML";
            this.exportOurNK_XmlToolStripMenuItem.Click += new System.EventHandler(this.exportOurNK_XmlToolStripMenuItem_Click);
            this.formaraschetaToolStripMenuItem.Name = "formaraschetaToolStripMenuItem";
            this.formaraschetaToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.formaraschetaToolStripMenuItem.Text = "Форма расчета";
            this.formaraschetaToolStripMenuItem.Click += new System.EventHandler(this.formaraschetaToolStripMenuItem_Click);
            this.viddogovorToolStripMenuItem.Name = "viddogovorToolStripMenuItem";
            this.viddogovorToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.viddogovorToolStripMenuItem.Text = "Вид договора";
            this.viddogovorToolStripMenuItem.Click += new System.EventHandler(this.viddogovorToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1354, 47);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(44, 44);
            this.toolStripButton1.Text = "Сотрудники";
            this.toolStripButton1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton1.CheckedChanged += new System.EventHandler(this.newIncomingToolStripMenuItem_Click);
            this.toolStripButton1.Click += new System.EventHandler(this.newIncomingToolStripMenuItem_Click);
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(44, 44);
            this.toolStripButton2.Text = "Юр.  лицо : Новое входящее ";
            this.toolStripButton2.Visible = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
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
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::MainWindow.Properties.Resources.newSotr;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(44, 44);
            this.toolStripButton4.Text = "Прием сотрудника";
            this.toolStripButton4.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // timerControlMessageOn
            // 
            this.timerControlMessageOn.Interval = 10000;
            this.timerControlMessageOn.Tick += new System.EventHandler(this.timerControlMessageOn_Tick);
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
            this.lnkUpd.Text = "Дельфін.Софт.Розрахунок заробітної плати.";
            this.lnkUpd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpd_LinkClicked);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Talnovio.      Заработная плата";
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
    }
}
