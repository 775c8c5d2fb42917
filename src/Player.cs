/*
 * Player avatar singleton that follows the PlayerTouch transform, adds keyboard movement, spins
 * steadily in FixedUpdate and keeps health in the shared Data fields. Hurt applies damage through
 * a gate that closes after each non-lethal hit. HurtedControl reopens the gate one second after a
 * trigger contact. At zero health, Dead hides the player and shows the death UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player : UnitySingleton<Player>
{
    public GameObject effect;
    public GameObject ruleBlood;
    public GameObject dropDirection;
    public GameObject dropRotation;
    public GameObject uidead;
    public Transform PlayerTouch;

    public float PlayerRot = 1;
    public float rotSpeed;
    public float speed;
    public bool isHurt;
    public bool isEffect;
    public UISlider slider;

    private float hurtTime;
    private bool ishurted = true;
    private bool Repeated;
    private Vector3 v;

    public List<Transform> weapons = new List<Transform>();

    void Awake()
    {
        isEffect = false;
        Data.isAlive = true;
        ishurted = true;
        Data.PlayerHealth = Data.PlayerMaxHealth;
        rotSpeed = 360;
        Data.speed = 1f;
        for (int i=0;i<weapons.Count;i++)
        {
            weapons[i].gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.position = PlayerTouch.position;
        MoveControl();
        HurtedChangeRot();
        HurtedControl();
    }

    /// <summary>
    /// Counts up only after a trigger entry has set Repeated. After one second it reopens the
    /// damage gate that Hurt closed.
    /// </summary>
    public void HurtedControl()
    {
        if (Repeated)
        { 
            hurtTime += Time.deltaTime;
            if (hurtTime >= 1f)
            {
                hurtTime = 0f;
                ishurted = true;
                Repeated = false;
            }
        }   
    }
    public void MoveControl()
    {
        if (Data.isAlive)
        {
            float moveH = Input.GetAxis("Horizontal");
            float moveV = Input.GetAxis("Vertical");

            Vector3 moveSpeed = new Vector3(moveH, 0, moveV);
            // Scales the unit direction by the larger axis so diagonals are not faster: axes 1 and
            // 1 give length 1, not 1.41.
            this.transform.position += moveSpeed.normalized * speed * Time.deltaTime * Mathf.Max((Mathf.Abs(moveH)),Mathf.Abs(moveV));
        }
    }

    public void TouchLeft()
    {
        if (Data.isAlive)
        
            this.transform.position += new Vector3(-8f * Time.deltaTime, 0, 0);
        
    }

    public void TouchRight()
    {
        if (Data.isAlive)
            this.transform.position += new Vector3(8f * Time.deltaTime, 0, 0);
        
    }

    public void TouchUp()
    {
        if (Data.isAlive)
            this.transform.position += new Vector3(0, 0, -8f * Time.deltaTime);
        
    }

    public void TouchDown()
    {
        if (Data.isAlive)
            this.transform.position += new Vector3(0, 0, 8f * Time.deltaTime);
        
    }
    public void HurtedChangeRot()
    {
        // Eases PlayerRot back toward 1 by 1% of the remaining gap each frame after PlayerWeapon
        // drops it to 0.2, so the first frame gives 0.208.
        if (isHurt)
        {
            PlayerRot = Mathf.Lerp(PlayerRot, 1f, 0.01f);
        }
    }

    void FixedUpdate()
    {
        v += Vector3.up * Time.deltaTime * -rotSpeed;
        this.transform.rotation = Quaternion.Euler(v);
    }

    public void OnTriggerEnter(Collider other)
    {

        Repeated = true;
    }

    public void Hurt(float atk)
    {
        // Damage lands only while the gate is open and isEffect is false.
        if (ishurted && !isEffect)
        {
            Data.PlayerHealth -= atk;
            // The slider shows health as a fraction of the maximum, so 60 of 100 gives 0.6.
            slider.value = Data.PlayerHealth / Data.PlayerMaxHealth;
            if (Data.PlayerHealth <= 0)
            {
                Dead();
            }
            else
            {
                ishurted = false;
                DropBlood(3);
            }
        }
    }

    public void DropBlood(int num)
    {
        for(int   i=0;i<num;i++)
        { 
            // This is the integer overload, giving a force from 300 to 599; the yaw below is an
            // integer from -179 to 179.
            float speedX = Random.Range(300,600);
        
            dropDirection.transform.eulerAngles = new Vector3(0, Random.Range(-179, 180), 0);
        
            GameObject blood =(GameObject)Instantiate(ruleBlood, dropRotation.transform.position, Quaternion.identity);
        
            blood.GetComponent<Rigidbody>().AddForce(dropRotation.transform.forward * speedX);
        }


    }
    public void AddHealth(int value)
    {
        Data.PlayerHealth += value;
        slider.value = Data.PlayerHealth / Data.PlayerMaxHealth;
    }
    public void Dead()
    {
        Data.isAlive = false;
        this.transform.gameObject.SetActive(false);
        Instantiate(effect, transform.position, Quaternion.identity);
        uidead.SetActive(true);
    }
    public void ResetLevel()
    {

    }
    IEnumerator ResetTime()
    {
        
        // Restores the normal spin, speed and damage-taking five seconds after the coroutine
        // starts.
        yield return new WaitForSeconds(5);
        rotSpeed = 360f;
        Data.speed = 1f;
        isEffect = false;
    }
}
