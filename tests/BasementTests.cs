/*
 * Plays level 5's three repair panels in order on a scene built from Stage text: the fixed layout
 * plus the stair, nail and repair objects that Numbered generates. Each phase taps a button, runs
 * enough seconds of frames for the scripts' tweens and coroutines to finish, and drags tools onto
 * targets. It checks positions, colliders and animator states along the way, then hands the panel
 * and the next panel's button to PanelDone. The stitch events that the clips would send are sent
 * by hand with SendMessage. The run ends with checks on the closing state and passes next, the
 * Level4Lock key and 1 to Finishes.
 */
using UnityEngine;
using Xunit;

public class BasementTests : World
{
    // Level 5. The sofa, cupboard and stairs panels (bg1, bg2, bg3) start closed; the dirt stays in
    // the room, as Update reads it every frame. The stitch clips send onstitch1 and onstitch2 to
    // GameObject1 and GameObject2, which carry a Basementscene for them.
    const string Scene = @"
        bg1: off; bg2: off; bg3: off
        Basementscene: Basementscene bg1=bg1 bg2=bg2 bg3=bg3
        hand: SR; dirtcb: SR; crackcb: SR; crack1cb: SR
        rubsound: AS; slide: AS; hammersound: AS; TaskSound: AS; TaskP1: PS; TaskP12: PS
        sofabtn: SR BC tk=onsofabtn @-6,4.3
        cupbordbtn: SR !BC !tk=oncbbtn @-4.5,4.3
        stairbtn: SR !BC !tk=onstairbtn @-3,4.3
        next: SR BC tk=play @10,-4.3
        dirt: SR BC @-5,3
        springbroken1: ^bg1 SR BC @10,0
        springbroken: ^bg1 SR Dr CS popup=popup @-10,2
        popup: ^bg1 SR
        GameObject1: ^bg1 SR !BC !An Basementscene @-4,-2
        GameObject2: ^bg1 SR !BC !An Basementscene bg1=bg1 @4,-2
        needlecollide: ^bg1 SR Dr CS @-10,-3.5
        needle: ^bg1 !SR; needle_thread: ^bg1 SR; needle_threadcollide: ^bg1 SR; needle1: ^bg1 !SR; needle_thread1: ^bg1 SR
        hole: ^bg1 SR; hole1: ^bg1 SR; spring1: ^bg1 SR; spring2: ^bg1 SR; spring3: ^bg1 SR; spring4: ^bg1 SR
        clothbtn: ^bg2 SR BC tk=onclothbtn @-6,-4.3
        cloth: ^bg2 SR Dr CS @10,-3
        glass layer: ^bg2 SR !BC @0.68,-0.38
        liftdoor: ^bg2 SR Dr CS @10,-0.38
        gluebtn: ^bg2 SR BC tk=ongluebtn @-10,-2.4
        glue: ^bg2 SR Dr !An CS @10,2
        gluelayer: ^bg2 !SR !BC @-2,2
        gluelayer1: ^bg2 !SR !BC @-4,2
        newglass: ^bg2 SR Dr CS bg2=bg2 @10,0.6
        newcollider: ^bg2 SR !BC @0.81,0.61
        hammerbtn: ^bg3 SR BC tk=onhammerbtn @-6,-4.3
        hammer: ^bg3 SR Dr !An CS bg3=bg3 @-10,-3.5
        stairs: ^bg3 SR BC @0.6,0.3
        drop: ^bg3 SR";

    static string Numbered()
    {
        var text = "";
        for (int i = 1; i <= 4; i++)
        {
            // For i 1 to 4, the slots step 1.5 right from x -6 to -1.5. The loose pieces all sit
            // at x 20, stepping 1.3 down in y from about 4. A stair piece and the nail piece with
            // the same i share that y.
            string x = (-7.5f + 1.5f * i).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string y = (5.3f - 1.3f * i).ToString(System.Globalization.CultureInfo.InvariantCulture);
            text += "\nstair" + i + ": ^bg3 SR !BC @" + x + ",2.5; stair" + i + "c: ^bg3 SR Dr CS @20," + y
                + "\nnail" + i + ": ^bg3 SR !BC @" + x + ",-2; nail" + i + "c: ^bg3 SR Dr CS @20," + y;
        }
        // repair1 to repair11 carry only a sprite renderer; the test later reads repair11's
        // enabled flag.
        for (int i = 1; i <= 11; i++) text += "\nrepair" + i + ": SR";
        return text;
    }

