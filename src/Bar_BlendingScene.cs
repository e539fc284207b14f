/*
 * Runs a drag-and-drop drink-making minigame in three stages. First the player drags each
 * ingredient onto the blender, which tweens it into a pouring pose. Once the list is empty, the
 * player drags the cap onto the blender and uses the on/off button to blend. Finally the player
 * drags the blender onto the glass to fill it. Update polls the mouse and routes to OnTouchBegin,
 * OnTouchMoved and OnTouchEnded, and it also animates liquid levels while flags set by tween
 * callbacks are on. The current stage depends on arrayOfItemsToDrag's count, blenderCapPlaced,
 * whether blenderButton is null, and blenderPouringDone, and stop blocks new picks until a drag or
 * drop animation finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class Bar_BlendingScene : MonoBehaviour
{
    /// <summary>
    /// Ingredients that are still waiting to be dropped, and each successful drop removes one. Each
    /// item needs a SpriteRenderer and a PouringPS child. Most items also need a blender child with
    /// the same name, because the pour animation finds that child by the item's name. When the list
    /// becomes empty, input moves on to the cap stage.
    /// </summary>
    public List<GameObject> arrayOfItemsToDrag = new List<GameObject>();

    public GameObject glass;
    public GameObject blender;
    /// <summary>
    /// Shown only after the cap lands. Its second press sets it to null, and that null value is the
    /// signal that unlocks dragging the blender to the glass.
    /// </summary>
    public GameObject blenderButton;
    public int blenderMaterialChildCount;
    bool blenderCapPlaced;
    bool blendedJarItems;
    bool blenderPouringDone;
    /// <summary>
    /// Set when the ChocolatePan pour starts. Update then raises the blender liquid up to about
    /// 0.5.
    /// </summary>
    bool blenderFillingEffect;
    /// <summary>
    /// Set when the blender is switched on. Update raises the liquid up to about 1.36 and then
    /// re-enables the button.
    /// </summary>
    bool blenderLastFillingEffect;
    /// <summary>
    /// Set once the blender reaches its pouring pose over the glass. Update then drains the blender
    /// liquid into the drink.
    /// </summary>
    bool glassFillingEffect;

    [Header("Sounds")]
    public AudioClip pouringSound;
    public AudioClip grinderSound;
    public AudioClip iceCubeSound;

    [Header("Particle System")]
    public ParticleSystem hitPS;
    public ParticleSystem fireworkPS;

    [Space(10)]
    public GameObject nextButton;

    public GameObject indicator;

    Camera myCamera;
    /// <summary>
    /// The touch point in world space, recomputed on each press.
    /// </summary>
    Vector3 location;
    GameObject selectedItem;
    /// <summary>
    /// True from the moment an item is picked until its release or its drop animation ends, and
    /// while true OnTouchBegin ignores presses. A successful drop clears selectedItem before the
    /// release, so OnTouchEnded does not reset this flag. Only the drop tween's callback does.
    /// </summary>
    bool stop;
    /// <summary>
    /// Where the picked object started. OnTouchEnded puts it back here when it is released without
    /// hitting a target.
    /// </summary>
    Vector3 previousPosition;
    /// <summary>
    /// The difference between the object's position and the touch point, so the object moves with
    /// the finger without snapping its pivot under it.
    /// </summary>
    Vector3 offset;
    Vector3 curScreenPoint;
    Vector3 curPosition;

    // Use this for initialization
    void Start()
    {
        // Cached once here. Start runs before the first Update, so every touch handler can use it.
        myCamera = Camera.main;
    }

    // Update is called once per frame
    void Update()
    {
        // Press left mouse button.
        if (Input.GetMouseButtonDown(0))
        {
            // The else-if chain means the press frame runs only OnTouchBegin, even though
            // GetMouseButton is also true on that frame.
            OnTouchBegin();
        }
        // Release left mouse button.
        else if (Input.GetMouseButtonUp(0))
        {
            OnTouchEnded();
        }
        // Check if finger is being dragged.
        else if (Input.GetMouseButton(0))
        {
            OnTouchMoved();
        }

        // Only one of the three effects runs in a frame. Each one changes a size by 0.005 per
        // frame, so its speed depends on the frame rate. For example, filling from 0 to 0.5 takes
        // about 100 frames. SpriteRenderer.size only changes what is drawn in Sliced or Tiled draw
        // mode.
        if(blenderFillingEffect)
        {
            SpriteRenderer liquid = blender.transform.Find("liquid").GetComponent<SpriteRenderer>();
            if(liquid.size.y <= 0.5f)
            {
                liquid.size = new Vector2(liquid.size.x, liquid.size.y + 0.005f);
            }
            else
            {
                blenderFillingEffect = false;
            }
        }
        else if(blenderLastFillingEffect)
        {
            SpriteRenderer liquid = blender.transform.Find("liquid").GetComponent<SpriteRenderer>();
            // Continues from the level left by the first fill. Going from 0.5 to 1.36 takes about
            // 172 more frames.
            if (liquid.size.y <= 1.36f)
            {
                liquid.size = new Vector2(liquid.size.x, liquid.size.y + 0.005f);
            }
            else
            {
                blenderLastFillingEffect = false;
                // The button was disabled in blenderOnOffButton, and enabling it here lets the
                // player press it again to switch the blender off.
                blenderButton.GetComponent<Button>().interactable = true;
            }
        }
        else if(glassFillingEffect)
        {
            SpriteRenderer liquid = blender.transform.Find("liquid").GetComponent<SpriteRenderer>();
            SpriteRenderer drink = glass.transform.Find("Drink").GetComponent<SpriteRenderer>();

            // The drink stops growing at 0.97 but the liquid keeps draining, so only the liquid
            // reaching zero ends this effect.
            if (drink.size.y < 0.97f)
            {
                drink.size = new Vector2(drink.size.x, drink.size.y + 0.005f);
            }

            // Subtracting 0.005 can leave the size slightly below zero. The check then fails, and
            // the else branch runs once to finish.
            if(liquid.size.y > 0)
            {
                liquid.size = new Vector2(liquid.size.x, liquid.size.y - 0.005f);
            }
            else
            {
                glassFillingEffect = false;
                blender.transform.Find("PouringPS").GetComponent<ParticleSystem>().Stop();
                SoundManager.instance.StopLoop(pouringSound);

                fireworkPS.transform.position = Vector3.zero;
                fireworkPS.Play();
                SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);

                // The blender turns upright and jumps to its rest spot. The next button appears
                // only after the jump completes.
                blender.transform.DORotate(new Vector3(0, 0, 0), 1.0f);
                blender.transform.DOJump(new Vector3(-0.31f, -0.7f, 0), 1.0f, 1, 1.0f).OnComplete(() =>
                {
                    nextButton.SetActive(true);
                });
            }
        }
    }

    void OnTouchBegin()
    {
        // ScreenToWorldPoint with the mouse z of 0 gives a point at the camera's depth.
        // Bounds.Contains also tests z, so z is cleared to match sprites lying at z 0.
        location = myCamera.ScreenToWorldPoint(Input.mousePosition);
        location.z = 0f;

        if (!stop)
        {
            // Stage one: an ingredient can be picked only while the list still has items.
            if (arrayOfItemsToDrag.Count != 0)
            {
                for (int i = arrayOfItemsToDrag.Count - 1; i >= 0; i--)
                {
                    GameObject item = arrayOfItemsToDrag[i];
                    // The loop runs from the end and stops at the first hit, so if sprites
                    // overlap, the last item in the list under the touch point is the only one
                    // picked.
                    if (item.GetComponent<SpriteRenderer>().bounds.Contains(location))
                    {
                        SoundManager.instance.PlayEffect(SoundManager.instance.buttonClick);

                        selectedItem = item;
                        previousPosition = selectedItem.transform.position;
                        stop = true;

                        // Nesnenin kendi Draging Order Layerı
                        if (selectedItem.GetComponent<SpriteRenderer>())
                        {
                            SpriteRenderer sp = selectedItem.GetComponent<SpriteRenderer>();
                            // Raises the sprite 100 sorting steps so it draws above the scene
                            // while dragged, and OnTouchEnded subtracts the same amount. After a
                            // successful drop that subtraction is skipped, so the dropped item
                            // keeps the raised order.
                            sp.sortingOrder += 100;
                        }
                        // Nesnenin child larının Draging Order Layerı
                        for (int j = 0; j < selectedItem.transform.childCount; j++)
                        {
                            // The sprites of a FruitPieces child sit one level deeper, so its own
                            // children are raised rather than the FruitPieces node itself.
                            if(selectedItem.transform.GetChild(j).name == "FruitPieces")
                            {
                                int tempChildCount = selectedItem.transform.GetChild(j).childCount;
                                for (int k = 0; k < tempChildCount; k++)
                                {
                                    if (selectedItem.transform.GetChild(j).GetChild(k).GetComponent<SpriteRenderer>())
                                    {
                                        SpriteRenderer sp = selectedItem.transform.GetChild(j).GetChild(k).GetComponent<SpriteRenderer>();
                                        sp.sortingOrder += 100;
                                    }
                                }
                            }
                            else
                            {
                                if (selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>())
                                {
                                    SpriteRenderer sp = selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>();
                                    sp.sortingOrder += 100;
                                }
                            }
                        }

                        // For example, with the item at (2, 1) and the touch at (2.3, 0.8), the
                        // offset is (-0.3, 0.2), and OnTouchMoved adds it back. Both conversions
                        // use screen z 0, so their z parts cancel and the item keeps its own
                        // depth.
                        offset = selectedItem.transform.position - myCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

                        indicator.SetActive(true);
                        // Places the indicator arrow, rotated 130 degrees, at the blender. The
                        // looping DOMove then bobs it between y 0.602 and 0.937.
                        indicator.transform.position = new Vector3(0.0f, 0.602f, 0);
                        indicator.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 130));

                        // SetLoops(-1) repeats forever until DOKill is called when the indicator
                        // is hidden.
                        indicator.transform.DOMove(new Vector3(0.0f, 0.937f, 0), 0.5f).SetLoops(-1);
                        // Stops the scan after the first hit, so that only one item is picked.
                        break;
                    }
                }
            }
            else if (!blenderCapPlaced)
            {
                // Stage two is reached only once every ingredient has been dropped. Only the cap's
                // own sprite is raised, not its children.
                if (blender.transform.Find("Cap").GetComponent<SpriteRenderer>().bounds.Contains(location))
                {
                    SoundManager.instance.PlayEffect(SoundManager.instance.buttonClick);

                    selectedItem = blender.transform.Find("Cap").gameObject;
                    previousPosition = selectedItem.transform.position;
                    stop = true;

                    offset = selectedItem.transform.position - myCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

                    // Nesnenin kendi Draging Order Layerı
                    if (selectedItem.GetComponent<SpriteRenderer>())
                    {
                        SpriteRenderer sp = selectedItem.GetComponent<SpriteRenderer>();
                        sp.sortingOrder += 100;
                    }

                    indicator.SetActive(true);
                    indicator.transform.position = new Vector3(0.0f, 0.602f, 0);
                    indicator.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 130));

                    indicator.transform.DOMove(new Vector3(0.0f, 0.937f, 0), 0.5f).SetLoops(-1);
                }
            }
            else if (blenderButton == null && !blenderPouringDone)
            {
                // Stage three: the blender becomes draggable only after the second button press
                // has nulled blenderButton, and only until the pour has started.
                if (blender.GetComponent<SpriteRenderer>().bounds.Contains(location))
                {
                    SoundManager.instance.PlayEffect(SoundManager.instance.buttonClick);

                    selectedItem = blender;
                    previousPosition = selectedItem.transform.position;
                    stop = true;

                    offset = selectedItem.transform.position - myCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

                    // Nesnenin kendi Draging Order Layerı
                    if (selectedItem.GetComponent<SpriteRenderer>())
                    {
                        SpriteRenderer sp = selectedItem.GetComponent<SpriteRenderer>();
                        sp.sortingOrder += 100;
                    }
                    // Nesnenin child larının Draging Order Layerı
                    for (int j = 0; j < selectedItem.transform.childCount; j++)
                    {
                        if (selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>())
                        {
                            SpriteRenderer sp = selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>();
                            sp.sortingOrder += 100;
                        }
                    }

                    indicator.SetActive(true);
                    // Points at x -2.52, where blenderOnOffButton moved the glass.
                    indicator.transform.position = new Vector3(-2.52f, -0.43f, 0);
                    indicator.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 130));

                    indicator.transform.DOMove(new Vector3(-2.52f, -0.31f, 0), 0.5f).SetLoops(-1);
                }
            }
        }
    }

    /// <summary>
    /// A drop is detected while dragging, as soon as the bounds overlap, not on release. A held
    /// item that never overlaps its target is returned by OnTouchEnded.
    /// </summary>
    void OnTouchMoved()
    {
        if (selectedItem != null)
        {
            curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
            curPosition = myCamera.ScreenToWorldPoint(curScreenPoint) + offset;
            selectedItem.transform.position = curPosition;

            if (arrayOfItemsToDrag.Count != 0)
            {
                // Bounds.Intersects compares axis-aligned boxes, so the drop can trigger even when
                // the visible shapes do not touch.
                if (blender.GetComponent<SpriteRenderer>().bounds.Intersects(selectedItem.GetComponent<SpriteRenderer>().bounds))
                {
                    //sıçrama efekti
                    indicator.SetActive(false);
                    indicator.transform.DOKill();

                    hitPS.transform.position = selectedItem.transform.position;
                    hitPS.Play();
                    SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);

                    // Detaches the item so that its world-space tweens (DOJump, DOMoveX) are not
                    // carried along by a parent's transform.
                    selectedItem.transform.parent = null;
                    GameObject droppedItem = selectedItem;
                    // Clearing this stops further move checks and makes OnTouchEnded a no-op for
                    // this drag.
                    selectedItem = null;

                    arrayOfItemsToDrag.Remove(droppedItem);

                    // Sets the pouring pose by the item's name. A name with no matching branch
                    // keeps the origin and zero rotation.
                    Vector3 fromPos = new Vector3(0, 0, 0);
                    Vector3 toRot = new Vector3(0, 0, 0);
                    if(droppedItem.name == "ChocolatePan")
                    {
                        fromPos = new Vector3(2.24f, 1.67f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }
                    else if (droppedItem.name == "StrawBerryBowl" || droppedItem.name == "IceBowl")
                    {
                        fromPos = new Vector3(1.07f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }
                    else if (droppedItem.name == "ChocolateBowl")
                    {
                        fromPos = new Vector3(1.07f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }
                    else if (droppedItem.name == "IceBowl")
                    {
                        fromPos = new Vector3(1.07f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }
                    else if (droppedItem.name == "Milk")
                    {
                        fromPos = new Vector3(1.52f, 1.44f, 0);
                        toRot = new Vector3(0, 0, 94.67f);
                    }
                    else if (droppedItem.name == "Sugar")
                    {
                        fromPos = new Vector3(0.008f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 157.2f);
                    }
                    else if (droppedItem.name == "AppleBowl")
                    {
                        fromPos = new Vector3(1.07f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }
                    else if (droppedItem.name == "BananaBowl" || droppedItem.name == "MintBowl")
                    {
                        fromPos = new Vector3(1.07f, 1.12f, 0);
                        toRot = new Vector3(0, 0, 24.57f);
                    }

                    // Rotation and jump both last 1 second. The pour itself starts from the jump's
                    // callback.
                    droppedItem.transform.DORotate(toRot, 1.0f);
                    droppedItem.transform.DOJump(fromPos, 1.0f, 1, 1.0f).OnComplete(()=> {

                        // Only ChocolatePan, Milk and IceBowl start a looping sound. The pan and
                        // milk loops are stopped in pouringEndEffect, and the ice loop is stopped
                        // when its fill tween ends.
                        if(droppedItem.name == "ChocolatePan" || droppedItem.name == "Milk")
                        {
                            SoundManager.instance.PlayLoop(pouringSound);
                        }
                        else if(droppedItem.name == "IceBowl")
                        {
                            SoundManager.instance.PlayLoop(iceCubeSound);
                        }

                        droppedItem.transform.Find("PouringPS").GetComponent<ParticleSystem>().Play();

                        Vector3 backPos = new Vector3(0, 0, 0);

                        //Starberry bowl, chocolate can içi boşalıyor
                        if (droppedItem.name == "ChocolatePan")
                        {
                            backPos = new Vector3(3.86f, -1.35f, 0);

                            // The pan's chocolate shrinks away over 4 seconds, while
                            // blenderFillingEffect raises the blender liquid in Update.
                            droppedItem.transform.Find("MeltedChocolate").DOScale(0.0f, 4.0f);
                            blenderFillingEffect = true;
                        }
                        else if (droppedItem.name == "StrawBerryBowl" || droppedItem.name == "IceBowl")
                        {
                            backPos = new Vector3(3.09f, -0.56f, 0);

                            // The blender's child with the same name grows to y scale 1 and rises
                            // to local y 0.182 over 4 seconds, which shows the contents landing.
                            // Transform.Find returns null if that child is missing.
                            blender.transform.Find(droppedItem.name).transform.DOScaleY(1, 4.0f);
                            blender.transform.Find(droppedItem.name).transform.DOLocalMoveY(0.182f, 4.0f).OnComplete(()=> {

                                if(droppedItem.name == "IceBowl")
                                {
                                    SoundManager.instance.StopLoop(iceCubeSound);
                                }

                            });
                        }
                        else if (droppedItem.name == "ChocolateBowl")
                        {
                            backPos = new Vector3(3.09f, -0.56f, 0);

                            blender.transform.Find(droppedItem.name).transform.DOScaleY(1, 4.0f);
                            blender.transform.Find(droppedItem.name).transform.DOLocalMoveY(0.182f, 4.0f);
                        }
                        //Milk box, Sugar box ı boşalıyor
                        else if (droppedItem.name == "Milk")
                        {
                            backPos = new Vector3(2.61f, -0.45f, 0);

                            // Milk widens to x 1.62 and y 0.725 instead of rising.
                            blender.transform.Find(droppedItem.name).transform.DOScaleX(1.62f, 4.0f);
                            blender.transform.Find(droppedItem.name).transform.DOScaleY(0.7250751f, 4.0f);
                        }
                        else if(droppedItem.name == "Sugar")
                        {
                            // Sugar only sets where it returns to and changes nothing inside the
                            // blender.
                            backPos = new Vector3(3.09f, -0.56f, 0);
                        }
                        //Apple bowl, banana bowl, mint bowl
                        else if(droppedItem.name == "AppleBowl")
                        {
                            backPos = new Vector3(3.09f, -0.56f, 0);

                            blender.transform.Find(droppedItem.name).transform.DOScaleY(1, 4.0f);
                            blender.transform.Find(droppedItem.name).transform.DOLocalMoveY(0.182f, 4.0f);
                        }
                        else if(droppedItem.name == "BananaBowl" || droppedItem.name == "MintBowl")
                        {
                            backPos = new Vector3(3.09f, -0.56f, 0);

                            blender.transform.Find(droppedItem.name).transform.DOScaleY(1, 4.0f);
                            blender.transform.Find(droppedItem.name).transform.DOLocalMoveY(0.182f, 4.0f);
                        }

                        // Stops the particles after 2.5 seconds, before the 4-second fill tweens
                        // end.
                        StartCoroutine(pouringEndEffect(droppedItem));

                        // The 4-second delay matches the fill tweens. After it the item turns
                        // upright, jumps to backPos, and then slides off to x 11.77.
                        droppedItem.transform.DORotate(new Vector3(0, 0, 0), 1.0f).SetDelay(4.0f).OnComplete(()=> {

                            droppedItem.transform.DOJump(backPos, 1.0f, 1, 1.0f).OnComplete(()=> {
                                droppedItem.transform.DOMoveX(11.77f, 1.0f).OnComplete(()=> {
                                    SoundManager.instance.PlayEffect(SoundManager.instance.arrayOfCheerUps[Random.Range(0, SoundManager.instance.arrayOfCheerUps.Length)]);
                                });

                                // Cleared when the return jump lands, not after the slide, so the
                                // next item can be picked while this one is still leaving.
                                stop = false;

                                fireworkPS.transform.position = Vector3.zero;
                                fireworkPS.Play();
                                SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);
                            });

                        });
                    });
                }
            }
            else if (!blenderCapPlaced)
            {
                // The cap is dropped as soon as its bounds overlap the blender's bounds.
                if (blender.GetComponent<SpriteRenderer>().bounds.Intersects(selectedItem.GetComponent<SpriteRenderer>().bounds))
                {
                    //sıçrama efekti
                    indicator.SetActive(false);
                    indicator.transform.DOKill();

                    hitPS.transform.position = selectedItem.transform.position;
                    hitPS.Play();
                    SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);

                    GameObject droppedItem = selectedItem;
                    selectedItem = null;
                    // Set at once so that later move frames cannot trigger the cap drop again.
                    blenderCapPlaced = true;

                    Vector3 toPos = new Vector3(0.263f, 0.985f, 0);

                    // The cap was found as a child of the blender, so toPos is in the blender's
                    // local space.
                    droppedItem.transform.DOLocalJump(toPos, 1.0f, 1, 1.0f).OnComplete(() =>
                    {
                        stop = false;
                        // The button appears only after the cap has landed, so blending cannot
                        // start early.
                        blenderButton.SetActive(true);
                    });
                }
            }
            else if (blenderButton == null && !blenderPouringDone)
            {
                // The blender is dropped when its bounds overlap the glass.
                if(glass.GetComponent<SpriteRenderer>().bounds.Intersects(selectedItem.GetComponent<SpriteRenderer>().bounds))
                {
                    //sıçrama efekti
                    indicator.SetActive(false);
                    indicator.transform.DOKill();

                    // Set at once so that OnTouchBegin and this branch both ignore the blender
                    // from now on.
                    blenderPouringDone = true;

                    hitPS.transform.position = selectedItem.transform.position;
                    hitPS.Play();
                    SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);

                    GameObject droppedItem = selectedItem;
                    selectedItem = null;

                    // A zero-duration tween sets the x scale to -1, so the blender flips
                    // horizontally at once whatever its previous width.
                    droppedItem.transform.DOScaleX(-1, 0.0f);

                    droppedItem.transform.DORotate(new Vector3(0, 0, 64.84f), 1.0f);
                    droppedItem.transform.DOJump(new Vector3(-0.93f, -0.2f, 0), 1.0f, 1, 1.0f).OnComplete(()=> {
                        // The liquid transfer in Update begins only after the blender is in place
                        // over the glass.
                        glassFillingEffect = true;
                        stop = false;

                        droppedItem.transform.Find("PouringPS").GetComponent<ParticleSystem>().Play();
                        SoundManager.instance.PlayLoop(pouringSound);
                    });
                }
            }
        }
    }

    /// <summary>
    /// Handles a release without a drop: it undoes the +100 sorting raise and puts the object back
    /// at previousPosition. After a successful drop, selectedItem is already null and nothing
    /// happens here.
    /// </summary>
    void OnTouchEnded()
    {
        if (selectedItem != null)
        {
            // Nesnenin kendi Draging Order Layerı
            if (selectedItem.GetComponent<SpriteRenderer>())
            {
                SpriteRenderer sp = selectedItem.GetComponent<SpriteRenderer>();
                sp.sortingOrder -= 100;
            }
            // Nesnenin child larının Draging Order Layerı
            for (int j = 0; j < selectedItem.transform.childCount; j++)
            {
                if (selectedItem.transform.GetChild(j).name == "FruitPieces")
                {
                    int tempChildCount = selectedItem.transform.GetChild(j).childCount;
                    for (int k = 0; k < tempChildCount; k++)
                    {
                        if (selectedItem.transform.GetChild(j).GetChild(k).GetComponent<SpriteRenderer>())
                        {
                            SpriteRenderer sp = selectedItem.transform.GetChild(j).GetChild(k).GetComponent<SpriteRenderer>();
                            sp.sortingOrder -= 100;
                        }
                    }
                }
                else
                {
                    if (selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>())
                    {
                        SpriteRenderer sp = selectedItem.transform.GetChild(j).GetComponent<SpriteRenderer>();
                        sp.sortingOrder -= 100;
                    }
                }
            }

            // Returns the object to where it was picked.
            selectedItem.transform.position = previousPosition;
            selectedItem = null;
            stop = false;

            // The looping indicator tween is killed so that it does not keep moving the hidden
            // object.
            indicator.SetActive(false);
            indicator.transform.DOKill();
        }
    }

    /// <summary>
    /// droppedItem must still have a PouringPS child when the wait ends.
    /// </summary>
    IEnumerator pouringEndEffect(GameObject droppedItem)
    {
        // 2.5 seconds into the 4-second pour.
        yield return new WaitForSeconds(2.5f);

        droppedItem.transform.Find("PouringPS").GetComponent<ParticleSystem>().Stop();

        // Only these two names started the pouring loop in the drop callback.
        if (droppedItem.name == "ChocolatePan" || droppedItem.name == "Milk")
        {
            SoundManager.instance.StopLoop(pouringSound);
        }
    }

    /// <summary>
    /// Called by the UI button. The active state of offSymbol chooses the action: while it is
    /// inactive the press switches the blender on, and while it is active the press switches it
    /// off. The last line toggles offSymbol, so presses alternate.
    /// </summary>
    public void blenderOnOffButton(GameObject offSymbol)
    {
        // Every press disables the button. Only the end of the blenderLastFillingEffect fill in
        // Update enables it again, so the off press is possible only after the liquid reaches its
        // top.
        blenderButton.GetComponent<Button>().interactable = false;

        if(!offSymbol.activeSelf)
        {
            SoundManager.instance.PlayLoop(grinderSound);
            blenderLastFillingEffect = true;
            // Shakes up to 8 degrees around z for 3 seconds, with vibrato 5, randomness 90 and no
            // fade-out.
            blender.transform.DOShakeRotation(3.0f, new Vector3(0, 0, 8), 5, 90, false);
        }
        else
        {
            SoundManager.instance.StopLoop(grinderSound);
            // Moves the glass to x -2.52, where the stage-three indicator points.
            glass.transform.DOMoveX(-2.52f, 1.0f);
            blender.transform.Find("Cap").DOLocalJump(new Vector3(2.55f, -0.61f, 0), 1.0f, 1, 1.0f).OnComplete(()=> {
                // After it lands, the cap gets a fixed sorting order and is unparented, so it
                // stays put when the blender is dragged.
                blender.transform.Find("Cap").GetComponent<SpriteRenderer>().sortingOrder = 2;
                blender.transform.Find("Cap").parent = null;
                blenderButton.SetActive(false);
                // Setting this to null is what OnTouchBegin and OnTouchMoved test to unlock
                // dragging the blender.
                blenderButton = null;

                // Hides each ingredient child inside the blender that matches one of the listed
                // names, now that the liquid stands for the blended drink.
                for (int i = 0; i < blender.transform.childCount; i++)
                {
                    if (blender.transform.GetChild(i).gameObject.name == "StrawBerryBowl" || blender.transform.GetChild(i).gameObject.name == "IceBowl" || blender.transform.GetChild(i).gameObject.name == "ChocolateBowl" || blender.transform.GetChild(i).gameObject.name == "Milk")
                    {
                        blender.transform.GetChild(i).gameObject.SetActive(false);
                    }
                    else if(blender.transform.GetChild(i).gameObject.name == "AppleBowl" || blender.transform.GetChild(i).gameObject.name == "IceBowl" || blender.transform.GetChild(i).gameObject.name == "MintBowl" || blender.transform.GetChild(i).gameObject.name == "BananaBowl")
                    {
                        blender.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }

                fireworkPS.transform.position = Vector3.zero;
                fireworkPS.Play();
                SoundManager.instance.PlayEffect(SoundManager.instance.hitPSEffect);
            });

        }

        // Toggled after the branch, so the next press takes the other path.
        offSymbol.SetActive(!offSymbol.activeSelf);
    }
}
