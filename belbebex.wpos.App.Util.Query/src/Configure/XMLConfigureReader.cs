/*
 * Reads the XML query configuration into PO_Class mappings and builds the connection dialect. Both
 * paths stream the loaded document with an XmlNodeReader in document order and act only on
 * elements that carry attributes. A "connection" element yields the dialect, while "poclass",
 * "id", "property", "method" and "queryKey" elements are turned into objects and grouped by
 * position: each property or method belongs to the latest poclass before it, and each queryKey
 * belongs to the latest method. Attribute text is converted by small helpers for flags, initial
 * values and parameter lists.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using belbebex.wpos.App.Util.Query.Structure;
using belbebex.wpos.App.Util.Query.DB;
using System.Collections;
using System.Collections.Generic;

namespace belbebex.wpos.App.Util.Query.Configure
{
	public class XMLConfigureReader:ConfigureReader
	{
    #region 方法
    public override Dialect getDialect(string filename)
    {
      XmlDocument doc = new XmlDocument();
      // Setting XmlResolver to null stops the load from fetching external DTDs or entities.
      doc.XmlResolver = null;
      doc.Load(filename);
      XmlNodeReader nodeReader = new XmlNodeReader(doc);
      // Returns the dialect of the first attributed element named "connection"; any later ones are
      // ignored.
      while (nodeReader.Read())
      {
        if (nodeReader.HasAttributes)
          if (nodeReader.Name == "connection")
          {
            return this.generateDialect(nodeReader);
          }
      }

      throw new QueryException("Your Configuration is not correct. Couldn't find keyword: connection");
    }

    public override PO_Class[] getConfiguration(string xml)
    {
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.LoadXml(xml);
      return readConfigure(doc); 
    }

    /// <summary>
    /// Same as getConfiguration, but loads from a file path instead of an XML string.
    /// </summary>
    public override PO_Class[] getConfigures(string filename)
    {
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.Load(filename);
      return readConfigure(doc); 
    }


    private PO_Class[] readConfigure(XmlDocument doc)
    {
      XmlNodeReader nodeReader = new XmlNodeReader(doc);
      // Properties, methods and query keys are collected in pending lists and attached only when
      // the next owner starts or the document ends.
      List<PO_Class> poClass = new List<PO_Class>();
      List<PO_Property> poProperties = new List<PO_Property>();
      List<PO_Method> poMethods = new List<PO_Method>();
      List<PO_QueryKey> poQueryKeys = new List<PO_QueryKey>();

      while (nodeReader.Read())
      {
        // Elements with no attributes, such as wrappers, and end tags are skipped.
        if (nodeReader.HasAttributes)
        {
          if (nodeReader.Name != "connection")
          {
            if (nodeReader.Name == "poclass")
            {
              poClass.Add(this.generateClass(nodeReader));
              if (poProperties.Count != 0)
              {
                // The new class was just added, so the pending properties belong to the one before
                // it at Count - 2. For example, with poclass A, properties p1 and p2, then poclass
                // B, Count is 2 and A at index 0 receives both properties.
                poClass[poClass.Count - 2].property = poProperties.ToArray();
                poProperties = new List<PO_Property>();
              }

              if (poMethods.Count != 0)
              {
                if (poQueryKeys.Count != 0)
                {
                  // Pending query keys go to the last method of the finished class before its
                  // methods are attached.
                  poMethods[poMethods.Count - 1].queryKey = poQueryKeys.ToArray();
                  poQueryKeys = new List<PO_QueryKey>();
                }
                poClass[poClass.Count - 2].method = poMethods.ToArray();
                poMethods = new List<PO_Method>();
              }
            }
            else if (nodeReader.Name == "id")
            {
              // An id is set directly on the most recent class rather than buffered.
              poClass[poClass.Count - 1].id = this.generateID(nodeReader);
            }
            else if (nodeReader.Name == "property")
            {
              poProperties.Add(this.generateProperty(nodeReader));
            }
            else if (nodeReader.Name == "method")
            {
              // A new method closes the previous one, so the pending query keys are handed to that
              // earlier method first.
              if (poQueryKeys.Count != 0)
              {
                poMethods[poMethods.Count - 1].queryKey = poQueryKeys.ToArray();
                poQueryKeys = new List<PO_QueryKey>();
              }
              poMethods.Add(this.generateMethod(nodeReader));
            }
            else if (nodeReader.Name == "queryKey")
            {
              poQueryKeys.Add(this.generateQueryKey(nodeReader));
            }
          }
        }
      }
      // Flushes the lists for the last class, which has no following poclass to trigger the
      // attach; here the owner is at Count - 1.
      if (poProperties.Count != 0)
      {
        poClass[poClass.Count - 1].property = poProperties.ToArray();
        poProperties = new List<PO_Property>();
      }

      if (poMethods.Count != 0)
      {
        if (poQueryKeys.Count != 0)
        {
          poMethods[poMethods.Count - 1].queryKey = poQueryKeys.ToArray();
          poQueryKeys = new List<PO_QueryKey>();
        }
        poClass[poClass.Count - 1].method = poMethods.ToArray();
        poMethods = new List<PO_Method>();
      }

      return poClass.ToArray();
    }

    private Dialect generateDialect(XmlNodeReader nodeReader)
    {
      return Dialect.buildDialect(nodeReader.GetAttribute("connectionString"), nodeReader.GetAttribute("providerName"));
    }

    private PO_Class generateClass(XmlNodeReader nodeReader)
    {
      PO_Class poclass = new PO_Class();
      poclass.name = nodeReader.GetAttribute("name");
      poclass.table = nodeReader.GetAttribute("table");
      poclass.dynamic_Insert = invertBool(nodeReader.GetAttribute("dynamic_Insert"));
      poclass.dynamic_Update = invertBool(nodeReader.GetAttribute("dynamic_Update"));

      return poclass;
    }

    private PO_ID generateID(XmlNodeReader nodeReader)
    {
      PO_ID id = new PO_ID();
      id.column = nodeReader.GetAttribute("column");
      id.name = nodeReader.GetAttribute("name");
      id.initializedVale = this.getInitializedVale(nodeReader.GetAttribute("initializedVale"));
      id.type = PO_DataType.getType(nodeReader.GetAttribute("type"));
      //处理自动获取新主键的配置
      id.generatorClassName = nodeReader.GetAttribute("generatorClassName");
      id.generatorMethod = nodeReader.GetAttribute("generatorMethod");
      // generatorParam is an alternating key/value list turned into a Hashtable, or null when it
      // is absent or empty.
      id.generatorParam = generateParam(nodeReader.GetAttribute("generatorParam"));


      return id;
    }


    private Hashtable generateParam(string param)
    {
      if (param == null || param.Equals(""))
        return null;

      // Commas and semicolons both separate, so "a,1;b,2" and "a;1;b;2" give the same table {a:1,
      // b:2}.
      char[] speratorChars = new char[]{',',';'};
      string[] paramPair = param.Split(speratorChars);
      Hashtable paramTable = new Hashtable();
      // Steps two at a time, taking a key and then a value, so the text must split into an even
      // number of pieces; a repeated key keeps its last value.
      for (int i = 0; i < paramPair.Length; i++,i++)
      {
        paramTable[paramPair[i]] = paramPair[i + 1];
      }
      return paramTable;
    }

    private PO_Property generateProperty(XmlNodeReader nodeReader)
    {
      PO_Property property = new PO_Property();
      property.column = nodeReader.GetAttribute("column");
      property.initializedVale = this.getInitializedVale(nodeReader.GetAttribute("initializedVale"));
      property.insertFlag = invertBool(nodeReader.GetAttribute("insertFlag"));
      property.updateFlag = invertBool(nodeReader.GetAttribute("updateFlag"));
      property.type = PO_DataType.getType(nodeReader.GetAttribute("type"));
      property.name = nodeReader.GetAttribute("name");
      property.notNull = invertBool(nodeReader.GetAttribute("notNull"));
      property.canBeFiltered = invertBool(nodeReader.GetAttribute("canBeFiltered"));
      property.isShown = invertBool(nodeReader.GetAttribute("isShown"));
      return property;
    }

    private PO_Method generateMethod(XmlNodeReader nodeReader)
    {
      PO_Method method = new PO_Method();
      method.name = nodeReader.GetAttribute("name");
      method.orderClause = nodeReader.GetAttribute("orderClause");
      method.param = nodeReader.GetAttribute("param");
      method.sql = nodeReader.GetAttribute("sql");
      return method;
    }

    private PO_QueryKey generateQueryKey(XmlNodeReader nodeReader)
    {
      PO_QueryKey queryKey = new PO_QueryKey();
      queryKey.column = nodeReader.GetAttribute("column");
      // iType must be present and an integer, since Int32.Parse throws on null or non-numeric
      // text.
      queryKey.iType = Int32.Parse(nodeReader.GetAttribute("iType"));
      queryKey.name = nodeReader.GetAttribute("name");
      queryKey.showName = nodeReader.GetAttribute("showName");
      queryKey.sqlRL = nodeReader.GetAttribute("sqlRL");
      return queryKey;
    }

    private bool invertBool(string flag)
    {
      // Returns true only for "true" in any letter case, such as "TRUE"; null, empty, "yes" or "1"
      // give false.
      if (string.IsNullOrEmpty(flag))
      {
        return false;
      }
      if (flag.ToLower() == "true")
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    private string getInitializedVale(string value)
    {
      // The literal text "null" becomes a real null; a missing attribute is already null, and any
      // other text passes through as is.
      if (value == "null")
      {
        return null;
      }
      else
      {
        return value;
      }
    }
		#endregion

	}
}
