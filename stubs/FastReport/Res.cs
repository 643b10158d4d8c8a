// Stand-in for FastReport.Utils.Res, the report library's string-resource class (FastReport is not
// served). FrmFrame points it at the folder of the report locale files (LocaleFolder) and loads one
// (LoadLocale); only those two members are called. A locale file is an XML document; a missing
// file leaves the built-in texts in place.
using System.IO;
using System.Xml;

namespace FastReport.Utils
{
    public static class Res
    {
        /// <summary>The folder holding the locale files.</summary>
        public static string LocaleFolder { get; set; }

        /// <summary>The loaded locale, or null while the built-in texts are in use.</summary>
        static XmlDocument locale;

        public static void LoadLocale(string fileName)
        {
            if (!File.Exists(fileName))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            locale = doc;
        }
    }
}
