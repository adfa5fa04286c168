/*
 * Comparison operators for query conditions, given as an enum plus matching integer constants.
 * Static methods map each operator to a SQL fragment, a lambda-style fragment, an English phrase
 * and its operand count. Other methods list which operators suit number, date or text data, and
 * these per-type lists are filled on first request and reused afterwards.
 */
using System.Collections.Generic;
namespace belbebex.wpos.App.Util.Query
{
  /// <summary>
  /// 逻辑运算符接口
  /// </summary>
  public sealed class OPCode
  {
    public enum Types{
			EQUAL,LESS,MORE,LESSEQUAL,MOREEQUAL,UNEQUAL,
			INCLUDE,LEFTINCLUDE,RIGHTINCLUDE,
			EXCLUDE,
			BETWEEN,NOTBETWEEN,
      NONE,
      EMPTY,
      NOTEMPTY,
      EXIST,
      NOTEXIST
    }
    /// <summary>
    /// The constants equal the ordinal values of the first twelve enum members, EQUAL 0 through
    /// NOTBETWEEN 11; NONE, EMPTY, NOTEMPTY, EXIST and NOTEXIST have no constant.
    /// </summary>
    public const int EQUAL = 0;
    public const int LESS = 1;
    public const int MORE = 2;
    public const int LESSEQUAL = 3;
    public const int MOREEQUAL = 4;
    public const int UNEQUAL = 5;
    public const int INCLUDE = 6;
    public const int LEFTINCLUDE = 7;
    public const int RIGHTINCLUDE = 8;
    public const int EXCLUDE = 9;
    public const int BETWEEN = 10;
    public const int NOTBETWEEN = 11;
    /// <summary>
    /// Connectors for joining conditions.
    /// </summary>
    public const string And = "AND";
    public const string Or = "OR";

    /// <summary>
    /// Cached operator lists, filled lazily by the getters below.
    /// </summary>
    static List<OPCode.Types> DateTimeOpCodes = new List<Types>();
    static List<OPCode.Types> TextOpCodes = new List<Types>();
    static List<OPCode.Types> NumberOpCodes = new List<Types>();

    public static bool isDoubleInput(OPCode.Types OP)
    {
      // Agrees with GetOperandCount, which gives 2 for exactly these two operators.
      if (OP == OPCode.Types.BETWEEN || OP == OPCode.Types.NOTBETWEEN)
        return true;
      else
        return false;
    }
    /// <summary>
    /// Private constructor, since all members are static.
    /// </summary>
    private OPCode(){}

    /// <summary>
    /// 根据OPCode枚举类型返回 operator 
    /// </summary>
    /// <param name="type">Opertor</param>
    /// <returns>between,=,in,like等</returns>
    public static string getDefinitionOfOP(Types type)
    {
      // Fragments are padded with spaces so they can sit between a column and its value, e.g.
      // "price" + " >= " + "10". INCLUDE, LEFTINCLUDE and RIGHTINCLUDE all yield the same " LIKE
      // ", so this string alone does not tell them apart.
      switch (type)
      {
        case Types.EQUAL:
          return " = ";
        case Types.LESS:
          return " < ";
        case Types.MORE:
          return " > ";
        case Types.LESSEQUAL:
          return " <= ";
        case Types.MOREEQUAL:
          return " >= ";
        case Types.UNEQUAL:
          return " != ";
        case Types.INCLUDE:
          return " LIKE ";
        case Types.LEFTINCLUDE:
          return " LIKE ";
        case Types.RIGHTINCLUDE:
          return " LIKE ";
        case Types.EXCLUDE:
          return " NOT LIKE ";
        case Types.BETWEEN:
          return " BETWEEN ";
        case Types.NOTBETWEEN:
          return " NOT BETWEEN ";
        // NONE, EMPTY, NOTEMPTY, EXIST and NOTEXIST have no fragment here and raise
        // QueryException.
        default:
          throw new QueryException("错误的OPCode:<" + type.ToString() + ">");
      }
    }

    /// <summary>
    /// 根据OPCode枚举类型返回 operator meaning
    /// </summary>
    /// <param name="type">Opertor</param>
    /// <returns>is equal ,is between,contains 等</returns>
    public static string getMeaningByOP(Types type)
    {
      // Gives a phrase for every member except NONE, which throws.
      switch (type)
      {
        case Types.EQUAL:
          return "equals";
        case Types.LESS:
          return "is less than";
        case Types.MORE:
          return "is more than";
        case Types.LESSEQUAL:
          return "is at most";
        case Types.MOREEQUAL:
          // This phrase keeps a trailing space.
          return "is at least ";
        case Types.UNEQUAL:
          return "not equals";
        case Types.INCLUDE:
          return "contains";
        case Types.EXCLUDE:
          return "doesn't contain";
        case Types.LEFTINCLUDE:
          return "starts with";
        case Types.RIGHTINCLUDE:
          return "ends with";
        case Types.BETWEEN:
          return "is between";
        case Types.NOTBETWEEN:
          return "is not between";
        case Types.EMPTY:
          return "is empty";
        case Types.NOTEMPTY:
          return "isn't empty";
        case Types.EXIST:
          return "exists";
        case Types.NOTEXIST:
          return "doesn't exist";

        default:
          throw new QueryException("错误的OPCode:<" + type.ToString() + ">");
      }
    }
    public static string GetLambdaDefinitionOfOP(Types type)
    {
      // Matches getDefinitionOfOP except for EQUAL, which gives " == " instead of " = "; the same
      // five operand-less members throw.
      switch (type)
      {
        case Types.EQUAL:
          return " == ";
        case Types.LESS:
          return " < ";
        case Types.MORE:
          return " > ";
        case Types.LESSEQUAL:
          return " <= ";
        case Types.MOREEQUAL:
          return " >= ";
        case Types.UNEQUAL:
          return " != ";
        case Types.INCLUDE:
          return " LIKE ";
        case Types.LEFTINCLUDE:
          return " LIKE ";
        case Types.RIGHTINCLUDE:
          return " LIKE ";
        case Types.EXCLUDE:
          return " NOT LIKE ";
        case Types.BETWEEN:
          return " BETWEEN ";
        case Types.NOTBETWEEN:
          return " NOT BETWEEN ";
        default:
          throw new QueryException("错误的OPCode:<" + type.ToString() + ">");
      }
    }

