/*
 * Scene settings row read from the TeamScene sheet; every integer stays 0 when a row leaves it
 * out, and ToString prints each as name=value.
 */
namespace peldevio.microgame.threePerson.scene
{

public class TeamScene {
    public int time;
    public int teamMemberCount;
    public int sceneWidth;
    public int sceneHeight;
    public int boxNum;
    public int boxRefreshTime;

    public override string ToString() {
        return "{time=" + time + ", teamMemberCount=" + teamMemberCount + ", sceneWidth=" + sceneWidth + ", sceneHeight=" + sceneHeight + ", boxNum=" + boxNum + ", boxRefreshTime=" + boxRefreshTime + "}";
    }
}

}
