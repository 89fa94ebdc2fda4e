/*
 * Chases and punches the hero while heroattack.enemykilled7 is false, then stops its coroutines
 * and disables itself. Each frame Update casts a 1.5-unit ray from raycube, and an "Enemy" hit
 * holds back chasing until enemcheck clears it. With the ray clear, the hero within 15 units and
 * any of eneCounter2, 5, 6 or 7 at least 1, it turns off CharterScript, faces the hero and walks
 * toward it. Under 1.5 units it starts AttackOnHero once, and each punch starts herohit, whose
 * fifth hit kills the hero and calls lvlfailed.
 */
using UnityEngine;
using System.Collections;

public class attacking7 : MonoBehaviour
{
	

public  GameObject hero;
	private Animation anim;
	/// <summary>
	/// Each attacking7 instance has its own, so one enemy's blocked ray holds back only that enemy.
	/// </summary>
	private bool b_enemychecker;
	private RaycastHit hit;
	private RaycastHit lefthit;
	private RaycastHit ritehit;
	private RaycastHit backhit;
	
	private Vector3 frontoffSets; 
	private Vector3 leftoffSets;
	private Vector3 riteoffSets;
	private Vector3 backoffSets;
	
	private Ray ray;
	
	public GameObject raycube;
	
		
	private bool b_attackChecker;
	/// <summary>
	/// Static, so all attacking7 instances share it; AttackOnHero reads it before each punch to
	/// pick a 1.5 or 2.5 second gap.
	/// </summary>
	public static bool firstattack;
	/// <summary>
	/// Static hit tally shared by every attacking7 instance, so punches from several of them add up
	/// toward the fatal fifth.
	/// </summary>
	private static int lifeCount;
	static float distance = 0;
	public GameObject mainCamera;
	
	private static bool b_death;
	public static bool cellmate = false;
	/// <summary>
	/// Units per second: at 60 frames per second Time.deltaTime is about 0.0167, so each frame
	/// moves about 0.0167 units.
	/// </summary>
	float speed = 1.0f;
	
	public AudioClip hitsound;
	public AudioClip attacksound;
	// Use this for initialization
	void Start () {
		
		b_attackChecker = false;
		lifeCount = 0;
		b_enemychecker = false;
		b_death = false;
		firstattack = false;
		cellmate = false;
		
		// Each time an instance starts, it zeroes these heroattack counters, its own flags and the
		// shared ones above.
		heroattack.eneCounter2 = 0;
		heroattack.eneCounter5 = 0;
		heroattack.eneCounter6 = 0;
		heroattack.eneCounter7 = 0;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		print("bbbbbb" + b_enemychecker);
		
		if ( heroattack.enemykilled7 == false)
		{
		
		
		Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
		// A miss leaves b_enemychecker as it was, so only enemcheck or a hit on a non-Enemy
		// collider clears it.
		if(Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1.5f))
		{
			if(hit.collider.tag == "Enemy")
			{
				print ("ok");
				b_enemychecker = true;
				// This runs on every frame the ray touches an enemy, so several timers can run at
				// once. Each one sets the flag false after two seconds, and any later frame that
				// still hits sets it true again.
				StartCoroutine ("enemcheck");
			}
			else
			{
				b_enemychecker = false;
			}
		}
		distance = Vector3.Distance(transform.position, hero.transform.position);
		
		// The four branches share one body and differ only in the counter tested, so together they
		// mean: ray clear, hero within 15 units and any counter at least 1.
		if (distance <= 15.0f  && b_enemychecker == false && heroattack.eneCounter2 >= 1)
		{
			cellmate = true;
			float CurrentSpeedstep = speed * Time.deltaTime;
			
			gameObject.GetComponent<CharterScript> ().enabled = false;
			transform.LookAt (hero.transform.position);
			if (distance < 1.5f)
			{
				// The flag stops AttackOnHero restarting every frame while in reach; clearing it
				// on leaving reach lets a return start a fresh 25-punch run.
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
				GetComponent<Animation>().CrossFade("walk");
				transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, CurrentSpeedstep);
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}
		}
		else if (distance <= 15.0f  && b_enemychecker == false && heroattack.eneCounter5 >= 1)
		{
			cellmate = true;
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
				GetComponent<Animation>().CrossFade("walk");
				transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, CurrentSpeedstep);
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}
		}
		else if (distance <= 15.0f  && b_enemychecker == false && heroattack.eneCounter6 >= 1)
		{
			cellmate = true;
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
				GetComponent<Animation>().CrossFade("walk");
				transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, CurrentSpeedstep);
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}
		}
		else if (distance <= 15.0f  && b_enemychecker == false && heroattack.eneCounter7 >= 1)
		{
			cellmate = true;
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
				GetComponent<Animation>().CrossFade("walk");
				transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, CurrentSpeedstep);
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}
		}
		else
		{
			b_attackChecker = false;
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
		}
		}
		else
		{
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
			// Once the component is disabled Update stops running, so this branch acts only once.
			gameObject.GetComponent<attacking7> ().enabled = false;
		}
		
	}
	
	IEnumerator AttackOnHero()
    {
		int i = 0 ;
       while(i < 25)
	   {
		print ("i" + i);
		
		   
		// The gap is read anew each iteration; at 1.5 s apiece, 25 punches last about 37.5 s.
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
		
		
		// Hits one to four play react and the hit sound, then return the hero to idle after 0.25 s
		// with the alarm on or 0.5 s without. Hit five plays death, and later hits only raise the
		// counters.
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

}
