/*
 * Parses a configuration section into a dictionary of T objects keyed by each entry's first
 * attribute, so App.config can register this class as the section's handler. The configuration
 * system calls Create with the section node. Load then walks that node's children, and GetItems
 * walks their children, applying add, remove and clear entries in document order. GetConfig
 * fetches the parsed section by name and casts it back to this type.
 */
using System.Collections.Generic;
using System.Xml;

namespace ZenroLin.Win.Services.Sync
{
    public class ConfigurationSection<T> : System.Configuration.IConfigurationSectionHandler {
        public Dictionary<string, T> Items {
            get { return items; }
        }
        private Dictionary<string, T> items = new Dictionary<string, T>();

        public ConfigurationSection() { }

        public ConfigurationSection(XmlNode node) {
            Load(node);
        }

        public void Load(XmlNode node) {
            foreach(XmlNode child in node.ChildNodes)
                GetItems(child);
        }

        private void GetItems(XmlNode node) {
            foreach(XmlNode current in node.ChildNodes)
                switch(current.Name) {
                    case "add":
                        // T must have a public constructor that accepts the
                        // XmlAttributeCollection. A repeated key makes Dictionary.Add throw, and
                        // element names other than add, remove and clear are ignored.
                        items.Add(current.Attributes[0].Value, (T)System.Activator.CreateInstance(typeof(T), current.Attributes));
                        break;
                    case "remove":
                        // Removing a key that is not present does nothing.
                        items.Remove(current.Attributes[0].Value);
                        break;
                    case "clear":
                        items.Clear();
                        break;
                }
        }

        /// <summary>
        /// Lets App.config register the class as the handler of its section.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section) {
            return new ConfigurationSection<T>(section);
        }

        public static ConfigurationSection<T> GetConfig(string sectionName) {
            return (ConfigurationSection<T>)System.Configuration.ConfigurationManager.GetSection(sectionName);
        }

    }
}
