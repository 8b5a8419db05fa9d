/*
 * Reads single attribute values from the program's XML configuration file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Talnovio.Updater.IO;

namespace Talnovio.Updater.XmlReader
{
    class XmlConfigReader
    {
        /// <summary>
        /// Loads the configuration file again on every call and returns the named attribute from
        /// the root's children with the given element name.
        /// </summary>
        string GetValueConfig(string nameElement, string nameAttribute)
        {
            string valueConfig = string.Empty;

            XDocument xdoc = XDocument.Load(IOController.GetNameConfigXML_File());

            IEnumerable<XElement> element = xdoc.Root.Elements(nameElement);

            if (element.Count() == 0)
            {
                return valueConfig;
            }

            // Takes the attribute from the first matching element that has it; a missing element
            // or attribute gives an empty string.
            IEnumerable<XAttribute> attributes = element.Attributes(nameAttribute);

            if (attributes.Count() == 0)
            {
                return valueConfig;
            }

            valueConfig = attributes.First().Value;

            return valueConfig;
        }
    }
}
