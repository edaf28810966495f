/*
 * Drives the pet's wandering, food chasing, growl and level-up through one state value and the
 * animator. Each frame, Move decides when to wander or rest, MoveToTarget moves the pet unless an
 * action or action animation is running, and CheckActionFinish ends growl and level-up once the
 * animator starts leaving them. The Set methods are reached through the static wrapper, and
 * several refuse to act during LevelUp. The object's tag switches between "Player" and "Untagged",
 * and food is only eaten on touching a "Player"-tagged collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Forwarders to the instance registered in Start; before that the field is null and each call
/// throws.
/// </summary>
public static class StaticVPHome_CharacterMoveController
{
    public static VPHome_CharacterMoveController characterMoveController;//initialize by 'VPHome_CharacterMoveController.cs'

    public static void SetFreeMove_Walk()
    {
        characterMoveController.SetFreeMove_Walk();
    }

    public static void SetFreeMove_Stop()
    {
        characterMoveController.SetFreeMove_Stop();
    }

    public static void SetResumeMove()
    {
        characterMoveController.SetResumeMove();
    }

    public static void SetGrowlMove()
    {
        characterMoveController.SetGrowlMove();
    }

    public static void SetLevelUpMove()
    {
        characterMoveController.SetLevelUpMove();
    }

    public static void SetStopMove()
    {
        characterMoveController.SetStopMove();
    }

    public static void SetFindFoodMove(GameObject newTarget)
    {
        characterMoveController.SetFindFoodMove(newTarget);
    }

    public static GameObject GetPlayer()
    {
        return characterMoveController.GetPlayer();
    }
}

public class VPHome_CharacterMoveController : MonoBehaviour
{
    private enum PetMove
    {
        Free,
        Growl,
        LevelUp,
        Stop,
        FindFood
    }

    [Tooltip("Public Object")]
    public Animator myAnimator;
    public GameObject foodTargetTest;
    public VPHome_CharacterMoveEffect characterMoveEffect;

    [Tooltip("Normal Variable")]
    private PetMove petMoveState;
    private GameObject targetFood;
    private Vector3 target;

    /// <summary>
    /// True from the start of a growl or level-up until CheckActionFinish sees that animation end;
    /// while it is set, MoveToTarget does nothing.
    /// </summary>
    private bool isAction;
    /// <summary>
    /// Seconds left before Free state picks again; 99 holds off any new pick until the walk target
    /// is reached.
    /// </summary>
    private float randomNormalMoveTime;
    private int countEatFood;

    void Start()
    {
        //Initialized Static
        StaticVPHome_CharacterMoveController.characterMoveController = this;
    }

    void Update()
    {
        Move();
        MoveToTarget();
        CheckActionFinish();
    }

    void OnMouseDown()
    {
        // Tapping the pet growls only when no food is on the floor, it is not levelling up, and
        // the tap is not on a UI element.
        if (StaticVPHome_FeedPetUIController.feedPetUIController.CheckCountFoodList() == 0 && petMoveState != PetMove.LevelUp &&
            !EventSystem.current.IsPointerOverGameObject())
        {
            SetGrowlMove();
        }
    }

    private void Move()
    {
        switch (petMoveState)
        {
            case PetMove.Free:
                randomNormalMoveTime -= Time.deltaTime;
                if (randomNormalMoveTime <= 0)
                {
                    // Values 0–2 of 0–9, so 3 in 10, mean resting; the integer Range(3, 5) gives a
                    // pause of 3 or 4 seconds.
                    int random = Random.Range(0, 10);//For made more stop than normal move.
                    if (random < 3)
                    {
                        randomNormalMoveTime = Random.Range(3, 5);
                        myAnimator.SetFloat("Walk", 0);
                    }
                    else
                    {
                        randomNormalMoveTime = 99f;//For random new target location.
                        myAnimator.SetFloat("Walk", 1);
                        // Height stays the pet's own, so the walk is flat and inside the home
                        // bounds.
                        target = new Vector3(Random.Range(StaticPetStatus_Home.bound_minX, StaticPetStatus_Home.bound_maxX), transform.position.y,
                            Random.Range(StaticPetStatus_Home.bound_minZ, StaticPetStatus_Home.bound_maxZ));
                    }
                }
                break;
            case PetMove.Growl:
                break;
            case PetMove.LevelUp:
                if (myAnimator.IsInTransition(0))
                {
                    // Walking is zeroed as the animator starts leaving LevelUp_End; petMoveState
                    // stays LevelUp until a Set method changes it.
                    if (myAnimator.GetCurrentAnimatorStateInfo(0).IsName("LevelUp_End"))
                    {
                        myAnimator.SetFloat("Walk", 0f);
                    }
                }
                break;
            case PetMove.Stop:
                break;
            case PetMove.FindFood:
                break;
        }
    }

    public void SetFreeMove_Walk()
    {
        petMoveState = PetMove.Free;
        randomNormalMoveTime = 99f;//For random new target location.
        myAnimator.SetFloat("Walk", 1);
        target = new Vector3(Random.Range(StaticPetStatus_Home.bound_minX, StaticPetStatus_Home.bound_maxX), transform.position.y,
            Random.Range(StaticPetStatus_Home.bound_minZ, StaticPetStatus_Home.bound_maxZ));
        myAnimator.SetBool("Growl", false);
        myAnimator.SetBool("LevelUp", false);
    }

    public void SetFreeMove_Stop()
    {
        petMoveState = PetMove.Free;
        randomNormalMoveTime = 3f;//For made more stop than normal move.
        myAnimator.SetFloat("Walk", 0);
        myAnimator.SetBool("Growl", false);
        myAnimator.SetBool("LevelUp", false);
    }

    public void SetResumeMove()
    {
        // The tag is restored before the LevelUp check, so food can be eaten again even when the
        // state is kept.
        gameObject.tag = "Player";

        if (petMoveState == PetMove.LevelUp)
        {
            return;
        }

        if (StaticVPHome_FeedPetUIController.feedPetUIController.CheckCountFoodList() == 0)
        {
            SetFreeMove_Walk();
        }
        else
        {
            // With food left, the pet heads for the food stored by the last SetFindFoodMove.
            SetFindFoodMove(targetFood);
        }
    }

    public void SetGrowlMove()
    {
        if (petMoveState == PetMove.LevelUp)
        {
            return;
        }

        // Growl leaves petMoveState unchanged, so the pet carries on in its previous state once
        // CheckActionFinish clears isAction.
        isAction = true;
        myAnimator.SetBool("Growl", true);
        myAnimator.SetBool("LevelUp", false);
        transform.LookAt(new Vector3(0, transform.position.y, -15f));
    }

    public void SetLevelUpMove()
    {
        // Untagging stops food from being eaten while the level-up plays.
        gameObject.tag = "Untagged";

        petMoveState = PetMove.LevelUp;
        isAction = true;
        myAnimator.SetBool("LevelUp", true);
        myAnimator.SetBool("Growl", false);
        transform.LookAt(new Vector3(0, transform.position.y, -15f));
        characterMoveEffect.PlayLevelUpEffect();
        StaticVPHome_LevelUpEffectController.PlayLevelUpEffect();
    }

    public void SetStopMove()
    {
        if (petMoveState == PetMove.LevelUp)
        {
            return;
        }

        petMoveState = PetMove.Stop;
        gameObject.tag = "Untagged";
        myAnimator.SetFloat("Walk", 0);
        myAnimator.SetBool("Growl", false);
        myAnimator.SetBool("LevelUp", false);
    }

    public void SetFindFoodMove(GameObject newTarget)//New target pos.
    {
        // There is no LevelUp check here, so this can replace that state.
        petMoveState = PetMove.FindFood;
        targetFood = newTarget;
        myAnimator.SetFloat("Walk", 1);
        myAnimator.SetBool("Growl", false);
        myAnimator.SetBool("LevelUp", false);
    }

    private void MoveToTarget()
    {
        // The animation states block movement too, so the pet waits until the animator has really
        // left them, even after isAction is cleared.
        if (isAction || myAnimator.GetCurrentAnimatorStateInfo(0).IsName("Growl") || 
            myAnimator.GetCurrentAnimatorStateInfo(0).IsName("LevelUp") || myAnimator.GetCurrentAnimatorStateInfo(0).IsName("LevelUp_1") ||
            myAnimator.GetCurrentAnimatorStateInfo(0).IsName("LevelUp_End"))
        {
            return;
        }

        if (petMoveState == PetMove.Free && myAnimator.GetFloat("Walk") > 0.1f)
        {
            // Arriving within 0.1 ends the walk with a 3 or 4 second rest, after which Move picks
            // again.
            if (Vector3.Distance(transform.position, target) < 0.1f)
            {
                randomNormalMoveTime = Random.Range(3, 5);
                myAnimator.SetFloat("Walk", 0);
            }
            else
            {
                transform.LookAt(target);
                // 3 units per second, for example 0.05 per frame at 60 fps.
                transform.position = Vector3.MoveTowards(transform.position, target, 3f * Time.deltaTime);
            }
        }
        else if (petMoveState == PetMove.FindFood && myAnimator.GetFloat("Walk") > 0.1f && targetFood != null)
        {
            target = targetFood.transform.position;
            // Flattening the target to the pet's height makes the 0.1 arrival check horizontal
            // only.
            target.y = transform.position.y;
            if (Vector3.Distance(this.transform.position, target) < 0.1f)
            {
                // Reaching food only switches to resting; eating happens when the food's trigger
                // touches the Player-tagged pet and the feed controller retargets.
                petMoveState = PetMove.Free;
                randomNormalMoveTime = Random.Range(3, 5);
                myAnimator.SetFloat("Walk", 0);
            }
            else
            {
                transform.LookAt(target);
                transform.position = Vector3.MoveTowards(this.transform.position, target, 3f * Time.deltaTime);
            }
        }
    }

    private void CheckActionFinish()
    {
        // Fires on the first frame a transition begins out of Growl or LevelUp, then clears both
        // bools and gives back the Player tag.
        if (isAction && myAnimator.IsInTransition(0))
        {
            if (myAnimator.GetCurrentAnimatorStateInfo(0).IsName("Growl") || myAnimator.GetCurrentAnimatorStateInfo(0).IsName("LevelUp"))
            {
                isAction = false;
                myAnimator.SetBool("Growl", false);
                myAnimator.SetBool("LevelUp", false);

                gameObject.tag = "Player";
            }
        }
    }

    public GameObject GetPlayer()
    {
        return this.gameObject;
    }
}
