/// <summary>
/// An entity placed in spaceMgr's grid; spaceObj.calcEmyList lists the enemies among them.
/// </summary>
public class BaseEntity : spaceObj
{
}
