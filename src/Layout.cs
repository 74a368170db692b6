/// <summary>
/// Holds layout strings, each fetched once from Accessors.LangKeys by numeric key during static
/// initialization, in declaration order.
/// </summary>
public class Layout
{
	/// <summary>
	/// These fields are public and not readonly, so any caller can reassign them.
	/// </summary>
	public static string Left = Accessors.LangKeys.GetString(71996);
	public static string Right = Accessors.LangKeys.GetString(72005);
	public static string Top = Accessors.LangKeys.GetString(72016);
	public static string Bottom = Accessors.LangKeys.GetString(72023);
	public static string Stretch = Accessors.LangKeys.GetString(72036);
	public static string Center = Accessors.LangKeys.GetString(72051);
	public static string Horizontal = Accessors.LangKeys.GetString(72064);
	public static string Vertical = Accessors.LangKeys.GetString(72085);
}
