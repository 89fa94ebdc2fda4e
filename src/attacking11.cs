/*
 * Drives one enemy that chases and punches the hero while heroattack.enemykilled11 is false. Each
 * Update casts a short forward ray from raycube to give way to other enemies and to swing doors.
 * It then uses the distance to the hero to choose between patrolling under CharterScript, running
 * toward the hero, or starting AttackOnHero. After each punch, AttackOnHero starts herohit, which
 * counts hits until the fifth plays the hero's death and lvlfailed shows the failure dialog. Once
 * the killed flag is set, Update stops both attack coroutines and disables this component.
 */
using UnityEngine;
using System.Collections;


public class attacking11 : MonoBehaviour {

    /// <summary>
    /// The target that is chased and faced; its Animation plays react, idle or death as hits land.
    /// </summary>
    public GameObject hero;
    public GameObject door;
    /// <summary>
    /// Must carry a GameDialogs component, because lvlfailed calls Dia_Failed on it.
    /// </summary>
    public GameObject mainCamera;

    Animation anim;
    Animation anim2;
    /// <summary>
    /// Each enemy has its own, like b_attackChecker; the static fields here are shared by every
    /// enemy using this class.
    /// </summary>
    private bool b_enemychecker = false;

    RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;

    Vector3 frontoffSets;
    Vector3 leftoffSets;
    Vector3 rightoffSets;

    Ray ray;

    /// <summary>
    /// Gives the origin and forward direction of the 1.5 unit ray for enemies and doors.
    /// </summary>
    public GameObject raycube;

    public static bool firstattack = false;

    private bool b_attackChecker = false;

    /// <summary>
    /// Statics belong to each class separately, so hits by attacking11 enemies are counted apart
    /// from those of attacking and attacking10.
    /// </summary>
    private static int lifeCount = 0;

    private static bool b_death = false;

    public AudioClip hitsound;
    public AudioClip attacksound;

    /// <summary>
    /// Units per second; at 60 frames per second each step is about 0.067 units.
    /// </summary>
    private float speed = 4.0f;
    private static float distance = 0;

    void Start()
    {

        // lifeCount, b_death and firstattack are shared statics, so any instance's Start also
        // clears them for the other instances.
        b_attackChecker = false;
        lifeCount = 0;
        b_enemychecker = false;
        b_death = false;
        firstattack = false;

    }

