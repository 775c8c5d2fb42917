/*
 * Plain data row for one hero, filled by the config reader from the Hero sheet and keyed there by
 * id. Fields a row omits keep their defaults, and ToString lists all twelve fields with strings
 * quoted.
 */
namespace peldevio.microgame.threePerson.obj
{

public class Hero {
    public int id;
    public string name;
    public int exp;
    public string prefab;
    public string desc;
    public double bodyWidth;
    public float movePerSecond;
    public float hp;
    public float attackRadius;
    public float attack;
    public float attackInterval;
    public int destoryReward;

    public override string ToString() {
        return "{id=" + id + ", name=\"" + name + "\", exp=" + exp + ", prefab=\"" + prefab + "\", desc=\"" + desc + "\", bodyWidth=" + bodyWidth + ", movePerSecond=" + movePerSecond + ", hp=" + hp + ", attackRadius=" + attackRadius + ", attack=" + attack + ", attackInterval=" + attackInterval + ", destoryReward=" + destoryReward + "}";
    }
}

}
