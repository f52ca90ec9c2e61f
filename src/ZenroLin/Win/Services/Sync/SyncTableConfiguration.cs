using System;
using System.Xml;
using Microsoft.Synchronization.Data;

namespace ZenroLin.Win.Services.Sync
{
    /// <summary>
    /// One table of the config section zenrolin.configuration/sync, read from the attributes of its
    /// add element.
    /// </summary>
    public class SyncTableConfiguration
    {
        public string TableName { get; private set; }
        public SyncDirection SyncDirection { get; private set; }
        public TableCreationOption CreationOption { get; private set; }

        public SyncTableConfiguration(XmlAttributeCollection attributes)
        {
            TableName = attributes["TableName"].Value;
            SyncDirection = (SyncDirection)Enum.Parse(typeof(SyncDirection), attributes["SyncDirection"].Value);
            CreationOption = (TableCreationOption)Enum.Parse(typeof(TableCreationOption), attributes["CreationOption"].Value);
        }
    }
}
