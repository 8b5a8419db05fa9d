/*
 * Holds one sum with the names and ids of a schet, kekv and kekvdet, plus id_sf; oborotiMO keeps a
 * list of these.
 */
namespace Talnovio.WC.Reports.MO4
{
    public class SchetsOborot
    {
        public string nameSchet;
        public int id_schet = 0;
   
        public int id_sf = 0;
        
        public string kekv;
        public int id_kekv = 0;
        
        public string kekvdet;
        public int id_kekvdet = 0;
       
        public double sum = 0;
        public SchetsOborot() 
        { 
                
        }
       
    }
}
