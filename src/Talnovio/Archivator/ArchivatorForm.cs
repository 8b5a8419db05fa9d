/*
 * Collects a four-digit year, runs a six-step database archiving sequence on another thread, and
 * shows a report of the outcome. The constructor registers the data source, loads the report
 * template and creates the progress form. okBtn_Click checks the year and stores it in archiveYear
 * before starting WorkFunction through delegate BeginInvoke. WorkFunction writes each step's
 * result text into ds, then renders the report, whose preview opens from RenderCompleted.
 * WorkFunctionCompleted ends the asynchronous call, and if WorkFunction threw, it closes the
 * progress form and shows the error on the interface thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.ProgressBar;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.View;
using Talnovio.SystemFunctions;
using System.Xml;
using Talnovio.Archiving;
using Talnovio.ManagerMainWindow;

namespace Talnovio.Archivator
{
    public class ArchivatorForm : ForOneTableViewFilterBaseForm
    {

        // присвойте этой переменной значение уникального имени вашего отчета
        public static String REPORTNAME = "REPORT_FOR_ARCHIVATOR";

        /// <summary>
        /// Owned by this form. okBtn_Click reads its state to refuse a second run, and WorkFunction
        /// reports step counts to it.
        /// </summary>
        private ProgressBar.ProgressBar pb;

        // Год, введённый пользователем; читается в потоке интерфейса перед запуском.
        private string archiveYear;



        /// <summary>
        /// Registered as "repDS". The worker thread writes the six step results and the year into
        /// it before the report is prepared.
        /// </summary>
        protected DataSourceForArchivator ds = null;
        protected ArchivatorReport curReport = null;


        /// <summary>
        /// Returns a new form only when the requested report name equals REPORTNAME, and null for
        /// any other name.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                //Если совсем нет фильтра, правильнее инициализировать FilterModel формы null-ом
                FilterModel fdm = null;
                // The filter model is always created, so fdm is never null when the form is built.
                fdm = new ArchivatorFilterModel();
                //создаем экземпляр формы с параметрами конструктора
                return new ArchivatorForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }


        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private Label yearLbl;
        private System.Windows.Forms.TextBox yearTxtBox;
        private Label lblmes2;
        private Label lblInstr;
        private Label lblWarning2;
        private Label lblWarning;



        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls: ds, pb and the report template stay unset. The three-argument
        /// constructor prepares them.
        /// </summary>
        public ArchivatorForm()
        {
            InitializeComponent();
        }

        /// <param name="fdm"></param> форма фильтра, присланная в окне создания или сохранения отчета
        /// <param name="mcs"></param> менеджер координации, связывающий окно создания отчета и его дочернее окно
        /// <param name="aSys"></param> менеджер авторизации
        public ArchivatorForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
           
            InitializeComponent();
            //инициализируем менеджер формы
            formManager = new FormManager(this);
            //всегда инициализируем флаг isOkBtnClicked в true, когда окно дочернее
            isOkBtnClicked = true;

            ds = new DataSourceForArchivator();            // источник данных
            // The data source is added before the template is loaded, so it is available under
            // "repDS" when the report is prepared.
            reportManager.DataSources.Add("repDS", ds);

            //добавляем в проект report
            MainWindowManagerSystem mswms = new MainWindowManagerSystem();
            // Replaces the designer FilePath set in InitializeComponent, so it must come after
            // that call.
            string reportPath = mswms.getPathForReports() + "\\ARCHIVATOR.rst";
            //подключаем файл шаблона отчета
            fileReportSlot1.FilePath = reportPath;

            // LoadReport reads the template from the FilePath set just above, so the path must be
            // assigned first.
            Document doc = reportManager.Reports[0].LoadReport();
            reportManager.Reports[0].Document = doc;

            // Rendering started by Prepare in doReportWork ends here, which opens the preview.
            fileReportSlot1.RenderCompleted +=
               new EventHandler(fileReportSlot1_RenderCompleted);

            pb = new ProgressBar.ProgressBar(this);
        }



        /// <summary>
        /// WorkFunction calls this last, on the worker thread. A failure in Prepare is shown in a
        /// message box rather than passed to the caller.
        /// </summary>
        public override void doReportWork()
        {
          if (fileReportSlot1 != null)
          {
            try
            {
              // Renders the report from ds. Completion raises RenderCompleted.
              fileReportSlot1.Prepare();
            }
           catch (Exception ex)
            {
              System.Windows.Forms.MessageBox.Show(ex.Message,
                "Report Sharp-Shooter",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }

        private void fileReportSlot1_RenderCompleted(object sender, System.EventArgs e)
        {
          // The preview is modal and is disposed once the user closes it.
          using (PreviewForm previewForm = new PreviewForm(fileReportSlot1))
          {
            previewForm.WindowState = FormWindowState.Maximized;
            previewForm.ShowDialog();
          }
        }

        /// <summary>
        /// Signature of WorkFunction, used to start it with BeginInvoke and finish it with
        /// EndInvoke.
        /// </summary>
        private delegate void WorkFunctionDelegate();

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Clicks made while a run is in progress do nothing.
            if (pb.state != ReportState.running)
            {
                // The year names the archive folder and is registered as a number, so only a
                // four-digit year starts the run.
                if (!System.Text.RegularExpressions.Regex.IsMatch(yearTxtBox.Text, "^[0-9]{4}$"))
                {
                    // For example, "23" or " 2023" fails the check and the run does not start;
                    // "2023" passes.
                    MessageBox.Show("Укажите год базы данных для архива", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ArchivatorForm.WorkFunctionDelegate workFunctionDelegate = new ArchivatorForm.WorkFunctionDelegate(WorkFunction);
                // The year is copied on the interface thread before the worker starts, so
                // WorkFunction never reads the text box.
                archiveYear = yearTxtBox.Text;
                //Запуск асинхронной операции
                IAsyncResult asyncRes =
                    workFunctionDelegate.BeginInvoke(new AsyncCallback(WorkFunctionCompleted), workFunctionDelegate);
                //Показ формы прогресса 
                pb.ShowProgressForm();
              
            }
        }

        /// <summary>
        /// Runs on the worker thread once WorkFunction returns. EndInvoke rethrows any exception
        /// that WorkFunction threw, and the catch below reports it.
        /// </summary>
        private void WorkFunctionCompleted(IAsyncResult ar)
        {
            try
            {
                ((WorkFunctionDelegate)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // Closes the progress form, which no step reached after the failure.
                pb.ShowProgress(this, new ShowProgressArgs(1, 1));
                // Control.BeginInvoke posts the message to the form's thread instead of showing it
                // from the worker thread.
                BeginInvoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
        }

        //Функция, выполняемая в дочернем потоке
        private void WorkFunction()
        {
            //----------------------------------------------------
            TalnovioConfigInfo talnovioConfigInfo = new TalnovioConfigInfo();
            MainWindowManagerSystem mainWindowManagerSystem = new MainWindowManagerSystem();
            // Fills talnovioConfigInfo, whose DB path becomes PathToDB below.
            mainWindowManagerSystem.ReadConfigFile(ref talnovioConfigInfo);
            ConfigInfoDB cibd = talnovioConfigInfo.configInfoDB;
            // Gives the last folder name in PathToArchivDB.
            String archnameMM = Archiving.Archiving.GenerateFolder();
            // definition of path to config file
            string paths = MainWindowCommonManagerSystem.getPathToConfig("GL");
            // The RAR and GBAK tool paths are read from config.xml in the GL config directory. A
            // new reader is opened for each lookup.
            paths = paths + "\\config.xml";
            // definition of RAR path
            XmlTextReader txtRd1 = new XmlTextReader(paths);
            String pathToRAR = MainWindowCommonManagerSystem.getPathForCode(txtRd1, "RARPATH");

            // definition of GBAK path
            XmlTextReader txtRd2 = new XmlTextReader(paths);
            String pathToGBAK = MainWindowCommonManagerSystem.getPathForCode(txtRd2, "GBACKPATH");


            Scripting.FileSystemObject fso =
                new Scripting.FileSystemObject();
            TxtProtocolSystem tpsys = new TxtProtocolSystem();

            ArchivConst archivConstData = new ArchivConst();

            archivConstData.NameDB = "GL.GDB";
            archivConstData.NameArchiv = "gl.rar";
            archivConstData.NameArchivDir = "ArchivData";
            // The year, four digits checked by okBtn_Click, becomes a folder name in the
            // existence check below.
            archivConstData.YearDB = archiveYear;
            archivConstData.PathToDB = cibd.path.ToString();
            // For example, with a DB directory of C:\Data\ and a generated folder X, this gives
            // C:\Data\ArchivData\X.
            archivConstData.PathToArchivDB = archivConstData.GetPathToDBDir() + archivConstData.NameArchivDir + "\\" + archnameMM;
            archivConstData.PathToGBAK = pathToGBAK;
            archivConstData.PathToRar = pathToRAR;

            //----------------------------------------------------
            if (fso.FileExists(archivConstData.GetPathToDBDir() + archivConstData.NameArchivDir + "\\" + archivConstData.YearDB + "\\" + archivConstData.NameDB))
            {
                tpsys.writeProtocol(DateTime.Now, "Файл БД указанного года уже существует", "ошибка");
                ds.COPYDB = "Команда перехода на новый год уже запускалась, обратитесь к администратору";
               
                ds.ARCHIVATEDB =  " ";
                ds.BACKUPDB =  " ";
                ds.REATEDB =  " ";
                ds.CLEANDB =  " ";

                ds.REGISTERDB =  " ";
            }
            else
            {
               
                // The worker thread is passed as the sender of every progress report.
                Thread th = Thread.CurrentThread;
                //Показываем, что задание началось
                ShowProgressArgs args = new Talnovio.ProgressBar.ShowProgressArgs(6, 0);
                pb.ShowProgress(th, args);

                // Each step follows the same pattern: run it, store success or failure text, raise
                // the count, then stop if the user cancelled. A failed step does not stop the
                // later ones. A cancel returns before fillDataSource and doReportWork, so no
                // report appears.
                if (Archivator.CopyDB(tpsys, archivConstData)) ds.COPYDB = "Копирование БД выполнено успешно";
                else ds.COPYDB = "Копирование БД выполнено c ошибками, обратитесь к администратору";
                args.EventsSoFar = 1;     pb.ShowProgress(th, args);
                if (args.Cancel) return;

                if (Archiving.Archiving.ArchivDB(tpsys, archivConstData)) ds.ARCHIVATEDB = "Архивирование БД выполнено успешно";
                else ds.ARCHIVATEDB = "Архивирование БД выполнено c ошибками, обратитесь к администратору";
                args.EventsSoFar = 2;     pb.ShowProgress(th, args);
                if (args.Cancel) return;

                if (Archivator.BackupDB(tpsys, archivConstData)) ds.BACKUPDB = "Бэкап БД выполнен успешно";
                else ds.BACKUPDB = "Бэкап БД выполнен c ошибками, обратитесь к администратору";
                args.EventsSoFar = 3;     pb.ShowProgress(th, args);
                if (args.Cancel) return;

                if (Archivator.ReateDB(tpsys, archivConstData)) ds.REATEDB = "Восстановление БД выполнено успешно";
                else ds.REATEDB = "Восстановление БД выполнено c ошибками, обратитесь к администратору";
                args.EventsSoFar = 4;      pb.ShowProgress(th, args);
                if (args.Cancel) return;

                if (Archivator.CleanDB(tpsys, archivConstData)) ds.CLEANDB = "Очистка БД выполнена успешно";
                else ds.CLEANDB = "Очистка БД выполнена c ошибками, обратитесь к администратору";
                args.EventsSoFar = 5;    pb.ShowProgress(th, args);
                if (args.Cancel) return;

                if (Archivator.RegisterArchivedBase(tpsys, archivConstData))
                {
                    ds.REGISTERDB = "Архивная база данных успешно зарегестрирована";
                }
                else ds.REGISTERDB = "Архивная база данных не зарегестрирована, обратитесь к администратору";
                // After the sixth report the count equals the total of six.
                args.EventsSoFar = 6;    pb.ShowProgress(th, args);
                if (args.Cancel) return;
                // Shown from the worker thread before the report is rendered.
                MessageBox.Show("Ознакомьтесь с отчетом и ОБЯЗАТЕЛЬНО запустите программу заново. ОК - для продолжения.",
                    "Внимание. Архивирование завершено.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs in both branches, so the report shows the year whether the steps ran or were
            // refused.
            fillDataSource();

            doReportWork();
        }

        //Для заполнения источника данных необходимой для отчета информацией
        private void fillDataSource()
        {
            // Only the year is set here; the six step results were already written by
            // WorkFunction.
            ds.ARCHIVEYEAR = archiveYear;
        }

        private void ArchivatorForm_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the year box, the only input the form needs.
            yearTxtBox.Focus();
        }


        protected override void Dispose(bool disposing)
        {
          // The container also holds reportManager and fileReportSlot1, because
          // InitializeComponent created them with this.components.
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.yearTxtBox = new System.Windows.Forms.TextBox();
            this.yearLbl = new System.Windows.Forms.Label();
            this.lblInstr = new System.Windows.Forms.Label();
            this.lblmes2 = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 191);
            this.buttonsPanel.Size = new System.Drawing.Size(404, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.lblWarning2);
            this.workPanel.Controls.Add(this.lblWarning);
            this.workPanel.Controls.Add(this.lblmes2);
            this.workPanel.Controls.Add(this.lblInstr);
            this.workPanel.Controls.Add(this.yearLbl);
            this.workPanel.Controls.Add(this.yearTxtBox);
            this.workPanel.Size = new System.Drawing.Size(404, 191);
            // 
            // clearBtn
            // 
            this.clearBtn.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(275, 21);
            this.cancelBtn.Size = new System.Drawing.Size(122, 32);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(157, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
                        this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORT-REGISTRATION-KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\RegLetter\\archivator.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // yearTxtBox
            // 
            this.yearTxtBox.Location = new System.Drawing.Point(306, 105);
            this.yearTxtBox.Name = "yearTxtBox";
            this.yearTxtBox.Size = new System.Drawing.Size(69, 24);
            this.yearTxtBox.TabIndex = 0;
            // 
            // yearLbl
            // 
            this.yearLbl.AutoSize = true;
            this.yearLbl.Location = new System.Drawing.Point(16, 108);
            this.yearLbl.Name = "yearLbl";
            this.yearLbl.Size = new System.Drawing.Size(288, 18);
            this.yearLbl.TabIndex = 1;
            this.yearLbl.Text = "1. Укажите год базы данных для архива";
            // 
            // lblInstr
            // 
            this.lblInstr.AutoSize = true;
            this.lblInstr.Location = new System.Drawing.Point(16, 79);
            this.lblInstr.Name = "lblInstr";
            this.lblInstr.Size = new System.Drawing.Size(254, 18);
            this.lblInstr.TabIndex = 2;
            this.lblInstr.Text = "Если это так, выполните действия:";
            // 
            // lblmes2
            // 
            this.lblmes2.AutoSize = true;
            this.lblmes2.Location = new System.Drawing.Point(16, 137);
            this.lblmes2.Name = "lblmes2";
            this.lblmes2.Size = new System.Drawing.Size(320, 36);
            this.lblmes2.TabIndex = 3;
            this.lblmes2.Text = "2. Нажмите ОК и\r\n    Обязательно дождитесь отчета о работе.";
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(16, 12);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(382, 18);
            this.lblWarning.TabIndex = 4;
            this.lblWarning.Text = "Внимание! На Диске, где находится программа";
            // 
            // lblWarning2
            // 
            this.lblWarning2.AutoSize = true;
            this.lblWarning2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarning2.ForeColor = System.Drawing.Color.Red;
            this.lblWarning2.Location = new System.Drawing.Point(16, 40);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(292, 18);
            this.lblWarning2.TabIndex = 5;
            this.lblWarning2.Text = "должно быть более 5 Гб свободно.";
            // 
            // ArchivatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 259);
            this.Name = "ArchivatorForm";
            this.Text = "Перенос Базы в Архив";
            this.Shown += new System.EventHandler(this.ArchivatorForm_Shown);
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
