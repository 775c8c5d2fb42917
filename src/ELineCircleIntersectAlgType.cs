/// <summary>
/// Index into LineCircleIntersectAlgFactory's table, so the order is fixed.
/// </summary>
public enum ELineCircleIntersectAlgType
{
    Quick = 0,
    Normal = 1,
    QuickWidth = 2,
    Width = 3,
}