    public static Types[] GetDateTimeOpCodes()
    {
      // The list is filled once on the first call; ToArray returns a new array each time, so
      // callers cannot alter the cached list.
      if (DateTimeOpCodes.Count == 0)
      {
        DateTimeOpCodes.Add(Types.EQUAL);
        DateTimeOpCodes.Add(Types.UNEQUAL);
        DateTimeOpCodes.Add(Types.LESS);
        DateTimeOpCodes.Add(Types.MORE);
        DateTimeOpCodes.Add(Types.LESSEQUAL);
        DateTimeOpCodes.Add(Types.MOREEQUAL);
        DateTimeOpCodes.Add(Types.BETWEEN);
        DateTimeOpCodes.Add(Types.NOTBETWEEN);
        DateTimeOpCodes.Add(Types.EXIST);
        DateTimeOpCodes.Add(Types.NOTEXIST);
      }

      return DateTimeOpCodes.ToArray();
    }
    public static Types[] GetTextOpCodes()
    {
      if (TextOpCodes.Count == 0)
      {
        TextOpCodes.Add(Types.EQUAL);
        TextOpCodes.Add(Types.UNEQUAL);
        TextOpCodes.Add(Types.INCLUDE);
        TextOpCodes.Add(Types.EXCLUDE);
        TextOpCodes.Add(Types.LEFTINCLUDE);
        TextOpCodes.Add(Types.RIGHTINCLUDE);
        TextOpCodes.Add(Types.EMPTY);
        TextOpCodes.Add(Types.NOTEMPTY);
        TextOpCodes.Add(Types.EXIST);
        TextOpCodes.Add(Types.NOTEXIST);
      }

      return TextOpCodes.ToArray();

    }
    /// <summary>
    /// The date and number lists hold the same ten operators in the same order; only the text list
    /// has the LIKE-based and emptiness operators.
    /// </summary>
    public static Types[] GetNumberOpCodes()
    {
      if (NumberOpCodes.Count == 0)
      {
        NumberOpCodes.Add(Types.EQUAL);
        NumberOpCodes.Add(Types.UNEQUAL);
        NumberOpCodes.Add(Types.LESS);
        NumberOpCodes.Add(Types.MORE);
        NumberOpCodes.Add(Types.LESSEQUAL);
        NumberOpCodes.Add(Types.MOREEQUAL);
        NumberOpCodes.Add(Types.BETWEEN);
        NumberOpCodes.Add(Types.NOTBETWEEN);
        NumberOpCodes.Add(Types.EXIST);
        NumberOpCodes.Add(Types.NOTEXIST);
      }

      return NumberOpCodes.ToArray();
    }

    public static Types[] GetOpCodesByDataType(int queryConditionDataType)
    {
      // Only NUMBER and DATE get their own lists; CHARACTER, CODE_CHAR and any other integer fall
      // to the text list. For example, 2 (DATE) gives the date operators and 3 gives the text
      // operators.
      switch (queryConditionDataType)
      {
        case DB.DataType.NUMBER:
          return GetNumberOpCodes();
        case DB.DataType.DATE:
          return GetDateTimeOpCodes();
        default:
          return GetTextOpCodes();
      }
    }

    /// <summary>
    /// 返回每种比较符所需要的操作数数量
    /// </summary>
    /// <param name="type">比较符</param>
    /// <returns>操作数数量</returns>
    public static int GetOperandCount(Types type)
    {
      // For example, EQUAL gives 1, BETWEEN gives 2 and EXIST gives 0.
      int count = 0;
      switch (type)
      {
        case Types.EQUAL:
        case Types.LESS:
        case Types.MORE:
        case Types.LESSEQUAL:
        case Types.MOREEQUAL:
        case Types.UNEQUAL:
        case Types.INCLUDE:
        case Types.LEFTINCLUDE:
        case Types.RIGHTINCLUDE:
        case Types.EXCLUDE:
          count = 1;
          break;
        case Types.BETWEEN:
        case Types.NOTBETWEEN:
          count = 2;
          break;
        case Types.NONE:
        case Types.EMPTY:
        case Types.NOTEMPTY:
        case Types.EXIST:
        case Types.NOTEXIST:
          count = 0;
          break;
        // Every named member is handled above, so only an integer cast to Types outside the
        // defined range reaches this.
        default:
          throw new QueryException("Invalid OPCode:<" + type.ToString() + ">");
      }
      return count;
    }
  }
}
