// Stand-in part of DbLinq (served by no registry): the mapping of a DbLinq DataContext. It is read from the
// [Table]/[Column] attributes of the context's tables like Mono's attribute mapping, but the attributes' DbType
// (written for the vendor's database, e.g. TINYINT(1), integer) is left out, so the column types follow the members.
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DbLinq.Data.Linq.Mapping
{
    public class VendorMappingSource : MappingSource
    {
        protected override MetaModel CreateModel(Type dataContextType)
        {
            XNamespace ns = "http://schemas.microsoft.com/linqtosql/mapping/2007";
            var database = new XElement(ns + "Database", new XAttribute("Name", dataContextType.Name));
            foreach (var property in dataContextType.GetProperties())
            {
                var type = property.PropertyType;
                if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(Table<>)) continue;
                var entity = type.GetGenericArguments()[0];
                var table = entity.GetCustomAttribute<TableAttribute>();
                var columns = from member in entity.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                              let column = member.GetCustomAttribute<ColumnAttribute>()
                              where column != null && (member is PropertyInfo || member is FieldInfo)
                              select new XElement(ns + "Column",
                                  new XAttribute("Name", column.Name ?? member.Name), new XAttribute("Member", member.Name),
                                  column.Storage == null ? null : new XAttribute("Storage", column.Storage),
                                  new XAttribute("IsPrimaryKey", column.IsPrimaryKey), new XAttribute("IsDbGenerated", column.IsDbGenerated),
                                  new XAttribute("CanBeNull", column.CanBeNull), column.IsDbGenerated ? null : new XAttribute("AutoSync", column.AutoSync),
                                  new XAttribute("UpdateCheck", column.UpdateCheck), new XAttribute("IsVersion", column.IsVersion));
                database.Add(new XElement(ns + "Table", new XAttribute("Name", table == null || table.Name == null ? entity.Name : table.Name),
                    new XAttribute("Member", property.Name), new XElement(ns + "Type", new XAttribute("Name", entity.AssemblyQualifiedName), columns)));
            }
            return XmlMappingSource.FromXml(database.ToString()).GetModel(dataContextType);
        }
    }
}
