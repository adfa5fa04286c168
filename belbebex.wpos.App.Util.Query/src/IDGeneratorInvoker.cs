/*
 * Creates a new key by reflection. It loads an assembly derived from the class name, instantiates
 * the class and sets any given properties. It then calls the named method with no arguments and
 * returns its result.
 */
using System;
using belbebex.wpos.App.Util.Query.DB;
using System.Reflection;
using System.Collections;

namespace belbebex.wpos.App.Util.Query
{
	public class IDGeneratorInvoker
	{
		string _className;
		string _methodName;
		string _assemblyName;
		Hashtable table;
		public IDGeneratorInvoker(string ClassName,string MethodName,Hashtable properties)
		{
			this._className = ClassName;
			this._methodName = MethodName;
			this._assemblyName = this.getAssemblyNameFromClassName(ClassName);
			this.table = properties;
		}
		public object generateNewID()
		{
			Assembly assm = Assembly.Load(this._assemblyName);
			Type cls =  assm.GetType(this._className);
			MethodInfo method = cls.GetMethod(this._methodName);
			// The class needs a public parameterless constructor for Activator.CreateInstance to
			// succeed.
			object obj =  System.Activator.CreateInstance(cls);
			if (this.table != null && this.table.Count > 0)
			{
				foreach (DictionaryEntry pair in this.table)
				{
					string key = pair.Key.ToString();
					object val = pair.Value;
					// Each key must name a public property of the class; values are assigned as
					// stored, so their types must match the property types.
					PropertyInfo curProp = cls.GetProperty(key);
					curProp.SetValue(obj,val,null);
				}
			}
			return method.Invoke(obj,null);
		}
		private string getAssemblyNameFromClassName(string className)
    {
			// The assembly name is the class name up to its last dot; for example, "A.B.Gen" loads
			// assembly "A.B".
			return className.Substring(0,className.LastIndexOf('.'));
    }
	}
}
