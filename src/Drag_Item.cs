/*
 * Spawns a copy of a prefab when the user swipes from this UI element in a configured direction,
 * drags the copy under the pointer, and on release either attaches it to a target object or throws
 * it away. OnPointerDown records the start point and arms the swipe. While the left button is
 * held, Update runs SwipeDetection and then Drags, and on release it runs DropItem. The flags
 * objGen, objDrag and inst gate each stage so that at most one copy is spawned per press. An
 * accepted drop calls into the scene's DressUp component, which counts placements in its cl field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Drag_Item : MonoBehaviour, IPointerDownHandler
{
    Vector2 firstPressPos;
    Vector2 secondPressPos;
    /// <summary>
    /// Pixel delta from the press point to the current pointer, normalized once a direction's
    /// distance threshold is passed.
    /// </summary>
    Vector2 currentSwip;
    public ScrollRect srct;
    public GameObject preFabInst, move;
    /// <summary>
    /// objGen arms swipe detection for the current press, and objDrag stops it once set. inst
    /// becomes true when a copy has been spawned and gates DropItem.
    /// </summary>
    bool objDrag;
    bool inst;
    /// <summary>
    /// SwipeDetection checks only the first flag set, in the order down, up, left, right.
    /// </summary>
    public bool up, down, left, right;
    bool objGen;
    /// <summary>
    /// pos and scl are the local position and scale given to an accepted item after it is parented
    /// to obj. scl is also the scale of each fresh copy.
    /// </summary>
    public Vector3 pos, scl;
    /// <summary>
    /// Parent for accepted items. Its existing children are destroyed on each accepted drop, so it
    /// holds at most the latest item.
    /// </summary>
    public GameObject obj;
    public float xG, xL, yG, yL;
    public ParticleSystem particl;
    // Use this for initialization
    void Start()
    {
        inst = true;
        move = null;
    }
    void Update()
    {
        // Swipe detection runs before Drags, so a copy spawned this frame is moved to the pointer
        // in the same frame.
        if (Input.GetMouseButton(0))
        {
            SwipeDetection();
            Drags();
        }
        // The drop is resolved first, then the scroll view is re-enabled and the press state is
        // cleared. move is nulled here for rejected items too, which are left to their own Destroy
        // timer.
        if (Input.GetMouseButtonUp(0))
        {
            DropItem();
            srct.enabled = true;
            move = null;
            objGen = false;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        objGen = true;
        objDrag = false;
        // Clearing inst lets SwipeDetection spawn one copy for this press.
        inst = false;
        OnDrag(eventData);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        srct.enabled = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (currentSwip.y < 0 && currentSwip.x > -0.5f && currentSwip.x < 0.5f)
        {
        }
    }

    public void SwipeDetection()
    {
        if (objGen)
        {
            if (!objDrag)
            {
                secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                currentSwip = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
                if (!inst)
                {
                    if (down)
                    {
                        // Screen.height / 4 is integer division. Example: with a height of 1080
                        // the threshold is 270, so the pointer must be more than 270 pixels below
                        // the press point.
                        if (currentSwip.y < (Screen.height / 4) * -1)
                        {
                            // After normalizing, an x between -0.5 and 0.5 keeps the swipe within
                            // 30 degrees of straight down.
                            currentSwip.Normalize();

                            if (currentSwip.y < 0 && currentSwip.x > -0.5f && currentSwip.x < 0.5f)
                            {
                                Debug.Log("down swipe");
                                if (!inst)
                                {
                                    inst = true;
                                    objGen=false;
                                    // The copy is placed at the raw screen position. Drags moves
                                    // it into world space on this same frame.
                                    move = Instantiate(preFabInst, Input.mousePosition, Quaternion.identity);
                                    move.transform.localScale = scl;
                                }


                            }
                        }

                    }
                    else if (up)
                    {
                        if (currentSwip.y > (Screen.height / 4) * 1)
                        {
                            currentSwip.Normalize();
                            if (currentSwip.y > 0 && currentSwip.x > -0.5f && currentSwip.x < 0.5f)
                            {
                                Debug.Log("up swipe");
                                if (!inst)
                                {
                                    inst = true;
                                    objGen=false;
                                    move = Instantiate(preFabInst, Input.mousePosition, Quaternion.identity);
                                    move.transform.localScale = scl;
                                }

                            }
                        }
                    }
                    else if (left)
                    {
                        // Horizontal swipes use a quarter of Screen.width as their threshold.
                        if (currentSwip.x < (Screen.width / 4) * -1)
                        {
                            currentSwip.Normalize();
                            if (currentSwip.x < 0 && currentSwip.y > -0.5f && currentSwip.y < 0.5f)
                            {
                                Debug.Log("left swipe");
                                if (!inst)
                                {
                                    inst = true;
                                    objGen=false;
                                    // Only the left swipe also sets objDrag. The other directions
                                    // end detection by clearing objGen.
                                    objDrag = true;
                                    move = Instantiate(preFabInst, Input.mousePosition, Quaternion.identity);
                                    move.transform.localScale = scl;
                                }

                            }
                        }
                    }
                    else if (right)
                    {
                        Debug.Log("1");
                        if (currentSwip.x > (Screen.width / 4) * 1)
                        {
                            Debug.Log("2");
                            currentSwip.Normalize();

                            if (currentSwip.x > 0 && currentSwip.y > -0.5f && currentSwip.y < 0.5f)
                            {
                                Debug.Log("right swipe");
                                if (!inst)
                                {
                                    inst = true;
                                    objGen=false;
                                    move = Instantiate(preFabInst, Input.mousePosition, Quaternion.identity);
                                    move.transform.localScale = scl;
                                }

                            }
                        }
                    }
                }
            }
        }
    }

    void Drags()
    {
        if (move != null)
        {
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The world position's z is replaced with 0, so the copy always sits on the z = 0
            // plane.
            move.transform.position = new Vector3(worldPos.x, worldPos.y, 0);
            // Disabling the scroll view keeps the drag from also scrolling the list. Update
            // re-enables it on release.
            srct.enabled = false;
        }
    }

    public void DropItem()
    {
        // inst is true only after a copy was spawned during the press and has not yet been
        // accepted.
        if (inst)
        {
            if (move != null)
            {

                // An item is accepted only if tagged "neclas" and its position lies strictly
                // inside the xG..xL by yG..yL box. Every other case goes to RejectItem.
                if (move.transform.tag == "neclas")
                {
                    if (move.transform.position.x > xG)
                    {
                        if (move.transform.position.x < xL)
                        {

                            if (move.transform.position.y > yG)
                            {
                                if (move.transform.position.y < yL)
                                {

                                    // Clearing inst keeps a later DropItem from handling this item
                                    // again.
                                    inst = false;

                                    if (obj.transform.childCount > 0)
                                    {
                                        // Destroy is deferred to the end of the frame, so
                                        // childCount stays fixed during the loop and every
                                        // existing child is removed.
                                        for (int i = 0; i < obj.transform.childCount; i++)
                                        {
                                            Destroy(obj.transform.GetChild(i).gameObject);
                                        }

                                    }

                                    // Parenting first makes the later pos and scl relative to obj.
                                    move.transform.SetParent(obj.transform);
                                    if (move != null)
                                    {
                                        particl.Play();
                                        GameObject.Find("gudPart").GetComponent<AudioSource>().Play();


                                        // DressUp is looked up by object name on each call.
                                        // moveHand is started by its string name, so renaming that
                                        // coroutine breaks this call.
                                        GameObject.Find("DressUp").GetComponent<DressUp>().app_Snd_play();
                                        GameObject.Find("DressUp").GetComponent<DressUp>().StartCoroutine("moveHand");
										GameObject.Find("DressUp").GetComponent<DressUp>().rtitem();
                                        // cl counts accepted items, and DressUp.Update plays its
                                        // completion effect when it reaches 5.
                                        GameObject.Find("DressUp").GetComponent<DressUp>().cl++;


                                        move.transform.localPosition = pos;
                                        move.transform.localScale = scl;
                                    }
                                    move = null;
                                }
                                else
                                {
                                    RejectItem();
                                }
                            }
                            else
                            {
                                RejectItem();
                            }
                        }
                        else
                        {
                            RejectItem();
                        }
                    }
                    else
                    {
                        RejectItem();
                    }
                }
                else
                {
                    RejectItem();
                }
            }
        }
    }

    void RejectItem()
    {
        // The rejected copy gets physics so it falls under gravity. It is pushed along the
        // negative forward axis of this component's transform, not its own.
        move.AddComponent<Rigidbody>();
        move.GetComponent<Rigidbody>().AddForce(-transform.forward * 10f);
        move.GetComponent<Rigidbody>().useGravity = true;
        move.transform.localScale = new Vector2(1, 1);


        // The copy spins one full turn in half a second while falling.
        iTween.RotateBy(move, iTween.Hash("z", 360, "time", 0.5f, "easetype", iTween.EaseType.linear));
        // The copy is destroyed one second later. Update clears move right after this returns, so
        // the copy is no longer tracked.
        Destroy(move, 1f);
        GameObject.Find("mup").GetComponent<AudioSource>().Play();
    }
}
