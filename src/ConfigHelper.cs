using System;
using System.Configuration;

namespace laserPTZ
{
    public class ConfigHelper
    {
        /// <summary>
        /// 程序的配置文件，读写都经过它，修改后的值立即可读
        /// </summary>
        private static readonly Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
            new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);

        /// <summary>
        /// 读取appSettings中的配置项
        /// </summary>
        public static string GetAppConfig(string strKey)
        {
            lock (config)
            {
                return config.AppSettings.Settings[strKey]?.Value;
            }
        }

        /// <summary>
        /// 修改appSettings中的配置项，并写回程序的配置文件
        /// </summary>
        public static void SetAppConfig(string strKey, string value)
        {
            lock (config)
            {
                if (config.AppSettings.Settings[strKey] == null)
                {
                    config.AppSettings.Settings.Add(strKey, value);
                }
                else
                {
                    config.AppSettings.Settings[strKey].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
            }
        }
    }
}
