/// <summary>
/// A hero's gender as SysUnitsMainVo.gender stores it.
/// </summary>
public enum Gender
{
    Male = 1,
}
