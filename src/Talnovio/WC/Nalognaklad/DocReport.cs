/*
 * Builds the data set behind one tax-invoice report, with tables read from a Firebird database.
 * initDataSet reads the ID_NALOGNAKLAD constraint from the inherited filter model fdm and runs two
 * queries on one new connection. The header query fills REPTABLE1 and the detail-line query fills
 * REPTABLE3. Two more private methods read a SICKLIST row chosen by the ID_SICKLIST constraint.
 * Each expands that row's six numbered month slots into rows of REPTABLE2 or REPTABLE4, keeping
 * only slots whose type equals a given literal code. All of this writes into the inherited DataSet
 * and uses the inherited managerConnection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talnovio.SimpleReport;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using PerpetuumSoft.Reporting.Components;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;

namespace Talnovio.WC.Nalognaklad
{
  /// <summary>
  /// Report over one table whose data set is filled by initDataSet rather than by the dataSource
  /// handed to the constructor.
  /// </summary>
  public class DocReport : DefaultSimpleReportForOneTable
  {
    #region Конструктор
    /// <summary>
    /// Passes every argument unchanged to the base report; this class stores no state of its own.
    /// </summary>
    public DocReport(ManagerConnectionSystem manConnection,
                                     FilterModel fdm,
                                     string repName,
                                     ReportManager reportManager,
                                     string nameDataSource,
                                     object dataSource,
                                     Form ownerForm)
      : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
    { }
    #endregion

    #region Методы

    /// <summary>
    /// The header query left-joins the counterparty organization, its organization type, the
    /// invoice kind, the payment form and the contract kind. The invoice row comes back even when a
    /// lookup row is missing, with those lookup columns null.
    /// </summary>
    private StringBuilder createSqlTextForFirstPart(FilterModel filterModel)
    { 
      StringBuilder sb = new StringBuilder();
      sb.Append(" select nn.*, ");
      sb.Append(" o.nameorganizations, vnn.namevidnalognaklad, ");
      sb.Append(" torg.nametypeorg, torg.ntypeorg, f.nameformarascheta, vd.nameviddogovor, ");
      sb.Append(" o.inn, o.adresorganizations, o.telorganizations, o.nsvidotstvo ");
      sb.Append(" from nalognaklad nn ");
      sb.Append(" left join organizations o on o.id_organizations=nn.id_kontragent ");
      sb.Append(" left join typeorg torg on torg.id_typeorg=o.typeorganizations ");
      sb.Append(" left join vidnalognaklad vnn on vnn.id_vidnalognaklad=nn.id_vidnalognaklad ");
      sb.Append(" left join formarascheta f on f.id_formarascheta=nn.formarascheta ");
      sb.Append(" left join viddogovor vd on vd.id_viddogovor=nn.viddogovor ");
      // The constraint is appended as literal SQL text, so it must render as a bare id: a
      // constraint of 42 gives "where nn.id_nalognaklad=42".
      sb.Append(" where nn.id_nalognaklad="+ FilterModel.getConstrainFromFilterModel("ID_NALOGNAKLAD", filterModel).ToString());
      return sb;
    }

    /// <summary>
    /// Detail lines of the same invoice, with the goods name and the name from the ci table joined
    /// in; the filter is the same ID_NALOGNAKLAD constraint as in the header query.
    /// </summary>
    private StringBuilder createSqlTextForSecondPart(FilterModel filterModel)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(" select nnd.*, t.nametovar, c.nameci from nalognakladdet nnd ");
      sb.Append(" left join tovar t on t.id_tovar=nnd.id_tovar ");
      sb.Append(" left join ci c on c.id_ci=nnd.id_ci ");
      sb.Append(" where nnd.id_nalognaklad=" + FilterModel.getConstrainFromFilterModel("ID_NALOGNAKLAD", filterModel).ToString());
      return sb;
    }

    /// <summary>
    /// Selects the whole SICKLIST row for the ID_SICKLIST constraint; it feeds both sick-list
    /// methods below.
    /// </summary>
    private StringBuilder createSqlTextForEndPart(FilterModel filterModel)
    {
      StringBuilder sb = new StringBuilder();
      
        sb.Append("select s.* ");
        sb.Append(" from SICKLIST s");
        sb.Append(" where s.id_sicklist=" + FilterModel.getConstrainFromFilterModel("ID_SICKLIST", filterModel).ToString() + " ");
  
      return sb;
    }

    /// <summary>
    /// Fills the report tables once a filter model exists. Header rows go to REPTABLE1 and invoice
    /// lines go to REPTABLE3.
    /// </summary>
    protected override void initDataSet()
    {

      // Without a filter model there is no invoice id to read, so the data set is left as it is.
      if (this.fdm == null)
        return; 

      StringBuilder sqlTextForFirstPart = createSqlTextForFirstPart(fdm);
      ArrayList errList = new ArrayList();
      // errList collects connection errors passed back by reference; this method does not inspect
      // it afterwards.
      FbConnection fbcConnect = managerConnection.getNewConnection(ref errList);
      FbDataAdapter fda = new FbDataAdapter(sqlTextForFirstPart.ToString(), fbcConnect);

      StringBuilder sqlTextForSecondPart = createSqlTextForSecondPart(fdm);
      // Both adapters share the single connection made above.
      FbDataAdapter fda1 = new FbDataAdapter(sqlTextForSecondPart.ToString(), fbcConnect);
 

      // DbDataAdapter.Fill opens a closed connection for the call and closes it again, so no
      // explicit Open is needed here.
      fda.Fill(DataSet, "REPTABLE1");
      fda1.Fill(DataSet, "REPTABLE3");
     
    }
    #endregion Методы

    #region Prerged 27/10/2016 2:47:32 PM

    /// <summary>
    /// Builds REPTABLE2 from the sick-list row. The reader runs on its own new connection fbc,
    /// while the fbcConnect argument is only opened and closed. Returns errList, which
    /// getNewConnection may have replaced through the ref argument.
    /// </summary>
    private ArrayList ConfigSickListForSS(ArrayList errList, FbConnection fbcConnect)
    {
      FbConnection fbc = managerConnection.getNewConnection(ref errList);
      DataSet ds = DataSet;
      StringBuilder sqlText = createSqlTextForEndPart(fdm);
      ParamValues paramValues = new ParamValues();
      ArrayList curErrList = new ArrayList();
      FbDataReader drMain = null;
      // drMain can remain null, and the loop below is skipped in that case.
      DataModel.configReaderForSelect(fbc, sqlText.ToString(), ref paramValues, out drMain);

      try
      {
        fbcConnect.Open();
        String nameTable = "REPTABLE2";
        List<ColumnBaseInfo> lstColumn = new List<ColumnBaseInfo>();

        String nameCol = "DATANO";
        // Each column takes a name, a type, a size (30 for the string columns, 0 otherwise) and a
        // flag; only ProcentSicklist passes true.
        ColumnBaseInfo columnNo = new ColumnBaseInfo(nameCol, MyTypes.STRING, 30, false);
        lstColumn.Add(columnNo);
        nameCol = "WORKDAYS";
        ColumnBaseInfo columnWorkDays = new ColumnBaseInfo(nameCol, MyTypes.INTEGER, 0, false);
        lstColumn.Add(columnWorkDays);
        nameCol = "SUMSL";
        ColumnBaseInfo columnSumSL = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(columnSumSL);

        nameCol = "ProcentSicklist";
        ColumnBaseInfo columnProcentSicklist = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, true);
        lstColumn.Add(columnProcentSicklist);
        nameCol = "SumMaxTarifStavkaForDay";

        ColumnBaseInfo SumMaxTarifStavkaForDay = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(SumMaxTarifStavkaForDay);
        nameCol = "TYPESICKLIST";

        ColumnBaseInfo columnTypeSicklist = new ColumnBaseInfo(nameCol, MyTypes.STRING, 30, false);
        lstColumn.Add(columnTypeSicklist);
        nameCol = "WH";

        ColumnBaseInfo columnWH = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(columnWH);

          nameCol = "BD";
        ColumnBaseInfo columnBegin = new ColumnBaseInfo(nameCol, MyTypes.DATE, 0, false);
        lstColumn.Add(columnBegin);

        nameCol = "ED";
        ColumnBaseInfo columnEnd = new ColumnBaseInfo(nameCol, MyTypes.DATE, 0, false);
        lstColumn.Add(columnEnd);

        // ds refers to the inherited DataSet, so the REPTABLE2 structure is created in the
        // report's own data set.
        DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, lstColumn, true);
        // Rows are matched by comparing strings, so the constraint must print exactly as the
        // ID_SICKLIST column does.
        String idSisklistCurr = FilterModel.getConstrainFromFilterModel("ID_SICKLIST", fdm).ToString();

        double persent, sumSred;

        if (drMain != null)
        {
          while (drMain.Read())
            if (idSisklistCurr == drMain["ID_SICKLIST"].ToString())
              {
                nameCol = "ProcentSicklist";
                // double.Parse throws on an empty or non-numeric value; the catch below then shows
                // the error, and no further rows are added.
                persent = double.Parse(drMain[nameCol].ToString());
                nameCol = "SUMMEDIUM";
                sumSred = double.Parse(drMain[nameCol].ToString());

                // The row carries six numbered slots. For i = 3 the code reads TYPESICKLIST3,
                // DateMonthSickList3, CountDaysMonthSickList3, SumMonthSickList3, WH3, BD3 and
                // ED3.
                int typeCount = 6;
                for (int i = 1; i <= typeCount; i++)
                    if (drMain["TYPESICKLIST" + i.ToString()].ToString() == "СС")
                    {
                      nameCol = "DateMonthSickList" + i.ToString();
                      string MONTHSL = drMain[nameCol].ToString();
                      nameCol = "CountDaysMonthSickList" + i.ToString();
                      int WORKDAYS = 0;
                      // An empty value, which is also what DBNull.ToString() returns, leaves
                      // WORKDAYS at 0 instead of throwing.
                      if (drMain[nameCol].ToString() != "")
                        WORKDAYS = int.Parse(drMain[nameCol].ToString());
                      nameCol = "SumMonthSickList" + i.ToString();
                      double SUMSL = 0;
                      if (drMain[nameCol].ToString() != "")
                          SUMSL = double.Parse(drMain[nameCol].ToString());
                      // Percent and average sum come from the sick-list row, so every row built
                      // from one record repeats the same two values.
                      DataRow tmpRow = ds.Tables[nameTable].NewRow();
                      tmpRow["DATANO"] = MONTHSL;
                      tmpRow["WORKDAYS"] = WORKDAYS;
                      tmpRow["SUMSL"] = SUMSL;

                      tmpRow["ProcentSicklist"] = persent;
                      tmpRow["SumMaxTarifStavkaForDay"] = sumSred;
                      string typeSL = drMain["TYPESICKLIST" + i.ToString()].ToString();
                      tmpRow["TYPESICKLIST"] = typeSL;

                      double wh = 0;
                      // If the value cannot be parsed, TryParse sets wh to 0.
                      double.TryParse(drMain["WH" + i.ToString()].ToString(), out wh);
                      tmpRow["WH"] = wh;

                      DateTime bp = DateTime.Now;
                      // If the value cannot be parsed, TryParse sets bp to DateTime.MinValue, so
                      // the DateTime.Now start value is never kept.
                      DateTime.TryParse(drMain["BD" + i.ToString()].ToString(), out bp);
                      // The date is stored as a short-date string in the current culture's format,
                      // although the column was declared as DATE.
                      tmpRow["BD"] = bp.ToShortDateString();

                      DateTime bc = DateTime.Now;
                      DateTime.TryParse(drMain["ED" + i.ToString()].ToString(), out bc);
                      tmpRow["ED"] = bc.ToShortDateString();

                      // A slot becomes a row only when its month, day count and sum are all
                      // non-empty. For example, a slot of the right type with an empty
                      // SumMonthSickList is dropped even though a row was already built for it.
                      if ((drMain["DateMonthSickList" + i.ToString()].ToString() != "") &&
                                          (drMain["CountDaysMonthSickList" + i.ToString()].ToString() != "") &&
                                          (drMain["SumMonthSickList" + i.ToString()].ToString() != ""))
                         ds.Tables[nameTable].Rows.Add(tmpRow);
                      }

                  
                
              }
          drMain.Close();
        }
      }
      catch (Exception ex)
      {
        // Any failure, including a parse error, is shown as the full exception text. The method
        // still returns normally with errList.
        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
        fbcConnect.Close();
      }
      finally
      {
        fbcConnect.Close();
      }
      return errList;
    }

    /// <summary>
    /// Builds REPTABLE4 in the same way as the method above, slot by slot. It differs only in the
    /// target table, in naming the month column MONTHSL instead of DATANO, and in the literal
    /// slot-type code it keeps.
    /// </summary>
    private ArrayList ConfigSickListForRD(ArrayList errList, FbConnection fbcConnect)
    {
      FbConnection fbc = managerConnection.getNewConnection(ref errList);
      DataSet ds = DataSet;
      StringBuilder sqlText = createSqlTextForEndPart(fdm);
      ParamValues paramValues = new ParamValues();
      ArrayList curErrList = new ArrayList();
      FbDataReader drMain = null;
      DataModel.configReaderForSelect(fbc, sqlText.ToString(), ref paramValues, out drMain);

      try
      {
        fbcConnect.Open();
        String nameTable = "REPTABLE4";
        List<ColumnBaseInfo> lstColumn = new List<ColumnBaseInfo>();
        String nameCol = "MONTHSL";
        ColumnBaseInfo column = new ColumnBaseInfo(nameCol, MyTypes.STRING, 30, false);
        lstColumn.Add(column);
        nameCol = "WORKDAYS";
        ColumnBaseInfo columnWorkDays = new ColumnBaseInfo(nameCol, MyTypes.INTEGER, 0, false);
        lstColumn.Add(columnWorkDays);
        nameCol = "SUMSL";
        ColumnBaseInfo columnSumSL = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(columnSumSL);

        nameCol = "ProcentSicklist";
        ColumnBaseInfo columnProcentSicklist = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, true);
        lstColumn.Add(columnProcentSicklist);
        nameCol = "SumMaxTarifStavkaForDay";

        ColumnBaseInfo SumMaxTarifStavkaForDay = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(SumMaxTarifStavkaForDay);
        nameCol = "TYPESICKLIST";

        ColumnBaseInfo columnTypeSicklist = new ColumnBaseInfo(nameCol, MyTypes.STRING, 30, false);
        lstColumn.Add(columnTypeSicklist);
        nameCol = "WH";

        ColumnBaseInfo columnWH = new ColumnBaseInfo(nameCol, MyTypes.DOUBLE, 0, false);
        lstColumn.Add(columnWH);

        nameCol = "BD";
        ColumnBaseInfo columnBegin = new ColumnBaseInfo(nameCol, MyTypes.DATE, 0, false);
        lstColumn.Add(columnBegin);

        nameCol = "ED";
        ColumnBaseInfo columnEnd = new ColumnBaseInfo(nameCol, MyTypes.DATE, 0, false);
        lstColumn.Add(columnEnd);

        // Creates REPTABLE4 in the inherited DataSet with the nine columns listed above.
        DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, lstColumn, true);
        String idSisklistCurr = FilterModel.getConstrainFromFilterModel("ID_SICKLIST", fdm).ToString();

        double persent,sumSred;

        

        if (drMain != null)
        {
          while (drMain.Read())
            if (idSisklistCurr == drMain["ID_SICKLIST"].ToString())
            {
              nameCol = "ProcentSicklist";
              persent = double.Parse(drMain[nameCol].ToString());
              nameCol = "SUMMEDIUM";
              sumSred = double.Parse(drMain[nameCol].ToString());
               
              int typeCount = 6;
              for (int i = 1; i <= typeCount; i++)
                if (drMain["TYPESICKLIST" + i.ToString()].ToString() == "РД")
                  {
                    nameCol = "DateMonthSickList" + i.ToString();
                    string MONTHSL = drMain[nameCol].ToString();
                    nameCol = "CountDaysMonthSickList" + i.ToString();
                    int WORKDAYS = 0;
                    if (drMain[nameCol].ToString() != "")
                        WORKDAYS = int.Parse(drMain[nameCol].ToString());
                    nameCol = "SumMonthSickList" + i.ToString();
                    double SUMSL = 0;
                    if (drMain[nameCol].ToString() != "")
                        SUMSL = double.Parse(drMain[nameCol].ToString());
                    
                    
                    DataRow tmpRow = ds.Tables[nameTable].NewRow();
                    tmpRow["MONTHSL"] = MONTHSL;
                    tmpRow["WORKDAYS"] = WORKDAYS;
                    tmpRow["SUMSL"] = SUMSL;

                    tmpRow["ProcentSicklist"] = persent;
                    tmpRow["SumMaxTarifStavkaForDay"] = sumSred;
                    string typeSL = drMain["TYPESICKLIST" + i.ToString()].ToString();
                    tmpRow["TYPESICKLIST"] = typeSL;

                    
                  
                    double wh = 0;
                    double.TryParse(drMain["WH" + i.ToString()].ToString(), out wh);
                    tmpRow["WH"] = wh;

                    DateTime bp = DateTime.Now;
                    // As in the REPTABLE2 method, a failed parse gives DateTime.MinValue, not
                    // DateTime.Now.
                    DateTime.TryParse(drMain["BD" + i.ToString()].ToString(), out bp);
                    tmpRow["BD"] = bp.ToShortDateString();

                    DateTime bc = DateTime.Now;
                    DateTime.TryParse(drMain["ED" + i.ToString()].ToString(), out bc);
                    tmpRow["ED"] = bc.ToShortDateString();

                    // Slots missing any of month, day count or sum are not added.
                    if ((drMain["DateMonthSickList" + i.ToString()].ToString() != "") &&
                                        (drMain["CountDaysMonthSickList" + i.ToString()].ToString() != "") &&
                                        (drMain["SumMonthSickList" + i.ToString()].ToString() != ""))
                        ds.Tables[nameTable].Rows.Add(tmpRow);

                  }
              
            }
          drMain.Close();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
        fbcConnect.Close();
      }
      finally
      {
        fbcConnect.Close();
      }

      return errList;
    }


    #endregion Prerged 27/10/2016 2:47:32 PM

  }
}
