/*
 * Plain data holders with public fields and no behaviour: a flat monthly record, a row kept
 * entirely as text, and a person holding a list of monthly amount records.
 */
using System;
using System.Collections.Generic;
using Talnovio.WC.Reports;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DataProvider;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting;
using Talnovio.DataModels;
using Ionic.Zip;
using Talnovio.WC.Reports.PffExportToDbf;
using Talnovio.WC.Reports.PffExportToDbfMedoc;

namespace Talnovio.WC.Personifdoc
{
    /// <summary>
    /// Month and year are text while day counts are int and amounts double, so unset numeric fields
    /// read as zero and unset DateTime fields as DateTime.MinValue.
    /// </summary>
    public class FieldTable6
    {
        public string inn;
        public string fio;
        public string typeKategSotr;
        public string typeEsv;
        public string month;
        public string year;
        public int countDaySicklist;
        public int countDayWithoutWork;
        public int countDayVocation;
        public int countWorkDays;
        public double sumTotal;
        public double sumForPens;
        public double sumEsv;
        public double sumFzpEsv;
        public double sumDif;
        public string notFullType;
        public string typeSotr;
        public string nSpecStazh;
        public string codeSpecStazh;
        public string grUkr;
        public string sex;
        public System.DateTime dateu;
        public string id_sotr;
        public int typegroupSnu;
        public System.DateTime dater;
        public string ID_PENTAX;
    }
    /// <summary>
    /// Every field, amounts included, is a string, so consumers must parse sum_total and sum_ins
    /// before doing arithmetic.
    /// </summary>
    public class InfoFromZP
    {

        public string id;
        public string inn;
        public string pay_mnth;
        public string pay_year;
        public string sum_total;
        public string sum_ins;
        public string id_sotr;
    }

    public class Person
    {
        public string inn;
        public string fio;
        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<InfoZPFromMonth> infoZPFromMonth;
    }

    /// <summary>
    /// Amounts come in three groups, each a sum, a matching _nfzp sum and an id string.
    /// </summary>
    public class InfoZPFromMonth
    {
        public string month;
        public string year;
        public double sumZP;
        public double sumZP_nfzp;
        public string id_zp;
        public double sumOtpusk;
        public double sumOtpusk_nfzp;
        public string id_otpusk;
        public double sumBL;
        public double sumBL_nfzp;
        public string id_bl;
        public string type_ZO;
        public string fio;
    }
}
