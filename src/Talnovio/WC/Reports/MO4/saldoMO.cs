/*
 * Holds D and K sums for one organisation, schet, kekv and kekvdet, each given by id and name;
 * isFill is an int starting at 0.
 */
namespace Talnovio.WC.Reports.MO4
{
  public class saldoMO
  {


    public int id_org = 0;


    public int id_schet = 0;
    public string name_schet;

    public double sumD = 0;
    public double sumK = 0;


    public int id_kekv = 0;

    public int id_kekvdet = 0;


    public string name_kekv;
    public string name_kekvdet;

    public string name_org;
    public int isFill = 0;
    public saldoMO() 
     {
     }

  }
}
