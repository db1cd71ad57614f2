/*
 * Two-value enum in which ProjectInfo is 0 and BuildParams is 1.
 */
namespace AMConfigsParser
{
	public enum TypeJson
	{
		ProjectInfo,
		BuildParams,
	}
}
