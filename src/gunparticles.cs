/*
 * Nine MonoBehaviour classes with identical bodies each run a spawn-and-react loop. Update copies
 * chunks at the position object's transform, clears the class's static check flag, and starts
 * particleStart3. When TimeController.isSniper is false, that coroutine sets heroattack.aniControl
 * and cross-fades ourplayer to "react". It then waits one second, returns ourplayer to "idle", and
 * sets check again so the next Update spawns. Because check is static, all instances of one class
 * share one cycle, while each class has its own flag. particleStart and particleStart2 give timed
 * spawn patterns that do not touch check.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gunparticles14 : MonoBehaviour
{

	public GameObject chunks;
	/// <summary>
	/// Each spawn overwrites this, so only the latest copy stays reachable from here.
	/// </summary>
	public GameObject clone;
	public GameObject position;
    /// <summary>
    /// Needs an Animation component whenever TimeController.isSniper is false, because its clips
    /// are cross-faded by name.
    /// </summary>
    public GameObject ourplayer;
	public static bool playerlife; 

	/// <summary>
	/// Static, so every gunparticles14 instance shares one flag; true lets the next Update spawn.
	/// </summary>
	public static bool check = true;

    void Start()
    {
		// Start resets the shared flag, so a scene begins with a spawn even if an earlier cycle
		// was cut off while check was false.
		check = true;
		playerlife = false;
    }

    void Update()
    {
        // With two instances, whichever updates first in a frame spawns and clears the flag, so
        // the other skips that frame.
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           // Started by string name, so renaming particleStart3 breaks this call only at run time.
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        // isSniper is read again after the wait, so a change mid-cycle can leave the player in
        // react, or send it to idle without a react.
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        // Re-arms spawning even when both animation steps were skipped.
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    /// <summary>
    /// i runs from 0 through 100, so it spawns 101 copies, the first after 0.5 seconds and the last
    /// after about 50.5.
    /// </summary>
    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


/// <summary>
/// Same loop as gunparticles14, but its static check and playerlife belong to this class, so its
/// timing does not depend on the other classes.
/// </summary>
public class gunparticles2 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            // CrossFade blends over its default 0.3 seconds, so react is fully weighted for about
            // the last 0.7 of the one-second wait.
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles3 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            // Reads position.transform on every spawn, so the position object must stay assigned
            // for as long as this component updates.
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        // WaitForSeconds runs on scaled time, so at a Time.timeScale of 0.5 the react phase lasts
        // two real seconds, and at 0 the cycle stalls.
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles4 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		// Start also clears the class's static playerlife.
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    /// <summary>
    /// If this object is deactivated during the wait, the coroutine stops before check is set
    /// again, and no gunparticles4 instance spawns until some instance runs Start.
    /// </summary>
    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            // Sets heroattack.aniControl to true before the react cross-fade; nothing in this
            // class sets it back.
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles5 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    /// <summary>
    /// Each pass spans one second plus the frame in which check is next seen true, so spawns come
    /// at least one second apart.
    /// </summary>
    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            // print sends a message to the console on every pass, 101 times over a full run.
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles6 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        // Polled every frame; the flag is the only gate, so spawning has no cooldown apart from
        // the coroutine's wait.
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        // Waits 0.1 seconds and spawns a single copy, leaving check and the animations untouched.
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles7 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	/// <summary>
	/// The initializer applies only when the class is first used; later scene loads depend on Start
	/// to reset it.
	/// </summary>
	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            // Skipped entirely in sniper mode, so then neither heroattack.aniControl nor the react
            // animation is touched.
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles8 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            // Copies chunks at the world position and rotation of the position object; the copy is
            // not parented to it.
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        // Without this line check would stay false and every gunparticles8 instance would stop
        // spawning until some instance runs Start again.
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}


public class gunparticles9 : MonoBehaviour
{

	public GameObject chunks;
	public GameObject clone;
	/// <summary>
	/// Spawn anchor; moving this object changes where later copies appear, but not copies already
	/// spawned.
	/// </summary>
	public GameObject position;
    public GameObject ourplayer;
	public static bool playerlife; 

	public static bool check = true;

    void Start()
    {
		check = true;
		playerlife = false;
    }

    void Update()
    {
        if (check == true)
        {
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            check = false;
           StartCoroutine("particleStart3");
        }
    }

    IEnumerator particleStart3()
    {
        if (!TimeController.isSniper)
        {
            // Runs at the start of every cycle, so with isSniper false the player is put into
            // react once per spawn.
            heroattack.aniControl = true;
            ourplayer.GetComponent<Animation>().CrossFade("react");
        }
        yield return new WaitForSeconds(1);
        if (!TimeController.isSniper)
        {
            ourplayer.GetComponent<Animation>().CrossFade("idle");
        }
        // Ends the cycle; the next Update that runs spawns again and restarts this coroutine.
        check = true;
    }

    IEnumerator particleStart2()
    {
        yield return new WaitForSeconds(0.1f);
        clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;



    }


    IEnumerator particleStart()
	{
		int i = 0;
        while (i <= 100)
        {
            yield return new WaitForSeconds(0.5f);
            print("fireeeeeee");
            clone = Instantiate(chunks, position.transform.position, position.transform.rotation) as GameObject;
            i++;
        }
	}
}
