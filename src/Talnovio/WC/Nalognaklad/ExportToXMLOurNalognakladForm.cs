/*
 * Reads the current month's tax invoices from the NALOGNAKLAD table over Firebird and writes a
 * ZVIT XML report from them when the export button is clicked. The parameterized constructor takes
 * the coordination manager from the caller's CreatedWindowParam and hands it the events-db
 * manager; the click handler later gets its connection through that manager. The handler first
 * turns each row into a NalognakladFromMonth object and then adds up the three sums. It then
 * writes the XML in nested order: TRANSPORT, then OGR with its FIELDS, then CARD with its FIELDS
 * and a DOCUMENT of ROW elements. Each ROW element comes from writeRow.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerEventsDb;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using FirebirdSql.Data.FirebirdClient;
using System.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Talnovio.WC.Nalognaklad {
    /// <summary>
    /// Форма экспорта в XML формат своих накалданых
    /// </summary>
    public partial class ExportToXMLOurNalognakladForm : Form {
        /// <summary>
        /// Объект который реализует базовые виртуальные функции открытия и выборки 
        /// </summary>
        IOpenSelect openSelectFunctions;
        /// <summary>
        /// менеджер координаций. служит для координироания процесса работы приложения
        /// </summary>
        private IManagerCoordinationSystem managerCoordinationSys = null;

        /// <summary>
        /// The caption given to the parameterized constructor, which becomes the window title.
        /// </summary>
        private string formCaption;
        private string messageUser;

        /// <summary>
        /// Таблица формы
        /// </summary>
        private string filtredTable ;


        /// <summary>
        /// Столбец по котормоу осуществляется поиск данных для вставки на форму
        /// </summary>
        private string ColumForFilter;//по этому идет отсбор

       /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public ExportToXMLOurNalognakladForm() {
            // Builds only the designer controls; no coordination manager or select object is
            // assigned here.
            InitializeComponent();
        }

        /// <summary>
        /// конструктор формы
        /// </summary>
        /// <param name="coordinationParam">основные объекты для создвния формы</param>
        public ExportToXMLOurNalognakladForm(CreatedWindowParam coordinationParam, string formCaption, string messageUser) {
            InitializeComponent();
            this.formCaption = formCaption;
            this.messageUser = messageUser;
            // This runs after InitializeComponent, so the caller's caption replaces the Text that
            // the designer code sets; in the other order the designer value would win.
            this.Text = this.formCaption;

            // managerCoordinationSys must be assigned before the next lines, because they call it
            // to register the events-db manager that the caller supplied, wrapped in a
            // SendQueryParam.
            this.managerCoordinationSys = coordinationParam.manCoordSys;
            SendQueryParam param0 = new SendQueryParam();
            param0.managerEventsDb = coordinationParam.managerEventsDb;
            managerCoordinationSys.setManagerEventsDb(param0);


            // Receives this form and the coordination manager that was set up just above, so it
            // has to be built after that setup.
            openSelectFunctions = new DefaultIOpenSelectRelease(this, this.managerCoordinationSys, coordinationParam.autorisationSys);
        }

        private void setDefDataValue() {
            DateTime today=DateTime.Now;
            DateTime preMonthDate=today.AddMonths(-3);
            DateTime dataValue=today;
        }

        private void exportBtn_Click(object sender, EventArgs e) {
            

            //выбираем данные из накладных за текущий месяц
            FbDataReader dataReader = null;

            List<NalognakladFromMonth> nalogList = new List<NalognakladFromMonth>();
            
            ParamValues param = new ParamValues();
            // The period parameter is always the first day of the current month, written as
            // dd.MM.yyyy and marked as DATE; a click on the 17th gives day 01 with the same month
            // and year.
            param.Add("PERIODNALOGNAKLAD", new ParamValueInfo("DATE", 0, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToString("dd.MM.yyyy")));

            ArrayList messageList = new ArrayList();
            FbConnection connection1 = new FbConnection();
            // The connection actually used is the one the connection manager returns; messageList
            // collects any messages it adds while doing so.
            connection1 = this.managerCoordinationSys.getManagerConnectionSystem().getNewConnection(ref messageList);
            // Selects every column of NALOGNAKLAD whose PERIODNALOGNAKLAD equals the bound
            // parameter, so only invoices of the month built above are returned.
            StringBuilder commandText = createSqlTextForGetNalognakladFromMonth();

            try {
                // Rows are read only when configReaderForSelect reports success and also hands
                // back a reader that is not null; otherwise nalogList stays empty.
                if (DataModel.configReaderForSelect(connection1, commandText.ToString(), ref param, out dataReader)) {
                    if (dataReader != null) {
                        while (dataReader.Read()) {
                            NalognakladFromMonth local= new NalognakladFromMonth();
                            //заполняем объект по описанию данными основной информации накладной
                            DateTime.TryParse(dataReader["DATANALOGNAKLAD"].ToString(), out local.date);
                            double.TryParse(dataReader["SUMAWITHOUTNDS"].ToString(), out local.sumWithoutNds);
                            double.TryParse(dataReader["SUMANDS"].ToString(), out local.sumNds);
                            double.TryParse(dataReader["SUMAWITHNDS"].ToString(), out local.sumWithNds);
                            local.number = dataReader[""].ToString();
                            local.nameKontraget = dataReader[""].ToString();
                            local.innKontragent = dataReader[""].ToString();
                            local.nSvKontragent = dataReader[""].ToString();
                            local.telKontragent = dataReader[""].ToString();
                            local.adresKontragent = dataReader[""].ToString();
                            local.nameDogovor = dataReader[""].ToString();
                            local.nDogovor = dataReader[""].ToString();
                            local.nameFormarascheta = dataReader[""].ToString();;
                            DateTime.TryParse(dataReader[""].ToString(), out local.dateDogovor);

                            // Objects are appended in the order the reader returns the rows.
                            nalogList.Add(local);
                        }

                    }
                }
            }
            catch {
                // Any exception is caught here and only a message is shown; the export then goes
                // on and writes the XML using whatever rows were added before the failure.
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally {
                // Runs on success and on failure alike; ClearPool also removes the pooled
                // connections for this connection string, so the next call opens a fresh one.
                connection1.Close();
                FbConnection.ClearPool(connection1);
            } 


            //Формируем соновные данные для складывания в XML файл
            DateTime perDate=new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            // These values are fixed for every export. EDRPOU is written twice, in OGR/FIELDS and
            // as FIRM_EDRPOU, and EDR_POK is used for both the EDR_POK row and the N4 row.
            string CHARCODE="J1201004";
            string EDRPOU = "00000000";
            string FIRM_ADR = "вулиця Прикладна, будинок 1, місто Зразкове, 00000";
            string FIRM_NAME="ТОВ \"Зразок\"";
            string FIRM_PHON="0000000000";
            string FIRM_SPRNDS="000000000";
            string N10 = "Іваненко І.І.";
            string EDR_POK = "null";
            string N11 = "";
            string N3 = "null";
            string N4 = "null";
            string N5 = "null";
            string N6 = "0";
            string N7 = "0";
            string N8 = "";
            string N81 = "";
            string N9 = "";
            string N2 = "";
            string TAB1_A12 = "";
            string TAB1_A13 = "";
            string TAB1_A15 = "";
            string STYPE = "";
            string N2_1 = "";
            string filtName = "";

            //получаем соновную обобщеную информацию по периоду и запускаем заполнения по формату выбранной форму ( в зависимости от формы отчета)
            /*
            <TRANSPORT>...</TRANSPORT>
            <OGR>
                <FIELDS>EDRPOU</FIELDS>
                <CARD>
                <FIELDS>REPTYPE, PERDATE, CHARCODE, DOCID</FIELDS>
                <DOCUMENT> </DOCUMENT>
                </CARD>
            </OGR>
            */

            string filtpath="D://1.xml";
            // This creates the file, or overwrites an existing one, at that path. The file is
            // written in windows-1251, which is the encoding the XML declaration will name.
            XmlTextWriter file = new XmlTextWriter(filtpath, System.Text.Encoding.GetEncoding(1251)); //создаём файл


            file.WriteStartDocument();

            //основн
            file.WriteStartElement("ZVIT");
            //<transport>
            file.WriteStartElement("TRANSPORT");
            // ToShortDateString follows the current culture, so the date format in CREATEDATE, and
            // in PERDATE below, depends on the machine's regional settings.
            file.WriteElementString("CREATEDATE", DateTime.Now.ToShortDateString());
            file.WriteElementString("VERSION", "3.0");
            file.WriteEndElement();
            //</transport>
            //<OGR>
            file.WriteStartElement("OGR");
            // The FIELDS element of OGR holds only EDRPOU and is closed before CARD opens, so CARD
            // sits inside OGR as its sibling.
            file.WriteStartElement("FIELDS");
            file.WriteElementString("EDRPOU", EDRPOU);
            file.WriteEndElement();
            //<Card>
            file.WriteStartElement("CARD");
            
            file.WriteStartElement("FIELDS");
            file.WriteElementString("REPTYPE", "0");
            file.WriteElementString("PERDATE", perDate.ToShortDateString());
            file.WriteElementString("CHARCODE", CHARCODE);
            // DOCID joins the current local time string with this form's hash code, so two exports
            // from one form within the same second get equal ids.
            file.WriteElementString("DOCID", DateTime.Now.ToString()+"_"+this.GetHashCode());
            file.WriteEndElement();

            /*
            <DOCUMENT>
            <ROW TAB="0" LINE="0" NAME="A110"> <VALUE>0</VALUE> </ROW>
            <ROW TAB="0" LINE="0" NAME="A111"> <VALUE>80.8</VALUE> </ROW>
            <ROW TAB="0" LINE="0" NAME="A17"> <VALUE> 80.8</VALUE> </ROW>
            <ROW TAB="0" LINE="0" NAME="A18"> <VALUE> 0 </VALUE> </ROW>
            <ROW TAB="0" LINE="0" NAME="A19"> <VALUE> 80.8 </VALUE> </ROW>
            ...........................
             */
            file.WriteStartElement("DOCUMENT");
            //нулевая табличка А
            double summa = 0;
            // The totals add up every invoice read above; with no rows each stays 0 and is written
            // as "0.00".
            double summaNDS = 0;
            double summaWithoutNDS = 0;
            foreach (NalognakladFromMonth nn in nalogList) {
                summa += nn.sumWithNds;
                summaNDS += nn.sumNds;
                summaWithoutNDS += nn.sumWithoutNds;
            }




            // All rows of table 0 use TAB="0" and LINE="0"; the NAME attribute is the only thing
            // that tells them apart.
            writeRow(ref file, "0", "0", "A110", "0");
            // "0.00" rounds to two decimals and has no group separator, so Replace changes only a
            // comma decimal separator into a dot: 1234.5 becomes "1234,50" in a comma culture and
            // is written as "1234.50".
            writeRow(ref file, "0", "0", "A111", summa.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A17", summa.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A18", "0");
            writeRow(ref file, "0", "0", "A19", "0");
            writeRow(ref file, "0", "0", "A2_11", "0");
            writeRow(ref file, "0", "0", "A4_11", "0");
            writeRow(ref file, "0", "0", "A4_111", "0");
            writeRow(ref file, "0", "0", "A5_10", "0");
            // The with-NDS total goes to A111, A17, A5_11 and A5_7; the NDS total goes to A6_11
            // and A6_7; the without-NDS total goes to A7_11 and A7_7.
            writeRow(ref file, "0", "0", "A5_11", summa.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A5_7", summa.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A5_8", "0");
            writeRow(ref file, "0", "0", "A5_9", "0");
            writeRow(ref file, "0", "0", "A6_11",summaNDS.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A6_7",summaNDS.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A7_10", "0");
            writeRow(ref file, "0", "0", "A7_11", summaWithoutNDS.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A7_7", summaWithoutNDS.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "0", "0", "A7_8", "0");
            writeRow(ref file, "0", "0", "A7_9", "0");
            writeRow(ref file, "0", "0", "EDR_POK", EDR_POK);
            writeRow(ref file, "0", "0", "FIRM_ADR", FIRM_ADR);
            writeRow(ref file, "0", "0", "FIRM_EDRPOU", EDRPOU);
            writeRow(ref file, "0", "0", "FIRM_NAME", FIRM_NAME);
            writeRow(ref file, "0", "0", "FIRM_PHON", FIRM_PHON);
            writeRow(ref file, "0", "0", "FIRM_SPRNDS", FIRM_SPRNDS);
            writeRow(ref file, "0", "0", "N10", N10);
            writeRow(ref file, "0", "0", "N11", N11);
            // N2 is written as the literal "X", not from the N2 variable declared above.
            writeRow(ref file, "0", "0", "N2", "X");//filter по признаку сводная
            writeRow(ref file, "0", "0", "N2_1", N2_1);
            writeRow(ref file, "0", "0", "N3", N3);
            // N4 takes the value of EDR_POK, not of the N4 variable.
            writeRow(ref file, "0", "0", "N4", EDR_POK);
            writeRow(ref file, "0", "0", "N5", N5);
            writeRow(ref file, "0", "0", "N6", N6);
            writeRow(ref file, "0", "0", "N7", N7);
            writeRow(ref file, "0", "0", "N8", N8);
            writeRow(ref file, "0", "0", "N81", N81);
            writeRow(ref file, "0", "0", "N9", N9);
            writeRow(ref file, "0", "0", "STYPE", STYPE);
            
            

           

            //записываем первичную информацию в xml документ
            DateTime date = new DateTime();
            // The table 1 rows below are written once, using the starting values of these locals.
            string tName = string.Empty;
            string ieh = "0";
            string iehain = "0";
            double kol = 0;
            double kolain = 0;
            double sum = 0;

            string lastNum = "";
            string filtNumStr = string.Empty;
            // date is a default DateTime, so TAB1_A12 holds the short-date text of
            // DateTime.MinValue in the current culture.
            writeRow(ref file, "1", "0", "TAB1_A12", date.ToShortDateString());
            writeRow(ref file, "1", "0", "TAB1_A13", tName);
            writeRow(ref file, "1", "0", "TAB1_A14", filtName);
            writeRow(ref file, "1", "0", "TAB1_A15", ieh);
            writeRow(ref file, "1", "0", "TAB1_51", iehain);

            // Uses the same two-decimal, dot-separated form as the table 0 sums, so 0 is written
            // as "0.00".
            writeRow(ref file, "1", "0", "TAB1_A16", kolain.ToString("0.00").Replace(",", "."));
            writeRow(ref file, "1", "0", "TAB1_A17", kol.ToString("0.00").Replace(",", "."));

            // These four calls close DOCUMENT, CARD, OGR and ZVIT in that order, matching the four
            // elements still open; a missing call would leave the document unbalanced.
            file.WriteEndElement();
            file.WriteEndElement();
            file.WriteEndElement();
            file.WriteEndElement();
            file.WriteEndDocument();
            // Close flushes the writer and releases the file, so the output on disk is complete
            // only after this line.
            file.Close();
        }

        /// <summary>
        /// выбирает список детальной информации по накладной
        /// </summary>
        /// <param name="ID_NN"></param>
        /// <returns></returns>
        private List<NalognakladDetFromMonth> getDetalNNFromIdNN(string ID_NN) {
            
            //выбираем данные из накладных за текущий месяц
            FbDataReader dataReader = null;

            List<NalognakladDetFromMonth> nalogDetList = new List<NalognakladDetFromMonth>();
            
            ParamValues param = new ParamValues();

            // The invoice id is passed as a string but tagged INTEGER under ID_NALOGNAKLAD, the
            // name the detail query has to use for its parameter.
            param.Add("ID_NALOGNAKLAD", new ParamValueInfo("INTEGER", 0, ID_NN));
            ArrayList messageList = new ArrayList();
            FbConnection connection1 = new FbConnection();
            connection1 = this.managerCoordinationSys.getManagerConnectionSystem().getNewConnection(ref messageList);
            StringBuilder commandText = createSqlTextForGetNalognakladDetFromID();

            try {
                if (DataModel.configReaderForSelect(connection1, commandText.ToString(), ref param, out dataReader)) {
                    if (dataReader != null) {
                        while (dataReader.Read()) {
                            
                        }

                    }
                }
            }
            catch {
                // Any exception is caught and only reported to the user, so the caller gets back
                // whatever list exists at that point.
                MessageBox.Show("При выполнении выборки по детайл Налоговым накладным возникла ошибка!");
            }
            finally {
                // Closed and cleared from the pool on every path, the same as in the month export.
                connection1.Close();
                FbConnection.ClearPool(connection1);
            } 
            // Contains only what the reader loop above added.
            return nalogDetList;
        }

        private StringBuilder createSqlTextForGetNalognakladDetFromID() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// заполняем строку в документе
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tab"></param>
        /// <param name="line"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private static void writeRow(ref XmlTextWriter writer, string tab, string line, string name, string value) {
            // Writes one <ROW TAB=".." LINE=".." NAME=".."><VALUE>..</VALUE></ROW> element. The
            // writer escapes the value text, and it has to be called while DOCUMENT is the open
            // element. For example, ("0","0","A18","0") produces ROW TAB="0" LINE="0" NAME="A18"
            // with VALUE 0.
            writer.WriteStartElement("ROW");
            writer.WriteAttributeString("TAB", tab);
            writer.WriteAttributeString("LINE", line);
            writer.WriteAttributeString("NAME", name);
            writer.WriteElementString("VALUE", value);
            writer.WriteEndElement();
        }

        private StringBuilder tst() {
          return new StringBuilder("select n.* from NALOGNAKLAD n where n.PERIODNALOGNAKLAD=@PERIODNALOGNAKLAD");

        }


        /// <summary>
        /// формирует запрос по выборке списка накладных за текущий месяц
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetNalognakladFromMonth() {
            // The placeholder @PERIODNALOGNAKLAD must match the PERIODNALOGNAKLAD key that
            // exportBtn_Click adds to ParamValues; renaming one without the other breaks the
            // binding.
            return new StringBuilder("select n.* from NALOGNAKLAD n where n.PERIODNALOGNAKLAD=@PERIODNALOGNAKLAD");
        }
    }
    /// <summary>
    /// класс из наклданных 
    /// </summary>
    class NalognakladFromMonth {
        //главная инфа
        public DateTime date;               //дата
        /// <summary>
        /// Each object holds one invoice row; the text fields and dateDogovor are filled from the
        /// reader in exportBtn_Click.
        /// </summary>
        public string number;              // номер
        public string nameKontraget;       //имя контрагента
        public string innKontragent;       //иден ФЛ контрагента
        public string nSvKontragent;       //сведителства
        public string telKontragent;       //тел контрагента
        public string adresKontragent;     //адрес контрагента
        public string nameDogovor;         //название договора
        public string nDogovor;            //номер договора
        public DateTime dateDogovor;        //дата договора
        public string nameFormarascheta;   //форма расчета

        //информация по сумам
        public double sumWithoutNds;        //сумма без НДС
        /// <summary>
        /// The three sum fields are added up into the table 0 rows of the report; a column that
        /// failed to parse contributes 0.
        /// </summary>
        public double sumWithNds;          //сумма с НДС
        public double sumNds;              //Сумма НДС

        public NalognakladDetFromMonth detailNN;


    }

    /// <summary>
    /// запись детальной нформации по накладной
    /// </summary>
    class NalognakladDetFromMonth {
        /// <summary>
        /// One detail line of an invoice, made of plain public fields; getDetalNNFromIdNN returns a
        /// list of this type.
        /// </summary>
        public DateTime date;           //дата
        public string nameTovar;        //название товара
        public string nameCi;           //цет инфа
        public string kvo1;             //кво инфа 1
        public string kvo2;             //кво инфа 2
        public double sumFromCi;        // сумма цет инфы
        public double sumWithoutNds;    //сумма без НДС

    }


}
