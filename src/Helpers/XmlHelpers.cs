/*
 * Reads and writes single values in Settings.xml in the app's Personal folder. Each reader loads
 * the whole file per call, projects the child element named by its argument from every Setting
 * under Settings, and uses the first result, or the last in ReadXmlElementValue. ToArray projects
 * all Setting nodes, so one lacking the element throws and the reader returns its fallback.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DroidApp.Helpers
{
    public static class XmlHelpers
    {

        // internal storage folder path
        static string fileLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Computed once on first use of the class; all readers and InsertXmlData share it.
        /// </summary>
        static string filepath = Path.Combine(fileLocation, "Settings.xml");
        public static string GetSettingsFilePath()
        {
            return filepath;
        }
        public static string GetXmlData(string element)
        {
            // Loaded outside the try, so a missing or malformed file throws to the caller, while a
            // missing element gives string.Empty.
            var document = XDocument.Load(filepath);
            try
            {
                var Setting = document.Descendants("Settings").Descendants("Setting")
              .Select(node => new
              {
                  Output = node.Element(element).Value //get inner value of element from node
              })
              .ToArray();

                foreach (var item in Setting)
                {
                    return item.Output;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return string.Empty;
        }

        public static int GetDatabaseVersion(string element)
        {

            try
            {
                // Loaded inside the try, so a missing file, a missing element or text int.Parse
                // rejects all give 0.
                var document = XDocument.Load(filepath);
                var Setting = document.Descendants("Settings").Descendants("Setting")
              .Select(node => new
              {
                  Output = node.Element(element).Value //get inner value of element from node
              })
              .ToArray();

                foreach (var item in Setting)
                {
                    return int.Parse(item.Output);
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 0;
        }

        public static bool ReadXmlElementValue(string element)
        {
            int elementValue = 0;
            var documentd = XDocument.Load(filepath);
            try
            {
                var Settings = documentd.Descendants("Settings").Descendants("Setting")
                  .Select(node => new
                  {
                      Values = node.Element(element).Value //get inner value of element from node
                  })
                  .ToArray();

                // No early return: the last parsed value wins, and only one equal to 1 ("1" or
                // "01") gives true.
                foreach (var item in Settings)
                {
                    elementValue = int.Parse(item.Values);
                }
            }
            catch (Exception)
            {
                elementValue = 0;
            }


            if (elementValue == 1)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        public static int GetSearchOption(string element)
        {
            var document = XDocument.Load(filepath);
            try
            {
                var Setting = document.Descendants("Settings").Descendants("Setting")
              .Select(node => new
              {
                  Value = node.Element(element).Value //get inner value of element from node
              })
              .ToArray();

                foreach (var item in Setting)
                {
                    return int.Parse(item.Value);
                }
            }
            catch (Exception )
            {
                // Fallback is 1, not 0, for a missing element or non-integer text.
                return 1;
            }
            return 1;
        }

        public static void InsertXmlData(string Element, string data)
        {
            var document = XDocument.Load(filepath);
            // Single throws InvalidOperationException unless there is exactly one Setting;
            // SetElementValue replaces the child's text, adds it if absent, or removes it when
            // data is null.
            var setting = document.Descendants("Settings").Descendants("Setting").Single();
            setting.SetElementValue(Element, data);
            document.Save(filepath);
        }

    }
}
