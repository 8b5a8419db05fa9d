using System.Xml.Serialization;

namespace Talnovio.SystemFunctions
{
    /// <summary>
    /// Данные для конфигурации соединения с базой данных
    /// </summary>
    public struct ConfigInfoDB
    {
        public string host;
    public string path;
    public string sqlDialect;
    public string userName;
    public string password;
    public string role;
    public string coding;
    /// <summary>
    /// The port is kept as text, like every other setting.
    /// </summary>
    public string port;
    }

    /// <summary>
    /// Explicit values fix the numbers stored for each language: RU is 0 and UK is 1.
    /// </summary>
    public enum LANG : int { RU = 0, UK = 1 };

    /// <summary>
    /// Holds the same single connection-settings field as TalnovioConfigInfo.
    /// </summary>
    public struct TalnovioADMConfigInfo
    {
        /// <summary>
        /// Поле, содержащий структура конфигурации с базой данных
        /// </summary>
        public ConfigInfoDB configInfoDB;
    }

    public struct TalnovioConfigInfo
    {
        /// <summary>
        /// Поле, содержащий структура конфигурации с базой данных
        /// </summary>
        public ConfigInfoDB configInfoDB;
    }
}
