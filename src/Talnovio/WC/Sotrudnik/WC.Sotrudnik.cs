using System;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.WC.Sotrudnik
{
	// класс для использования суммы Nak за период
	internal class SumNak
	{
		public DateTime month;
		public double sumNak;
		public double k;
		public double sum;
		/// <summary>
		/// Day count is a double here, so fractional days can be stored.
		/// </summary>
		public double countDay;
		public double sr;
		public double psr;
		public double gd;
	}
	
	// класс для сохранения информации по больничным в отпуске
	internal class SumVacationFromMonth
	{
		public DateTime month;
		public double sum;
		/// <summary>
		/// Days here is an int, so only whole days fit, unlike countDay in SumNak.
		/// </summary>
		public int days;
	}

}
