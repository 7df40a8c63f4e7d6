/*
 * Application settings persisted as XML in SystemSettings.xml beside the executable and held in
 * the static CurrentConfig. ReadSettings must run before CurrentConfig is used, because the static
 * field starts null; it loads the file or, when the file is absent, creates and saves defaults.
 * WriteSettings and RestoreDefault save an instance, and the public read/write properties are what
 * XmlSerializer writes and reads.
 */
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    public class SystemConfig
    {
        /// <summary>
        /// These defaults (single instance, "Blue" skin, empty connection string) are what a
        /// missing file or RestoreDefault produces.
        /// </summary>
        private bool _AllowRunMultiInstance = false;
 
        private string _SkinName = "Blue";

        private string _ConnectionString = "";

        private static SystemConfig _CurrentConfig;

        public static SystemConfig CurrentConfig
        {set{
            _CurrentConfig = value;
        }get{
            return _CurrentConfig;
        }}

        public static void WriteSettings(SystemConfig config)
        {
             XmlSerializer s = new XmlSerializer(typeof(SystemConfig));
             // FileMode.Create truncates any existing file before the new XML is written.
             using (Stream w = new FileStream(GetConfigPath(), FileMode.Create,
                                      FileAccess.Write, FileShare.ReadWrite))
             {
                 s.Serialize(w, config);
                 w.Close();
             }
        }

        public static void ReadSettings()
        {
            string fileName = GetConfigPath();
            if (!File.Exists(fileName))
            {
                CurrentConfig = new SystemConfig();
                WriteSettings(CurrentConfig);
            }
            else
            {
                XmlSerializer s = new XmlSerializer(typeof(SystemConfig));
                using (Stream r = new FileStream(fileName, FileMode.Open,
                                      FileAccess.Read, FileShare.ReadWrite))
                {
                    // Properties absent from the file keep their field defaults, since the
                    // serializer starts from a newly constructed instance.
                    CurrentConfig = (SystemConfig)s.Deserialize(r);
                    r.Close();
                }
            }
        }

        public static void RestoreDefault()
        {
            CurrentConfig = new SystemConfig();
            WriteSettings(CurrentConfig);
        }

        //路径
        public static string GetConfigPath()
        {
            return Application.StartupPath + @"\SystemSettings.xml";
        }

        public bool AllowRunMultiInstance
        {
            get
            {
                return _AllowRunMultiInstance;
            }
            set
            {
                _AllowRunMultiInstance = value    ;
            }
        }

        public string SkinName
        {
            get
            {
                return _SkinName;
            }
            set
            {
                _SkinName = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return _ConnectionString;
            }
            set
            {
                _ConnectionString = value;
            }
        }
    }
}
