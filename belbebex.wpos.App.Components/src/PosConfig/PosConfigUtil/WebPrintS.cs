/*
 * Describes one network printer entry as five string properties, each passing straight through to
 * its private field with no parsing, so host keeps whatever text it is given, and type, State and
 * ID are never converted to numbers or enums. A new entry reports null for all five until they are
 * set.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class WebPrintS
    {
      private string host1;

      private string type1;

      private string State1;

      private string name1;

      private string ID1;

      public string host
      {
        get
        {
          return this.host1;
        }
        set
        {
          this.host1 = value;
        }
      }

      public string type
      {
        get
        {
          return this.type1;
        }
        set
        {
          this.type1 = value;
        }
      }

      public string State
      {
        get
        {
          return this.State1;
        }
        set
        {
          this.State1 = value;
        }
      }

      public string name
      {
        get
        {
          return this.name1;
        }
        set
        {
          this.name1 = value;
        }
      }

      public string ID
      {
        get
        {
          return this.ID1;
        }
        set
        {
          this.ID1 = value;
        }
      }
    }
}
