/*
 * Drives a guard enemy that chases and punches the hero until `heroattack.enemykilled6` is set.
 * Each frame a short ray from `raycube` checks whether another Enemy is just ahead and blocks the
 * guard. When the hero is within 15 units and one of heroattack's counters 2, 5, 6 or 7 is at
 * least one, the guard disables `CharterScript`, walks up and starts `AttackOnHero`. That
 * coroutine starts `herohit` for every punch, and `herohit` counts the hits until the fifth plays
 * the hero's death and `lvlfailed` opens the failed dialog.
 */
using UnityEngine;
using System.Collections;

public class attacking6 : MonoBehaviour {

	public GameObject hero;
	public GameObject mainCamera;
	private Animation anim;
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
	private bool b_attackChecker = false;
	/// <summary>
	/// When true, `AttackOnHero` waits 2.5 s instead of 1.5 s before each punch.
	/// </summary>
	public static bool firstattack=false;
	/// <summary>
	/// Shared by all guards, so punches from different attacking6 instances add up toward the same
	/// five-hit limit.
	/// </summary>
	private static int lifeCount=0;
	private static bool b_death=false;
	public static bool cellmate=false;

	public AudioClip hitsound;
	public AudioClip attacksound;
	float speed=1.0f;
	/// <summary>
	/// Static and shared by all guards, but each Update overwrites it before reading it.
	/// </summary>
	static float distance = 0;
	// Use this for initialization
	void Start () {

		
		// lifeCount, b_death, firstattack and cellmate are static, so they outlive a scene reload
		// and are shared by every attacking6; Start resets them and its own flags so a restarted
		// level begins calm.
		b_attackChecker=false;
		lifeCount=0;
		b_enemychecker=false;
		b_death=false;
		firstattack=false;
		cellmate=false;
		heroattack.eneCounter2=0;
		heroattack.eneCounter5=0;
		heroattack.eneCounter6=0;
		heroattack.eneCounter7=0;
	}
	
	// Update is called once per frame
	void Update () {

		print ("bbbbbb" + b_enemychecker);

		if (!heroattack.enemykilled6) {
			Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
			// The ray reaches 1.5 units. An Enemy hit sets the blocking flag and starts a fresh
			// `enemcheck` on every such frame. Any other hit clears the flag, and no hit leaves it
			// unchanged.
			if (Physics.Raycast (raycube.transform.position + frontoffSets, forward, out hit, 1.5f)) {
				if (hit.collider.tag == "Enemy") {
					print ("ok");
					b_enemychecker = true;
					StartCoroutine ("enemcheck");
				} else {
					b_enemychecker = false;
				}
			}
			
			
			distance = Vector3.Distance (transform.position, hero.transform.position);
			
			// The four branches differ only in the counter they test, and the first match in the
			// order 2, 5, 6, 7 wins. For example, at distance 10, unblocked, with eneCounter2 = 0
			// and eneCounter5 = 1, the second branch runs.
			if (distance <= 15 & b_enemychecker == false & heroattack.eneCounter2 >= 1) {
				cellmate = true;
				
				// At speed 1 this is one unit per second, about 0.017 units per frame at 60 fps.
				// MoveTowards never steps past the hero.
				float step = speed * Time.deltaTime;
				transform.gameObject.GetComponent<CharterScript> ().enabled = false;
				transform.LookAt (hero.transform.position);
				
				
				if (distance < 1.5f) {
					// This latch starts AttackOnHero once per approach. It is cleared on leaving
					// range or being blocked, and each guard has its own.
					if (b_attackChecker == false) {
						b_attackChecker = true;

						transform.GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine ("AttackOnHero");
					}
				} else {
					b_attackChecker = false;
					transform.GetComponent<Animation> ().CrossFade ("walk");
					transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					StopCoroutine ("AttackOnHero");
					StopCoroutine ("herohit");
				}
			} else if (distance <= 15 & b_enemychecker == false & heroattack.eneCounter5 >= 1) {
				cellmate = true;
				float step = speed * Time.deltaTime;
				transform.gameObject.GetComponent<CharterScript> ().enabled = false;
				transform.LookAt (hero.transform.position);
				
				
				if (distance < 1.5f) {
					if (b_attackChecker == false) {
						
						b_attackChecker = true;
						transform.GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine ("AttackOnHero");
					}
				} else {
					b_attackChecker = false;
					transform.GetComponent<Animation> ().CrossFade ("walk");
					transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					StopCoroutine ("AttackOnHero");
					StopCoroutine ("herohit");
				}
			} else if (distance <= 15 & b_enemychecker == false & heroattack.eneCounter6 >= 1) {
				cellmate = true;
				float step = speed * Time.deltaTime;
				transform.gameObject.GetComponent<CharterScript> ().enabled = false;
				transform.LookAt (hero.transform.position);
				
				
				if (distance < 1.5f) {
					if (b_attackChecker == false) {
						
						b_attackChecker = true;
						transform.GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine ("AttackOnHero");
					}
				} else {
					b_attackChecker = false;
					transform.GetComponent<Animation> ().CrossFade ("walk");
					transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					StopCoroutine ("AttackOnHero");
					StopCoroutine ("herohit");
				}
			} else if (distance <= 15 & b_enemychecker == false & heroattack.eneCounter7 >= 1) {
				cellmate = true;
				float step = speed * Time.deltaTime;
				transform.gameObject.GetComponent<CharterScript> ().enabled = false;
				transform.LookAt (hero.transform.position);
				
				
				if (distance < 1.5f) {
					
					if (b_attackChecker == false) {
						
						b_attackChecker = true;
						transform.GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine ("AttackOnHero");
					}
				} else {
					b_attackChecker = false;
					transform.GetComponent<Animation> ().CrossFade ("walk");
					transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					StopCoroutine ("AttackOnHero");
					StopCoroutine ("herohit");
				}
			} else {
				b_attackChecker = false;
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");
			}

		} else {
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
			// Disabling the component stops further Update calls.
			transform.gameObject.GetComponent<attacking6> ().enabled = false;

		}
	}

