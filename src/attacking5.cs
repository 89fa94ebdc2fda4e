/*
 * Drives one enemy that, once any of the heroattack counters eneCounter2, 5, 6 or 7 is at least 1,
 * walks toward the hero within 15 units and punches it. At 1.5 units Update starts AttackOnHero
 * once, which loops punches and starts herohit for each one. herohit adds to the static lifeCount
 * and herohealth.lifecount, and the fifth hit starts lvlfailed to show the failure dialog. A
 * forward ray from raycube pauses the chase while another Enemy is within 1.5 units, and when
 * heroattack.enemykilled5 becomes true the component stops its coroutines and disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class attacking5 : MonoBehaviour
{
	public GameObject hero;
	public GameObject mainCamera;
	Animation anim;
	/// <summary>
	/// Units per second; at 60 fps each MoveTowards step is about 0.0167 units.
	/// </summary>
	float speed = 1.0f;
	/// <summary>
	/// Static, so all attacking5 instances share it; any instance's Start resets the static flags
	/// below.
	/// </summary>
	static float distance=0;
	/// <summary>
	/// Set while the forward ray has lately hit another Enemy, blocking the chase; enemcheck clears
	/// it two seconds later, and a non-Enemy hit clears it at once.
	/// </summary>
	bool b_enemychecker;
	RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;
    Vector3 frontoffSets;
    Vector3 leftoffSets;
    Vector3 riteoffSets;
    Vector3 backoffSets;
    Ray ray;
	public GameObject raycube;
	/// <summary>
	/// Ensures AttackOnHero starts once per approach; reset whenever the enemy is out of 1.5 units
	/// or the chase conditions fail.
	/// </summary>
	bool b_attackChecker;
	public static bool firstattack;
	/// <summary>
	/// Static, so all attacking5 instances add to one hit count, separate from the other attacking
	/// classes.
	/// </summary>
	static int lifeCount;
	static bool b_death;
    /// <summary>
    /// Set by any chase branch and cleared only in Start.
    /// </summary>
    public static bool cellmate;
	public AudioClip hitsound;
	public AudioClip attacksound;

	
	/// <summary>
	/// Zeroes the same four heroattack counters as attacking2.Start, so no chase can begin until
	/// other code raises one afterwards.
	/// </summary>
	void  Start (){
		b_attackChecker = false;
		lifeCount=0;
		b_enemychecker = false;
		b_death = false;
		firstattack = false;
        cellmate = false;
        heroattack.eneCounter2=0;
        heroattack.eneCounter5=0;
        heroattack.eneCounter6=0;
        heroattack.eneCounter7=0;
		
	}
	
	void  Update ()
	{
		print("bbbbbb"+b_enemychecker);
		// While heroattack.enemykilled5 is false the enemy chases; otherwise the else branch shuts
		// it down.
		if (heroattack.enemykilled5==false)
		{
			
			//Complicated Collider Stuff
			
			Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(raycube.transform.position +frontoffSets ,forward,Color.red);
			
			// The ray is 1.5 units long; with no hit, b_enemychecker keeps its last value.
			if (Physics.Raycast(raycube.transform.position +frontoffSets, forward , out hit, 1.5f))
			{
				if(hit.collider.tag=="Enemy"){
					print("ok");
					
					b_enemychecker = true;
					
					// Restarted every frame the ray still hits an Enemy, so each timer clears the
					// flag two seconds after its own start and the next hitting frame sets it
					// again.
					StartCoroutine("enemcheck");
				}
				else
 				{
					b_enemychecker = false;
				}
				
				
			}
			
			//Complicated Collider stuff done
			
			distance = Vector3.Distance(transform.position, hero.transform.position);
			
			// These four branches are identical apart from the counter tested, so they work as one
			// check that any counter is at least 1. Example: distance 12, no Enemy ahead and
			// eneCounter2 equal to 1 takes this first branch.
			if (distance <= 15.0f && b_enemychecker == false && heroattack.eneCounter2 >= 1)
			{
                cellmate = true;
				float step = speed * Time.deltaTime;
				// CharterScript is turned off here and this class never turns it back on.
				gameObject.GetComponent<CharterScript> ().enabled = false;
				
				transform.LookAt (hero.transform.position);
				
				if (distance < 1.5f )
				{
                    
                    // Starts AttackOnHero only on the first in-range frame.
                    if (b_attackChecker == false){
						b_attackChecker = true;
						
						GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine("AttackOnHero");
					}
				}
				
				else
				{
						b_attackChecker = false;
					
						GetComponent<Animation> ().CrossFade ("walk");
						transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					
						// Stopping herohit drops a hit still in its 0.3-second wait, so it is
						// never counted.
						StopCoroutine("AttackOnHero");
						StopCoroutine("herohit");
				}
			}

            else if (distance <= 15.0f && b_enemychecker == false && heroattack.eneCounter5 >= 1)
            {
                cellmate = true;
                float step = speed * Time.deltaTime;
                gameObject.GetComponent<CharterScript>().enabled = false;

                transform.LookAt(hero.transform.position);

                if (distance < 1.5f)
                {

                    if (b_attackChecker == false)
                    {
                        b_attackChecker = true;

                        GetComponent<Animation>().CrossFade("idle");
                        StartCoroutine("AttackOnHero");
                    }
                }

                else
                {
                    b_attackChecker = false;

                    GetComponent<Animation>().CrossFade("walk");
                    transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);

                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");
                }
            }

            else if (distance <= 15.0f && b_enemychecker == false && heroattack.eneCounter6 >= 1)
            {
                cellmate = true;
                float step = speed * Time.deltaTime;
                gameObject.GetComponent<CharterScript>().enabled = false;

                transform.LookAt(hero.transform.position);

                if (distance < 1.5f)
                {

                    if (b_attackChecker == false)
                    {
                        b_attackChecker = true;

                        GetComponent<Animation>().CrossFade("idle");
                        StartCoroutine("AttackOnHero");
                    }
                }

                else
                {
                    b_attackChecker = false;

                    GetComponent<Animation>().CrossFade("walk");
                    transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);

                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");
                }
            }

            else if (distance <= 15.0f && b_enemychecker == false && heroattack.eneCounter7 >= 1)
            {
                cellmate = true;
                float step = speed * Time.deltaTime;
                gameObject.GetComponent<CharterScript>().enabled = false;

                transform.LookAt(hero.transform.position);

                if (distance < 1.5f)
                {

                    if (b_attackChecker == false)
                    {
                        b_attackChecker = true;

                        GetComponent<Animation>().CrossFade("idle");
                        StartCoroutine("AttackOnHero");
                    }
                }

                else
                {
                    b_attackChecker = false;

                    GetComponent<Animation>().CrossFade("walk");
                    transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);

                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");
                }
            }
		
			
			else
			{
				// Leaves CharterScript disabled and cellmate true if a chase had run.
				b_attackChecker = false;
				StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
			}
			
		}
		else
		{
			
			StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
			// Coroutines are stopped first because disabling a behaviour does not halt them in
			// Unity.
			gameObject.GetComponent<attacking5>().enabled=false; 
			}
		
		
		
		
		
	}
	
	/// <summary>
	/// Up to 25 punches: each waits 1.5 seconds, or 2.5 when firstattack is true, plays
	/// attacksound, crossfades to punch and starts herohit; with firstattack false that is about
	/// 37.5 seconds in all.
	/// </summary>
	IEnumerator AttackOnHero(){
		
		for(var i = 0 ; i < 25 ; i++){
			print("i"+i);
		    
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
			GetComponent<Animation>().CrossFade("punch");
			StartCoroutine("herohit");
		}
			
		
		
	}
	
	/// <summary>
	/// Counts a punch 0.3 seconds after it is thrown. The react hold is 0.25 seconds when
	/// animationsControl.alarmOn is true, else 0.5, and counts past 5 match neither branch.
	/// </summary>
	IEnumerator herohit(){
		
		yield return new WaitForSeconds(0.3f);
		anim = hero.gameObject.GetComponent<Animation>();
		herohealth.lifecount++;
		lifeCount++;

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
        if (lifeCount == 5)
        {
            hero.transform.GetComponent<Animation>().CrossFade("death");

            StartCoroutine("lvlfailed");
        }

		
		
		
	}
	
	/// <summary>
	/// Calls Dia_Failed on mainCamera's GameDialogs one second after the death crossfade starts.
	/// </summary>
	IEnumerator lvlfailed(){
		
		yield return new WaitForSeconds(1f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();
		
	}
	
	/// <summary>
	/// Clears b_enemychecker after two seconds so the chase can resume unless the ray finds an
	/// Enemy again.
	/// </summary>
	IEnumerator enemcheck(){
		
		yield return new WaitForSeconds(2f);
		b_enemychecker=false;
		
	}
}
