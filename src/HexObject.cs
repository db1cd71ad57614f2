/*
 * Drives one ball of a match game from a child object whose parent carries the ball's UISprite,
 * CircleCollider2D and Rigidbody2D. Dragging builds a chain in the shared SelectedDestructor,
 * which holds the condemned list, the selected colour and the last position. ReSurrect plays out
 * what happens to a ball of its current type: bonus types 10 to 13 set up blast, push, hole or
 * colour-clear effects, and plain colours show a score and are recycled. The effects run as
 * coroutines that end in ReturnBack or HideScore, which teleport the ball, restore its physics and
 * give it a new random colour.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HexObject : MonoBehaviour
{
    /// <summary>
    /// Colour index from 1 to GlobalVariables.maxColors, 10 to 13 for bonuses, or -1 meaning
    /// ReSurrect must pick a new colour.
    /// </summary>
    public int type;
    /// <summary>
    /// Shared chain state, found by the object name "Destructor"; every ball reads and writes the
    /// same instance.
    /// </summary>
    public SelectedDestructor chopper;

    public bool justSelected;
    public DestroyDaddy teleport;
    /// <summary>
    /// Direction index 0 to 5 used by RandomForce once the ball becomes type 11; -1 when none is
    /// set.
    /// </summary>
    public int sideToMove = -1;

    void Start()
    {
        // Setting type to -1 first makes ReSurrect take its recolouring branch, which needs no
        // chopper, so it can run before chopper is looked up; init then recolours again.
        type = -1;
        teleport = GetComponent<DestroyDaddy>();
        ReSurrect();
        chopper = GameObject.Find("Destructor").GetComponent<SelectedDestructor>();
        this.name = transform.parent.name+"Sprite";
        init();
    }

    public void init()
    {
        Blink(false);
        justSelected = false;
        type = UnityEngine.Random.Range(0, GlobalVariables.maxColors) + 1;
        UISprite parentSprite = transform.parent.GetComponent<UISprite>();
        // The parent sprite name is zero-based while type is one-based: type 3 selects "ball2".
        // The child's own sprite and label, used for effects and score, start hidden.
        parentSprite.spriteName = "ball" + (type - 1).ToString();
        sideToMove = -1;
        gameObject.GetComponent<UISprite>().enabled = false;
        gameObject.GetComponent<UILabel>().enabled = false;
    }



    /// <summary>
    /// Puts the ball back into play after a bonus effect: it re-enables a solid collider of radius
    /// size - 2 and a 2 × size sprite, restores gravity 2, teleports the ball and recolours it.
    /// </summary>
    IEnumerator ReturnBack()
    {
        UISprite spr = transform.parent.GetComponent<UISprite>();
        if (type == 10)
        {
            yield return new WaitForFixedUpdate();
            transform.parent.tag = "none";
            // Fades the parent sprite out: alpha drops by 4 × deltaTime per frame, so the fade
            // lasts about a quarter of a second.
            for (float xfloat = 0.0f; xfloat < 1.0f; xfloat += Time.deltaTime * 4)
            {
                yield return new WaitForEndOfFrame();
                spr.color = new Color(spr.color.r, spr.color.g, spr.color.b, 1 - xfloat);
            }
            yield return new WaitForSeconds(0.01f);
            GetComponent<DestroyDaddy>().Teleport();
            spr.color = new Color(spr.color.r, spr.color.g, spr.color.b, 1);
            transform.parent.GetComponent<CircleCollider2D>().enabled = true;
            transform.parent.GetComponent<CircleCollider2D>().isTrigger = false;
            transform.parent.GetComponent<CircleCollider2D>().radius = GlobalVariables.size - 2;
            spr.width = (int)GlobalVariables.size * 2;
            spr.height = (int)GlobalVariables.size * 2;
            Blink(false);
            transform.parent.rigidbody2D.gravityScale = 2;
            // -1 makes the following ReSurrect pick a random colour.
            type = -1;
            ReSurrect();
        }
        else
        {
            yield return new WaitForSeconds(0.75f);
            transform.parent.GetComponent<CircleCollider2D>().enabled = true;
            transform.parent.tag = "none";
            transform.parent.GetComponent<CircleCollider2D>().isTrigger = false;
            transform.parent.GetComponent<CircleCollider2D>().radius = GlobalVariables.size - 2;
            spr.width = (int)GlobalVariables.size * 2;
            spr.height = (int)GlobalVariables.size * 2;
            Blink(false);
            transform.parent.rigidbody2D.gravityScale = 2;
            transform.parent.rigidbody2D.velocity = new Vector2(0, 0);
            // Type 1 is a plain colour, so ReSurrect takes its last branch: the VOID sprite, the
            // "10" label and the stars animation, after which HideScore gives a random colour.
            type = 1;
            teleport.Teleport();
            ReSurrect();
            transform.parent.transform.position = new Vector3(0, 10, 0);
        }
        
        
    }

    /// <summary>
    /// Shows selection as half-transparency on the parent sprite: true sets alpha to 0.5 and false
    /// restores 1, keeping the RGB values.
    /// </summary>
    public void Blink(bool b)
    {   
        UISprite spr = transform.parent.GetComponent<UISprite>();      
        Color color = spr.color;
        if (b)
        {
            color.a = 0.5f;

        }
        else
        { color.a = 1.0f;
        }
        spr.color = color;
    }

    /// <summary>
    /// Turns the ball into bonus type inType, which must be 10 or higher because inType - 10
    /// indexes both the sound and the bonuses counter. Type 11 also picks one of six push
    /// directions (Range's upper bound is exclusive) and shows it as "ball_0" to "ball_5".
    /// </summary>
    public void Upgrade(int inType)
    {
        Blink(false);
        type = inType;
        UISprite spr = transform.parent.GetComponent<UISprite>();
        spr.spriteName = "ball" + (type).ToString();
        GlobalVariables.player.PlayBonus(inType-10);
        if (type == 11)
        {
            sideToMove = UnityEngine.Random.Range(0, 6);
            spr.spriteName = "ball_" + (sideToMove).ToString();
        }
        GlobalVariables.bonuses[type - 10]++;

    }

    /// <summary>
    /// Any trigger tagged "bang" (set by blasts, pushes and holes while active) replays this ball's
    /// own type through ReSurrect and then teleports it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.name);
        if (other.tag == "bang")
        {
            ReSurrect();
            GetComponent<DestroyDaddy>().Teleport();
        }
    }

    /// <summary>
    /// Maps a side index to a vector of length mod along one of six hexagon directions: 0 up, 1 at
    /// 30°, 2 at -30°, 3 down, 4 at -150°, 5 at 150°. For mod 60 and side 1 the result is about
    /// (51.96, 30); any other index gives a zero vector.
    /// </summary>
    Vector2 RandomForce(float mod, int vectorSide)
    {
        Vector2 vec = new Vector2();
      if (vectorSide == 0)
        {
            vec = new Vector2(0, mod);
        }
        else if (vectorSide ==1)
        {
            vec = new Vector2(mod * Mathf.Cos(Mathf.PI / 6), mod * Mathf.Sin(Mathf.PI / 6));
        }
        else if (vectorSide == 2)
        {
            vec = new Vector2(mod * Mathf.Cos(-Mathf.PI / 6), mod * Mathf.Sin(-Mathf.PI / 6));
        }
        else if (vectorSide == 3)
        {
            vec = new Vector2(0, -mod);
        }
        else if (vectorSide == 4)
        {
            vec = new Vector2(mod * Mathf.Cos(-5 * Mathf.PI / 6), mod * Mathf.Sin(-5 * Mathf.PI / 6));
        }
        else if (vectorSide == 5)
        {
            vec = new Vector2(mod * Mathf.Cos(5*Mathf.PI / 6), mod * Mathf.Sin(5*Mathf.PI / 6));
        }
        return vec;
            }

    /// <summary>
    /// Runs together with OnClick: the first step sets a 0.5 × size radius before the yield,
    /// ReSurrect then sets 1.2 × size, and after the end of frame this coroutine sets 2.4 × size,
    /// so a clicked bang reaches twice as far as the type 10 set-up alone.
    /// </summary>
    IEnumerator IBang()
    {
        CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
        coll.radius = 0.5f * GlobalVariables.size;
        yield return new WaitForEndOfFrame();
        transform.parent.tag = "bang";
        coll.radius = 2.4f * GlobalVariables.size;
        Blink(false);
        transform.parent.rigidbody2D.gravityScale = 0;
        transform.parent.rigidbody2D.velocity = new Vector2(0, 0);
    }

    /// <summary>
    /// Dispatches on type. Bonus branches tag the parent "bang" and turn its collider into a
    /// trigger, so overlapping balls react through OnTriggerEnter2D; gravity is removed so the ball
    /// moves only by its own force.
    /// </summary>
    public void ReSurrect()
    {
        UISprite spr = transform.parent.GetComponent<UISprite>();
        if (type == 10)
        {
            GlobalVariables.player.Playbang();
            CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
            transform.parent.tag = "bang";
            coll.isTrigger = true;
            coll.radius = 1.2f * GlobalVariables.size;
            Blink(false);
            transform.parent.rigidbody2D.gravityScale = 0;
            transform.parent.rigidbody2D.velocity = new Vector2(0, 0);
            StartCoroutine(AnimateEffect());
            
        }
        else if (type==11)
        {
            CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
            transform.parent.tag = "bang";
            coll.isTrigger = true;
            Blink(false);
            transform.parent.rigidbody2D.gravityScale = 0;
            // Pushes the ball along the direction chosen in Upgrade; ReturnBack brings it back
            // after 0.75 seconds.
            transform.parent.rigidbody2D.AddForce(RandomForce(60, sideToMove));
            StartCoroutine(ReturnBack());
        }
        else if (type==12)
        {
            GlobalVariables.player.PlayHole();
            CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
            transform.parent.tag = "bang";
            coll.isTrigger = true;
            // Scales the current radius, so each pass grows it by another 10 percent until
            // ReturnBack resets it to size - 2.
            coll.radius = 1.1f * coll.radius;
            Blink(false);
            StartCoroutine(AnimateEffect());
            transform.parent.rigidbody2D.gravityScale =0;
            transform.parent.rigidbody2D.velocity = new Vector2(0, 0);
        }

        else if (type == 13)
        {
            Blink(false);
            GlobalVariables.player.PlayVoltage();
            // Clears every ball of the chain's selected colour in the generator's list, each
            // through its own lightning coroutine.
            foreach(HexObject a in GameObject.Find("Generator").GetComponent<BallGenerator>().balls)
            {
                if (a.type== chopper.selectedColor)
                {
                    a.MagiclyDestroy();
                }
            }
            AnimateEffect();
            // The ball then takes the selected colour, so the recursive call handles it like a
            // cleared plain ball.
            type = chopper.selectedColor;
            ReSurrect();
        }

        else if (type==-1)
        {
            // Same recolouring as init, used when a ball comes back into play.
            Blink(false);
            justSelected = false;
            type = UnityEngine.Random.Range(0, GlobalVariables.maxColors) + 1;
            spr.spriteName = "ball" + (type - 1).ToString();
            sideToMove = -1;
            gameObject.GetComponent<UISprite>().enabled = false;
            gameObject.GetComponent<UILabel>().enabled = false;
        }
        else
        {
            // A plain colour being cleared: the collider is turned off so it stops blocking other
            // balls, the parent shows VOID and the child shows the "10" score while AnimateEffect
            // plays.
            CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
            coll.enabled = false;
            spr.spriteName = "VOID";
            gameObject.GetComponent<UISprite>().enabled=true;
            gameObject.GetComponent<UILabel>().enabled=true;
            GetComponent<UILabel>().text = "10";
            StartCoroutine(AnimateEffect());
        }
    }

    /// <summary>
    /// Plays the effect chosen by the type read at the start on the child sprite while the parent
    /// sprite is hidden, then clears the bang tag and shows the parent sprite again 0.8 seconds
    /// later.
    /// </summary>
    IEnumerator AnimateEffect()
    {
        UISprite mySPR = GetComponent<UISprite>();
        UISprite sprite = transform.parent.GetComponent<UISprite>();
        if (type==10)
        {
            sprite.enabled = false;
            mySPR.width = 500;
            mySPR.height = 500;
            mySPR.enabled = true;
            // Eight explosion frames, ex1 to ex8, one per physics step.
            for (int i=1; i < 9; i++)
            {
                yield return new WaitForFixedUpdate();
                mySPR.spriteName = "ex" + i;
                
            }
            mySPR.width = 200;
            mySPR.height = 200;
            mySPR.enabled = false;
            StartCoroutine(ReturnBack());
            // Runs right after ReturnBack starts and before it first resumes, moving the ball 30
            // percent closer to x = 0 and to height 1.
            transform.parent.transform.position = new Vector3(transform.parent.position.x * 0.7f, 1, 0);
        }
        else if (type==12)
        {
            sprite.enabled = false;
            mySPR.width = 500;
            mySPR.height = 500;
            mySPR.enabled = true;
            // i / 2 is integer division, so for i = 1 to 13 the frames run 0, 1, 1, 2, 2 up to 6,
            // 6, each held for two physics steps.
            for (int i = 1; i < 14; i++)
             {
                mySPR.spriteName = "blackhole_"+(i/2).ToString();
                yield return new WaitForFixedUpdate();
                yield return new WaitForFixedUpdate();
            }
            mySPR.spriteName = "blackhole_6";
            yield return new WaitForSeconds(0.3f);
            StartCoroutine(ReturnBack());
            mySPR.width = 200;
            mySPR.height = 200;
            mySPR.enabled = false;

        }
        else if (type == 13)
        {
            Debug.Log("dfsdf");
            GlobalVariables.player.PlayVoltage();
        }
        else
        {
            Blink(false);
            StartCoroutine(HideScore());
            // Four star frames, stars3 to stars6, 0.3 seconds each, while HideScore recycles the
            // ball at the same time.
            for (int i = 3; i < 7; i++)
            {
                mySPR.spriteName = "stars" + i;
                yield return new WaitForSeconds(0.3f);
            }
        }
        transform.parent.tag = "none";
        yield return new WaitForSeconds(0.8f);
        sprite.enabled = true;
    }

    /// <summary>
    /// Freezes the ball as a kinematic trigger, waits 0.5 seconds, then gives it a new random
    /// colour, hides the score sprite and label, teleports it and restores gravity 2 and a solid,
    /// enabled collider.
    /// </summary>
    IEnumerator HideScore()
    {
        Blink(false);
        transform.parent.rigidbody2D.isKinematic = true;
        transform.parent.rigidbody2D.velocity = new Vector2(0, 0);
        transform.parent.rigidbody2D.gravityScale = 0;
        yield return new WaitForFixedUpdate();
        transform.parent.rigidbody2D.collider2D.isTrigger = true;
        UISprite spr = transform.parent.GetComponent<UISprite>();
        yield return new WaitForSeconds(0.5f);
        justSelected = false;
        type = UnityEngine.Random.Range(0, GlobalVariables.maxColors) + 1;
        spr.spriteName = "ball" + (type - 1).ToString();
        sideToMove = -1;
        gameObject.GetComponent<UISprite>().enabled = false;
        gameObject.GetComponent<UILabel>().enabled = false;
        GetComponent<DestroyDaddy>().Teleport();
        transform.parent.rigidbody2D.collider2D.isTrigger = false;
        transform.parent.rigidbody2D.gravityScale = 2;
        transform.parent.rigidbody2D.isKinematic = false;
        CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
        coll.enabled = true;
    }


    public void MagiclyDestroy()
    {
        StartCoroutine(Magic());

    }

    /// <summary>
    /// Lightning effect on the child sprite at depth 2: 15 steps of two physics frames each cycle
    /// lightning1 to lightning3 through i % 3 + 1. It then adds 10 points and calls ReSurrect with
    /// this ball's current type.
    /// </summary>
    IEnumerator Magic()
    {
        UISprite spr = this.GetComponent<UISprite>();
        yield return new WaitForEndOfFrame();
        spr.spriteName = "lightning3";
        spr.enabled = true;
        spr.depth = 2;
        this.GetComponent<UILabel>().text = "10";
        for (int i = 0; i < 15; i++)
        {
            yield return new WaitForFixedUpdate();
            yield return new WaitForFixedUpdate();
            spr.spriteName = "lightning" + (i % 3 + 1);
        }
        spr.enabled = false;
        spr.depth = 0;
        GameObject.Find("Generator").GetComponent<BallGenerator>().AddScore(10);
        ReSurrect();
        
    }


    /// <summary>
    /// Checks that this ball neighbours the chain's last ball. The distance in x and y must be
    /// above 0.1 and below 0.4, so 0.3 passes while 0 (the same spot) or 0.5 fails. With an empty
    /// chain the index is -1 and the exception is swallowed, which keeps the previous PrevPos.
    /// Writes PrevPos, Difference and distance into the shared chopper.
    /// </summary>
    bool DistanceCorrect()
    {
        try
        {
            chopper.PrevPos = chopper.condemned[chopper.condemned.Count - 1].transform.position;
        }
        catch (System.Exception)
        {

        }
        chopper.Difference = chopper.PrevPos - transform.position;
        chopper.distance = Mathf.Sqrt(chopper.Difference.x * chopper.Difference.x + chopper.Difference.y * chopper.Difference.y);
        return ((chopper.distance) < 0.4f) && (chopper.distance > 0.1f);
    }
    /// <summary>
    /// Builds the drag chain. A selectedColor of 0 means no chain exists, so the first ball fixes
    /// the colour. A later ball joins if it matches that colour or is a bonus (type 10 or above),
    /// is not yet in the chain and is adjacent.
    /// </summary>
    void OnDragOver(GameObject draggedObject)
    {
        if (chopper.selectedColor == 0)
        {
            chopper.selectedColor = type;
            chopper.PrevPos = transform.position;
            chopper.condemned.Add(this);
            chopper.distance = 0;
            chopper.Difference = new Vector3(0, 0, 0);
            Blink(true);
            justSelected = false;
        }
        else
        {
            if ((chopper.selectedColor == type || type>=10) && (!chopper.condemned.Contains(this)) && DistanceCorrect())
                {
                   
                    chopper.PrevPos = transform.position;
                    chopper.condemned.Add(this);
                    Blink(true);
                    justSelected = false;
                }
                else if (chopper.condemned.Contains(this) && (chopper.condemned[chopper.condemned.Count - 1]).Equals(this) && chopper.condemned.Count != 1)
                {
                    chopper.condemned.Remove(this);
                    Blink(false);
                    chopper.PrevPos = chopper.condemned[chopper.condemned.Count-1].transform.position;
                }
                else if (chopper.condemned.Count >= 2 && chopper.condemned.Contains(this) && (chopper.condemned[chopper.condemned.Count - 2]).Equals(this))
                {
                    (chopper.condemned[chopper.condemned.Count - 1]).Blink(false);
                    // When this is the second-to-last ball, both it and the last ball leave the
                    // chain; an emptied chain resets the colour to 0 so a new chain can start.
                    Blink(false);
                    chopper.condemned.Remove(chopper.condemned[chopper.condemned.Count - 1]);
                    chopper.condemned.Remove(this);

                    if (chopper.condemned.Count == 0)
                    {
                        chopper.condemned = new List<HexObject>();
                        chopper.selectedColor = 0;
                        chopper.distance = 0;
                        chopper.PrevPos = new Vector3(0, 0, 0);
                    }
                   
                }
        }
        // Releasing the button while over this ball takes it out of the chain.
        if (!Input.GetMouseButton(0) && (chopper.condemned.Contains(this)))
            chopper.condemned.Remove(this);
    }
    void OnClick()
    {
        // Acts only when the bang button has armed GlobalVariables.bangClicked. Clearing the flag
        // makes one arming spend one bang, and this ball becomes type 10 at once.
        if (GlobalVariables.bangClicked)
        {
            GlobalVariables.bangClicked = false;
            GameObject.Find("BangButton").GetComponent<ButtonPressed>().pressed = true;
            StartCoroutine(IBang());
            GlobalVariables.bangCount--;
            type = 10;
            ReSurrect();
            chopper.DontKill();
           
        }
    }
    void OnDragOut(GameObject draggedObject)
    {
        justSelected = !justSelected;
    }

    void Update()
    {
        // Clears the half-transparent selection look on every frame while the left button is up.
        if (!Input.GetMouseButton(0))
        {
            Blink(false);
        }
    }

}
