/*
 * Chases and punches the hero while heroattack.enemykilled8 is false, and disables itself once it
 * turns true. Each frame a 1.5-unit ray from raycube holds back chasing for two seconds on an
 * "Enemy" hit and starts Darwaza on a "Door" hit. Within 10 units and with the ray clear, it turns
 * off CharterScript and runs at the hero; under 1.5 units it starts AttackOnHero. Each punch
 * starts herohit, and the fifth counted hit kills the hero and calls lvlfailed.
 */
using UnityEngine;
using System.Collections;

public class attacking8 : MonoBehaviour
{
	

public  GameObject hero;
	private Animation anim;
	private bool b_enemychecker;
	private RaycastHit hit;
	private RaycastHit lefthit;
	private RaycastHit ritehit;
	private RaycastHit backhit;
	
	private Vector3 frontoffSets; 
	private Vector3 leftoffSets;
	private Vector3 rightoffSets;
	public GameObject door;
	
	
	private Ray ray;
	
	public GameObject raycube;
		
	public static bool firstattack;
	private bool b_attackChecker;
	/// <summary>
	/// Static, so hits from every attacking8 instance share one tally toward the fatal fifth.
	/// </summary>
	private static int lifeCount;
	static float distance = 0;
	public GameObject mainCamera;
	
	private static bool b_death;
	private Animation anim2;
	
	
	public AudioClip hitsound;
	public AudioClip attacksound;
	
	/// <summary>
	/// Scaled by Time.deltaTime below: about 0.067 units per frame at 60 frames per second.
	/// </summary>
	float speed = 4.0f;
	// Use this for initialization
	    void Start () {
		
		// Each time an instance starts, it resets its own flags and the shared static ones.
		b_attackChecker = false;
		lifeCount = 0;
		b_enemychecker = false;
		b_death = false;
		firstattack = false;
		
		
	}
	
	// Update is called once per frame
	    void Update () {
		
		 if ( heroattack.enemykilled8 == false)
		{
		Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
		if(Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1.5f))
		{
			if(hit.collider.tag == "Enemy")
			{
				print ("ok");
				b_enemychecker = true;
				StartCoroutine ("enemcheck");
			}
			else
			{
				b_enemychecker = false;
			}
			// This is tested apart from the Enemy check, so a door hit has also just cleared
			// b_enemychecker through the else above.
			if(hit.collider.tag == "Door")
			{
				
				door = hit.collider.gameObject;
				
				// A new coroutine starts on each frame the ray touches the door, so the door keeps
				// turning 3 degrees per coroutine while it stays in the ray.
				StartCoroutine ("Darwaza" , door);
				
			}
		}
		distance = Vector3.Distance(transform.position, hero.transform.position);
		
		// No counter gate here: range and a clear ray alone start the chase.
		if (distance <= 10.0f  && b_enemychecker == false)
		{
			float CurrentSpeedstep = speed * Time.deltaTime;
		
			gameObject.GetComponent<CharterScript> ().enabled = false;
			
			transform.LookAt (hero.transform.position);
			if (distance < 1.5f)
			{
				if (b_attackChecker == false)
				{
					b_attackChecker = true;
					GetComponent<Animation>().CrossFade("idle");
					StartCoroutine ("AttackOnHero");
				}
			}
			else
			{
				b_attackChecker = false;
				GetComponent<Animation>().CrossFade("run");
				transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, CurrentSpeedstep);
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}
		}
		else
		{
			
			b_attackChecker = false;
			// Leaving range hands movement back to CharterScript, which the chase branch turns
			// off.
			gameObject.GetComponent<CharterScript> ().enabled = true;
			GetComponent<Animation>().CrossFade("walk");
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
		}
		}
		else
		{
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
			gameObject.GetComponent<attacking8> ().enabled = false;
		}
	}
	
	IEnumerator AttackOnHero()
    {
		anim2 = gameObject.GetComponent<Animation>();
		
		
		int i = 0 ;
       while(i < 25)
	   {
		print ("i" + i);
		
		
		// The gap is read anew before each of the 25 punches, so a change to firstattack affects
		// the next one.
		if(firstattack == false)
		{
		yield return new WaitForSeconds(1.5f);
		GetComponent<AudioSource>().clip = attacksound;
		GetComponent<AudioSource>().PlayOneShot(attacksound);
		}
		  	   else if(firstattack == true)
		  	  {
		yield return new WaitForSeconds(2.5f);
		GetComponent<AudioSource>().clip = attacksound;
		GetComponent<AudioSource>().PlayOneShot(attacksound);
		   }
		   
		GetComponent<Animation>().CrossFade("punch");
		StartCoroutine ("herohit");
		
		i++;
	   	   
	   }

    }
	
	IEnumerator herohit()
    {
		yield return new WaitForSeconds(0.3f);
		anim = hero.gameObject.GetComponent<Animation>();
		herohealth.lifecount++;
		lifeCount++;
		
		// Hits one to four play react and the hit sound, then idle after 0.25 s with the alarm on
		// or 0.5 s without. Hit five plays death.
		if(lifeCount <= 4)
		{
		hero.transform.GetComponent<Animation>().CrossFade("react");
		GetComponent<AudioSource>().clip = hitsound;
		GetComponent<AudioSource>().PlayOneShot(hitsound);
		if (animationsControl.alarmOn)
		{
		yield return new WaitForSeconds(0.25f);
		}
		else
		{
		yield return new WaitForSeconds(0.5f);
		}
		hero.transform.GetComponent<Animation>().CrossFade("idle");
		}
		if(lifeCount == 5)
		{
		
		hero.transform.GetComponent<Animation>().CrossFade("death");
		StartCoroutine ("lvlfailed");
		
		}
    }
	
	IEnumerator lvlfailed()
    {
		
		
		yield return new WaitForSeconds(1.0f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed ();
		

    }
	
	IEnumerator enemcheck()
    {
		yield return new WaitForSeconds(2.0f);
		b_enemychecker = false;
    }
	
	
	IEnumerator Darwaza(GameObject door)
    {
		// The two waits add up to about 0.21 s before each 3 degree turn about the door's local Y
		// axis.
		yield return new WaitForSeconds(0.01f);
		if(door.tag == "Door")
		{
		yield return new WaitForSeconds(0.2f);
		door.transform.Rotate(0f,3f,0f);
		door.tag = "Door";
		
		}
    }

}
