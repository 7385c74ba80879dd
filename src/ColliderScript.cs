/*
 * Runs a chain of drag-and-drop repair steps by reacting to trigger overlaps. OnTriggerEnter runs
 * as a coroutine and picks a branch from the names (or tags) of the two colliding objects. Each
 * branch disables colliders, removes or re-adds the Drag component, moves objects with iTween,
 * plays sounds, particles or animators, and enables the colliders or buttons for the next step.
 * Progress is kept in counters on GameManager.Instance, and many finishing branches deactivate an
 * Inspector-assigned background and play TaskSound, TaskP12 and TaskP1. Scene objects are looked
 * up by name with GameObject.Find on every use, and the saw steps use two self-restarting
 * coroutines, onsaw and onsaw1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Which branch of OnTriggerEnter runs depends on the name (or tag) of the object this component
/// sits on, and on the name of the collider that entered it. The same method body therefore serves
/// every participating object, and adding a step means adding another name pair.
/// </summary>
public class ColliderScript : MonoBehaviour
{
    /// <summary>
    /// Scene roots assigned in the Inspector instead of looked up by name. GameObject.Find only
    /// returns active objects, so these references are what let rectangle be activated again at the
    /// plas and plas11 steps. popup, fanbg, rodbg, tablebg, pianobg, aqbg and backremote are only
    /// ever deactivated here; frontremote is only activated.
    /// </summary>
    public GameObject rectangle, popup, fanbg, rodbg, tablebg, pianobg, backremote, frontremote, aqbg;
    /// <summary>
    /// Backgrounds switched off when a group of steps ends. bg1 is hidden after the germ clean-up
    /// and after the mirror swap. bg2 is hidden after the screws, the glass or the cement. bg3 is
    /// hidden after the second wire set or the last nail.
    /// </summary>
    public GameObject bg1, bg2, bg3;


    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Because this returns IEnumerator, Unity runs each trigger entry as its own coroutine, so a
    /// branch can pause with WaitForSeconds while the game keeps running. A second overlap during a
    /// pause starts another run in parallel. Every test is a separate if, so several branches could
    /// match one pair. Most branches first disable colliders or destroy Drag so the same pair
    /// cannot restart the sequence while it plays.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Each entry of spraycollide into rust takes 0.2 off rust's alpha and resets its RGB to
        // white. Starting from 1, five entries give 0.8, 0.6, 0.4, 0.2 and about 0. No clamp is
        // applied here, so further entries keep lowering the value.
        if (other.gameObject.name == "rust" && this.gameObject.name == "spraycollide")
        {

            // The new alpha is computed from the sprite's current alpha at the moment of entry, so
            // the fade accumulates across separate entries rather than being set to a fixed level.
            other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - 0.2f);

        }
        // Garbage is matched by tag rather than name, so any number of items can share this
        // branch, with backlayer as the common target.
        if (other.gameObject.tag == "garbage" && this.gameObject.name == "backlayer")
        {
            // The handb1 sprite is hidden and the Gud particles and germsound start immediately,
            // before any of the waits below.
            GameObject.Find("handb1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("germsound").GetComponent<AudioSource>().Play();
            // Disabling the item's BoxCollider and destroying its Drag stop a second entry and
            // further dragging while the animation runs. Destroy takes effect at the end of the
            // current frame.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Sorting order 13 draws the item above sprites with a lower order while it is moved
            // and rotated.
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 13;
            Destroy(other.gameObject.GetComponent<Drag>());
            // Timing from contact: a 0.2 s move to (-3.67, -0.15), then a 0.2 s wait. Next comes a
            // 1 s rotation to 180 degrees on z with a 1.2 s wait, then a 0.5 s move down to y
            // -1.63 with a 1 s wait. The sprite is hidden about 2.4 s after contact.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.67f, "y", -0.15f, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(0.2f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 180f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The 1.2 s wait is 0.2 s longer than the 1 s rotation, so the rotation has finished
            // before the downward move starts.
            yield return new WaitForSeconds(1.2f);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.67f, "y", -1.63f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // garbagectr lives on GameManager.Instance and is shared by every garbage item. It is
            // raised only after that item's 2.4 s sequence, not at contact.
            GameManager.Instance.garbagectr++;
            // The test is for equality, so only the run that brings the count to 9 moves bucket to
            // x -7.45. One second later that run moves cleaner to x -3.94. Only x is given, so the
            // other axes keep their values.
            if (GameManager.Instance.garbagectr == 9)
            {
                iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", -7.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("cleaner"), iTween.Hash("x", -3.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }
        // Germs are matched by tag, with lid1 as the target. The germ object is destroyed outright
        // rather than hidden, and germctr is raised at once, before the one-second wait.
        if (other.gameObject.tag == "germ" && this.gameObject.name == "lid1")
        {
            GameObject.Find("spraypart1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("germsound").GetComponent<AudioSource>().Play();
            Destroy(other.gameObject);
            GameManager.Instance.germctr++;
            yield return new WaitForSeconds(1);
            // The check runs after the one-second wait, so it reads germctr as it stands at that
            // later moment rather than right after this germ's increment.
            if (GameManager.Instance.germctr == 4)
            {

                // Destroying cleaner's Drag and hiding topview end the interaction. Then lid
                // slides to local (0, 0) and cleaner to x -7.45, both over 1 s, before bg1 is
                // switched off.
                Destroy(GameObject.Find("cleaner").GetComponent<Drag>());
                GameObject.Find("topview").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("lid"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("cleaner"), iTween.Hash("x", -7.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1);
                // bg1 is deactivated through the Inspector field. From then on GameObject.Find
                // cannot return it or anything beneath it in the hierarchy.
                bg1.SetActive(false);
                // Completion feedback used in several finishing branches: TaskSound plus the
                // TaskP12 and TaskP1 particle systems.
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                // sinkcrack is hidden, and tubbtn is made usable by enabling both its tk2dButton
                // and its BoxCollider.
                GameObject.Find("sinkcrack").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("tubbtn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("tubbtn").GetComponent<BoxCollider>().enabled = true;
                // The hand object is reused across many steps by setting its local position and
                // re-enabling its sprite. Here it is placed at (-2, -1.83).
                GameObject.Find("hand").transform.localPosition = new Vector2(-2f, -1.83f);
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            }

        }
        // The name being compared contains a space ("screw driver"). The screwdriver hides itself
        // and loses its collider and Drag. topview and rotateindicator are shown, and
        // GameManager.Instance.turn3 is set. turn3 is only written in this file, never read.
        if (other.gameObject.name == "lid" && this.gameObject.name == "screw driver")
        {

            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("topview").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("rotateindicator").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.turn3 = true;

        }
        // The drill and broken both lose their colliders, so this runs once. Then the drill's
        // Animator is enabled and drillsound plays. No wait or counter follows.
        if (other.gameObject.name == "broken" && this.gameObject.name == "drill")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = true;
            GameObject.Find("drillsound").GetComponent<AudioSource>().Play();
            Destroy(this.gameObject.GetComponent<Drag>());


        }
        // One of three first-set wire branches (blue, red, green) that share wirectr. Each stops
        // its own flare and the slide audio, hides the loose end and its partner sprite, shows the
        // joined sprite, and adds one.
        if (other.gameObject.name == "blue1" && this.gameObject.name == "bluecollide")
        {
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("slide").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("blue2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;
            // wirectr is also advanced by the second wire set (blue11, red11, green22), which
            // compares it against 3 as well.
            GameManager.Instance.wirectr += 1;

            // Only the run that brings wirectr to exactly 3 waits one second and closes the panel.
            // The wires can be joined in any order because each colour has its own branch.
            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                // rectangle is found by name here, which succeeds only while it is active. It was
                // activated through the field at the end of the plas step.
                GameObject.Find("rectangle").SetActive(false);
                // bulbbroken's tk2dButton is enabled and handb2 is shown next to it as the
                // indicator for the next task.
                GameObject.Find("bulbbroken").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("handb2").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        // Same as the blue branch, using red1, red2 and red, and the Flare2 particles.
        if (other.gameObject.name == "red1" && this.gameObject.name == "redcollide")
        {
            GameObject.Find("Flare2").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("slide").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("red2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.wirectr += 1;

            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("rectangle").SetActive(false);
                GameObject.Find("bulbbroken").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("handb2").GetComponent<SpriteRenderer>().enabled = true;
            }
        }

        // Green version. Here the loose end is green2 and green1 is the partner that gets hidden,
        // the reverse of the blue and red naming. The particles are Flare1.
        if (other.gameObject.name == "green2" && this.gameObject.name == "greencollide")
        {
            GameObject.Find("Flare1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("slide").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("green1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.wirectr += 1;

            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("rectangle").SetActive(false);
                GameObject.Find("bulbbroken").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("handb2").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        // Timeline: btnsound11 plays and plas animates for 1 s. The three wires are re-parented
        // under plas, and 0.2 s later plas slides to (-8.13, -1.96) while rectangle is activated
        // through the field.
        if (other.gameObject.name == "unit" && this.gameObject.name == "plas")
        {
            GameObject.Find("btnsound11").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The Animator is switched on for one second and then off again, which limits the
            // animation to that window.
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            // Setting transform.parent keeps each wire's world position but makes it follow plas.
            // The iTween move below therefore carries redwire, bluewire and greenwire along.
            GameObject.Find("redwire").transform.parent = this.gameObject.transform;
            GameObject.Find("bluewire").transform.parent = this.gameObject.transform;
            GameObject.Find("greenwire").transform.parent = this.gameObject.transform;
            yield return new WaitForSeconds(0.2f);
            iTween.MoveTo(gameObject, iTween.Hash("x", -8.13f, "y", -1.96f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // rectangle is reached through the Inspector field because GameObject.Find cannot
            // locate an inactive object.
            rectangle.SetActive(true);
        }


        // The opposite of the rust branch: each entry of spray adds 0.2 to waterlayer's alpha, for
        // example 0 to 0.2 to 0.4. No upper clamp is applied here.
        if (other.gameObject.name == "waterlayer" && this.gameObject.name == "spray")
        {

            other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + 0.2f);

        }
        // dirt loses 0.2 alpha per entry and rubsound plays. waterlayer's alpha is then taken from
        // dirt's new alpha minus another 0.2, not from its own. With dirt at 1, one pass leaves
        // dirt at 0.8 and waterlayer at 0.6.
        if (other.gameObject.name == "dirt" && this.gameObject.name == "duster")
        {
            GameObject.Find("rubsound").GetComponent<AudioSource>().Play();
            other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - 0.2f);
            GameObject.Find("waterlayer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - 0.2f);
        }
        // Mirror swap in two timed moves. brokenmirror slides to x 6.62 over 1 s, then newmirror1
        // slides in to x 3.95 while collider1 is enabled as its drop target. The hand reappears 1
        // s later at (2.77, -0.14).
        if (other.gameObject.name == "collider" && this.gameObject.name == "brokenmirror")
        {

            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // Both the target collider and the mirror's own collider are disabled, so the overlap
            // cannot fire again while the mirror is moving out.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("brokenmirror"), iTween.Hash("x", 6.62f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("newmirror1"), iTween.Hash("x", 3.95f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("collider1").GetComponent<BoxCollider>().enabled = true;
            yield return new WaitForSeconds(1);
            GameObject.Find("hand").transform.localPosition = new Vector2(2.77f, -0.14f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Final mirror step. newmirror1 moves to (1.35, -0.31), and brokencupboardbtn takes the
        // sprite of newcb. After 1.5 s bg1 is hidden.
        if (other.gameObject.name == "collider1" && this.gameObject.name == "newmirror1")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 1.35f, "y", -0.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The sprite is copied from the object newcb rather than loaded, so newcb must be
            // active and findable at this moment.
            GameObject.Find("brokencupboardbtn").GetComponent<SpriteRenderer>().sprite = GameObject.Find("newcb").GetComponent<SpriteRenderer>().sprite;
            yield return new WaitForSeconds(1.5f);
            bg1.SetActive(false);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            // brokenbedbtn is unlocked through both its tk2dButton and its BoxCollider, and the
            // hand is placed at (-2.66, -1.23).
            GameObject.Find("brokenbedbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("brokenbedbtn").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector2(-2.66f, -1.23f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Two hammer branches exist, for brokenbed and brokenbed1, differing only in the hammer's
        // target x (-1.64 versus 3.3). Timeline: a 1 s move, then 2 s of hammer animation with
        // hammersound. The piece then drops to y -5.8 while the hammer returns to (-1.74, -3) over
        // 1 s, and finally hammerctr is raised.
        if (other.gameObject.name == "brokenbed" && this.gameObject.name == "hammer1")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.64f, "y", -0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            // The sound starts just before the Animator and both stop together after 2 s, so the
            // audio and the animation cover the same window.
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            this.gameObject.GetComponent<Animator>().enabled = false;
            // Only y is given for the broken piece, so it falls straight down from its current x.
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -5.8f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -1.74f, "y", -3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // hammerctr is shared by both bed branches. After the first run (value 1) Drag is
            // re-added so the hammer can be used again. After the second run (value 2) the hammer
            // is parked at (-3.46, -5.31), newbed slides to y -2.61, and the bed collider is
            // enabled.
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr < 2)
                this.gameObject.AddComponent<Drag>();
            else if (GameManager.Instance.hammerctr == 2)
            {
                // Drag is destroyed and the collider disabled so the hammer can no longer take
                // part once both pieces are done.
                Destroy(this.gameObject.GetComponent<Drag>());
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", -3.46f, "y", -5.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("newbed"), iTween.Hash("y", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("bed").GetComponent<BoxCollider>().enabled = true;
            }
        }

        // Copy of the brokenbed branch for the second piece. hammerctr is the only link between
        // the two, so the pieces can be hammered in either order.
        if (other.gameObject.name == "brokenbed1" && this.gameObject.name == "hammer1")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 3.3f, "y", -0.7f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            this.gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -5.8f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -1.74f, "y", -3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr < 2)
                this.gameObject.AddComponent<Drag>();
            else if (GameManager.Instance.hammerctr == 2)
            {
                Destroy(this.gameObject.GetComponent<Drag>());
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", -3.46f, "y", -5.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("newbed"), iTween.Hash("y", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("bed").GetComponent<BoxCollider>().enabled = true;
            }

        }


        // newbed settles at (0.01, -0.58). After 1.2 s halffront is shown, nail slides in to x
        // 3.6, and both nail targets, nailalpha and nail1alpha, get their colliders.
        if (other.gameObject.name == "bed" && this.gameObject.name == "newbed")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.01f, "y", -0.58f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.2f);
            GameObject.Find("halffront").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("nail"), iTween.Hash("x", 3.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("nailalpha").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("nail1alpha").GetComponent<BoxCollider>().enabled = true;


        }

        // A nail is placed by swapping alpha instead of moving it: nailalpha becomes fully opaque
        // and the dragged nail fully transparent. One second later nail1 is brought in, so nail is
        // always placed before nail1.
        if (other.gameObject.name == "nailalpha" && this.gameObject.name == "nail")
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("nailalpha").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("nail").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("nail1"), iTween.Hash("x", 3.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        // Second nail. Its completion brings screwbtn to x -4.1 instead of another nail.
        if (other.gameObject.name == "nail1alpha" && this.gameObject.name == "nail1")
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("nail1alpha").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("nail1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("screwbtn"), iTween.Hash("x", -4.1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        // The screwcollider object, not the screwdriver itself, is what meets the placed nails.
        // Its collider is switched off for the animation and back on afterwards so it can meet the
        // second nail.
        if (other.gameObject.name == "nailalpha" && this.gameObject.name == "screwcollider")
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The screwdriver's Drag is removed first so the iTween move to (6.5, -3.18) is not
            // interrupted by dragging.
            Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", 6.5f, "y", -3.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            // Parenting the screwdriver under the nail makes the nail's 1 s move to (3.57, -0.57)
            // carry the screwdriver with it.
            GameObject.Find("screwdriver").transform.parent = other.gameObject.transform;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.57f, "y", -0.57f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("uper").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("topnail").GetComponent<SpriteRenderer>().enabled = true;
            // The screwdriver is re-parented to background1 so its later moves no longer depend on
            // the nail, then it gets a new Drag.
            GameObject.Find("screwdriver").transform.parent = GameObject.Find("background1").transform;
            GameObject.Find("screwdriver").AddComponent<Drag>();
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
            // nailctr counts screwed nails here. The screwdriver returns to (4.1, -3.7) before the
            // counter is checked one second later.
            GameManager.Instance.nailctr++;
            iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", 4.1f, "y", -3.7f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            // Only the run that brings nailctr to exactly 2 ends the step. nailctr is also
            // advanced by the stair nail steps, which wait for 4.
            if (GameManager.Instance.nailctr == 2)
            {
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", -0.38f, "y", -6.33f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                // brokenbedbtn takes the sprite of newbedd. After 1 s bg2 is hidden, fanbtn is
                // unlocked, and the hand moves to (-2.71, 1.38).
                GameObject.Find("brokenbedbtn").GetComponent<SpriteRenderer>().sprite = GameObject.Find("newbedd").GetComponent<SpriteRenderer>().sprite;
                yield return new WaitForSeconds(1);
                bg2.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("fanbtn").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector2(-2.71f, 1.38f);
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;


            }
        }
        // Same sequence for nail1alpha. The screwdriver starts from (-0.56, -3.12), the nail moves
        // to (-3.51, -0.5), and uper1 and topnail1 are swapped instead of uper and topnail.
        if (other.gameObject.name == "nail1alpha" && this.gameObject.name == "screwcollider")
        {

            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", -0.56f, "y", -3.12f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwdriver").transform.parent = other.gameObject.transform;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.51f, "y", -0.5f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("uper1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("topnail1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("screwdriver").transform.parent = GameObject.Find("background1").transform;
            GameObject.Find("screwdriver").AddComponent<Drag>();
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.nailctr++;
            iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", 4.1f, "y", -3.7f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.nailctr == 2)
            {
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("screwdriver"), iTween.Hash("x", -0.38f, "y", -6.33f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("brokenbedbtn").GetComponent<SpriteRenderer>().sprite = GameObject.Find("newbedd").GetComponent<SpriteRenderer>().sprite;
                yield return new WaitForSeconds(1);
                bg2.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("fanbtn").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector2(-2.71f, 1.38f);
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            }
        }


        // Same pattern as unit/plas, for the second wire puzzle. plas11 moves to (-0.11, -1.08),
        // animates for 1 s, and takes redwir, bluewir and greenwir as children.
        if (other.gameObject.name == "fan" && this.gameObject.name == "plas11")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("plas11").GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -0.11f, "y", -1.08f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("btnsound11").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("redwir").transform.parent = this.gameObject.transform;
            GameObject.Find("bluewir").transform.parent = this.gameObject.transform;
            GameObject.Find("greenwir").transform.parent = this.gameObject.transform;
            yield return new WaitForSeconds(0.2f);
            // plas11 slides out to the same (-8.13, -1.96) used by the first set, carrying its new
            // children. rectangle is re-activated through the field.
            iTween.MoveTo(gameObject, iTween.Hash("x", -8.13f, "y", -1.96f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            rectangle.SetActive(true);
        }
        // Second wire set. It uses the same hide/show swap as the first, but none of its three
        // branches stops the slide audio.
        if (other.gameObject.name == "blue11" && this.gameObject.name == "bluecollide1")
        {
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();

            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("blue2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;

            // This is the same wirectr as the first set. The run that reaches 3 hides bg3, plays
            // the completion effects, and hides bluewire, redwire and greenwire.
            GameManager.Instance.wirectr += 1;

            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("bluewire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("redwire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("greenwire").GetComponent<SpriteRenderer>().enabled = false;
                // next slides to x 3.81, the same position used by the other finishing branches
                // that bring it in.
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }


        // Red version of the second set, using red11, red2, red and Flare2.
        if (other.gameObject.name == "red11" && this.gameObject.name == "redcollide1")
        {
            GameObject.Find("Flare2").GetComponent<ParticleSystem>().Stop();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("red2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.wirectr += 1;

            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("bluewire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("redwire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("greenwire").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }


        // Green version of the second set, using green22, green1, green and Flare1.
        if (other.gameObject.name == "green22" && this.gameObject.name == "greencollide1")
        {
            GameObject.Find("Flare1").GetComponent<ParticleSystem>().Stop();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("green1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.wirectr += 1;

            if (GameManager.Instance.wirectr == 3)
            {
                yield return new WaitForSeconds(1);
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("bluewire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("redwire").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("greenwire").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }



        // The spring moves to (0.81, 0.03) and 2 s later popup is closed through the field.
        // GameObject1 gets its collider and needlecollide slides to x -3.69. The hand is placed 1
        // s after that at (-0.25, -0.35).
        if (other.gameObject.name == "springbroken1" && this.gameObject.name == "springbroken")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.81f, "y", 0.03f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(this.gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(2);
            popup.SetActive(false);
            GameObject.Find("GameObject1").GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("needlecollide"), iTween.Hash("x", -3.69f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("hand").transform.localPosition = new Vector2(-0.25f, -0.35f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Needle on GameObject1: needlecollide and the thread sprites are hidden and needle is
        // shown. GameObject1's Animator starts, Drag is re-added, and stitchctr rises. Destroy
        // runs at the end of the frame while AddComponent is immediate, so the newly added Drag is
        // the one that remains.
        if (other.gameObject.name == "GameObject1" && this.gameObject.name == "needlecollide")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("needlecollide").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("needle").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("needle_thread").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("needle_threadcollide").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<Animator>().enabled = true;
            this.gameObject.AddComponent<Drag>();
            GameManager.Instance.stitchctr++;
        }

        // GameObject2 version: the same sprite swaps with needle1 and needle_thread1, and the
        // Animator on GameObject2. Drag is not re-added and stitchctr is not changed.
        if (other.gameObject.name == "GameObject2" && this.gameObject.name == "needlecollide")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("needlecollide").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("needle1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("needle_thread1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("needle_threadcollide").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<Animator>().enabled = true;
        }

        // Each entry of cloth fades dirt by 0.2 alpha, like the duster branch but without touching
        // waterlayer or playing rubsound.
        if (other.gameObject.name == "dirt" && this.gameObject.name == "cloth")
        {
            other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - 0.2f);
        }
        // liftdoor moves to (0.68, -0.38) over 1 s and its sorting order is set to 11. A second
        // later glass layer slides to (6.98, 0.61) over 1.5 s. One second into that, the door
        // follows to the same point, gluebtn enters at (-4.07, -2.4), and gluelayer is enabled.
        if (other.gameObject.name == "glass layer" && this.gameObject.name == "liftdoor")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("liftdoor"), iTween.Hash("x", 0.68f, "y", -0.38f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 11;
            yield return new WaitForSeconds(1);
            // The door's move starts 1 s into the glass layer's 1.5 s move, so for half a second
            // both travel toward the same point together.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 6.98f, "y", 0.61f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 6.98f, "y", 0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("gluebtn"), iTween.Hash("x", -4.07f, "y", -2.4f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("gluelayer").GetComponent<BoxCollider>().enabled = true;
        }
        // Plays the glue animator state for 2 s, then shows gluelayer's sprite, enables gluelayer1
        // as the next target, re-adds Drag and raises gluectr. The glue's own collider stays
        // enabled here, unlike in the gluelayer1 branch.
        if (other.gameObject.name == "gluelayer" && this.gameObject.name == "glue")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = true;
            // The Animator is enabled before Play so that the named state can run.
            this.gameObject.GetComponent<Animator>().Play("glue");
            Destroy(this.gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(2);
            this.gameObject.GetComponent<Animator>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("gluelayer1").GetComponent<BoxCollider>().enabled = true;
            this.gameObject.AddComponent<Drag>();
            GameManager.Instance.gluectr++;
        }
        // Second glue pass with the state glue1. Afterwards glue leaves to (6.43, -0.36), newglass
        // arrives at (3.4, 0.6), and newcollider is enabled to receive it.
        if (other.gameObject.name == "gluelayer1" && this.gameObject.name == "glue")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = true;
            this.gameObject.GetComponent<Animator>().Play("glue1");
            Destroy(this.gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(2);
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            this.gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("glue"), iTween.Hash("x", 6.43f, "y", -0.36f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("newglass"), iTween.Hash("x", 3.4f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("newcollider").GetComponent<BoxCollider>().enabled = true;
        }
        // Final glass step: newglass moves to (0.81, 0.61) and dirtcb, crackcb and crack1cb are
        // hidden. After 1 s bg2 is hidden, the completion effects play, and stairbtn is unlocked.
        if (other.gameObject.name == "newcollider" && this.gameObject.name == "newglass")
        {

            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("newglass"), iTween.Hash("x", 0.81f, "y", 0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("dirtcb").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("crackcb").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("crack1cb").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1);
            bg2.SetActive(false);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("stairbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("stairbtn").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector2(-0.65f, 1.7f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Hammer on the stairs: a 1 s move to (0.6, -1.2), then a 2 s animation with hammersound.
        // drop slides to y -11.1, and 0.5 s later the hammer and stair1c to stair4c slide to x 9.6
        // while stair1 to stair4 get their colliders.
        if (other.gameObject.name == "stairs" && this.gameObject.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.6f, "y", -1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(this.gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            this.gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("drop"), iTween.Hash("x", 0f, "y", -11.1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("stair1c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("stair2c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("stair3c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("stair4c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("stair1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stair2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stair3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stair4").GetComponent<BoxCollider>().enabled = true;
            // hammerctr1 is raised once here. That hit counts toward the 5 the nail branches wait
            // for (1 from the stairs plus 4 nails).
            GameManager.Instance.hammerctr1++;
        }
        // Placing a stair piece: the target stair1 becomes opaque, the dragged stair1c
        // transparent, and both colliders go off. Four such branches share hammerctr, and the one
        // that makes it 4 waits 1 s, enables nail1 to nail4, and slides nail1c to nail4c to x 9.6.
        if (other.gameObject.name == "stair1" && this.gameObject.name == "stair1c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            // hammerctr is the same counter the bed-hammering steps advance. The test here is for
            // equality with 4.
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr == 4)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("nail1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail4").GetComponent<BoxCollider>().enabled = true;
                iTween.MoveTo(GameObject.Find("nail1c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail2c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail3c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail4c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


            }
        }
        // Same as the stair1 branch, for stair2 and stair2c.
        if (other.gameObject.name == "stair2" && this.gameObject.name == "stair2c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr == 4)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("nail1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail4").GetComponent<BoxCollider>().enabled = true;
                iTween.MoveTo(GameObject.Find("nail1c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail2c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail3c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail4c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


            }
        }
        // Same as the stair1 branch, for stair3 and stair3c.
        if (other.gameObject.name == "stair3" && this.gameObject.name == "stair3c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr == 4)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("nail1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail4").GetComponent<BoxCollider>().enabled = true;
                iTween.MoveTo(GameObject.Find("nail1c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail2c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail3c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail4c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


            }
        }
        // Same as the stair1 branch, for stair4 and stair4c.
        if (other.gameObject.name == "stair4" && this.gameObject.name == "stair4c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.hammerctr += 1;
            if (GameManager.Instance.hammerctr == 4)
            {
                yield return new WaitForSeconds(1);
                GameObject.Find("nail1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("nail4").GetComponent<BoxCollider>().enabled = true;
                iTween.MoveTo(GameObject.Find("nail1c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail2c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail3c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("nail4c"), iTween.Hash("x", 9.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


            }
        }




        // Placing nail pieces: the target turns opaque, the piece transparent, and nailctr rises.
        // nail1's collider stays on here while nail2 to nail4 lose theirs. The hammer branches
        // then re-enable nail2, nail3 and nail4 one at a time, so the hammer must hit the nails in
        // order 1 to 4.
        if (other.gameObject.name == "nail1" && this.gameObject.name == "nail1c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.nailctr += 1;
            // The run that makes nailctr 4 waits 1 s, then brings the hammer to (4.05, -0.78) with
            // its collider enabled and a fresh Drag.
            if (GameManager.Instance.nailctr == 4)
            {
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 4.05f, "y", -0.78f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hammer").AddComponent<Drag>();
            }
        }

        // Same as the nail1c branch for nail2c, except that nail2's collider is disabled until the
        // hammer has hit nail1.
        if (other.gameObject.name == "nail2" && this.gameObject.name == "nail2c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.nailctr += 1;
            if (GameManager.Instance.nailctr == 4)
            {
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 4.05f, "y", -0.78f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hammer").AddComponent<Drag>();
            }
        }
        // Same as the nail1c branch for nail3c. nail3's collider stays off until nail2 has been
        // hammered.
        if (other.gameObject.name == "nail3" && this.gameObject.name == "nail3c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.nailctr += 1;
            if (GameManager.Instance.nailctr == 4)
            {
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 4.05f, "y", -0.78f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hammer").AddComponent<Drag>();
            }
        }
        // Same as the nail1c branch for nail4c. nail4's collider stays off until nail3 has been
        // hammered.
        if (other.gameObject.name == "nail4" && this.gameObject.name == "nail4c")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            GameManager.Instance.nailctr += 1;
            if (GameManager.Instance.nailctr == 4)
            {
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 4.05f, "y", -0.78f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hammer").AddComponent<Drag>();
            }
        }


        // Hammering a nail: the hammer moves to (1.36, -1) and plays a 1.5 s animation with
        // hammersound. Then the nail sprite is hidden, the hammer's Drag and collider are
        // restored, and nail2's collider is enabled as the next target.
        if (other.gameObject.name == "nail1" && this.gameObject.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 1.36f, "y", -1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);

            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.5f);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hammer").AddComponent<Drag>();
            GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("nail2").GetComponent<BoxCollider>().enabled = true;
            // Counting the stair hit, hammerctr1 goes 1 (stairs), 2, 3, 4, 5, so with the enforced
            // order it is the nail4 branch that reaches 5.
            GameManager.Instance.hammerctr1++;
            // On 5 the hammer's collider goes off and it moves to (7.71, -2.18). bg3 is hidden,
            // next slides in, TsAdsManager.ShowUnityAd is called, and the repair sprites are
            // hidden.
            if (GameManager.Instance.hammerctr1 == 5)
            {
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 7.71f, "y", -2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                TsAdsManager.ShowUnityAd();
                // The loop builds the names repair1 to repair11, eleven lookups. If one is
                // missing, Find returns null and GetComponent throws, ending this coroutine there.
                for (int i = 1; i <= 11; i++)
                {
                    GameObject.Find("repair" + i).GetComponent<SpriteRenderer>().enabled = false;
                }
            }

        }

        // Same as the nail1 branch for nail2. The hammer stops at (1.36, -1.49) and nail3 is
        // enabled next.
        if (other.gameObject.name == "nail2" && this.gameObject.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 1.36f, "y", -1.49f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);

            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.5f);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hammer").AddComponent<Drag>();
            GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("nail3").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.hammerctr1++;
            if (GameManager.Instance.hammerctr1 == 5)
            {
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 7.71f, "y", -2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                TsAdsManager.ShowUnityAd();
                for (int i = 1; i <= 11; i++)
                {
                    GameObject.Find("repair" + i).GetComponent<SpriteRenderer>().enabled = false;
                }

            }
        }
        // Same as the nail1 branch for nail3, stopping at (1.36, -1.81) and enabling nail4. The
        // Animator starts before the sound here, with no change to the timing.
        if (other.gameObject.name == "nail3" && this.gameObject.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 1.36f, "y", -1.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);

            this.gameObject.GetComponent<Animator>().enabled = true;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.5f);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hammer").AddComponent<Drag>();
            GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("nail4").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.hammerctr1++;
            if (GameManager.Instance.hammerctr1 == 5)
            {
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 7.71f, "y", -2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                TsAdsManager.ShowUnityAd();
                for (int i = 1; i <= 11; i++)
                {
                    GameObject.Find("repair" + i).GetComponent<SpriteRenderer>().enabled = false;
                }

            }
        }
        // Last nail: the hammer stops at (1.3, -2.18) and no further nail is enabled, so this run
        // is the one expected to reach hammerctr1 = 5.
        if (other.gameObject.name == "nail4" && this.gameObject.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 1.3f, "y", -2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);

            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.5f);
            this.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hammer").AddComponent<Drag>();
            GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.hammerctr1++;
            if (GameManager.Instance.hammerctr1 == 5)
            {
                GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", 7.71f, "y", -2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                bg3.SetActive(false);
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                TsAdsManager.ShowUnityAd();
                for (int i = 1; i <= 11; i++)
                {
                    GameObject.Find("repair" + i).GetComponent<SpriteRenderer>().enabled = false;
                }

            }
        }

        // Each entry of cloth1 fades dirt by 0.2 alpha, the same effect as the cloth branch.
        if (other.gameObject.name == "dirt" && this.gameObject.name == "cloth1")
        {
            other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.GetComponent<SpriteRenderer>().color.a - 0.2f);
        }

        // Second mirror variant. The hand sprite and its Animator are turned off. brokenmirror
        // leaves for (7.48, 1.97) over 1.5 s, but only 1 s passes before newmirror starts toward
        // (3.01, -0.02), so the moves overlap by 0.5 s. dirt's collider is then enabled as the
        // drop target.
        if (other.gameObject.name == "brokencollider" && this.gameObject.name == "brokenmirror")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand").GetComponent<Animator>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 7.48f, "y", 1.97f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("newmirror"), iTween.Hash("x", 3.01f, "y", -0.02f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("dirt").GetComponent<BoxCollider>().enabled = true;
        }

        // Here dirt is the drop target for newmirror, not something to wipe. The mirror settles at
        // (-0.51, 2.009), and 1 s later fridgebtn is unlocked and hand1 is placed at (3.84, 1.47).
        // No background is deactivated in this branch.
        if (other.gameObject.name == "dirt" && this.gameObject.name == "newmirror")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -0.51f, "y", 2.009f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("fridgebtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("fridgebtn").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand1").transform.localPosition = new Vector2(3.84f, 1.47f);
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;

        }



        // Each entry fades all four fridgeice sprites by 0.2 at once, each read from its own
        // current alpha. Starting from 1, five entries bring all four to about 0.
        if (other.gameObject.name == "icecollide" && this.gameObject.name == "dryercollide")
        {
            GameObject.Find("fridgeice1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("fridgeice1").GetComponent<SpriteRenderer>().color.a - 0.2f);
            GameObject.Find("fridgeice2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("fridgeice2").GetComponent<SpriteRenderer>().color.a - 0.2f);
            GameObject.Find("fridgeice3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("fridgeice3").GetComponent<SpriteRenderer>().color.a - 0.2f);
            GameObject.Find("fridgeice4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("fridgeice4").GetComponent<SpriteRenderer>().color.a - 0.2f);
        }

        // fanfront1 is moved aside to (2.54, -0.15) after hand2 and its Animator are switched off.
        // After 1 s fanpart1 and fanpart1collide get colliders and hand1 is shown at (0.16,
        // -0.05).
        if (other.gameObject.name == "fancollide" && this.gameObject.name == "fanfront1")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<Animator>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 2.54f, "y", -0.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("fanpart1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("fanpart1collide").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand1").transform.localPosition = new Vector2(0.16f, -0.05f);
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        }

        // fanpart1 is raised to sorting order 21 so it draws over the fan while it moves out to
        // (-6.14, -0.23). newfanpart then arrives at (-3.18, 0) and fancollide1 is enabled.
        if (other.gameObject.name == "fanpart1collide" && this.gameObject.name == "fanpart1")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 21;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -6.14f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("newfanpart"), iTween.Hash("x", -3.18f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("fancollide1").GetComponent<BoxCollider>().enabled = true;
        }
        // newfanpart takes order 22, one above fanpart1, and settles at (-0.08, 0.34).
        // fancollide1's collider is left on so that fanfront1 can meet it next.
        if (other.gameObject.name == "fancollide1" && this.gameObject.name == "newfanpart")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -0.08f, "y", 0.34f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // A ping-pong loop scales fanfront1 back and forth between its current scale and 0.8
            // each second. fanfront1 then gets its collider and a new Drag so it can be dragged
            // back.
            iTween.ScaleTo(GameObject.Find("fanfront1"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1f, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("fanfront1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("fanfront1").AddComponent<Drag>();
        }

        // fanfront1 returns to fancollide1. It is scaled to 1, locked, and moved to (-0.03,
        // -0.15). After 1.5 s fanbg is hidden, brokenfan takes the sprite of the object named new,
        // and rodbtn's tk2dButton is enabled.
        if (other.gameObject.name == "fancollide1" && this.gameObject.name == "fanfront1")
        {

            iTween.ScaleTo(GameObject.Find("fanfront1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f));
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -0.03f, "y", -0.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.5f);
            fanbg.SetActive(false);
            // The object named new is also used in the remote steps, and Find returns whichever
            // active object has that name at the time.
            GameObject.Find("brokenfan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("new").GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("rodbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("hand1").transform.localPosition = new Vector2(0.62f, 0.18f);
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        }

        // center settles at (0.82, -0.53). After 1.5 s rodbg is hidden, newrod is shown, and ice
        // is hidden.
        if (other.gameObject.name == "rodcollide" && this.gameObject.name == "center")
        {

            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.82f, "y", -0.53f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Starts the bgoff coroutine by name on the Kitchenscene component of the object
            // called Kitchenscene.
            GameObject.Find("Kitchenscene").GetComponent<Kitchenscene>().StartCoroutine("bgoff");
            StartCoroutine("bgoff");
            yield return new WaitForSeconds(1.5f);
            rodbg.SetActive(false);
            GameObject.Find("newrod").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ice").GetComponent<SpriteRenderer>().enabled = false;
        }

        // broken2 is put at sorting order 9 during the first cut and raised to 11 after it. sawobj
        // is placed at (-0.05, 0), and after 1 s it slides down to y -1.42 over 3 s while onsaw
        // shakes the saw and sawsound plays.
        if (other.gameObject.name == "broken1" && this.gameObject.name == "saw")
        {
            GameObject.Find("broken2").GetComponent<SpriteRenderer>().sortingOrder = 9;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("sawobj").transform.localPosition = new Vector2(-0.05f, 0);
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("sawobj"), iTween.Hash("y", -1.42f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The shake lasts 3 s. At 0.6 s per onsaw cycle, that is about five back-and-forth
            // strokes before it is stopped.
            StartCoroutine("onsaw");
            GameObject.Find("sawsound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3);
            // StopCoroutine with a string stops coroutines started with that same string on this
            // behaviour. onsaw restarts itself with StartCoroutine("onsaw") so that every link of
            // the chain can be stopped this way.
            StopCoroutine("onsaw");
            GameObject.Find("sawsound").GetComponent<AudioSource>().Stop();
            // The saw is put back at (1.09, -1.13), the rest point of the shake, because stopping
            // the loop can leave it mid-stroke.
            GameObject.Find("saw").transform.localPosition = new Vector2(1.09f, -1.13f);
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -4.32f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("sawobj"), iTween.Hash("x", 2.18f, "y", -1.02f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // After the first cut sawctr is raised, broken2 and the saw are re-enabled, and Drag
            // is re-added so the second cut can begin.
            GameManager.Instance.sawctr++;
            GameObject.Find("broken2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("broken2").GetComponent<SpriteRenderer>().sortingOrder = 11;
            GameObject.Find("saw").GetComponent<BoxCollider>().enabled = true;
            this.gameObject.AddComponent<Drag>();
        }
        // Second cut, with the same shake pattern through onsaw1 and sawobj starting at (-0.98,
        // -0.3). Afterwards the saw leaves to x -8.51 over 2 s, collide1 is enabled, and newleg1
        // slides to (-3.86, -1.52).
        if (other.gameObject.name == "broken2" && this.gameObject.name == "saw")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("sawobj").transform.localPosition = new Vector2(-0.98f, -0.3f);
            GameObject.Find("saw").transform.localPosition = new Vector2(1.09f, -1.13f);
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("sawobj"), iTween.Hash("y", -1.42f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine("onsaw1");
            GameObject.Find("sawsound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3);
            StopCoroutine("onsaw1");
            GameObject.Find("sawsound").GetComponent<AudioSource>().Stop();
            iTween.MoveTo(GameObject.Find("sawobj"), iTween.Hash("y", -0.17f, "time", .5f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -4.32f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -8.51f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("collide1").GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("newleg1"), iTween.Hash("x", -3.86f, "y", -1.52f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

        }

        // Legs are fitted in order. newleg1 moves to (1.2, -1.8), collide2 is enabled, and newleg2
        // is brought to the same entry point with no wait, unlike the newleg2 branch.
        if (other.gameObject.name == "collide1" && this.gameObject.name == "newleg1")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 1.2f, "y", -1.8f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("collide2").GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("newleg2"), iTween.Hash("x", -3.86f, "y", -1.52f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

        }

        // newleg2 settles at (-1.26, -1.71). After 1 s tabcol1 and tabcol2 get colliders and
        // tabnail1 arrives at (3.78, -1.31).
        if (other.gameObject.name == "collide2" && this.gameObject.name == "newleg2")
        {

            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -1.26f, "y", -1.71f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("tabcol1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("tabcol2").GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("tabnail1"), iTween.Hash("x", 3.78f, "y", -1.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }

        // Placing tabnail1 makes tabcol1 fully opaque and hides the nail. tabcol1's collider stays
        // on so hammertab can hit it later, and tabnail2 is brought to the same spot.
        if (other.gameObject.name == "tabcol1" && this.gameObject.name == "tabnail1")
        {
            GameObject.Find("tabcol1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("tabnail2"), iTween.Hash("x", 3.78f, "y", -1.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        // tabnail2 disables tabcol2's collider. The first hammertab branch turns it back on, so
        // the hammer can only reach tabcol2 after tabcol1.
        if (other.gameObject.name == "tabcol2" && this.gameObject.name == "tabnail2")
        {
            GameObject.Find("tabcol2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("hammertab"), iTween.Hash("x", 3.54f, "y", -2.19f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }

        // Hammer on tabcol1: a 1 s move, then 2 s of animation with hammersound. tabcol1 is
        // hidden, fnail1 is shown, and the hammer drops to y -2.94. One second later Drag returns
        // and tabcol2 is enabled.
        if (other.gameObject.name == "tabcol1" && this.gameObject.name == "hammertab")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 1.61f, "y", -1.38f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            this.gameObject.GetComponent<Animator>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("fnail1").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(this.gameObject, iTween.Hash("y", -2.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            this.gameObject.AddComponent<Drag>();
            GameObject.Find("tabcol2").GetComponent<BoxCollider>().enabled = true;
        }

        // Second hit finishes the table. The hammer leaves to x -6.24, and 1 s later tablebg is
        // hidden, next slides in, and the completion effects play.
        if (other.gameObject.name == "tabcol2" && this.gameObject.name == "hammertab")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.51f, "y", -1.38f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            this.gameObject.GetComponent<Animator>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("fnail2").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -6.24f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            tablebg.SetActive(false);
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.81f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
        }

        // Placement by sprite swap: the target's sprite is shown and the dragged 1st is hidden.
        // Then 2nd slides to (4.4, -1.08).
        if (other.gameObject.name == "1stcollider" && this.gameObject.name == "1st")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("2nd"), iTween.Hash("x", 4.4f, "y", -1.08f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }


        // 2nd is placed the same way. After 1 s pianobg is hidden, the completion effects play,
        // hand2 is placed at (1.38, 0.64), and tvbtn gets its button and collider.
        if (other.gameObject.name == "2ndcollider" && this.gameObject.name == "2nd")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1);
            pianobg.SetActive(false);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand2").transform.localPosition = new Vector2(1.38f, 0.64f);
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tvbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("tvbtn").GetComponent<BoxCollider>().enabled = true;
        }
        // Locks gluel and tv and enables gluel's Animator. No wait, counter or next-step change
        // follows.
        if (other.gameObject.name == "tv" && this.gameObject.name == "gluel")
        {

            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = true;

        }
        // Pieces tagged damage, whatever their name, are removed. Each is sorted to order 12,
        // locked, and slid to (9.92, -0.84). cellctr counts them, and the second one (value 2)
        // brings new to x 7.6 and moves cellcollide to (-3.67, -1.12).
        if (other.gameObject.name == "cellcollide" && this.gameObject.tag == "damage")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 12;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 9.92f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameManager.Instance.cellctr++;
            if (GameManager.Instance.cellctr == 2)
            {
                iTween.MoveTo(GameObject.Find("new"), iTween.Hash("x", 7.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("cellcollide"), iTween.Hash("x", -3.67f, "y", -1.12f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }
        // new drops to (-0.19, -0.77). cellcollide stays enabled so that new1, arriving 1 s later
        // at x 7.6, can meet it as well.
        if (other.gameObject.name == "cellcollide" && this.gameObject.name == "new")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -0.19f, "y", -0.77f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("new1"), iTween.Hash("x", 7.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        // new1 goes to (0.19, -0.77) and cellcollide is closed. lidd slides to (0, -0.8), and 1.5
        // s later backremote is replaced by frontremote through the fields, and the power button
        // is enabled.
        if (other.gameObject.name == "cellcollide" && this.gameObject.name == "new1")
        {
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.19f, "y", -0.77f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("lidd"), iTween.Hash("x", 0f, "y", -0.8f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.5f);
            // Both remotes are switched through fields because frontremote is inactive until now
            // and GameObject.Find could not reach it.
            backremote.SetActive(false);
            frontremote.SetActive(true);
            GameObject.Find("hand2").transform.localPosition = new Vector2(-2.15f, 1.4f);
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("power").GetComponent<tk2dButton>().enabled = true;
        }

        // Locks glueaq and cut, then enables glueaq's Animator, found by name.
        if (other.gameObject.name == "cut" && this.gameObject.name == "glueaq")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("glueaq").GetComponent<Animator>().enabled = true;
        }

        // Here the dragged object is other (bottle) and the target is this (aquarium), so Drag is
        // removed from other. The bottle shrinks to 0.7, moves to (1.77, 1.72) and tilts to 74.18
        // degrees, all over 1 s, and the waterbottle sprites are swapped.
        if (other.gameObject.name == "bottle" && this.gameObject.name == "aquarium")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag>());
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("waterbottle1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("waterbottle").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("bottle"), iTween.Hash("x", 1.77f, "y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("bottle"), iTween.Hash("z", 74.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // Timeline after the tilt: waterpart1 starts, and 0.3 s later water animates for 2 s.
            // After a 1 s pause the bottle leaves, fish appears and animates 0.2 s later, and 1.5
            // s after that the end state is shown. That makes about 6 s from contact.
            GameObject.Find("waterpart1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(.3f);
            GameObject.Find("water").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("waterpart1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("bottle"), iTween.Hash("x", -9.4f, "y", 0.99f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("fish").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("fish").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("aqcut").GetComponent<SpriteRenderer>().enabled = false;
            aqbg.SetActive(false);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            // home, rateus and replay slide in and TsAdsManager.ShowChartboost is called. No
            // further button is enabled in this branch.
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", 3.93f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("rateus"), iTween.Hash("x", 3.88f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", 3.93f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            TsAdsManager.ShowChartboost();
        }
        // The first cement piece goes to (-2.35, -1.77). broken keeps its collider so
        // repaircement1, brought to x 2.3 after 1 s, can meet it too. broken is also matched by
        // the drill branch, which checks a different name for this object.
        if (other.gameObject.name == "broken" && this.gameObject.name == "repaircement")
        {
            GameObject.Find("handb").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -2.35f, "y", -1.77f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("repaircement1"), iTween.Hash("x", 2.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }

        // The second piece closes broken and settles at (-0.67, -0.59). After 1 s bg2 is hidden,
        // the completion effects play, roofbtn opens, tubcrack and tubcrack1 are hidden, and the
        // hand moves to (0.64, 1.18).
        if (other.gameObject.name == "broken" && this.gameObject.name == "repaircement1")
        {

            GameObject.Find("handb").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -0.67f, "y", -0.59f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            bg2.SetActive(false);
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("roofbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("roofbtn").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("tubcrack").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tubcrack1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand").transform.localPosition = new Vector2(0.64f, 1.18f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }


    }

    /// <summary>
    /// Shake loop: the saw moves to x 1.67 in 0.3 s, then back to 1.09, then the loop starts a new
    /// copy of itself by name. Each copy ends right after starting the next, so one link is active
    /// at a time and StopCoroutine("onsaw") ends the chain. It moves the object named saw,
    /// whichever object this component is on.
    /// </summary>
    IEnumerator onsaw()
    {
        iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.67f, "time", .3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(.3f);
        iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.09f, "time", .3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(.3f);
        StartCoroutine("onsaw");
    }
    /// <summary>
    /// Same loop with a shorter stroke, to x 1.49 and back to 1.09, ended by
    /// StopCoroutine("onsaw1") in the second saw branch.
    /// </summary>
    IEnumerator onsaw1()
    {
        iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.49f, "time", .3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(.3f);
        iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.09f, "time", .3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(.3f);
        StartCoroutine("onsaw1");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
