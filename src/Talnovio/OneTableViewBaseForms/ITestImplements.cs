/*
 * Declares two parameterless boolean queries for an implementing form.
 */
using System;

namespace Talnovio.OneTableViewBaseForms
{
    interface ITestImplements
    {
        Boolean canFiltred();
        bool isDbGridPresent();
    }
}
