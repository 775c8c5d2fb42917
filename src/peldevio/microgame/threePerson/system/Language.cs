/*
 * One localized text row keyed by id, holding one string per language; languages a row omits stay
 * null.
 */
namespace peldevio.microgame.threePerson.system
{

public class Language {
    public int id;
    public string zh_cn;
    public string zh_tw;
    public string en;
    public string jp;

    public override string ToString() {
        return "{id=" + id + ", zh_cn=\"" + zh_cn + "\", zh_tw=\"" + zh_tw + "\", en=\"" + en + "\", jp=\"" + jp + "\"}";
    }
}

}
