using UnityEngine;
using Xunit;

public class BathroomTests : World
{
    // Level 3. The sink, tub and roof panels (bg1, bg2, bg3) start closed. The drill's clip sends
    // animmid and animend, so the drill carries a Bathroomscene too.
    const string Scene = @"
        bg1: off; bg2: off; bg3: off
        Bathroomscene: Bathroomscene bg1=bg1 bg2=bg2 bg3=bg3
        swipe: Swipe
        hand: SR; handb: SR; handb1: SR; handb2: !SR; sinkcrack: SR; tubcrack: SR; tubcrack1: SR
        spraysound: AS; drillsound: AS; btnsound: AS; btnsound11: AS; TaskSound: AS; germsound: AS; slide: AS; clicksound: AS
        TaskP1: PS; TaskP12: PS; Gud: PS; spraypart: PS; spraypart1: PS; Flare: PS; Flare1: PS; Flare2: PS
        sinkbtn: SR BC tk=onsinkbtn @-6,4
        tubbtn: SR !BC !tk=ontubbtn @-4.5,4
        roofbtn: SR !BC !tk=onroofbtn @-3,4
        next: SR BC tk=play>Bathroomscene @10,-2
        spray: SR Dr @-6,-1.5
        spraycollide: ^spray BC CS @1.5,0
        rust: SR BC @-6,2
        lid: SR !BC @0,0 *2,2
        screw driver: SR Dr CS @10,0
        topview: ^bg1 !SR; rotateindicator: ^bg1 !SR; bucket: ^bg1 SR @-10,-3
        backlayer: ^bg1 SR BC CS @5,2.5
        cleaner: ^bg1 SR Dr @-10,1.5
        lid1: ^cleaner BC CS bg1=bg1 @0,-1.5
        germ1: ^bg1 SR BC #germ @-1,-2.5; germ2: ^bg1 SR BC #germ @1,-2.5; germ3: ^bg1 SR BC #germ @3,-2.5; germ4: ^bg1 SR BC #germ @5,-2.5
        drill: ^bg2 SR !An BC Dr CS Bathroomscene bg1=bg1 bg2=bg2 bg3=bg3 @-6,-2
        broken: ^bg2 SR BC @2,1; broken1: ^bg2 SR
        repaircement: ^bg2 SR Dr CS @-10,-3
        repaircement1: ^bg2 SR Dr CS bg2=bg2 @-10,-4.3
        plas: ^bg3 SR Dr !An CS rectangle=rectangle @-6,-3
        unit: ^bg3 SR BC @0,2.5
        redwire: ^bg3 SR; bluewire: ^bg3 SR; greenwire: ^bg3 SR
        bulbbroken: ^bg3 SR BC !tk=OnMouseDown>Bathroomscene @3,3
        greenlight: ^bg3 SR; broken1b: ^bg3 SR; greenlight1: ^bg3 !SR
        rectangle: ^bg3 off
        bluecollide: ^rectangle SR Dr CS @-5,-1; redcollide: ^rectangle SR Dr CS @-5,-2.5; greencollide: ^rectangle SR Dr CS @-5,-4
        blue1: ^rectangle SR BC @5,-1; red1: ^rectangle SR BC @5,-2.5; green2: ^rectangle SR BC @5,-4
        blue2: ^rectangle SR; red2: ^rectangle SR; green1: ^rectangle SR; blue: ^rectangle !SR; red: ^rectangle !SR; green: ^rectangle !SR";

    static string Garbage()
    {
        var pieces = "";
        for (int i = 1; i <= 13; i++)
            pieces += "\ngarbage" + i + ": ^bg1 SR !BC Dr #garbage @" + (-7.7f + 1.1f * i).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",-4.2";
        return pieces;
    }

    [Fact]
    public void BathroomPlaysThroughToTheEnd()
    {
        Room("Bathroomscene", Scene + Garbage());

        // Sink: spray the rust away, screw the lid off and swipe it open.
        Tap("sinkbtn");
        Assert.NotNull(Find("bg1"));
        for (int i = 0; i < 6; i++) Drag("spray", "rust", "spraycollide");
        Host.RunSeconds(1.1f);
        Assert.False(Get<BoxCollider>("rust").enabled || Get<BoxCollider>("spray").enabled);
        Assert.Null(Get<Drag>("spray"));
        Assert.Equal(3.1f, Find("screw driver").transform.position.x);
        Drag("screw driver", "lid");
        Assert.True(GameManager.Instance.turn3 && Get<SpriteRenderer>("topview").enabled);
        Host.PointAt(new Vector3(-0.6f, 0f));
        Host.SetButton(true);
        Host.Frame();
        Host.PointAt(new Vector3(0.6f, 0f));
        Host.RunFrames(3);
        Host.SetButton(false);
        Host.RunSeconds(1.1f);
        Assert.False(GameManager.Instance.turn3);
        Assert.Equal(4.99f, Find("lid").transform.position.x);
        Assert.True(Get<BoxCollider>("garbage13").enabled);

        // Nine pieces of garbage into the bucket bring the cleaner; four germs close the sink.
        for (int i = 1; i <= 9; i++)
        {
            Drag("garbage" + i, "backlayer");
            Host.RunSeconds(2.5f);
        }
        Assert.Equal(9, GameManager.Instance.garbagectr);
        Host.RunSeconds(2f);
        Assert.Equal(-3.94f, Find("cleaner").transform.position.x);
        for (int i = 1; i <= 4; i++) Drag("cleaner", "germ" + i, "lid1");
        Host.RunSeconds(2.1f);
        PanelDone("bg1", "tubbtn");

        // Tub: the drill on the crack, its clip's events, then both cement pieces.
        Tap("tubbtn");
        Drag("drill", "broken");
        // The press also sends OnMouseDown to the drill's Bathroomscene, whose bulb handler stops on
        // the bulb it can't find while the roof panel is closed, as in the engine.
        Assert.IsType<System.NullReferenceException>(Assert.Single(Host.Exceptions));
        Host.Exceptions.Clear();
        Assert.True(Get<Animator>("drill").enabled && Get<AudioSource>("drillsound").isPlaying);
        Find("drill").SendMessage("animmid");
        Find("drill").SendMessage("animend");
        Host.RunSeconds(3.1f);
        Assert.True(Get<BoxCollider>("broken").enabled);
        Assert.Equal(1.86f, Find("repaircement").transform.position.x);
        Drag("repaircement", "broken");
        Host.RunSeconds(2.1f);
        Drag("repaircement1", "broken");
        Host.RunSeconds(1.1f);
        PanelDone("bg2", "roofbtn");

        // Roof: the pliers on the unit, the three wires, then the bulb.
        Tap("roofbtn");
        Drag("plas", "unit");
        Host.RunSeconds(1.3f);
        Assert.Equal(Find("plas").transform, Find("redwire").transform.parent);
        Assert.NotNull(Find("rectangle"));
        Drag("bluecollide", "blue1");
        Drag("redcollide", "red1");
        Drag("greencollide", "green2");
        Host.RunSeconds(1.1f);
        Assert.Null(Find("rectangle"));
        Assert.True(Get<tk2dButton>("bulbbroken").enabled);
        Tap("bulbbroken");
        Host.RunSeconds(2.1f);
        Assert.Null(Find("bg3"));
        Assert.Equal(3.81f, Find("next").transform.position.x);

        Finishes("next", "Level2Lock", 1);
    }
}
