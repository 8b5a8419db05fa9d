/*
 * Supplies the manager main window's XML reader by passing the fixed menu key "WC" to the
 * inherited base-class reader lookup, which builds and returns the reader.
 */
using Talnovio.SystemFunctions;
using System.Xml;

namespace Talnovio.ManagerMainWindow
{
    public class MainWindowManagerSystem : MainWindowCommonManagerSystem
    {

        public MainWindowManagerSystem()
        {

        }
        /// <summary>
        /// Get xml reader
        /// </summary>
        public override XmlTextReader getXmlReader()
        {
            string talnovioSettingsMenu = "WC";
            return base.getXmLReaderForProgramm(talnovioSettingsMenu);
        }
    }
}
