namespace Talnovio.SystemFunctions
{
    /// <summary>
    /// Возвращает конфигурационный файл для конкретной программы (модуля).
    /// Выбран по умолчанию
    /// </summary>
    public class DefaultReleaseMainWindowManagerSystemForProgramm : MainWindowCommonManagerSystem
    {
        private string codeProg;

        /// <summary>
        /// codeProgram is the element name looked up in the shared config to find this module's
        /// folder.
        /// </summary>
        public DefaultReleaseMainWindowManagerSystemForProgramm(string codeProgram)
        {
            codeProg = codeProgram;
        }

        /// <summary>
        /// Each call opens a new reader, and the caller must close it.
        /// </summary>
        public override System.Xml.XmlTextReader getXmlReader()
        {
            return getXmLReaderForProgramm(codeProg);
        }
    }
}
