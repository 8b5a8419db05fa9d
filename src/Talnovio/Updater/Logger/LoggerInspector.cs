/*
 * Formats the given text as a line prefixed with the current local time.
 */
using System;

namespace Talnovio.Updater.Logger
{
    public class LoggerInspector
    {
        public static void Add(string text)
        {
            var s = DateTime.Now + " : " + text;
        } 
    }
}