    [Fact]
    public void BasementPlaysThroughToTheEnd()
    {
        Room("Basementscene", Scene + Numbered());

        // Sofa: the button's coroutine brings the springs, then the spring and both stitches.
        Tap("sofabtn");
        Host.RunSeconds(3.1f);
        Assert.Equal(-0.7f, Find("springbroken").transform.position.x);
        Drag("springbroken", "springbroken1");
        Host.RunSeconds(3.1f);
        // Find gives null for an object that is inactive or destroyed, so either outcome passes.
        Assert.Null(Find("popup"));
        Assert.True(Get<BoxCollider>("GameObject1").enabled);
        Drag("needlecollide", "GameObject1");
        Assert.True(Get<Animator>("GameObject1").enabled);
        Find("GameObject1").SendMessage("onstitch1");
        Assert.True(Get<BoxCollider>("GameObject2").enabled && Get<BoxCollider>("needlecollide").enabled);
        Drag("needlecollide", "GameObject2");
        Find("GameObject2").SendMessage("onstitch2");
        PanelDone("bg1", "cupbordbtn");

        // Cupboard: wipe the dirt, lift the door out, glue twice, fit the new glass.
        Tap("cupbordbtn");
        Tap("clothbtn");
        Host.RunSeconds(1.1f);
        for (int i = 0; i < 6; i++) Drag("cloth", "dirt");
        Host.RunSeconds(1.1f);
        Assert.True(Get<BoxCollider>("glass layer").enabled);
        Assert.Equal(3.24f, Find("liftdoor").transform.position.x);
        Drag("liftdoor", "glass layer");
        Host.RunSeconds(4.1f);
        Assert.True(Get<BoxCollider>("gluelayer").enabled);
        Tap("gluebtn");
        Host.RunSeconds(1.1f);
        Drag("glue", "gluelayer");
        Assert.Equal("glue", Get<Animator>("glue").state);
        Host.RunSeconds(2.1f);
        Drag("glue", "gluelayer1");
        Host.RunSeconds(3.1f);
        Assert.True(Get<BoxCollider>("newcollider").enabled);
        Drag("newglass", "newcollider");
        Host.RunSeconds(1.1f);
        PanelDone("bg2", "stairbtn");

        // Stairs: hammer the old stairs, fit four stair pieces and four nails, hammer the nails in.
        Tap("stairbtn");
        Tap("hammerbtn");
        Host.RunSeconds(1.1f);
        Drag("hammer", "stairs");
        Host.RunSeconds(4.6f);
        for (int i = 1; i <= 4; i++) Drag("stair" + i + "c", "stair" + i);
        Host.RunSeconds(2.1f);
        for (int i = 1; i <= 4; i++) Drag("nail" + i + "c", "nail" + i);
        Host.RunSeconds(2.1f);
        // The hammer keeps its Drag after the stairs step. It is then dragged to each nail in
        // turn, with 2.6 s of frames after each.
        Assert.NotNull(Get<Drag>("hammer"));
        for (int i = 1; i <= 4; i++)
        {
            Drag("hammer", "nail" + i);
            Host.RunSeconds(2.6f);
        }
        Host.RunSeconds(1f);
        Assert.Null(Find("bg3"));
        Assert.Contains("TsAdsManager.ShowUnityAd", Host.Log);
        Assert.False(Get<SpriteRenderer>("repair11").enabled);
        Assert.Equal(3.81f, Find("next").transform.position.x);

        Finishes("next", "Level4Lock", 1);
    }
}
