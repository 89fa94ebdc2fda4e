/*
 * Drives one enemy that runs at the hero when it is within 10 units and the forward ray shows no
 * other Enemy, and gives movement back to CharterScript otherwise. Reaching 1.5 units starts
 * AttackOnHero once; it punches in a timed loop and starts herohit for each punch. herohit raises
 * the static lifeCount and herohealth.lifecount and starts lvlfailed on the fifth hit. Door-tagged
 * colliders hit by the ray are turned by Darwaza, and once heroattack.enemykilled4 is true the
 * component stops its coroutines and disables itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class attacking4 : MonoBehaviour {
	public GameObject hero;
	public GameObject door;
	Animation anim;
	Animation anim2;
	/// <summary>
	/// Units per second; at 60 fps each MoveTowards step covers about 0.067 units.
	/// </summary>
	float speed = 4.0f;
	static float distance=0;
	bool b_enemychecker;
	RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;
    Vector3 frontoffSets;
    Vector3 leftoffSets;
    Vector3 rightoffSets;
    Ray ray;
    public GameObject raycube;
    public static bool firstattack;
	bool b_attackChecker;
	/// <summary>
	/// Static, so every attacking4 instance adds to one count toward the fifth-hit death, and any
	/// instance's Start zeroes it.
	/// </summary>
	static int lifeCount;
	static bool b_death;
	public GameObject mainCamera;
	public AudioClip hitsound;
	public AudioClip attacksound;
	
	void  Start (){
		b_attackChecker = false;
		lifeCount=0;
		b_enemychecker = false;
		b_death = false;
		firstattack = false;
		
	}
	
	void  Update ()
	{
		if(heroattack.enemykilled4==false)
		{
			//Complicated Collider Stuff
			
			Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(raycube.transform.position +frontoffSets  ,forward,Color.red);
			if (Physics.Raycast(raycube.transform.position +frontoffSets, forward , out hit, 1.5f))
			{
				if(hit.collider.tag=="Enemy"){
					print("ok");
					
					b_enemychecker = true;
					
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
				// Tested apart from the Enemy check, so hitting a door also sets b_enemychecker
				// false via the else above.
				if(hit.collider.tag=="Door" ){
					                
                    door=hit.collider.gameObject;
                    // Each frame the ray touches the door starts another Darwaza, so the door
                    // turns 3 degrees per coroutine for as long as the ray keeps hitting it.
                    StartCoroutine("Darwaza",door);
				}
				}
			
			
			
			
			
			
			//Complicated collider stuff ends
			
			distance = Vector3.Distance(transform.position, hero.transform.position);
			
			// Only distance and the ray flag gate this chase; no heroattack counter is checked.
			if (distance <= 10.0f && b_enemychecker == false )
			{
				float step = speed * Time.deltaTime;
				gameObject.GetComponent<CharterScript> ().enabled = false;
				
				transform.LookAt (hero.transform.position);
				
				if (distance < 1.5f )
				{
					if (b_attackChecker == false){
						b_attackChecker = true;
						
						GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine("AttackOnHero");
					}
				}
				
				else
				{
					b_attackChecker = false;
					
						GetComponent<Animation> ().CrossFade ("run");
					
						transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
						StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
				}
			}
			else
			{
				b_attackChecker = false;
				// Leaving range re-enables CharterScript and plays walk.
				gameObject.GetComponent<CharterScript> ().enabled = true;
				
				GetComponent<Animation> ().CrossFade ("walk");
						
						StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
				}
		}
		else
		{
			
			StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
			gameObject.GetComponent<attacking4>().enabled=false;
		}
		
	}
	
	IEnumerator AttackOnHero(){
		
		anim2 = gameObject.GetComponent<Animation>();
		
		// At most 25 punches, spaced 1.5 seconds, or 2.5 when firstattack is true.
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
	/// A stop from Update during the 0.3-second wait drops the hit before either counter changes.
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
			if(animationsControl.alarmOn==true){
				yield return new WaitForSeconds(0.25f);
				
			}else{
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
	
	IEnumerator lvlfailed(){
		
		yield return new WaitForSeconds(1f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed ();
		
	}
	
	IEnumerator enemcheck(){
		
		yield return new WaitForSeconds(2f);
		b_enemychecker=false;
		
	}
	
	/// <summary>
	/// After 0.01 and then 0.2 seconds, turns the door 3 degrees about Y if its tag is still Door.
	/// </summary>
	IEnumerator Darwaza(GameObject door){
		yield return new WaitForSeconds(0.01f);
        if (door.tag == "Door")
        {
					        yield return new WaitForSeconds(0.2f);
				door.transform.Rotate(0,3,0);
				door.tag="Door";
        }
	}
}
