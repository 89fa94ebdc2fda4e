/*
 * Chases and punches the hero while heroattack.enemykilled9 is false, and switches itself off once
 * that flag is true. Each frame a 1.5-unit ray from raycube pauses the chase for two seconds on an
 * "Enemy" hit and turns a "Door" hit into a step of Darwaza. With the hero within 10 units and the
 * ray clear, CharterScript is turned off and the enemy runs at the hero. Under 1.5 units
 * AttackOnHero punches up to 25 times through herohit, whose fifth hit ends in death and
 * lvlfailed.
 */
using UnityEngine;
using System.Collections;

public class attacking9 : MonoBehaviour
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
	/// Static hit count shared by all attacking9 instances; Start zeroes it.
	/// </summary>
	private static int lifeCount;
	static float distance = 0;
	public GameObject mainCamera;
	
	private static bool b_death;
	private Animation anim2;
	
	
	public AudioClip hitsound;
	public AudioClip attacksound;
	
	/// <summary>
	/// Units per second; multiplied by Time.deltaTime, this gives about 0.067 units per frame at 60
	/// frames per second.
	/// </summary>
	float speed = 4.0f;
	// Use this for initialization
	    void Start () {
		
		b_attackChecker = false;
		lifeCount = 0;
		// b_death and firstattack are static, shared by every attacking9 instance and reset by
		// each one's Start.
		b_enemychecker = false;
		b_death = false;
		firstattack = false;
		
		
	}
	
	// Update is called once per frame
	    void Update () {
		
		 if ( heroattack.enemykilled9 == false)
		{
		Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
		if(Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1.5f))
		{
			if(hit.collider.tag == "Enemy")
			{
				print ("ok");
				b_enemychecker = true;
				// Started on every frame the ray hits, so several timers may overlap; each clears
				// the flag two seconds later.
				StartCoroutine ("enemcheck");
			}
			else
			{
				b_enemychecker = false;
			}
			if(hit.collider.tag == "Door")
			{
				
				door = hit.collider.gameObject;
				
				// Each frame the door stays in the ray starts another turn, so it rotates in 3
				// degree steps.
				StartCoroutine ("Darwaza" , door);
				
			}
		}
		distance = Vector3.Distance(transform.position, hero.transform.position);
		
		if (distance <= 10.0f  && b_enemychecker == false)
		{
			float CurrentSpeedstep = speed * Time.deltaTime;
		
			gameObject.GetComponent<CharterScript> ().enabled = false;
			
			transform.LookAt (hero.transform.position);
			if (distance < 1.5f)
			{
				// The flag makes AttackOnHero start once per stay in reach; leaving reach clears
				// it and stops both coroutines.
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
			// Outside range CharterScript moves the enemy again and the walk animation plays.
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
			gameObject.GetComponent<attacking9> ().enabled = false;
		}
	}
	
	IEnumerator AttackOnHero()
    {
		anim2 = gameObject.GetComponent<Animation>();
		
		
		int i = 0 ;
       while(i < 25)
	   {
		print ("i" + i);
		
		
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
		
		// Hits one to four play react and the hit sound, then idle after 0.25 s with the alarm on,
		// 0.5 s otherwise. Hit five plays death.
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
		
		
		// The one second wait lets the death animation play before the failure dialog opens.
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
		// About 0.21 s passes before each 3 degree turn about the door's local Y axis.
		yield return new WaitForSeconds(0.01f);
		if(door.tag == "Door")
		{
		yield return new WaitForSeconds(0.2f);
		door.transform.Rotate(0f,3f,0f);
		door.tag = "Door";
		
		}
    }

}
