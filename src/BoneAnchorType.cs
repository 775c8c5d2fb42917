/// <summary>
/// The hero bone a BoneAnchor locks its object to: the bones the hero prefab names (heroctrl's
/// armright and wings, and the head that carries the crown).
/// </summary>
public enum BoneAnchorType
{
    None,
    Head,
    RightArm,
    Wings,
}
