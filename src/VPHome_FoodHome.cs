/*
 * Moves one food item. A tap or drag places it where the pointer ray hits, clamped to the home
 * bounds at height 0.5. After ActiveMoveToPlayer, sent by message from the feed controller's pull
 * button, it glides toward the pet and ignores the pointer. Touching a "Player"-tagged collider
 * reports it eaten, plays bite effects, a sound and a camera shake, then destroys it. The pet
 * reference is fetched from the move controller in Start, which must be registered by then.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VPHome_FoodHome : MonoBehaviour
{
    [Tooltip("Effect & Sound")]
    public GameObject PetBite_effect;
    public GameObject PetBloodEffect;
    public AudioClip biteSound;
    public AudioClip biteSound_2;

    [Tooltip("Normal Variable")]
    private GameObject player;
    private bool isMoveToPlayer;

    private Vector3 movePoint;

    void Start()
    {
        player = StaticVPHome_CharacterMoveController.GetPlayer();
    }

    void Update()
    {
        CheckMoveToPlayer();
    }

    void OnMouseDown()
    {
        if (isMoveToPlayer)
        {
            return;
        }

        //For mobile
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit) && !EventSystem.current.IsPointerOverGameObject())
        {
            movePoint = hit.point;
            movePoint.y = 0.5f;
            movePoint.z = Mathf.Clamp(movePoint.z, StaticPetStatus_Home.bound_minZ, StaticPetStatus_Home.bound_maxZ);
            movePoint.x = Mathf.Clamp(movePoint.x, StaticPetStatus_Home.bound_minX, StaticPetStatus_Home.bound_maxX);
            this.transform.position = movePoint;//For moving.
        }
    }

    void OnMouseDrag()
    {
        if (isMoveToPlayer)
        {
            return;
        }

        //For mobile
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Unlike the tap, the drag ray stops at 50 units and skips layer 12.
        if (Physics.Raycast(ray, out hit, 50f,~(1<<12)) && !EventSystem.current.IsPointerOverGameObject())
        {
            movePoint = hit.point;
            movePoint.y = 0.5f;
            movePoint.z = Mathf.Clamp(movePoint.z, StaticPetStatus_Home.bound_minZ, StaticPetStatus_Home.bound_maxZ);
            movePoint.x = Mathf.Clamp(movePoint.x, StaticPetStatus_Home.bound_minX, StaticPetStatus_Home.bound_maxX);
            transform.position = movePoint;//For moving.
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            // EatFood removes this food from the list first, so on a level-up the refund and
            // cleanup cover only the other foods.
            StaticVPHome_FeedPetUIController.EatFood(this.gameObject);//Eat food like a boss!!
            //Effect
            Destroy(Instantiate(PetBite_effect, transform.position + new Vector3(0,1f,0), PetBite_effect.transform.rotation), 3);
            Destroy(Instantiate(PetBloodEffect, transform.position + new Vector3(0, 1.5f, 0), PetBloodEffect.transform.rotation), 3);
            AudioSource.PlayClipAtPoint(biteSound, transform.position);
            StaticVPHome_CameraEffect.EatFoodShake();
            Destroy(gameObject);
        }
    }

    private void ActiveMoveToPlayer()
    {
        isMoveToPlayer = true;
    }

    private void CheckMoveToPlayer()
    {
        if (isMoveToPlayer)
        {
            // Each frame covers 3·deltaTime of the remaining gap, for example 5% at 60 fps, so it
            // slows near the pet until the trigger fires.
            transform.position = Vector3.Lerp(transform.position, player.transform.position, 3f * Time.deltaTime);
        }
    }
}
