using System;

namespace Talnovio.WC.Sotrudnik
{
	/// <summary>
	/// Dates here are stored as unvalidated strings, unlike the DateTime fields in Tarifs.
	/// </summary>
	public class HeaderForDoc
	{
		public string nPrikaz;//номер приказа
		public string dPrikaz;//дата приказа
		public string beginDate;//дата начала действия
		public string endDate;//дата окончания действия
		public string period1Date;//дата начала действия тарифа
		public string period2Date;//дата окончания действия тарифа
	}

	public class Tarifs
	{
		public DateTime bDate;
		public DateTime eDate;
		public double oklad;//окладная составляющая в тарифе
	}
	public class Index
	{
		public DateTime month;//месяц применения коэффициента
		/// <summary>
		/// Defaults to 1, the neutral multiplier, so an Index whose k is never set applies no
		/// adjustment.
		/// </summary>
		public double k=1;//коэффициент на услоия труда
	}
}
