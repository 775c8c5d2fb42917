using UnityEngine;

public class MonsterRot : MonoBehaviour
{
    public float rot = 100;
    Vector3 v;

    // Update is called once per frame
    void Update()
    {
        // Spin angle builds up without limit; Euler accepts any size of angle.
        v += Vector3.up * Time.deltaTime * -rot;
        this.transform.rotation = Quaternion.Euler(v);
    }
}
