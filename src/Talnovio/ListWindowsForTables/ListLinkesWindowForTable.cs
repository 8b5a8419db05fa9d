/*
 * Builds a registry that maps table names to the static methods that open each table's form, and
 * sets which tables are preloaded. createLinkes replaces the inherited linkes field with a new
 * 115-slot array and fills every slot in turn with a table name string and a TDelegate bound to
 * one form class's createWindow. The default constructor stores a fixed list of 16 table names in
 * the inherited preloadTables field, and each of those names also has a slot in the registry. The
 * other constructor passes a caller's list to the base class. Nothing in this class reads either
 * field back.
 */
using Talnovio.Optionsprog;

// Это создание класс массива ссылок на создание окон на различные таблицы

namespace Talnovio.ListWindowsForTables {
    /// <summary>
    /// Neither linkes nor preloadTables is declared here, so both are inherited from
    /// CommonListWindowForTables, and all of the state lives in the base object. Overriding
    /// createLinkes means the base declares it virtual or abstract. Anything this class adds to the
    /// registry reaches callers only through the array that this override assigns.
    /// </summary>
    public class ListLinkesWindowForTable : Talnovio.DataModels.CommonListWindowForTables { 

        /// <summary>
        /// Default constructor: it fills in the standard list of reference tables to preload. The
        /// base constructor runs first and takes no list. Any use of preloadTables during base
        /// construction therefore comes before this assignment and does not see these names.
        /// </summary>
        public ListLinkesWindowForTable():base() {
            // Each name here also has an entry in createLinkes: PENTAX at 5, the PROGITMIN to
            // PENSIONTAX run at 17 to 27, CURDATECALCZP at 50, TYPEESV and ESVTAX at 57 and 58,
            // OPTIONSPROG at 72. A name added to this list should get an entry there too, so that
            // a preloaded table also has a window to open.
            string[] tbls = new string[] {
                "PENTAX"
                , "PROGITMIN"    
               ,"MINZP"
                ,"PNTAX"
                ,"SOCL"
                ,"MAXZP"
                ,"TYPENFZP"
                ,"STAVKANFZP"
                ,"OUTWORKTAX"
                ,"SOCIALTAX"
                ,"PENSIONTAX"
                ,"STATEWM"
                ,"CURDATECALCZP"
                ,"ESVTAX"
                ,"TYPEESV"
                ,"OPTIONSPROG"
            };
            // This replaces whatever the base class set during its own construction with the list
            // above.
            preloadTables = tbls;
        }
        /// <summary>
        /// Used when a caller brings its own preload list. It goes to the base constructor
        /// unchanged, and the default list above is not applied. An empty or null list is handled
        /// only by the base class.
        /// </summary>
        public ListLinkesWindowForTable(string[] preloadTablesList):base(preloadTablesList) {

        }
        /// <summary>
        /// Rebuilds the whole registry on each call, dropping whatever array was there before. The
        /// entry order follows no sort, so a new table can go at the end without moving the others.
        /// </summary>
        public override void   createLinkes() {
            // The array length must equal the highest index used below plus one, 114 + 1 = 115.
            // Adding a table means raising this size and using the next free index, 115. Removing
            // one means closing the gap, or leaving a slot whose fields were never set. An index
            // past the length throws IndexOutOfRangeException when this method runs.
            linkes=new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo[115];
            // Fields are set directly on the elements of the freshly created array without
            // constructing each one first. Each entry pairs a table name with the static
            // createWindow method that opens that table's editing window. The name must match the
            // table name exactly as the caller looks it up. An entry added with its delegate unset
            // holds a name that opens no window.
            linkes[0].nameTable="SQLFIELDSINFOARRAY";
            // Wrapping the method in new TDelegate(...) makes the compiler check that
            // SqlFieldsInfoArrayForm.createWindow has the parameters and return type that
            // TDelegate declares, so a form whose createWindow has a different signature fails to
            // build rather than failing at run time. The method group names a static member, so
            // registering it creates no form. A window exists only once the delegate is invoked.
            linkes[0].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.SqlFieldsInfoArray.SqlFieldsInfoArrayForm.createWindow);
            // Indexes 0 and 1 both take forms from Talnovio.SqlFieldsInfoArray, outside the
            // Talnovio.WC namespace that most entries use. A form's namespace has no effect on its
            // slot or its key.
            linkes[1].nameTable="QUERYFORSQLTXTS";
            linkes[1].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.SqlFieldsInfoArray.QueryforsqltxtsForm.createWindow);
            // Each index is written twice, once for the name and once for the delegate. When a
            // pair is copied to add a table, both lines must carry the same new index. If the
            // delegate is written to the next index by mistake, this slot keeps a name with no
            // delegate, and the following pair then overwrites the misplaced delegate.
            linkes[2].nameTable="DEPARTMANTS";
            linkes[2].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Departmants.DepartmantsForm.createWindow);
            linkes[3].nameTable="KATEGORY";
            linkes[3].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Kategory.KategoryForm.createWindow);
            linkes[4].nameTable="KEKV";
            linkes[4].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Kekv.KekvForm.createWindow);
            // PENTAX comes first in the default preload list but sits at index 5, apart from the
            // other tax tables at 17 to 27. Preload order and registry order are independent, so
            // either can be rearranged without touching the other.
            linkes[5].nameTable="PENTAX";
            linkes[5].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Pentax.PentaxForm.createWindow);
            linkes[6].nameTable="POSITIONS";
            linkes[6].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Positions.PositionsForm.createWindow);
            linkes[7].nameTable="GRAPH";
            linkes[7].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Graph.GraphForm.createWindow);
            linkes[8].nameTable="REMITTEE";
            linkes[8].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Remittee.RemitteeForm.createWindow);
            linkes[9].nameTable="HOSOPERATIONS";
            linkes[9].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Hosoperations.HosoperationsForm.createWindow);
            linkes[10].nameTable="SNU";
            linkes[10].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Snu.SnuForm.createWindow);
            // STATEYN opens a form in the lower-case namespace Talnovio.stateyn, and STATEWM at 17
            // uses Talnovio.statewm in the same way. C# names are case-sensitive, so these
            // qualified paths must match the declared casing exactly or the file does not compile.
            linkes[11].nameTable="STATEYN";
            linkes[11].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.stateyn.stateynForm.createWindow);
            linkes[12].nameTable="SOURCEFINANCE";
            linkes[12].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sourcefinance.SourcefinanceForm.createWindow);
            linkes[13].nameTable="TYPEASSURANCE";
            linkes[13].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeassurance.TypeassuranceForm.createWindow);
            linkes[14].nameTable="TYPEWORKSOTRUDNIK";
            linkes[14].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeworksotrudnik.TypeworksotrudnikForm.createWindow);
            linkes[15].nameTable="TYPEPAY";
            linkes[15].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typepay.TypepayForm.createWindow);
            // SOTRUDNIK shares its stem with SOTRFOREDITAVANS at 63, SOTRUDNIKENDWORK at 70,
            // SOTRUDNIKMOL at 94 and PERSON_INFO_SOTRUDNIK at 114. Each one is a separate string
            // key bound to its own form, so a change to one of them does not carry over to the
            // others.
            linkes[16].nameTable="SOTRUDNIK";
            linkes[16].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sotrudnik.SotrudnikForm.createWindow);
            // The first names of the preload list come in this run, at indexes 17 to 27.
            linkes[17].nameTable="STATEWM";
            linkes[17].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.statewm.statewmForm.createWindow);
            // Inside the preload run, the order here does not follow the preload list. STATEWM
            // leads this run but is twelfth in that list. PNTAX comes before PROGITMIN here but
            // after it there. Reordering either place has no effect on the other.
            linkes[18].nameTable="PNTAX";
            // The form namespace is written PnTax and the key PNTAX. The key is only the string on
            // the line above, so renaming the form class or namespace leaves the key as it is,
            // while renaming the key leaves any lookup that still uses the old string without a
            // match.
            linkes[18].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.PnTax.PnTaxForm.createWindow);
            linkes[19].nameTable="PROGITMIN";
            linkes[19].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.ProgitMin.ProgitMinForm.createWindow);
            linkes[20].nameTable="MINZP";
            linkes[20].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.MinZP.MinZPForm.createWindow);
            linkes[21].nameTable="SOCL";
            linkes[21].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.SocL.SocLForm.createWindow);
            linkes[22].nameTable="MAXZP";
            linkes[22].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.MaxZP.MaxZPForm.createWindow);
            linkes[23].nameTable="TYPENFZP";
            linkes[23].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeNFZP.TypeNFZPForm.createWindow);
            linkes[24].nameTable="STAVKANFZP";
            linkes[24].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.StavkaNFZP.StavkaNFZPForm.createWindow);
            linkes[25].nameTable="OUTWORKTAX";
            linkes[25].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Outworktax.OutworktaxForm.createWindow);
            linkes[26].nameTable="SOCIALTAX";
            linkes[26].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Socialtax.SocialtaxForm.createWindow);
            linkes[27].nameTable="PENSIONTAX";
            // This pair closes the run of preload names. None of the default preload names appears
            // at indexes 28 to 49, and the next one is CURDATECALCZP at 50.
            linkes[27].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Pensiontax.PensiontaxForm.createWindow);
            linkes[28].nameTable="TABELHH";
            linkes[28].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Tabelhh.TabelhhForm.createWindow);
            linkes[29].nameTable="SICKLIST";
            linkes[29].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sicklist.SicklistForm.createWindow);
            linkes[30].nameTable="ONLEAVE";
            linkes[30].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Onleave.OnleaveForm.createWindow);
            linkes[31].nameTable="CASHDOCREPFILE";
            linkes[31].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.CashDocRepFile.CashDocRepFileForm.createWindow);
            linkes[32].nameTable="TYPECASHDOC";
            linkes[32].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeCashDoc.TypeCashDocForm.createWindow);
            linkes[33].nameTable="TYPESORTFORSOTRUDNIK";
            linkes[33].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeSortForSotrudnik.TypeSortForSotrudnikForm.createWindow);
            linkes[34].nameTable="CASHDOC";
            linkes[34].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.CashDoc.CashDocForm.createWindow);
            // TYPEDOC here and TYPEDOCS at 93 differ only by a final letter and are bound to
            // different forms. Because the name has to match exactly, a slip between the two opens
            // the other table's window instead of opening none.
            linkes[35].nameTable="TYPEDOC";
            linkes[35].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeDoc.TypeDocForm.createWindow);
            linkes[36].nameTable="TYPEVALUE";
            linkes[36].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeValue.TypeValueForm.createWindow);
            linkes[37].nameTable="DOCREPFILE";
            linkes[37].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.DocRepFile.DocRepFileForm.createWindow);
            // TYPEORDERDOC here and TYPE_ORDERDOC at 111 differ only by an underscore. Both are
            // distinct from ORDER_DOC at 113 and from ORDERDOCFORCONST and ORDERDOCFORONCE at 41
            // and 42. Before adding a name like these, search the whole list for near matches so
            // that a new key does not shadow or duplicate an existing one.
            linkes[38].nameTable="TYPEORDERDOC";
            linkes[38].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeOrderDoc.TypeOrderDocForm.createWindow);
            linkes[39].nameTable="TYPEORDERDOCFORONCE";
            linkes[39].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeOrderDocForOnce.TypeOrderDocForOnceForm.createWindow);
            linkes[40].nameTable="SALDO";
            linkes[40].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Saldo.SaldoForm.createWindow);
            linkes[41].nameTable="ORDERDOCFORCONST";
            linkes[41].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.OrderDocForConst.OrderDocForConstForm.createWindow);
            linkes[42].nameTable="ORDERDOCFORONCE";
            linkes[42].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.OrderDocForOnce.OrderDocForOnceForm.createWindow);
            linkes[43].nameTable="JOURNALCALCZP";
            linkes[43].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Journalcalczp.JournalcalczpForm.createWindow);
            linkes[44].nameTable="JOURNALNAK";
            linkes[44].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Journalnak.JournalnakForm.createWindow);
            linkes[45].nameTable="TYPEGRAPH";
            linkes[45].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typegraph.TypegraphForm.createWindow);
            linkes[46].nameTable="TYPEOPERATIONMULT";
            linkes[46].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeoperationmult.TypeoperationmultForm.createWindow);
            linkes[47].nameTable="TYPEOPERATIONDIV";
            linkes[47].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeoperationdiv.TypeoperationdivForm.createWindow);
            linkes[48].nameTable="TYPECODESNU";
            linkes[48].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typecodesnu.TypecodesnuForm.createWindow);
            linkes[49].nameTable="TYPEGROUPSNU";
            linkes[49].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typegroupsnu.TypegroupsnuForm.createWindow);
            // CURDATECALCZP is the only preload name between the run at 17 to 27 and the pair at
            // 57 and 58. The other current-date entries, CURDATEBALANCE at 78 and CURDATEDOC at
            // 79, are not in the default preload list.
            linkes[50].nameTable="CURDATECALCZP";
            linkes[50].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Curdatecalczp.CurdatecalczpForm.createWindow);
            linkes[51].nameTable="TYPEEXPERIENCE";
            // The key is spelled TYPEEXPERIENCE, while the form's namespace and class are spelled
            // TypeExpirience. Key and form are tied only by this pair of lines, so the spelling of
            // one does not have to follow the other, and correcting either one leaves the link
            // intact.
            linkes[51].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.TypeExpirience.TypeExpirienceForm.createWindow);
            linkes[52].nameTable="REPORTTYPE";
            linkes[52].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.ReportType.ReportTypeForm.createWindow);
            linkes[53].nameTable="DFMASTER";
            // DFMASTER takes its form from the nested namespace Talnovio.WC.Report.DF, and the
            // class name DFForm does not repeat the key. As with REPORTTYPE just above, this line
            // is the only place that links the key to its form.
            linkes[53].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Report.DF.DFForm.createWindow);
            linkes[54].nameTable="TYPEORG";
            linkes[54].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeorg.TypeorgForm.createWindow);
            linkes[55].nameTable="TYPESTATEDOC";
            linkes[55].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typestatedoc.TypestatedocForm.createWindow);
            linkes[56].nameTable="TYPEDFREPORT";
            linkes[56].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typedfreport.TypedfreportForm.createWindow);
            // TYPEESV and ESVTAX are adjacent at 57 and 58 and both appear in the default preload
            // list, where ESVTAX comes first. That order is not mirrored here and does not need to
            // be.
            linkes[57].nameTable="TYPEESV";
            linkes[57].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeesv.TypeesvForm.createWindow);
            linkes[58].nameTable="ESVTAX";
            linkes[58].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Esvtax.EsvtaxForm.createWindow);
            linkes[59].nameTable="TYPEALIMTAX";
            linkes[59].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typealimtax.TypealimtaxForm.createWindow);
            linkes[60].nameTable="STAVKAFORPOST";
            linkes[60].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Stavkaforpost.StavkaforpostForm.createWindow);
            linkes[61].nameTable="MO5";
            linkes[61].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Mo5.Mo5Form.createWindow);
            linkes[62].nameTable="PREPAYMENT";
            linkes[62].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Prepayment.PrepaymentForm.createWindow);
            linkes[63].nameTable="SOTRFOREDITAVANS";
            linkes[63].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sotrforeditavans.SotrforeditavansForm.createWindow);
            linkes[64].nameTable="ONCECHLIST";
            linkes[64].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Oncechlist.OncechlistForm.createWindow);
            linkes[65].nameTable="CONSTANTCHLIST";
            linkes[65].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Constantchlist.ConstantchlistForm.createWindow);
            linkes[66].nameTable="PRIVILEGELIST";
            linkes[66].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Privilegelist.PrivilegelistForm.createWindow);
            // SPETSSTAZH here and SPECSTAZH at 103 are different strings bound to different forms,
            // Spetsstazh and Specstazh. Changing either spelling changes which window that name
            // opens, and making them equal would leave two slots with one name.
            linkes[67].nameTable="SPETSSTAZH";
            linkes[67].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Spetsstazh.SpetsstazhForm.createWindow);
            linkes[68].nameTable="PERSONIFDOC";
            linkes[68].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Personifdoc.PersonifdocForm.createWindow);
            linkes[69].nameTable="RANK";
            linkes[69].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Rank.RankForm.createWindow);
            linkes[70].nameTable="SOTRUDNIKENDWORK";
            linkes[70].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sotrudnikendwork.SotrudnikendworkForm.createWindow);
            linkes[71].nameTable="DOCALIMONY";
            linkes[71].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Docalimony.DocalimonyForm.createWindow);
            // OPTIONSPROG is the last name in the default preload list. Its form comes from the
            // Talnovio.Optionsprog namespace imported at the top of this file.
            linkes[72].nameTable="OPTIONSPROG";
            linkes[72].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.Optionsprog.OptionsprogForm.createWindow);
            // RECALCPN is bound to a form named RecalPodN. No code derives the form from the key,
            // so someone searching by table name reaches this form only through this pair of
            // lines.
            linkes[73].nameTable="RECALCPN";
            linkes[73].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.RecalPodN.RecalPodNForm.createWindow);
            linkes[74].nameTable="BALANCE";
            linkes[74].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Balance.BalanceForm.createWindow);
            linkes[75].nameTable="BALANCESALDO";
            linkes[75].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Balancesaldo.BalancesaldoForm.createWindow);
            linkes[76].nameTable="SCHET";
            linkes[76].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Schet.SchetForm.createWindow);
            linkes[77].nameTable="TYPESCHET";
            linkes[77].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeschet.TypeschetForm.createWindow);
            linkes[78].nameTable="CURDATEBALANCE";
            linkes[78].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.CurDateBalance.CurDateBalanceForm.createWindow);
            linkes[79].nameTable="CURDATEDOC";
            linkes[79].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.CurDateDoc.CurDateDocForm.createWindow);
            linkes[80].nameTable="CI";
            linkes[80].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Ci.CiForm.createWindow);
            linkes[81].nameTable="ORGANIZATIONS";
            // The form's namespace and class both end in an underscore, Organizations_ and
            // Organizations_Form, while the key ORGANIZATIONS has none. The key string is what
            // identifies the table.
            linkes[81].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Organizations_.Organizations_Form.createWindow);
            linkes[82].nameTable="NALOGNAKLAD";
            linkes[82].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Nalognaklad.NalognakladForm.createWindow);
            linkes[83].nameTable="TOVAR";
            linkes[83].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Tovar.TovarForm.createWindow);
            linkes[84].nameTable="VIDNALOGNAKLAD";
            linkes[84].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Vidnalognaklad.VidnalognakladForm.createWindow);
            linkes[85].nameTable="VIDDOGOVOR";
            linkes[85].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Viddogovor.ViddogovorForm.createWindow);
            linkes[86].nameTable="FORMARASCHETA";
            linkes[86].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Formarascheta.FormaraschetaForm.createWindow);
            linkes[87].nameTable="INDEXCOMSUMER";
            linkes[87].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.IndexComsumer.IndexComsumerForm.createWindow);
            linkes[88].nameTable="BALANCEDOC";
            linkes[88].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Balancedoc.BalancedocForm.createWindow);
            linkes[89].nameTable="CLASSSHET";
            linkes[89].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Classshet.ClassshetForm.createWindow);
            linkes[90].nameTable="SCHETFIRSTORDER";
            linkes[90].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Schetfirstorder.SchetfirstorderForm.createWindow);
            linkes[91].nameTable="KEKVDET";
            linkes[91].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Kekvdet.KekvdetForm.createWindow);
            // BALANCEDOC2 is a key of its own with its own form, separate from BALANCEDOC at 88.
            // ADVANCEDOC2 at 100 likewise stands beside ADVANCEDOC at 97. TYPEBALANCEDOC2 at 101
            // has no TYPEBALANCEDOC partner in this registry.
            linkes[92].nameTable="BALANCEDOC2";
            linkes[92].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Balancedoc2.Balancedoc2Form.createWindow);
            linkes[93].nameTable="TYPEDOCS";
            linkes[93].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typedocs.TypedocsForm.createWindow);
            linkes[94].nameTable="SOTRUDNIKMOL";
            linkes[94].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Sotrudnikmol.SotrudnikmolForm.createWindow);
            linkes[95].nameTable="PAYMENTDOC";
            linkes[95].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Paymentdoc.PaymentdocForm.createWindow);
            linkes[96].nameTable="TYPEADVANCEDOC";
            linkes[96].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeadvancedoc.TypeadvancedocForm.createWindow);
            linkes[97].nameTable="ADVANCEDOC";
            linkes[97].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Advancedoc.AdvancedocForm.createWindow);
            linkes[98].nameTable="TYPEACCOUNTSDOC";
            linkes[98].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typeaccountsdoc.TypeaccountsdocForm.createWindow);
            linkes[99].nameTable="ACCOUNTSDOC";
            linkes[99].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Accountsdoc.AccountsdocForm.createWindow);
            linkes[100].nameTable="ADVANCEDOC2";
            linkes[100].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Advancedoc2.Advancedoc2Form.createWindow);
            linkes[101].nameTable="TYPEBALANCEDOC2";
            linkes[101].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Typebalancedoc2.Typebalancedoc2Form.createWindow);
            linkes[102].nameTable="TEMA";
            linkes[102].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Tema.TemaForm.createWindow);
            linkes[103].nameTable="SPECSTAZH";
            linkes[103].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Specstazh.SpecstazhForm.createWindow);
            linkes[104].nameTable="PROPS";
            // PROPS, together with USERSPROG at 106 and CELLINFO at 112, uses a form in a
            // namespace directly under Talnovio rather than under Talnovio.WC. The entries at 0,
            // 1, 11, 17, 52 and 72 do the same.
            linkes[104].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.Props.PropsForm.createWindow);
            linkes[105].nameTable="TARIFS";
            linkes[105].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Tarifs.TarifsForm.createWindow);
            linkes[106].nameTable="USERSPROG";
            linkes[106].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.Usersprog.UsersprogForm.createWindow);
            linkes[107].nameTable="HOLIDAYS";
            // HOLIDAYS is bound to a form spelled Holiidays. The string on the line above is what
            // a lookup matches against, so correcting the form's spelling would not change the
            // key, and changing the key would not rename the form.
            linkes[107].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Holiidays.HoliidaysForm.createWindow);
            linkes[108].nameTable="BUSINESSTRIP";
            linkes[108].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Businesstrip.BusinesstripForm.createWindow);
            // The key DOC_030010 contains digits, leading zeros and an underscore, all stored as
            // part of one plain string. A lookup has to reproduce every character, including the
            // zeros, to reach this slot.
            linkes[109].nameTable="DOC_030010";
            linkes[109].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Doc_030010.Doc_030010Form.createWindow);
            linkes[110].nameTable="TARIFFGROUP";
            // TARIFFGROUP and TARIFS at 105 are separate keys with separate forms, spelled one
            // with a double F and one with a single F. A name built from one of them will not
            // match the other.
            linkes[110].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Tariffgroup.TariffgroupForm.createWindow);
            linkes[111].nameTable="TYPE_ORDERDOC";
            linkes[111].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Type_Orderdoc.Type_OrderdocForm.createWindow);
            linkes[112].nameTable="CELLINFO";
            linkes[112].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.Cellinfo.CellinfoForm.createWindow);
            linkes[113].nameTable="ORDER_DOC";
            linkes[113].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Order_doc.Order_docForm.createWindow);
            // This pair at 114 fills the final slot. Every index from 0 through 114 now has both
            // its name and its delegate set, so when this method returns no slot in the array
            // holds a null name or a null delegate.
            linkes[114].nameTable="PERSON_INFO_SOTRUDNIK";
            linkes[114].nameDelegate= new Talnovio.DataModels.CommonListWindowForTables.WindowForTaleInfo.TDelegate(Talnovio.WC.Person_info_sotrudnik.Person_info_sotrudnikForm.createWindow);
        }
    }
}
