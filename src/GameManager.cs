using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour, so its fields survive scene loads but reset when the app
/// restarts; nothing here writes to PlayerPrefs.
/// </summary>
public class GameManager {

	#region singleton
    /// <summary>
    /// Built on first access through Instance and shared by every scene.
    /// </summary>
    private static GameManager instance;    
    #endregion

    /// <summary>
    /// This Boolean holds the first time open of game
    /// </summary>
    public bool b_FirstTimeGame;

    /// <summary>
    /// This will hold if It is first attempt
    /// </summary>
    public bool b_IsFirstTime;

    public bool b_ratingDialogShown;


    #region Variables for Dirt
    /// <summary>
    /// Dirts for Cloth game.
    /// </summary>
    public bool b_OneDirtDone, b_TwoDirtDone, b_ThreeDirtDone, b_FourDirtDone, b_FiveDirtDone, b_SixDirtDone, b_DirstCompleted;
    #endregion

    #region Varaibles for Tyre
    /// <summary>
    /// Variable for Tyre
    /// </summary>
    public bool b_SecondTyreDone, b_ThirdTyreDone, b_FirstTyreDone, b_AllTyreDone;
    #endregion

    #region Variables For Soap.
    public bool b_SoapFirstPos, b_SoapCompleted, b_SoapUpdateStopper;
    #endregion

    #region Variables For Wash.
    public bool b_WaterShowerDone, b_WaterShowerFirst, b_WaterCompleted;
    #endregion

    #region Variables For Towel.
    public bool b_TowelDone, b_TowelCompleted;
    #endregion

    #region Variables for Shining.
    public bool b_ShinerDone, b_ShinerCompleted;
    #endregion

    #region Variables for CarRepair
    public bool b_CrackFirstDone, b_CrackSecondDone, b_AllCrackDone;
    #endregion

    /// <summary>
    /// For Exit Dialog
    /// </summary>
    public bool b_ExitDialogEnable;

    /// <summary>
    /// Variable for Enable Main Button.
    /// </summary>
    public bool b_BtnEnabled;

    /// <summary>
    /// The i_ selected sticker.
    /// </summary>
    public int i_SelectedSticker, i_SelectedAddon, i_SelectedLight, i_SelectedSmiley,i_SelectedBg;

    /// <summary>
    /// the position for bg dress
    /// </summary>
    public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY;

    /// <summary>
    /// Dummy value.
    /// </summary>
    public float f_SoapDummyValue, f_ShowerDummyValue;
   
    public bool isCarrotEnabled;
    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    /// <summary>
    /// Defines the number of truck.
    /// </summary>
    public int i_TruckNo = 1;
    /// <summary>
    /// Define the number of Color Truck.
    /// </summary>
    public int i_TruckColorNo = 3;
    /// <summary>
    /// Varialbe for car game
    /// </summary>
    public int i_SelectedCar = 1,i_SelectedColor = 1, i_SelectedTyre = 1;
    /// <summary>
    /// This will hold the name of dialog object.
    /// </summary>
    public string s_DialogObjectName = "";
    /// <summary>
    /// Hand Object.
    /// </summary>
    public GameObject HandObject;

    /// <summary>
    /// Index set on the level-selection screen before scene 2 loads, for that scene to read.
    /// </summary>
    public int SelectionJ;

    /// <summary>
    /// Kitchen "done" latches: flag for the mirror dirt, flag1 for the fridge ice, so each
    /// completion block in Update runs once.
    /// </summary>
    public bool flag,flag1;
    
    #region BedRoomAndKitchenScene
    /// <summary>
    /// Counters the room scripts reset in Start; Kitchenscene resets only sawctr, so the others
    /// carry over between visits.
    /// </summary>
    public int garbagectr,wirectr,hammerctr,nailctr,stitchctr,gluectr,hammerctr1,sawctr;
    #endregion
    public bool turn1,turn2,turn3;

    #region LivingRoomScene
    /// <summary>
    /// Livingroom resets pianoctr and cellctr on start; germctr keeps its value.
    /// </summary>
    public int pianoctr,cellctr,germctr;
    #endregion
    /// <summary>
    /// Default constructor.
    /// </summary>
    private GameManager()
	{ 
        
	}

    /// <summary>
    /// Lazy, single-threaded creation, which is enough because Unity scripts call it on the main
    /// thread.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
    
}
