/*
 * Gives the host a builder for each menu scene. Register maps levels 0, 1 and 2 to MainMenu,
 * LevelSelect and Loading, and each builder passes Stage a description that starts with the shared
 * camera line. In MainMenu, tk buttons that name no target send to Main. LevelSelect wires its
 * five room buttons to Selectionscene.LoadingScene by hand after the build.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menus' scenes as the host builds them: 0 main menu, 1 level select, 2 loading. The rooms
/// (levels 3 to 7) are built by their tests.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The MainCamera tag lets Camera.main find this camera, and the closing ';' ends this object
    /// before the scene's own lines begin.
    /// </summary>
    public const string MainCamera = "Main Camera: Camera @0,0,-10 #MainCamera;";

    public static void Register()
    {
        Host.RegisterLevel(0, MainMenu);
        Host.RegisterLevel(1, LevelSelect);
        Host.RegisterLevel(2, Loading);
    }

    public static void MainMenu()
    {
        Stage.Build(MainCamera + @"
            music: AS
            title: SR @0,6
            Main: Main bgsound=music
            play: SR BC ButtonEffect tk=play @0,-1.5
            rate_us: SR BC tk=rateus @-4,-3
            more: SR BC tk=more @4,-3
            ExitDialog: ExitDialog SR @10,0
            yes: ^ExitDialog SR BC tk=BtnYes>ExitDialog @-2,1.5
            no: ^ExitDialog SR BC tk=BtnNo>ExitDialog @0,1.5
            rate: ^ExitDialog SR BC tk=BtnRate>ExitDialog @2,1.5", "Main");
    }

    /// <summary>Room buttons "Button" to "Button (4)" load rooms 1 to 5 through LoadingScene.</summary>
    public static void LevelSelect()
    {
        var made = Stage.Build(MainCamera + @"
            clicksound: AS
            diarybg: SR
            Button: Button BC SR @-5,2
            Button (1): Button BC SR @-2.5,2
            Button (2): Button BC SR @0,2
            Button (3): Button BC SR @2.5,2
            Button (4): Button BC SR @5,2
            done: !SR @-5,0.5
            done (1): !SR @-2.5,0.5
            done (2): !SR @0,0.5
            done (3): !SR @2.5,0.5
            done (4): !SR @5,0.5
            lock1Image: SR @-2.5,-1
            lock2Image: SR @0,-1
            lock3Image: SR @2.5,-1
            lock4Image: SR @5,-1
            Selectionscene: Selectionscene Lock1='Button (1)' Lock2='Button (2)' Lock3='Button (3)' Lock4='Button (4)' lock1Image=lock1Image lock2Image=lock2Image lock3Image=lock3Image lock4Image=lock4Image");
        var selection = made["Selectionscene"].GetComponent<Selectionscene>();
        for (int i = 0; i < 5; i++)
        {
            // A fresh local each pass, because a lambda that captured i itself would read the
            // loop's end value, 5, for every button.
            int room = i + 1;
            // i 0 picks "Button" and i 2 picks "Button (2)", which loads room 3.
            made[i == 0 ? "Button" : "Button (" + i + ")"].GetComponent<Button>().onClick.AddListener(() => selection.LoadingScene(room));
        }
    }

    public static void Loading()
    {
        Stage.Build(MainCamera + @"
            LoadingScene: LoadingScene
            front-bar: SR *0,1");
    }
}
