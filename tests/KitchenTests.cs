using UnityEngine;
using Xunit;

public class KitchenTests : World
{
    // Level 6. The fridge panel (bg1) holds the fan and rod spots; the fan, rod and table panels
    // start closed. The mirror's dirt and the fridge's ice stay in the room, as Update reads them
    // every frame. The saw is a child of sawobj, which the saw steps move.
    const string Scene = @"
        bg1: off; fanbg: off; rodbg: off; tablebg: off
        Kitchenscene: Kitchenscene bg1=bg1 fanbg=fanbg rodbg=rodbg tablebg=tablebg
        hand: SR !An; hand1: SR; hand2: SR An; brokenfan: SR; new: SR; newrod: !SR
        fridgeice1: SR; fridgeice2: SR; fridgeice3: SR; fridgeice4: SR
        rubsound: AS; slide: AS; steamsound: AS; sawsound: AS; hammersound: AS; TaskSound: AS
        steampart: PS; TaskP1: PS; TaskP12: PS
        clothbtn: SR BC tk=onclothbtn @-6,-4.3
        fridgebtn: SR !BC !tk=onfridgebtn @-4.5,4.3
        tablebtn: SR !BC !tk=ontablebtn @-3,4.3
        next: SR BC tk=play @10,-4.3
        dirt: SR BC @-5,2.5
        cloth1: SR Dr CS @10,-3
        brokenmirror: SR Dr !BC CS @-2,2.5
        brokencollider: SR !BC @5,3
        newmirror: SR Dr CS @10,1
        dryerbtn: ^bg1 SR BC tk=ondryerbtn @-3,-4.3
        icecollide: ^bg1 SR !BC @-3,1.5
        fridgedryer: ^bg1 SR Dr @10,-1.5
        dryercollide: ^fridgedryer BC CS @0,1.5
        fanbtn: ^bg1 SR BC !tk=onfanbtn @0,4.3
        rodbtn: ^bg1 SR BC !tk=onrodbtn @1.5,4.3
        ice: ^bg1 SR
        fanfront1: ^fanbg SR Dr CS fanbg=fanbg @5,2.5
        fancollide: ^fanbg SR BC @2.54,-0.15
        fanpart1: ^fanbg SR Dr !BC CS @0,2.5
        fanpart1collide: ^fanbg SR !BC @-6.14,-0.23
        newfanpart: ^fanbg SR Dr CS @-10,0
        fancollide1: ^fanbg SR !BC @0,0
        center: ^rodbg SR Dr CS rodbg=rodbg @10,-0.53
        rodcollide: ^rodbg SR BC @0.82,-0.53
        sawbtn: ^tablebg SR BC tk=onsawbtn @-6,-3.5
        sawobj: ^tablebg @10,0
        saw: ^sawobj SR Dr CS @1.09,-1.13
        broken1: ^tablebg SR BC @1,-1
        broken2: ^tablebg SR !BC @-1.5,-1
        newleg1: ^tablebg SR Dr CS @-10,-1.52
        newleg2: ^tablebg SR Dr CS @-10,-1.52
        collide1: ^tablebg SR !BC @1.2,-1.8
        collide2: ^tablebg SR !BC @-1.26,-1.71
        tabnail1: ^tablebg SR Dr CS @10,-1.31
        tabnail2: ^tablebg SR Dr CS @10,-1.31
        tabcol1: ^tablebg SR ~0 !BC @1.61,0.5
        tabcol2: ^tablebg SR ~0 !BC @-0.5,0.5
        hammertab: ^tablebg SR Dr !An CS tablebg=tablebg @10,-2.19
        fnail1: ^tablebg !SR; fnail2: ^tablebg !SR";

    [Fact]
    public void KitchenPlaysThroughToTheEnd()
    {
        Room("Kitchenscene", Scene);

        // Mirror: wipe the dirt, take the broken mirror out, put the new one in.
        Tap("clothbtn");
        Host.RunSeconds(1.1f);
        for (int i = 0; i < 6; i++) Drag("cloth1", "dirt");
        Host.Frame();
        Assert.True(Get<BoxCollider>("brokenmirror").enabled && Get<BoxCollider>("brokencollider").enabled);
        Assert.True(Get<Animator>("hand").enabled);
        Drag("brokenmirror", "brokencollider");
        Host.RunSeconds(2.1f);
        Assert.True(Get<BoxCollider>("dirt").enabled);
        Drag("newmirror", "dirt");
        Host.RunSeconds(1.1f);
        Assert.True(Get<tk2dButton>("fridgebtn").enabled && Get<BoxCollider>("fridgebtn").enabled);

        // Fridge: the dryer melts the ice.
        Tap("fridgebtn");
        Tap("dryerbtn");
        Host.RunSeconds(1.1f);
        for (int i = 0; i < 6; i++) Drag("fridgedryer", "icecollide", "dryercollide");
        Host.Frame();
        Assert.Null(Get<Drag>("fridgedryer"));
        Assert.True(Get<tk2dButton>("fanbtn").enabled);

        // Fan: front off, broken part out, new part in, front back on.
        Tap("fanbtn");
        Drag("fanfront1", "fancollide");
        Host.RunSeconds(1.1f);
        Drag("fanpart1", "fanpart1collide");
        Host.RunSeconds(2.1f);
        Drag("newfanpart", "fancollide1");
        Host.RunSeconds(1.1f);
        Assert.NotNull(Get<Drag>("fanfront1"));
        Drag("fanfront1", "fancollide1");
        Host.RunSeconds(1.6f);
        Assert.Null(Find("fanbg"));
        Assert.Same(Get<SpriteRenderer>("new").sprite, Get<SpriteRenderer>("brokenfan").sprite);
        Assert.True(Get<tk2dButton>("rodbtn").enabled);

        // Rod: the centre onto the rod starts Kitchenscene.bgoff, which closes the fridge.
        Tap("rodbtn");
        Host.RunSeconds(1.3f);
        Drag("center", "rodcollide");
        Host.RunSeconds(1.6f);
        Assert.Null(Find("rodbg"));
        Assert.True(Get<SpriteRenderer>("newrod").enabled);
        Assert.NotNull(Find("bg1"));
        Host.RunSeconds(1.5f);
        PanelDone("bg1", "tablebtn");

        // Table: saw off both broken legs, fit two new legs, two nails, hammer both in.
        Tap("tablebtn");
        Tap("sawbtn");
        Host.RunSeconds(1.1f);
        Drag("saw", "broken1");
        Host.RunSeconds(5.1f);
        Assert.Equal(1, GameManager.Instance.sawctr);
        Assert.True(Get<BoxCollider>("broken2").enabled && Get<BoxCollider>("saw").enabled);
        Drag("saw", "broken2");
        Host.RunSeconds(5.1f);
        Assert.True(Get<BoxCollider>("collide1").enabled);
        Drag("newleg1", "collide1");
        Host.RunSeconds(1.1f);
        Drag("newleg2", "collide2");
        Host.RunSeconds(2.1f);
        Drag("tabnail1", "tabcol1");
        Host.RunSeconds(1.1f);
        Drag("tabnail2", "tabcol2");
        Host.RunSeconds(1.1f);
        Drag("hammertab", "tabcol1");
        Host.RunSeconds(5.1f);
        Assert.True(Get<SpriteRenderer>("fnail1").enabled && Get<BoxCollider>("tabcol2").enabled);
        Drag("hammertab", "tabcol2");
        Host.RunSeconds(6.1f);
        Assert.Null(Find("tablebg"));
        Assert.Equal(3.81f, Find("next").transform.position.x);

        Finishes("next", "Level5Lock", 1);
    }
}
