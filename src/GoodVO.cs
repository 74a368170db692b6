/// <summary>
/// Goods of the goods table: their category and resource name.
/// </summary>
public class GoodVO
{
    public int ID;
    public int Categoriy;
    public string ResName;
}
