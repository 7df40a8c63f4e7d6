/*
 * Loads and caches two XML-serialized settings objects, one for the server and one for the client,
 * stored beside the executable. On first read, each property writes a default instance to disk if
 * the file is missing and then deserializes the file. GetConfig and SaveConfig are generic
 * XmlSerializer helpers shared by both paths.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    public class ConfigTool
    {
        #region - Public Properties -
        private static ChatConfigServer _CurrentServerConfig = null;
        public static ChatConfigServer CurrentServerConfig
        {
            get 
            {
                // The cache stays null if deserialization yields null, so the next read tries the
                // file again. Nothing locks this check, so concurrent first reads may each load
                // the file.
                if (_CurrentServerConfig == null)
                {
                    string path = GetServerConfigPath();
                    if (!System.IO.File.Exists(path))
                        SaveConfig(new ChatConfigServer(), path);

                    object obj = GetConfig(path, typeof(ChatConfigServer));
                    if (obj != null)
                        _CurrentServerConfig = obj as ChatConfigServer;
                    
                }
                return ConfigTool._CurrentServerConfig; 
            }
        }

        private static ChatConfigClient _CurrentClientConfig = null;
        public static ChatConfigClient CurrentClientConfig
        {
            get {
                // Same lazy create-then-load sequence as the server config, using the client file
                // and type.
                if (_CurrentClientConfig == null)
                {
                    string path = GetClientConfigPath();
                    if (!System.IO.File.Exists(path))
                        SaveConfig(new ChatConfigClient(), path);

                    object obj = GetConfig(path, typeof(ChatConfigClient));
                    if (obj != null)
                        _CurrentClientConfig = obj as ChatConfigClient;
                }
                return _CurrentClientConfig; 
            }
        }

        #endregion

        #region - Public Method -

        public static string GetServerConfigPath()
        {
            // Built from Application.StartupPath, so the file follows the executable's folder and
            // not the working directory.
            return Application.StartupPath + "\\cfg_server.dat";
        }

        public static string GetClientConfigPath()
        {
            return Application.StartupPath + "\\cfg_client.dat";
        }
        #endregion

        #region - Config Method -

        /// <summary>
        /// 返回配置
        /// </summary>
        /// <param name="path"></param>
        /// <param name="configType"></param>
        /// <returns></returns>
        public static object GetConfig(string path,Type  configType)
        {
            XmlSerializer xs = new XmlSerializer(configType);
            // FileShare.ReadWrite lets the file be read while another handle has it open. A
            // missing file throws, which the properties avoid by saving a default first.
            using (Stream s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                object obj = xs.Deserialize(s);
                s.Close();
                return obj;
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="config"></param>
        /// <param name="filePath"></param>
        public static void SaveConfig(object config,string filePath)
        {
            XmlSerializer xs = new XmlSerializer(config.GetType());
            // FileMode.Create truncates an existing file, so a shorter document leaves no old XML
            // behind it.
            using (Stream s = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                xs.Serialize(s, config);
                s.Flush();
                s.Close();
            }
        }

        #endregion
    }
}