    void Update()
    {
        if (heroattack.enemykilled11 == false)
        {

            Vector3 rayCast = raycube.transform.TransformDirection(Vector3.forward);
            Debug.DrawRay(raycube.transform.position + frontoffSets, rayCast, Color.red);

            if (Physics.Raycast(raycube.transform.position + frontoffSets, rayCast, out hit, 1.5f))
            {

                if (hit.collider.tag == "Enemy")
                {
                    print("ok");
                    b_enemychecker = true;
                    // Every frame the ray hits an enemy starts another enemcheck, each clearing
                    // the flag 2 seconds after its own start; a hit on anything else clears it at
                    // once.
                    StartCoroutine("enemcheck");

                }
                else
                {
                    b_enemychecker = false;
                }
                if (hit.collider.tag == "Door")
                {
                    door = hit.collider.gameObject;
                    // Runs on every frame the ray touches the door, so each such frame adds a 3
                    // degree turn about 0.21 seconds later, and the door keeps turning while the
                    // ray stays on it.
                    StartCoroutine("Darwaza", door);
                }
            }

            distance = Vector3.Distance(transform.position, hero.transform.position);

            // An enemy in front blocks the chase and hands control back to CharterScript, as if
            // the hero were out of range.
            if ((distance <= 10.0f) && (b_enemychecker == false))
            {
                float step = speed * Time.deltaTime;
                // CharterScript is off while chasing so that it and MoveTowards do not both move
                // the enemy; the else branch turns it back on.
                transform.gameObject.GetComponent<CharterScript>().enabled = false;
                transform.LookAt(hero.transform.position);

                if (distance < 1.5f)
                {
                    // The flag starts AttackOnHero only once per stay in punch range; any frame
                    // outside clears it, so coming back starts a fresh loop.
                    if (!b_attackChecker)
                    {
                        b_attackChecker = true;
                        transform.GetComponent<Animation>().CrossFade("idle");
                        StartCoroutine("AttackOnHero");
                    }

                }
                else
                {
                    b_attackChecker = false;
                    transform.GetComponent<Animation>().CrossFade("run");
                    transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);
                    // Stopping herohit too drops a hit still inside its 0.3 second delay, so that
                    // hit is never counted.
                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");
                }
            }
            else
            {
                b_attackChecker = false;
                transform.gameObject.GetComponent<CharterScript>().enabled = true;
                transform.GetComponent<Animation>().CrossFade("walk");
                StopCoroutine("AttackOnHero");
                StopCoroutine("herohit");
            }
        }
        else
        {
            // Disabling this component ends Update calls, so nothing above runs again unless
            // something re-enables it.
            StopCoroutine("AttackOnHero");
            StopCoroutine("herohit");
            transform.gameObject.GetComponent<attacking11>().enabled = false;
        }
    }

    IEnumerator AttackOnHero()
    {
        anim2 = transform.gameObject.GetComponent<Animation>();

        // Allows at most 25 punches, 37.5 seconds at 1.5 seconds each; after that the enemy stays
        // in range without attacking until it leaves and returns.
        for (int i = 0; i < 25; i++)
        {
            print("i" + i);

            // firstattack is static, so setting it anywhere makes every attacking11 enemy punch
            // once per 2.5 seconds.
            if (firstattack == false)
            {
                yield return new WaitForSeconds(1.5f);

                GetComponent<AudioSource>().clip = attacksound;
                GetComponent<AudioSource>().PlayOneShot(attacksound);
            }
            else if (firstattack == true)
            {
                yield return new WaitForSeconds(2.5f);
                GetComponent<AudioSource>().clip = attacksound;
                GetComponent<AudioSource>().PlayOneShot(attacksound);

            }

            transform.GetComponent<Animation>().CrossFade("punch");
            // Each punch gets its own herohit, so the hit lands 0.3 seconds after the punch
            // animation and sound.
            StartCoroutine("herohit");
        }
    }

    IEnumerator herohit()
    {


        yield return new WaitForSeconds(0.3f);
        anim = hero.gameObject.GetComponent<Animation>();

        // Counts the hit on herohealth's shared counter and on this class's own, which the checks
        // below read.
        herohealth.lifecount++;
        lifeCount++;

        // Hits 1 to 4 play react and the hit sound, then return the hero to idle after 0.25
        // seconds with the alarm on or 0.5 seconds without it.
        if (lifeCount <= 4)
        {
            hero.transform.GetComponent<Animation>().CrossFade("react");
            GetComponent<AudioSource>().clip = hitsound;
            GetComponent<AudioSource>().PlayOneShot(hitsound);
            if (animationsControl.alarmOn == true)
            {
                yield return new WaitForSeconds(0.25f);

            }
            else
            {
                yield return new WaitForSeconds(0.5f);

            }
            hero.transform.GetComponent<Animation>().CrossFade("idle");
        }

        // Only the fifth hit fails the level; later hits from continued punches match neither
        // branch.
        if (lifeCount == 5)
        {
            hero.transform.GetComponent<Animation>().CrossFade("death");
            StartCoroutine("lvlfailed");
        }
    }

    IEnumerator lvlfailed()
    {
        yield return new WaitForSeconds(1f);
        mainCamera.GetComponent<GameDialogs>().Dia_Failed();
    }

    IEnumerator enemcheck()
    {
        yield return new WaitForSeconds(2.0f);
        b_enemychecker = false;
    }

    /// <summary>
    /// Reads the tag again after the first wait, so a door whose tag changed in between is not
    /// turned.
    /// </summary>
    IEnumerator Darwaza(GameObject door)
    {
        yield return new WaitForSeconds(0.01f);
        if (door.tag == "Door")
        {
            yield return new WaitForSeconds(0.2f);
            door.transform.Rotate(0f, 3.0f, 0f);
            door.tag = "Door";
        }


    }

}
