/*
 * Config row for a skill; skillID stays null when the row omits it.
 */
namespace peldevio.microgame.threePerson.obj
{

public class Skill {
    public int? skillID;
    public string name;

    public override string ToString() {
        return "{skillID=" + skillID + ", name=\"" + name + "\"}";
    }
}

}
