/*
 * Describes one entry with a date, type_oborot, D and K schet names with ids, kekv, kekvdet,
 * organisation, document number and sum, plus begin and end saldo in D and K variants. It also
 * carries a list of SchetsOborot and an isOnlySaldo bool that starts false.
 */
using System;
using System.Collections.Generic;

namespace Talnovio.WC.Reports.MO4
{
    public class oborotiMO
    {
        public string type_oborot;
        /// <summary>
        /// DateTime cannot be null, so an unset date equals DateTime.MinValue.
        /// </summary>
        public DateTime date = new DateTime();
        public string nameSchetD;
        public int id_schetD = 0;
        public string nameSchetK;
        public int id_schetK = 0;
        public int id_sf = 0;
        public string kekv;
        public int id_kekv = 0;
        public string kekvdet;
        public int id_kekvdet = 0;
        public string name_org;
        public int id_org = 0;
        /// <summary>
        /// Created empty with each instance, so items can be added without a null check.
        /// </summary>
        public List<SchetsOborot> schetsOborot = new List<SchetsOborot>();
        public bool isOnlySaldo = false;
        
        public double sum = 0;
        public string ndok;
        public double saldoBeginD = 0;

        public double saldoBeginK = 0;

        public double saldoEndD = 0;

        public double saldoEndK = 0;
        public oborotiMO() 
        { 
                
        }
       
    }
}
