/// <summary>
/// Index into LineBoxIntersectAlgFactory's table, so the order is fixed.
/// </summary>
public enum ELineBoxIntersectAlgType
{
    Quick = 0,
    QuickWidth = 1,
}
