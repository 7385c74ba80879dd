/*
 * Plays the bedroom level from start to finish by building the room from the scene text and
 * clearing its cupboard, bed and fan panels in that order through taps, drags and timed waits.
 * Each panel's steps depend on the one before, because a drag target's collider is only asserted
 * enabled after the earlier step has run. Each panel's end is checked by PanelDone against the
 * button of the next panel. Progress is also read from shared GameManager.Instance counters,
 * sprite swaps and object positions. The run ends by checking that the next button stores
 * Level3Lock as 1.
 */
using UnityEngine;
using Xunit;

public class BedroomTests : World
{
    // Level 4. The cupboard, bed and fan panels (bg1, bg2, bg3) start closed; the water layer and
    // the dirt stay in the room, as Update reads them every frame.
    const string Scene = @"
        bg1: off; bg2: off; bg3: off
        Bedroomscene: Bedroomscene bg1=bg1 bg2=bg2 bg3=bg3
        hand: SR; newcb: SR; bluewire: SR; redwire: SR; greenwire: SR
        spraysound: AS; rubsound: AS; slide: AS; hammersound: AS; screwsound: AS; btnsound11: AS; TaskSound: AS
        spraypart: PS; TaskP1: PS; TaskP12: PS; Flare: PS; Flare1: PS; Flare2: PS
        brokencupboardbtn: SR BC tk=oncbbtn @-6,4
        brokenbedbtn: SR !BC !tk=onbedbtn @-4.5,4
        fanbtn: SR !BC !tk=onfanbtn @-3,4
        next: SR BC tk=play @10,-4
        waterlayer: SR ~0 BC @-5,1.5
        dirt: SR !BC @-2,1.5
        spraybtn: ^bg1 SR BC tk=onspraybtn @-6,-4
        clothbtn: ^bg1 SR BC tk=onclothbtn @-10,-2.5
        spray: ^bg1 SR Dr CS @10,-1
        duster: ^bg1 SR Dr CS @10,-2.5
        brokenmirror: ^bg1 SR Dr !BC CS @2,2
        collider: ^bg1 SR !BC @5.5,2
        newmirror1: ^bg1 SR Dr CS bg1=bg1 @-10,3
        collider1: ^bg1 SR !BC @1.35,-0.31
        hammerbtn: ^bg2 SR BC tk=onhammerbtn @-6,-4
        screwbtn: ^bg2 SR BC tk=onscrewbtn @-10,-3.5
        hammer1: ^bg2 SR Dr !An CS @-10,-3
        brokenbed: ^bg2 SR BC @-1.64,-0.61
        brokenbed1: ^bg2 SR BC @3.3,-0.7
        bed: ^bg2 SR !BC @0,-0.58
        newbed: ^bg2 SR Dr CS @0.01,-10
        halffront: ^bg2 !SR; uper: ^bg2 SR; topnail: ^bg2 !SR; uper1: ^bg2 SR; topnail1: ^bg2 !SR; newbedd: ^bg2 SR
        nail: ^bg2 SR Dr CS @10,2
        nail1: ^bg2 SR Dr CS @10,3.5
        nailalpha: ^bg2 SR ~0 !BC @3.6,0.5
        nail1alpha: ^bg2 SR ~0 !BC @-3.5,0.5
        background1: ^bg2
        screwdriver: ^background1 SR Dr @10,-3.7
        screwcollider: ^screwdriver BC CS bg2=bg2 @0,1.5
        plierbtn: ^bg3 SR BC tk=onplierbtn @-6,-4
        plas11: ^bg3 SR Dr !An CS rectangle=rectangle @-10,-1.92
        fan: ^bg3 SR BC @2,2
        redwir: ^bg3 SR; bluewir: ^bg3 SR; greenwir: ^bg3 SR
        rectangle: ^bg3 off
        bluecollide1: ^rectangle SR Dr CS bg3=bg3 @-5,-1; redcollide1: ^rectangle SR Dr CS bg3=bg3 @-5,-2.5; greencollide1: ^rectangle SR Dr CS bg3=bg3 @-5,-4
        blue11: ^rectangle SR BC @5,-1; red11: ^rectangle SR BC @5,-2.5; green22: ^rectangle SR BC @5,-4
        blue2: ^rectangle SR; red2: ^rectangle SR; green1: ^rectangle SR; blue: ^rectangle !SR; red: ^rectangle !SR; green: ^rectangle !SR";

