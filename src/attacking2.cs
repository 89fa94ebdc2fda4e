/*
 * Drives one enemy that chases and punches the hero, but only once any of the heroattack counters
 * eneCounter2, 5, 6 or 7 is at least 1. Within 15 units it walks toward the hero. At 1.5 units it
 * starts AttackOnHero once, which punches in a timed loop and starts herohit for each punch.
 * herohit counts hits in the static lifeCount and herohealth.lifecount, and the fifth hit starts
 * lvlfailed to show the failure dialog. A forward ray from raycube pauses the chase while another
 * Enemy is within 1.5 units, and once heroattack.enemykilled2 is true the component stops its
 * coroutines and disables itself.
 */
using UnityEngine;
using System.Collections;


public class attacking2 : MonoBehaviour
{
	public GameObject hero;
	public GameObject mainCamera;
	Animation anim;
	/// <summary>
	/// Chase speed in units per second; MoveTowards steps speed times Time.deltaTime, so at 60 fps
	/// each frame moves about 0.0167 units.
	/// </summary>
	float speed = 1.0f;
	/// <summary>
	/// Static, so every attacking2 instance shares one value; Start on any instance resets the
	/// static flags below for all.
	/// </summary>
	static float distance=0;
	/// <summary>
	/// True while the forward ray has recently hit another Enemy; it blocks the chase and is
	/// cleared by enemcheck two seconds later, or at once when the ray hits a non-Enemy collider.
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
	/// Guards AttackOnHero so it is started once per approach; it is cleared whenever the enemy is
	/// out of the 1.5-unit range or the chase conditions fail.
	/// </summary>
	bool b_attackChecker;
	public static bool firstattack;
	/// <summary>
	/// Static, so hits from every attacking2 instance add up toward the fifth-hit death; the other
	/// attacking classes keep their own counts.
	/// </summary>
	static int lifeCount;
	static bool b_death;
    /// <summary>
    /// Set true by any chase branch below and cleared only by Start.
    /// </summary>
    public static bool cellmate;
	public AudioClip hitsound;
	public AudioClip attacksound;

	
	/// <summary>
	/// Zeroes the four heroattack counters, so no chase branch can fire until other code raises one
	/// of them after this runs.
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
		// All chasing runs only while this enemy is alive; once heroattack.enemykilled2 is true
		// the else branch shuts the component down.
		if (heroattack.enemykilled2==false)
		{
			
			//Complicated Collider Stuff
			
			Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(raycube.transform.position +frontoffSets ,forward,Color.red);
			
			// The ray reaches 1.5 units; if it hits nothing, b_enemychecker keeps its previous
			// value.
			if (Physics.Raycast(raycube.transform.position +frontoffSets, forward , out hit, 1.5f))
			{
				if(hit.collider.tag=="Enemy"){
					print("ok");
					
					b_enemychecker = true;
					
					// Started again on every frame the ray still hits an Enemy, so each timer
					// clears the flag two seconds after its own start and the next hitting frame
					// sets it again.
					StartCoroutine("enemcheck");
				}
				else
 				{
					b_enemychecker = false;
				}
				
				
			}
			
			//Complicated Collider stuff done
			
			distance = Vector3.Distance(transform.position, hero.transform.position);
			
			// The four branches differ only in which counter they test, so together they act as
			// one check that any of eneCounter2, 5, 6 or 7 is at least 1. Example: distance 10, no
			// Enemy ahead and eneCounter6 equal to 1 takes the third branch.
			if (distance <= 15.0f && b_enemychecker == false && heroattack.eneCounter2>=1 )
			{
                cellmate = true;
				float step = speed * Time.deltaTime;
				// CharterScript is switched off for the chase and nothing in this class switches
				// it back on.
				gameObject.GetComponent<CharterScript> ().enabled = false;
				
				transform.LookAt (hero.transform.position);
				
				if (distance < 1.5f )
				{
                    
                    // Starts AttackOnHero once on entering range instead of every frame.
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
					
						// Stopping herohit here drops a hit still in its 0.3-second wait, so
						// leaving range within that time keeps it from being counted.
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
				// This branch leaves CharterScript disabled and cellmate true if a chase had
				// already run.
				b_attackChecker = false;
				StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
			}
			
		}
		else
		{
			
			StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
			// Disabling a behaviour does not stop its running coroutines in Unity, which is why
			// both are stopped first; Update then no longer runs.
			gameObject.GetComponent<attacking2>().enabled=false; 
			}
		
		
		
		
		
	}
	
	/// <summary>
	/// Runs at most 25 punches: each waits 1.5 seconds, or 2.5 if firstattack is true, plays
	/// attacksound, crossfades to punch and starts herohit. With firstattack false the loop lasts
	/// about 25 × 1.5 = 37.5 seconds unless Update stops it.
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
	/// Applies one punch 0.3 seconds after it is thrown, raising both herohealth.lifecount and this
	/// class's lifeCount. The react hold is 0.25 seconds when animationsControl.alarmOn is true,
	/// else 0.5, before the hero returns to idle; counts above 5 still increment but reach neither
	/// branch.
	/// </summary>
	IEnumerator herohit(){
		
		yield return new WaitForSeconds(0.3f);
		anim = hero.gameObject.GetComponent<Animation>();
		herohealth.lifecount++;
		lifeCount++;

        // Up to 4 plays the hero's react animation; exactly 5 plays death.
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
	/// Shows the failure dialog through GameDialogs on mainCamera one second after the death
	/// crossfade starts.
	/// </summary>
	IEnumerator lvlfailed(){
		
		yield return new WaitForSeconds(1f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();
		
	}
	
	/// <summary>
	/// Clears b_enemychecker after two seconds, letting the chase resume unless the ray hits an
	/// Enemy again.
	/// </summary>
	IEnumerator enemcheck(){
		
		yield return new WaitForSeconds(2f);
		b_enemychecker=false;
		
	}
}
