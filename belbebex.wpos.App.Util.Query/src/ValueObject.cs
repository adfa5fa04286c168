/*
 * Carries named values in a plain dictionary, with no class description or database link. Any name
 * can be read or written, and the ID, load and delete operations do nothing. It can serve as the
 * source that PO.readDataObject copies configured fields from.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Kit;
using belbebex.wpos.App.Util.Query.Structure;

namespace belbebex.wpos.App.Util.Query
{
    public class ValueObject : IDataObject
    {
        private string[] fields;


        private Dictionary<string, object> _mapData;
        internal Dictionary<string, object> mapData
        {
            get
            {
                return _mapData;
            }
        }

        public object this[string propertyName]
        {
            get
            {
                return this.GetField(propertyName);
            }
            set
            {
                this.SetField(propertyName, value);
            }
        }

        public ValueObject() {
            _mapData = new Dictionary<string, object>();
        }

        /// <summary>
        /// Keeps the given dictionary itself rather than a copy, so changes made through either
        /// reference are visible to both; a null map makes GetField and SetField throw.
        /// </summary>
        public ValueObject(Dictionary<string, object> map) {
            _mapData = map;
        }


        /// <summary>
        /// Always returns null, since this object has no id property.
        /// </summary>
        public string GetIDValue()
        {
            return null;
        }

        public void GetByID(string strValue) {

        }

        public void SetDeleteFlag(bool bFlag) {

        }
        /// <summary>
        /// A name that was never set throws KeyNotFoundException from the dictionary rather than
        /// returning null.
        /// </summary>
        public object GetField(string strPropertyName) {
            return _mapData[strPropertyName];
        }

        public void SetField(string strPropertyName, object objValue) {
            _mapData[strPropertyName] = objValue;
        }
        /// <summary>
        /// Replacing a value keeps the key count, so the cached array is reused.
        /// </summary>
        public string[] GetFields() {
            if (_mapData == null) {
                return new string[0];
            }
            // The field list is cached and rebuilt whenever the number of keys in the map changes.
            if (fields == null || fields.Length != _mapData.Count)
            {
                List<string> list = new List<string>(_mapData.Keys.Count);
                foreach (string key in _mapData.Keys)
                {
                    list.Add(key);
                }
                fields = list.ToArray();
            }
            return fields;
        }

    }
}
