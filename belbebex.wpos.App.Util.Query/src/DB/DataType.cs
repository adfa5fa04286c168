/*
 * Integer data-type codes; OPCode.GetOpCodesByDataType picks operator lists by NUMBER and DATE.
 */
namespace belbebex.wpos.App.Util.Query.DB
{
	internal class DataType
	{
    public const int CHARACTER = 0;
    public const int NUMBER    = 1;
    public const int DATE      = 2;
    public const int CODE_CHAR = 3;

    public DataType()
    {
    }
	}
}
