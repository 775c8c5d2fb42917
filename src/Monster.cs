/*
 * Chases the player by turning toward it and moving forward each frame, damages the player on
 * trigger contact, and dies once, leaving a blood effect, when Hurt is called.
 */
using UnityEngine;

public class Monster : Avatar
{
    public float atk = 20;
    public Transform player;
    public GameObject blood;

    private bool isHurt;

    // Use this for initialization
    void Start()
    {
        player = LevelManager.Inst.player;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 targetDir = player.position - this.transform.position;

        // RotateTowards reads this step as radians, so the inherited rotSpeed acts as radians per
        // second.
        float step = rotSpeed * Time.deltaTime;

        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);

        this.transform.rotation = Quaternion.LookRotation(newDir);

        this.transform.position += transform.forward * speed * Time.deltaTime;

    }

    public void Hurt()
    {
        // The flag lets death run only once, so several hits in one frame still spawn a single
        // blood effect.
        if (!isHurt)
        {
            isHurt = true;
            Destroy(this.gameObject);
            Instantiate(blood, this.transform.position, Quaternion.identity);
        }
        
    }
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            UnitySingleton<Player>.Instance.Hurt(atk);
         
        }

    }
}
