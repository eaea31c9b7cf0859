using System;
using System.Configuration;

namespace laserPTZ
{
    public class ConfigHelper
    {
        /// <summary>
        /// 读取appSettings中的配置项
        /// </summary>
        public static string GetAppConfig(string strKey)
        {
            return ConfigurationManager.AppSettings[strKey];
        }

        /// <summary>
        /// 修改appSettings中的配置项，并写回程序的配置文件
        /// </summary>
        public static void SetAppConfig(string strKey, string value)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[strKey] == null)
            {
                config.AppSettings.Settings.Add(strKey, value);
            }
            else
            {
                config.AppSettings.Settings[strKey].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
