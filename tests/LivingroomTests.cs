using UnityEngine;
using Xunit;

public class LivingroomTests : World
{
    // Level 7. The piano, TV and aquarium panels start closed. The glue clips send their events to
    // gluel and glueaq, which carry a Livingroom for them. The remote's lid, cells and cell slot sit
    // on its back, which slides in; its front holds the power button.
    const string Scene = @"
        pianobg: off; tvbg: off; aqbg: off
        Livingroom: Livingroom pianobg=pianobg tvbg=tvbg aqbg=aqbg
        hand: SR; hand1: SR; hand2: SR; hand3: !SR; working1: !SR
        slide: AS; btnsound: AS; watersound: AS; TaskSound: AS; TaskP1: PS; TaskP12: PS; waterpart: PS; waterpart1: PS
        pianobtn: SR BC tk=onpianobtn @-6,4.3
        tvbtn: SR !BC !tk=ontvbtn @-4.5,4.3
        aquariumbtn: SR !BC !tk=onaqbtn @-3,4.3
        home: SR BC tk=play @10,-4.3
        rateus: SR BC tk=rateus @10,-3
        replay: SR BC tk=replay @10,-1.7
        broken: ^pianobg SR Dr @-5,0
        broken1: ^pianobg SR Dr @-3,0
        1st: ^pianobg SR Dr CS @10,-0.89
        2nd: ^pianobg SR Dr CS pianobg=pianobg @10,-3
        1stcollider: ^pianobg !SR !BC @-2,2.5
        2ndcollider: ^pianobg !SR !BC @0.5,2.5
        gluebtn: ^tvbg SR BC tk=ongluebtn @-6,-4.3
        gluel: ^tvbg SR Dr !An CS Livingroom pianobg=pianobg tvbg=tvbg aqbg=aqbg @-10,2
        tv: ^tvbg SR BC @0,2
        broken_1: ^tvbg SR; broken_2: ^tvbg SR; working: ^tvbg !SR
        back remote: ^tvbg SR @-12,0
        lidd: ^'back remote' SR Dr @0,-0.8
        damage: ^'back remote' SR Dr !BC CS #damage @-1.5,-3
        damage1: ^'back remote' SR Dr !BC CS #damage @1.5,-3
        cellcollide: ^'back remote' SR !BC @0,2
        new: ^'back remote' SR Dr CS @20,-2.5
        new1: ^'back remote' SR Dr CS backremote='back remote' frontremote='front remote' @20,-2.5
        front remote: ^tvbg SR off @-3.72,0
        power: ^'front remote' SR BC !tk=onpower @0,1
        glueaq: ^aqbg SR Dr !An CS Livingroom pianobg=pianobg tvbg=tvbg aqbg=aqbg @-10,0.67
        cut: ^aqbg SR BC @-2,1
        glue: ^aqbg !SR
        tap: ^aqbg SR BC !tk=ontap @5,3
        bottle: ^aqbg SR !An @10,-2
        aquarium: ^aqbg SR !BC CS aqbg=aqbg @-3,-2.5
        waterbottle: ^aqbg SR; waterbottle1: ^aqbg !SR; water: ^aqbg SR !An; fish: ^aqbg !SR !An; aqcut: ^aqbg SR";

    [Fact]
    public void LivingRoomPlaysThroughToTheEnd()
    {
        Room("Livingroom", Scene);

        // Piano: press both broken keys, then put the 1st and 2nd keys in place. A key held past its
        // one-second slide still ends where it slid, and a second press of it counts for nothing.
        Tap("pianobtn");
        Host.PointAt(Find("broken").transform.position);
        Host.SetButton(true);
        Host.RunSeconds(1.5f);
        Host.SetButton(false);
        Host.Frame();
        Assert.Equal(6.21f, Find("broken").transform.localPosition.x);
        Tap("broken");
        Assert.Equal(1, GameManager.Instance.pianoctr);
        Tap("broken1");
        Assert.Equal(2, GameManager.Instance.pianoctr);
        Host.RunSeconds(2.1f);
        Assert.True(Get<BoxCollider>("1stcollider").enabled && Get<BoxCollider>("2ndcollider").enabled);
        Drag("1st", "1stcollider");
        Host.RunSeconds(1.1f);
        Drag("2nd", "2ndcollider");
        Host.RunSeconds(1.1f);
        PanelDone("pianobg", "tvbtn");

        // TV remote: glue the screen, open the back, swap both cells, close it, power on.
        Tap("tvbtn");
        Tap("gluebtn");
        Host.RunSeconds(1.1f);
        Drag("gluel", "tv");
        Assert.True(Get<Animator>("gluel").enabled);
        Find("gluel").SendMessage("glue1");
        Find("gluel").SendMessage("glue2");
        Host.RunSeconds(2.1f);
        Assert.False(Get<SpriteRenderer>("broken_1").enabled || Get<SpriteRenderer>("broken_2").enabled);
        Assert.Equal(-3.72f, Find("back remote").transform.position.x);
        Tap("lidd");
        Assert.True(Get<BoxCollider>("damage").enabled && Get<BoxCollider>("cellcollide").enabled);
        Drag("damage", "cellcollide");
        Drag("damage1", "cellcollide");
        Host.RunSeconds(1.1f);
        Drag("new", "cellcollide");
        Host.RunSeconds(2.1f);
        Drag("new1", "cellcollide");
        Host.RunSeconds(2.6f);
        Assert.Null(Find("back remote"));
        Assert.True(Get<tk2dButton>("power").enabled);
        Tap("power");
        Host.RunSeconds(1.1f);
        PanelDone("tvbg", "aquariumbtn");

        // Aquarium: glue the crack, press the cut, fill the bottle at the tap and pour it in.
        Tap("aquariumbtn");
        Host.RunSeconds(2.1f);
        Drag("glueaq", "cut");
        Assert.True(Get<Animator>("glueaq").enabled);
        Find("glueaq").SendMessage("onanim");
        Assert.NotNull(Get<Drag>("cut"));
        Tap("cut");
        Assert.True(Get<tk2dButton>("tap").enabled);
        Host.RunSeconds(1.1f);
        Tap("tap");
        Host.RunSeconds(3.1f);
        Assert.NotNull(Get<Drag>("bottle"));
        Drag("bottle", "aquarium");
        Host.RunSeconds(8.1f);
        Assert.Null(Find("aqbg"));
        Assert.Contains("TsAdsManager.ShowChartboost", Host.Log);
        Assert.Equal(3.93f, Find("home").transform.position.x);

        Tap("rateus");
        Assert.Contains("TsAdsManager.RateUs", Host.Log);
        Finishes("home", "Level6Lock", 0);
    }

    [Fact]
    public void ReplayMarksTheRoomDoneAndReturnsToLevelSelect()
    {
        Room("Livingroom", "Livingroom: Livingroom; replay: SR BC tk=replay");
        Tap("replay");
        Assert.Equal(1, PlayerPrefs.GetInt("Level6Lock"));
        Assert.Equal(1, Host.LoadedLevel);
    }
}
