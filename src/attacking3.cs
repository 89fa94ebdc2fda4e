/*
 * Drives one enemy that runs at the hero whenever it is within 10 units and no other Enemy is in
 * the forward ray, and otherwise hands movement back to CharterScript. Within 1.5 units Update
 * starts AttackOnHero once, which punches in a timed loop and starts herohit per punch. herohit
 * counts hits in the static lifeCount and herohealth.lifecount, and the fifth starts lvlfailed.
 * The same ray also turns any Door-tagged collider it hits through Darwaza, and once
 * heroattack.enemykilled3 is true the component stops its coroutines and disables itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class attacking3 : MonoBehaviour {
	public GameObject hero;
	public GameObject door;
	Animation anim;
	Animation anim2;
	/// <summary>
	/// Run speed in units per second; at 60 fps a MoveTowards step is about 0.067 units.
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
	/// Static, so hits from all attacking3 instances share one count, and Start on any instance
	/// resets it.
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
		if(heroattack.enemykilled3==false)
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
				// Checked separately from the Enemy test, so a Door hit also clears b_enemychecker
				// through the else above.
				if(hit.collider.tag=="Door" ){
					                
                    door=hit.collider.gameObject;
                    // A new Darwaza starts every frame the ray touches the door, so the door keeps
                    // turning 3 degrees per started coroutine until the ray stops hitting it.
                    StartCoroutine("Darwaza",door);
				}
				}
			
			
			
			
			
			
			//Complicated collider stuff ends
			
			distance = Vector3.Distance(transform.position, hero.transform.position);
			
			// No heroattack counter gates this chase; distance and the ray flag alone decide it.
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
				// Out of range, CharterScript is switched back on and the walk animation resumes.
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
			gameObject.GetComponent<attacking3>().enabled=false;
		}
		
	}
	
	IEnumerator AttackOnHero(){
		
		anim2 = gameObject.GetComponent<Animation>();
		
		// Up to 25 punches, 1.5 seconds apart, or 2.5 when firstattack is true.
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
	/// If Update stops this during its 0.3-second wait, the hit is dropped uncounted.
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
	/// Waits 0.01 and then 0.2 seconds before turning the door 3 degrees about its Y axis, provided
	/// it is still tagged Door.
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
