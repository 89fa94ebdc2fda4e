/*
 * Plays a character's walk, run, climb and idle animations from the joystick named
 * "Move_Turn_Joystick", and ends an attack lock after a delay. Handlers join EasyJoystick's static
 * move events while enabled and leave them on disable and destroy. Moves are ignored while
 * heroattack.aniControl is set, and Update starts a coroutine that clears it. All the state it
 * reads is in static fields of heroattack and animationsControl.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class JoystickEvent : MonoBehaviour
{
    public GameObject person;
    // Set while againtrue runs, so that one timer runs for each attack lock.
    bool timing;
    void Start()
    {
    }

    void Update()
    {
        if (heroattack.aniControl && !timing)
        {
            // One timer a lock: it clears the lock 0.6 seconds after it began.
            timing = true;
            StartCoroutine("againtrue");

        }
    }

    void OnEnable()
    {
        // A disabled hero's timer has stopped, so the next lock starts a new one.
        timing = false;
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }
    void OnDestroy()
    {
        // Removing a handler that is not subscribed leaves a C# event unchanged, so running this
        // after OnDisable does no harm.
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;

    }




    void On_JoystickMoveEnd(MovingJoystick move)
    {
        if (move.joystickName == "Move_Turn_Joystick")
        {
            if (heroattack.climbwall)
            {
                person.GetComponent<Animation>().Stop("climbing");
            }
            if (animationsControl.animwater == false)
            {
                // With sitcounter at 1, releasing the stick blends to "sitwalkstart" rather than
                // to idle.
                if (heroattack.sitcounter == 1)
                {
                    person.GetComponent<Animation>().Stop("run");
                    person.GetComponent<Animation>().Stop("walk");
                    person.GetComponent<Animation>().CrossFade("sitwalkstart");

                }
                else
                {
                    person.GetComponent<Animation>().Stop("run");
                    person.GetComponent<Animation>().Stop("walk");
                    if (!animationsControl.climb)
                    {
                        person.GetComponent<Animation>().CrossFade("idle");
                        // The eleventh child of person is hidden here on idle and shown on walk or
                        // run.
                        person.transform.GetChild(10).gameObject.SetActive(false);
                    }
                }

            }
        }

    }

    void On_JoystickMove(MovingJoystick move)
    {
        if ((heroattack.aniControl == false) && (move.joystickName == "Move_Turn_Joystick"))
        {
            // Only the vertical axis is read: y of -0.3 walks, 0.7 runs, and exactly 0 changes
            // nothing.
            if ((Mathf.Abs(move.joystickAxis.y) > 0) && (Mathf.Abs(move.joystickAxis.y) < 0.5))
            {

                // While climbing, a tilt below 0.5 starts no animation.
                if (!animationsControl.animwater && heroattack.sitcounter == 0 && !animationsControl.climb)
                {  //walk

                    person.GetComponent<Animation>().CrossFade("walk");
                    person.transform.GetChild(10).gameObject.SetActive(true);
                }

            }
            else if ((Mathf.Abs(move.joystickAxis.y) >= 0.5) && !animationsControl.animwater && heroattack.sitcounter == 0)
            {
                // At full tilt, climbing plays "climb" in place of "run".
                if (!animationsControl.climb)
                {

                    person.GetComponent<Animation>().CrossFade("run");
                    person.transform.GetChild(10).gameObject.SetActive(true);
                }
                else
                {
                    person.GetComponent<Animation>().CrossFade("climb");
                }

            }
        }
    }

    IEnumerator againtrue()
    {
        yield return new WaitForSeconds(0.6f);

        // Clearing the lock lets On_JoystickMove play animations again.
        heroattack.aniControl = false;
        timing = false;



    }






}