	IEnumerator  AttackOnHero() {
		// Runs 25 punches at most. Each waits 1.5 or 2.5 s, then plays the sound and the punch and
		// starts `herohit`. At 1.5 s this spans 37.5 s.
		for(int i=0;i<25;i++){
			print ("i"+i);
			if(firstattack==false){
				yield return new WaitForSeconds(1.50f);
				
				GetComponent<AudioSource> ().clip = attacksound;
				GetComponent<AudioSource> ().PlayOneShot (attacksound);
			} else {
				if(firstattack==true){
					yield return new WaitForSeconds(2.50f);
					GetComponent<AudioSource> ().clip = attacksound;
					GetComponent<AudioSource> ().PlayOneShot (attacksound);
				}
			}
			       
			transform.GetComponent<Animation>().CrossFade("punch");
			StartCoroutine("herohit");
		}
	}
	IEnumerator herohit(){
		yield return new WaitForSeconds (0.3f);
		anim = hero.gameObject.GetComponent<Animation> ();
		// Counts the hit both in herohealth and in the shared counter used below.
		herohealth.lifecount ++;
		lifeCount++;
		// Hits one to four play the hero's react animation. Hit five plays death, and hits past
		// five only raise the counters.
		if(lifeCount<=4) {
			hero.transform.GetComponent<Animation>().CrossFade("react");
			GetComponent<AudioSource> ().clip = hitsound;
			GetComponent<AudioSource> ().PlayOneShot(hitsound);

			// With the alarm on, the hero returns to idle after 0.25 s instead of 0.5 s.
			if(animationsControl.alarmOn == true){
				yield return new WaitForSeconds(0.25f);
			}
			else{
				yield return new WaitForSeconds(0.5f);
			}
			hero.transform.GetComponent<Animation>().CrossFade("idle");

		} 
		
		if(lifeCount==5){
			hero.transform.GetComponent<Animation>().CrossFade("death");
			StartCoroutine("lvlfailed");
		}
	}

	IEnumerator lvlfailed(){
		
		yield return new WaitForSeconds (1f);
		// Runs one second after the death animation starts.
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();
		
	}

	IEnumerator enemcheck(){
		yield return new WaitForSeconds (2.0f);
		// Two seconds after a blocking hit, the guard may chase again unless the ray has set the
		// flag again.
		b_enemychecker = false;
	}

}
