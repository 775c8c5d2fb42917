/*
 * Plain data row for one box, filled by the config reader; ToString prints every field in braces
 * as name=value, with strings quoted.
 */
namespace peldevio.microgame.threePerson.obj
{

public class Box {
    public int id;
    public string name;
    public string prefab;
    public string desc;
    public double bodyWidth;
    public int hp;
    public int exp;
    public int att;

    public override string ToString() {
        return "{id=" + id + ", name=\"" + name + "\", prefab=\"" + prefab + "\", desc=\"" + desc + "\", bodyWidth=" + bodyWidth + ", hp=" + hp + ", exp=" + exp + ", att=" + att + "}";
    }
}

}