    [Fact]
    public void BedroomPlaysThroughToTheEnd()
    {
        // The returned room is kept for its name indexer, which the bed step uses to reach
        // newbedd's sprite.
        var scene = Room("Bedroomscene", Scene);

        // Cupboard: spray the water layer, dust the dirt off, swap the broken mirror for a new one.
        Tap("brokencupboardbtn");
        Tap("spraybtn");
        // The wait after a tool button is tapped lets the tool's setup finish before it is
        // dragged; clothbtn is read at x -4.01 only after such a wait.
        Host.RunSeconds(1.1f);
        // Five sprays clear the water layer: its collider goes off and the dirt's comes on, which
        // opens the dusting step.
        for (int i = 0; i < 5; i++) Drag("spray", "waterlayer");
        Host.RunSeconds(1.1f);
        Assert.True(Get<BoxCollider>("dirt").enabled);
        Assert.False(Get<BoxCollider>("waterlayer").enabled);
        Assert.Equal(-4.01f, Find("clothbtn").transform.position.x);
        Tap("clothbtn");
        Host.RunSeconds(1.1f);
        for (int i = 0; i < 6; i++) Drag("duster", "dirt");
        // A single frame after the sixth dusting is enough for the duster to lose its Drag and for
        // the mirror and its slot to become hittable.
        Host.Frame();
        Assert.True(Get<BoxCollider>("brokenmirror").enabled && Get<BoxCollider>("collider").enabled);
        Assert.Null(Get<Drag>("duster"));
        Drag("brokenmirror", "collider");
        Host.RunSeconds(2.1f);
        Assert.True(Get<BoxCollider>("collider1").enabled);
        Drag("newmirror1", "collider1");
        Host.RunSeconds(1.6f);
        // The cupboard button taking newcb's sprite is what marks this panel finished.
        Assert.Same(Get<SpriteRenderer>("newcb").sprite, Get<SpriteRenderer>("brokencupboardbtn").sprite);
        PanelDone("bg1", "brokenbedbtn");

        // Bed: hammer both broken halves, lay the new bed, place both nails and screw them in.
        Tap("brokenbedbtn");
        Tap("hammerbtn");
        Host.RunSeconds(1.1f);
        Drag("hammer1", "brokenbed");
        Host.RunSeconds(4.1f);
        // The hammer keeps its Drag after the first half, so the same tool is reused on
        // brokenbed1.
        Assert.NotNull(Get<Drag>("hammer1"));
        Drag("hammer1", "brokenbed1");
        Host.RunSeconds(6.2f);
        // Both halves hit give hammerctr 2, and only then does the bed's collider come on for the
        // new bed.
        Assert.Equal(2, GameManager.Instance.hammerctr);
        Assert.True(Get<BoxCollider>("bed").enabled);
        Drag("newbed", "bed");
        Host.RunSeconds(2.3f);
        Assert.True(Get<BoxCollider>("nailalpha").enabled && Get<BoxCollider>("nail1alpha").enabled);
        Drag("nail", "nailalpha");
        Host.RunSeconds(2.1f);
        Drag("nail1", "nail1alpha");
        Host.RunSeconds(2.1f);
        Assert.Equal(-4.1f, Find("screwbtn").transform.position.x);
        Tap("screwbtn");
        Host.RunSeconds(1.1f);
        // The third argument names screwcollider, the screwdriver's child that carries the box
        // collider, as the part that touches the nail.
        Drag("screwdriver", "nailalpha", "screwcollider");
        Host.RunSeconds(4.6f);
        // topnail showing is the sign that the first nail is screwed in before the second is
        // tried.
        Assert.True(Get<SpriteRenderer>("topnail").enabled);
        Drag("screwdriver", "nail1alpha", "screwcollider");
        Host.RunSeconds(5.1f);
        // Two screwed nails give nailctr 2; the bed button then takes newbedd's sprite.
        Assert.Equal(2, GameManager.Instance.nailctr);
        Assert.Same(scene["newbedd"].GetComponent<SpriteRenderer>().sprite, Get<SpriteRenderer>("brokenbedbtn").sprite);
        PanelDone("bg2", "fanbtn");

        // Fan: the pliers open it, then the three wires.
        Tap("fanbtn");
        Tap("plierbtn");
        Host.RunSeconds(1.1f);
        Drag("plas11", "fan");
        Host.RunSeconds(2.3f);
        // The pliers on the fan bring up the wire rectangle, whose three drags follow.
        Assert.NotNull(Find("rectangle"));
        Drag("bluecollide1", "blue11");
        Drag("redcollide1", "red11");
        Drag("greencollide1", "green22");
        Host.RunSeconds(2.1f);
        Assert.Null(Find("bg3"));
        // Once the wires are joined, bg3 is gone and all three loose wire sprites are hidden.
        Assert.False(Get<SpriteRenderer>("bluewire").enabled || Get<SpriteRenderer>("redwire").enabled || Get<SpriteRenderer>("greenwire").enabled);
        Assert.Equal(3.81f, Find("next").transform.position.x);

        // Leaving through next must write Level3Lock as 1.
        Finishes("next", "Level3Lock", 1);
    }
}
