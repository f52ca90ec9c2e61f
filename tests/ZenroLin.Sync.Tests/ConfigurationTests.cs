using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Synchronization.Data;
using Xunit;
using ZenroLin.Win.Services.Sync;

namespace ZenroLin.Sync.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void Probe()
        {
            var items = ConfigurationSection<SyncTableConfiguration>.GetConfig("zenrolin.configuration/sync").Items.Values.ToList();
            Assert.Equal(new[] { "Customer", "Product" }, items.Select(i => i.TableName));

            DataSet ds = new DataSet();
            var t = ds.Tables.Add("T");
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("Name", typeof(string));
            t.Rows.Add(1, "a"); t.AcceptChanges();
            t.Rows.Add(2, "b");
            t.Rows[0]["Name"] = "x";
            var r = t.Rows.Add(3, "c"); r.AcceptChanges(); r.Delete();
            var ctx = new SyncContext { DataSet = ds, NewAnchor = SyncAnchor.FromValue(System.DateTime.UtcNow) };
            var ser = new XmlSerializer(typeof(SyncContext));
            var sw = new StringWriter(); ser.Serialize(sw, ctx);
            var back = (SyncContext)ser.Deserialize(new StringReader(sw.ToString()));
            var states = back.DataSet.Tables["T"].Rows.Cast<DataRow>().Select(x => x.RowState).ToArray();
            Assert.Equal(new[] { DataRowState.Modified, DataRowState.Added, DataRowState.Deleted }, states);
            Assert.IsType<System.DateTime>(back.NewAnchor.ToValue());

            var schema = new SyncSchema();
            var st = schema.Tables.Add("C");
            var c = st.AddColumn("ID", typeof(System.Guid)); c.ProviderDataType = "uniqueidentifier"; c.AllowNull = false;
            st.AddColumn("N", typeof(string)).MaxLength = 50;
            st.PrimaryKey = new[] { "ID" };
            c.RowGuid = true;
            var ser2 = new XmlSerializer(typeof(SyncSchema));
            sw = new StringWriter(); ser2.Serialize(sw, schema);
            var s2 = (SyncSchema)ser2.Deserialize(new StringReader(sw.ToString()));
            Assert.Equal(new[] { "ID" }, s2.Tables["C"].PrimaryKey);
            Assert.True(s2.Tables["C"]["ID"].RowGuid);
            Assert.Equal("uniqueidentifier", s2.Tables["C"]["ID"].ProviderDataType);
            Assert.Equal(50, s2.Tables["C"]["N"].MaxLength);
            Assert.False(s2.Tables["C"]["ID"].AllowNull);
        }
    }
}
