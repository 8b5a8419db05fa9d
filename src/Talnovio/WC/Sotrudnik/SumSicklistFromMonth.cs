/*
 * Holds one record in public mutable fields, with no logic or validation; unset fields keep their
 * type defaults, so type starts as null.
 */
using System;

namespace Talnovio.WC.Sotrudnik
{
    class SumSicklistFromMonth
    {
      public DateTime month;
      public double sum;
      public double days;
      public string type;
      public double wh;
      public DateTime bd;
      public DateTime ed;
    }
}
