/*
 * Declares a public class in this namespace that has no members or behaviour of its own.
 */
using System.Windows.Forms;
using Talnovio.DataModels;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export;

namespace Talnovio.PrintViewBaseForm
{
    public  class PrintViewBaseFormHost
    {
    }
}
