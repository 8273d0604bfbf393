/*
 * Runs the main game controller. Start fetches the server and ad components, sets the keys for
 * encrypted preferences, starts purchasing and ads, loads either the older save format or the
 * encrypted one, and schedules dayUpdate to repeat every daytime seconds. Update runs each frame:
 * it copies the speed-up factor into Time.timeScale, advances the day bar while not paused, and
 * drives cooldowns, merger progress and the secretary system. Server replies come back to
 * UpdateCallBack, which applies the diamond change the server reports and then completes whichever
 * pending flag is set (AlbaCheck, AdvertiseBool, SpeedUpMedi, npcGradeUpOn). State is shared
 * through fields of this partial class, with player progress held in the GameData singleton.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using JsonFx.Json;

using SimpleJSON;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;



public partial class GameManager : Nas.EventHandler, IStoreListener
{
    private const string PAYLOAD = "GbuildingZ";
    /// <summary>
    /// These are static, so the store connection outlives this component, and Start calls
    /// InitializePurchasing only while the controller is still null.
    /// </summary>
    static IStoreController m_StoreController;          // The Unity Purchasing system.
    static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /// <summary>
    /// The getter falls back to the GameData singleton whenever gamedata_ is null, so assigning
    /// null through the setter makes the next read fetch the singleton again.
    /// </summary>
    public GameData gamedata
    {
        get
        {
            if (gamedata_ == null)
            {
                gamedata_ = Singleton<GameData>.Instance;
            }
            return gamedata_;
        }
        set
        {
            gamedata_ = value;
        }
    }

    /// <summary>
    /// LoginCallBackGPGS sets this to the authentication result, and LogoutGPGS clears it.
    /// </summary>
    public bool bLogin
    {
        get;
        set;
    }


    private bool GameQuit = false;
    private bool CompanyLeft = false;
    private bool AddResetRun = false;

    private string sysLanguage;
    private int Language_Option = 0;

    public void InitializeGPGS()
    {
    }

    /// <summary>
    /// Authentication is asynchronous, so bLogin does not change when this returns; it is set later
    /// by LoginCallBackGPGS. Nothing happens if the user is already authenticated.
    /// </summary>
    public void LoginGPGS()
    {
        if (Social.localUser.authenticated == false)
        {
            Social.localUser.Authenticate(LoginCallBackGPGS);
        }
    }

    /// <summary>
    /// Social.Active must be the PlayGamesPlatform when a user is signed in, because the cast below
    /// throws InvalidCastException for any other platform.
    /// </summary>
    public void LogoutGPGS()
    {
        if (Social.localUser.authenticated == true)
        {
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
            bLogin = false;
        }
    }

    public void ClickEvent()
    {


    }


    public void LoginCallBackGPGS(bool result)
    {
        bLogin = result;
    }

    /// <summary>
    /// Returns null when no user is authenticated, so callers must handle a null name.
    /// </summary>
    public string GetNameGPGS()
    {

        if (Social.localUser.authenticated == true)
        {
            return Social.localUser.userName;
        }

        return null;
    }



    public Font Nanum;

    public GameObject GameFont;

    public GameObject GameDataText;
    public UILabel dayText;
    public UILabel yearText;
    public UILabel moneyText;
    public UILabel monthMoneyText;
    public UILabel ReputationText;
    public UILabel ReputationGradeText;
    public UILabel ReputationGradeDesc_Label;
    public UILabel NextGradePoint_Label;
    public UILabel WorkMonthMoneyText;
    public UILabel WorkMoneyUpText;
    public UILabel GemText;

    public GameObject InfoList_BG;
    public GameObject MainPanelObj;
    public GameObject WorkMoneyUpObj;

    public Transform Touchobj;

    public GameObject HouseMoneyUpObj;
    public GameObject HouseReputationUpObj;
    public GameObject HouseEmptyObj;
    public GameObject HouseRepairObj;
    public GameObject WorktouchButton;
    public GameObject GoldUpObj;

    public UILabel HouseMaxNum_Text;

    public GameObject IdStop_Panel;

    public int StoryModeNum;
    public GameObject StoryMode_Panel;

    /// <summary>
    /// HouseMax is 22 and the house arrays have 23 slots, because loops such as the one in
    /// TotalAsset index from 1 to HouseMax inclusive.
    /// </summary>
    private int HouseMax = 22;
    public House[] house = new House[23];
    private GameObject[] HouseListObj = new GameObject[23];
    public GameObject HouseListBox;
    public Transform HouseListGrid;
    public GameObject Tab1_Panel;
    public GameObject HouseList_BG;

    //월드 오브젝트
    public GameObject BG_Total;


    //회사탭 관련
    public GameObject CompanyList_BG;
    public GameObject Company_World;
    public GameObject BG_Company;
    /// <summary>
    /// CompanyMax is 24 and the arrays have 25 slots, so index CompanyMax is valid for loops that
    /// run from 1, as in TotalAsset.
    /// </summary>
    private int CompanyMax = 24;
    public Company[] company = new Company[25];
    private GameObject[] CompanyListObj = new GameObject[25];
    public GameObject CompanyListBox;
    public GameObject CompanyTab_Panel;

    public GameObject Company_Panel;

    public GameObject CompanyMA_Panel;
    public GameObject CompanyMASuccess_Panel;
    private float MATime = 0f;
    /// <summary>
    /// While MATry is above zero, Update calls Company_MA_Progress every frame.
    /// </summary>
    private int MATry = 0;
    private int MAResult = 0;

    private bool CompanyGiveUpCheck = false;
    private int CompanyGiveUpIndex = 0;

    //월드 오브젝트
    public GameObject Global_World;
    public GameObject BG_Global;

    public GameObject Country_Panel;
    public GameObject CountryListBox;
    public GameObject CountryTabAsia_Panel;
    public GameObject CountryTabEurope_Panel;
    public GameObject CountryTabAmerica_Panel;
    public GameObject CountryTabAfrica_Panel;
    private int CountryTabSelect = 1;

    //국가탭 관련
    public GameObject CountryList_BG;
    public GameObject CountrySubTabList;
    /// <summary>
    /// Like the other Max fields, the matching array is one slot longer than the maximum, so index
    /// CityMax (600) is in range.
    /// </summary>
    private int CityMax = 600;
    public City[] city = new City[601];
    /// <summary>
    /// country and CountryListObj have CountryMax + 1 slots, so index 100 is valid.
    /// </summary>
    private int CountryMax = 100;
    public Country[] country = new Country[101];
    private GameObject[] CountryListObj = new GameObject[101];

    public GameObject CountryOpen_Panel;
    public GameObject CityComplete_Panel;

    //luminati탭 관련

    public GameObject IllumiListTab_Panel;
    public GameObject IllumiListBox;
    public GameObject IllumiList_BG;

    /// <summary>
    /// Illuminati and IllumiListObj hold IllumiMax + 1 entries, so index 10 is valid.
    /// </summary>
    private int IllumiMax = 10;
    public Illuminati[] Illuminati = new Illuminati[11];
    private GameObject[] IllumiListObj = new GameObject[11];

    public GameObject IllumiInfo_Panel;
    public GameObject Illumi_AttackResult_Paenl;
    public GameObject Illumi_Invest_Result_Panel;
    public GameObject Illumi_Complete_Panel;

    public GameObject CompanyMini;
    public UIButton Tab1_Button;
    public UIButton Tab2_Button;
    public UIButton Tab3_Button;
    public UIButton Tab4_Button;

    public UIButton CountryTab_Button;//국가탭
    public UIButton InfoTab_Button;//인포탭

    public UIButton CompanyTab_Btn;



    public UILabel SystemMessageText;
    public GameObject House_Panel;
    public GameObject ConfirmBtn2_Panel;
    public GameObject GradeDesc_Panel;
    public GameObject System_Panel;
    public GameObject Manage;
    public GameObject ConfirmBtn3_Panel;
    public GameObject SystemMessage_Panel;

    public GameObject HouseMini;

    private string ReputationGradeName;
    private string ReputationGradeDesc;
    public UISprite CharacterImage;
    public UISprite Bg_Arrow;
    public UISprite HouseImage;
    public UISlider Work_Progress;


    /// <summary>
    /// Start sets this to 1 before passing it to InvokeRepeating. Because the interval is passed by
    /// value, changing this field afterwards does not change the dayUpdate schedule that is already
    /// running.
    /// </summary>
    private float daytime = 0;
    private bool DaySpeedUp = false;
    private int SpeedDay = 0;

    /* TimeScale 팩터
	 * 0 : 멈춤
	 * 1 : 1배속 
	 */
    private float TimeScaleFactor = 1;
    /// <summary>
    /// Update copies this into Time.timeScale every frame, so any other write to Time.timeScale is
    /// overwritten on the next frame. The repeating dayUpdate call is scaled by it, so a value of 2
    /// runs days twice as fast.
    /// </summary>
    private float TimeScaleSpeedUpFactor = 1;

    public GameObject TimeUp;
    /// <summary>
    /// This is the rate, per second of scaled time, that Update adds to Day_Progress.value. It is
    /// applied only while TimeScaleFactor is exactly 1.
    /// </summary>
    private float DayProgress;
    public UISlider Day_Progress;
    private int init;
    /// <summary>
    /// CoolTimeTic has one entry for each house slot (HouseMax + 1) and CoolTimeTic_MA has one for
    /// each company slot (CompanyMax + 1).
    /// </summary>
    private float[] CoolTimeTic = new float[23];// HouseMax
    private float[] CoolTimeTic_MA = new float[25]; //CompanyMax + 1;
    /// <summary>
    /// UI text is looked up by index. UpdateCallBack reads indices 5168 and 5169 for the
    /// update-failure panel, so the array must hold at least 5170 entries.
    /// </summary>
    public string[] TextData = new string[6000];

    //Item Tab
    public decimal Item1_Price = 1000000.0m;
    /// <summary>
    /// AlbaCheck marks a diamond purchase that is waiting for the server. On a UseDiamond reply,
    /// UpdateCallBack sets AlbaDay from the reported change: -1 gives 360 and -10 gives 4320.
    /// </summary>
    private bool AlbaCheck = false;
    private int AlbaDay = 0;
    public GameObject Alba_Icon;
    public GameObject AlbaBtn;
    public GameObject AdvertiseBtn;
    public GameObject SpeedUpBtn;

    /// <summary>
    /// UpdateCallBack sums the Grade of fifteen of these NPCs into the AssiMaxLv stat. npc_99,
    /// npc_98 and npc_2 are not part of that sum.
    /// </summary>
    public Npc npc_99 = new Npc();
    public Npc npc_98 = new Npc();
    public Npc npc_1 = new Npc();
    public Npc npc_2 = new Npc();
    public Npc npc_3 = new Npc();
    public Npc npc_4 = new Npc();
    public Npc npc_5 = new Npc();
    public Npc npc_8 = new Npc();
    public Npc npc_9 = new Npc();
    public Npc npc_11 = new Npc();
    public Npc npc_12 = new Npc();
    public Npc npc_13 = new Npc();
    public Npc npc_23 = new Npc();
    public Npc npc_25 = new Npc();
    public Npc npc_27 = new Npc();
    public Npc npc_96 = new Npc();
    public Npc npc_28 = new Npc();
    public Npc npc_29 = new Npc();
    public GameObject ManagerTalk_Obj;
    public UILabel ManagerTalk_Text;
    public GameObject SecretaryIcon_Group;
    public GameObject SecretaryEffectObj;
    public GameObject SecretaryUpConfirmObj;
    public GameObject SecretaryUpSuccessObj;
    public GameObject SecretaryArrange_Panel;
    /// <summary>
    /// A value of 1 marks a grade-up that is waiting for server confirmation, and npcGradeUpIndex
    /// holds the N of the npc_N it applies to. UpdateCallBack resets both to 0 after applying it.
    /// </summary>
    public int npcGradeUpOn = 0;
    public int npcGradeUpIndex = 0;

    public GameObject Event_Panel;
    public UISprite Event_Image;
    public UILabel Event_Text;
    public GameObject Dialog_Panel;
    public UISprite Character_Center;
    public UISprite Character_Left;
    public UISprite Character_Right;
    public UISprite Situation_BG;
    public UILabel DialogTalker_Text;
    public UILabel Dialog_Text;
    private int DialogPrintIndex = 0;
    private int EventIndex = 0;
    public int DialogIndex = 0; // 이벤트 다이얼로그 전역
    private int eventType_Dialog;
    public GameObject DialogEventMessage_Panel;
    public UILabel DialogEventMessage_Text;
    public GameObject Dialog_Block;
    public GameObject Dialog_Path;
    public UIAtlas CharAtlas;
    public UIAtlas CharAtlas_2;
    public UIAtlas SituationAtlas;
    public UIAtlas SituationAtlas_2;
    public GameObject LeftCompany_BTN;
    public GameObject Dialog_ConfirmBtn2_Panel;
    /// <summary>
    /// This is the backing field of the gamedata property. It is public, so it can be assigned from
    /// outside, and the getter replaces it only when it is null.
    /// </summary>
    public GameData gamedata_;

    private EventDialogue eventDialogue = new EventDialogue();





    ////////////////////////////////아이템 + 탭
    private int ItemMax = 79;
    /// <summary>
    /// item and ItemListObj hold ItemMax + 1 entries (80), so index 79 is valid.
    /// </summary>
    private Item[] item = new Item[80];
    private GameObject[] ItemListObj = new GameObject[80];
    public UILabel DonationTotal_Text;
    public GameObject ItemTabButtonList;
    public GameObject Tab2_Panel;
    public GameObject ItemListBox;
    public GameObject ItemListBox_2;
    public GameObject ItemListBox_3;
    public GameObject ItemListBox_4;
	public Transform ItemListGrid;
	public Transform ItemList2Grid;
	public Transform ItemList3Grid;
	public Transform ItemList4Grid;
    public GameObject ItemTab2_Panel;
    public GameObject ItemTab3_Panel;
    public GameObject ItemTab4_Panel;
    public GameObject ItemListTabButton_1;
    public GameObject ItemListTabButton_2;
    public GameObject ItemListTabButton_3;
    public GameObject ItemListTabButton_4;
    public GameObject Tab4_Panel;
    private int ItemTabSelectd = 1;

    //////AD /////
    private bool SpeedUpMedi = false;
    /// <summary>
    /// AdvertiseBool and SpeedUpMedi are pending-purchase flags in the same way as AlbaCheck.
    /// UpdateCallBack clears them once a UseDiamond reply arrives, whatever the change value is.
    /// </summary>
    private bool AdvertiseBool = false;
    private bool CountryAutoBool = false;
    /// <summary>
    /// On a UseDiamond reply with AdvertiseBool set, this becomes 720 for a change of -1 or 8640
    /// for -10.
    /// </summary>
    private int AdvertiseHouseTime = 0;
    public GameObject AdvertiseIcon;

    public GameObject AdListBox_1;
    public GameObject AdListBox_2;
    public GameObject AdListBox_3;

    ////////////////////////////////옵션 탭
    /// 
    public AudioSource audio;
    public AudioClip cash;
    public AudioClip bubble_1;
    public AudioClip bubble_2;
    public AudioClip timeOut_1;
    public AudioClip timeOut_2;
    public AudioClip payment;
    public AudioClip bubbleUp;
    public AudioClip magic;
    public AudioClip ui;
    public AudioClip door;
    public AudioClip touch;
    public AudioClip window;
    public AudioClip ui_normal;
    public AudioClip gradeup;
    public AudioClip auction;
    public AudioClip attack;

    public AudioSource BGM;
    public AudioClip BGM_Main;
    public AudioClip BGM_Normal;
    public AudioClip BGM_Up;
    public AudioClip BGM_Dark;
    public AudioClip BGM_Sad;

    public GameObject Tab5_Panel;
    public GameObject Tab3_Panel;
    public GameObject SecretaryInfo_Panel;
    public GameObject HouseEvent_Panel;

    public GameObject Option_Panel;
    public int BGM_Option = 0;
    private int SoundEffect_Option = 0;
    private int HouseName_Option = 0;
    private int BurnSafety_Option = 0;
    /// <summary>
    /// Start applies this to Application.targetFrameRate after setting vSyncCount to 0, because
    /// Unity ignores the target frame rate while vSync is on.
    /// </summary>
    private int Frame_Option = 30;
    /////////////////


    /////////////////////// GemShop Tab
    public GameObject GemShop_Panel;



    /// ///////////////////////////////////Reset
    private bool ResetCheck = false;
    public GameObject Reset_Panel;

    private int ResetBonusHouseNum;


    ////////////////////게임법 시스템
    /// 
    public GameObject GameGuide_Panel;


    public GameObject LoanPayBack_Panel;
    public GameObject LoanPayBakc_ListBox;
    private GameObject[] PayBackListObj = new GameObject[23];
    public UILabel GPGSState_Label;

    private float EventCoolTimeTic = 0;
    private int ActionCoolTimeNow = 0;
    private int GradeUpCoolTimeNow = 0;
    public GameObject Auction_Btn;

    private string TestSavefile = "";
    private int Bankey = 0;
    private bool GemGetCheck = false;
    private int GemGetCoolTime = 0;
    private int GemGetCoolTimePlus = 0;
    private int UpgradeAddGem = 0;
    private int ManagerTalk = 0;
    private string UserEmail = "";
    public int severLoadSelect = 0;

    public GameObject ServerSave_Panel;
    public string authkey = "7777";
    public string saveData = "12345555";
    public string slotIdx = "1";
    /*
	 * PlayerPrefs
	 * 
	 * int init	: 최초 진입시 0으로 존재하지 않음
	 * int SaveChange : 최초 나오기 전 = 0, 메뉴열림 1번 이상 = 1
     */

    public string android_id;
    //////////////연합 
    ///
    public GameObject Union_Panel;
    public int AllianceGetNum = 0;

    //Achevement
    private IPlatformSocial platformSocial = new GamecenterSocial();

    private int TouchDayCount = 0;
    public GameObject BurnSafety_Panel;

    private MiniServerRequester miniServerRequester;
    /// <summary>
    /// Start reads these from PlayerPrefs only when the UserId key exists; otherwise they stay
    /// null. userId and ticket are passed as they are to every server update, and userId is also
    /// passed to kPlusSdk.OpenNotice.
    /// </summary>
    private string userId;
    private string userName;
    private string userKey;
    private string ticket;

    private string userId222;


    private bool LoadConfirm = false;
    private byte[] CloudLoadData;

    /// <summary>
    /// Holds the save-format marker read in Start: 0 means the older save format and 1 means the
    /// encrypted one.
    /// </summary>
    private int SaveChange;
    private int SaveUID;

    private int SubJobCnt = 0;
    private int RentAdCnt = 0;

    private int PaidDia_1 = 0;
    private int PaidDia_2 = 0;
    private int PaidDia_3 = 0;


    public GameObject UpdateFail_Panel;
    public GameObject Loading_Panel;

    private KPlusSDK kPlusSdk;
    private KPlusIOSController iosController;

    private MintegralSDK mintegralSDK;
    private int lastKPlusAdvNumber;

    private Queue<JSONNode> sdkRewardMessageQueue = new Queue<JSONNode>();

    // Use this for initialization
    void Start()
    {
        // These components are looked up on the same GameObject. mintegralSDK is used immediately,
        // so a missing component makes SetVideoCloseEvent throw NullReferenceException.
        miniServerRequester = GetComponent<MiniServerRequester>();

        kPlusSdk = GetComponent<KPlusSDK>();
        mintegralSDK = GetComponent<MintegralSDK>();

        mintegralSDK.SetVideoCloseEvent(MintegralShowVideoCloseEvent);
        

        // The two counters use GetInt without a default, so a missing key reads as 0.
        if (PlayerPrefs.HasKey("UserId"))
        {
            userId = PlayerPrefs.GetString("UserId", string.Empty);
            userName = PlayerPrefs.GetString("UserName", string.Empty);
            userKey = PlayerPrefs.GetString("UserKey", string.Empty);
            ticket = PlayerPrefs.GetString("Ticket", string.Empty);
            SubJobCnt = PlayerPrefs.GetInt("SubJobCnt");
            RentAdCnt = PlayerPrefs.GetInt("RentAdCnt");

        }

        // The keys are set before LoadDataEncrypted runs further down in this method, which reads
        // the encrypted preferences.
        EncryptedPlayerPrefs.keys = new string[5];
        EncryptedPlayerPrefs.keys[0] = "PREFS_KEY_0_PLACEHOLDER";
        EncryptedPlayerPrefs.keys[1] = "PREFS_KEY_1_PLACEHOLDER";
        EncryptedPlayerPrefs.keys[2] = "PREFS_KEY_2_PLACEHOLDER";
        EncryptedPlayerPrefs.keys[3] = "PREFS_KEY_3_PLACEHOLDER";
        EncryptedPlayerPrefs.keys[4] = "PREFS_KEY_4_PLACEHOLDER";

        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }

        string appKey = "UNITY_ADS_GAME_ID";
        if (Application.platform == RuntimePlatform.Android)
        {
            appKey = "UNITY_ADS_GAME_ID";
        }

        // Ads are initialized only on platforms that support them; the second argument turns test
        // mode off.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(appKey, false);
        }

        // vSync has to be off for the targetFrameRate on the next line to take effect.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = Frame_Option;
        // daytime must be set before the InvokeRepeating call below, which reads it once as the
        // repeat interval.
        daytime = 1;

        TimeScaleFactor = 1;

        TimeScaleSpeedUpFactor = 1;

        DataInit();
        // The language is set to a fixed value rather than read from the device, and TextKorea
        // runs before UIText and the load steps below.
        sysLanguage = "Korean";

        string SystemLanguage = sysLanguage;

        TextKorea();

        // The screen is kept from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        

#region ----- GAME DATA -------
            // GetInt returns 0 for a missing key, so 0 means no id exists yet. The integer
            // Random.Range excludes its upper bound, so the new id is between 1 and 99999 and is
            // never 0; the check therefore does not fire again on later launches.
            SaveUID = PlayerPrefs.GetInt("SaveUID");
            if (SaveUID == 0)
            {
                SaveUID = UnityEngine.Random.Range(1, 100000);
                PlayerPrefs.SetInt("SaveUID", SaveUID);
            }
            // On a first launch the init key is missing and reads as 0, so SaveData runs before
            // GameInit and the loads below.
            init = PlayerPrefs.GetInt("init");
            if (init == 0)
            {
                SaveData();
            }
            GameInit();
            UIText();


            SaveChange = PlayerPrefs.GetInt("SaveChange");

            // Any value other than 0 or 1 skips both loads, leaving the state set up by GameInit.
            if (SaveChange == 0)//과거 세이브 로드 후 변경
            {
                LoadData();

                //최초 나오기 전까지 세이브 = 0
                PlayerPrefs.SetInt("SaveChange", 1);
            }
            else if (SaveChange == 1)//신형세이브 로드
	        {
                LoadDataEncrypted();
            }

            // SaveChange still holds the value read before loading, so this save runs in the same
            // launch as the old-format load, even though the PlayerPrefs key has already been set
            // to 1.
            if (SaveChange == 0)//최초 나오기 전이니까 = 0 과거 세이브 로드 후 신형으로 변환
            {
                SaveData();
            }

#endregion

        // The first call happens at once (delay 0) and then repeats every daytime seconds of
        // scaled time, so TimeScaleSpeedUpFactor speeds up the days.
        InvokeRepeating("dayUpdate", 0, daytime);

        // This sets the bar from the loaded day. The factor 0.0333 is about 1/30, so day 15 gives
        // 0.4995, about half the bar.
        Day_Progress.value = gamedata.Day * 0.0333f;


        ReputationGradePrint();
        kPlusSdk.OpenNotice(userId);
    }


	void LoadDataCallBack(MiniServerRequester.MiniServerResult result)
    {
        // Only errorCode 0 counts as success, and the failure branch does nothing.
        if (result.errorCode == 0 )
        {

            JSONNode node = result.content["data"];

            int gameMoney =  (int)(node["GameMoney"]);

            int diamond = (int)(node["Diamond"]);

            int uniNatianCnt = (int)(node["UniNatianCnt"]);//유니세이브 카운트


            int assiMaxLv = (int)(node["AssiMaxLv"]);//비서레벨


        }
        else
        {
        }
    }



    /// <summary>
    /// Handles the reply to every RequestUpdate and RetryPreviousUpdate call, including the
    /// AssiMaxLv update this method sends itself. The keyname field in the reply decides which
    /// branch applies.
    /// </summary>
    void UpdateCallBack(MiniServerRequester.MiniServerResult result)
    {
        if (result.errorCode == 0 )
        {

            // A success after a failure closes the failure panel and resumes time, which undoes
            // the pause set in the else branch below.
            if (UpdateFail_Panel.gameObject.activeSelf == true)
            {
                TimeScaleFactor = 1;
                UpdateFail_Panel.SetActive(false);
            }

            string KeyString = result.content["data"]["keyname"];

            if (KeyString == "AdDiamond")
            {
                // int.Parse throws FormatException if "change" is not an integer.
                int changeNum = int.Parse(result.content["data"]["change"]);

                // For AdDiamond the change is added as it is, so a reply with change 5 raises gem
                // by 5.
                gamedata.gem = gamedata.gem + changeNum;
                SystemMessage("获得" + changeNum + "个宝石。");
                GameInit();

            }

            if (KeyString == "UseDiamond")
            {
               
                
                    int changeNum = int.Parse(result.content["data"]["change"]);

                    // The change is signed, so a deduction arrives as a negative number. For
                    // example, gem 50 with change -10 becomes 40. GameInit then runs so the
                    // display reflects the new count.
                    gamedata.gem = gamedata.gem + changeNum;//다이아가 차감되있을거니까

                    GameInit();
                    if (AlbaCheck == true)
                    {
                        // Only the listed amounts set a duration. Any other change leaves AlbaDay
                        // as it was, but the flag is still cleared and the loading panel is
                        // closed.
                        if (changeNum == -1)
                        {
                            AlbaDay = 360;
                        }

                        if (changeNum == -10)
                        {
                            AlbaDay = 4320;
                        }

                        AlbaCheck = false;
                        Loading_Panel.SetActive(false);
                    }

                    // If several pending flags are set at once, the same changeNum is checked
                    // against each of them and each flag is cleared.
                    if (AdvertiseBool == true)
                    {
                        if (changeNum == -1)
                        {
                            AdvertiseHouseTime = 720;
                        }

                        if (changeNum == -10)
                        {
                            AdvertiseHouseTime = 8640;
                        }
                        AdvertiseBool = false;
                        Loading_Panel.SetActive(false);
                    }

                    if (SpeedUpMedi == true)
                    {

                        // The speed-up uses its own amounts: -2 gives 720 and -20 gives 8640.
                        if (changeNum == -2)
                        {
                            SpeedDay = 720;
                        }

                        if (changeNum == -20)
                        {
                            SpeedDay = 8640;
                        }
                        SpeedUpMedi = false;
                        Loading_Panel.SetActive(false);
                    }

                    // An npcGradeUpIndex that matches none of the cases below increments no grade,
                    // but the sum is still recomputed and sent to the server.
                    if (npcGradeUpOn == 1)
                    {
                        //서버 통신 후 OK시 등급업

                        if (npcGradeUpIndex == 1)
                        {
                            npc_1.Grade++;
                            SecretaryInfo_Update(npc_1);
                            SecreGradeUpSuccess(npc_1);
                        }

                        if (npcGradeUpIndex == 3)
                        {
                            npc_3.Grade++;
                            SecretaryInfo_Update(npc_3);
                            SecreGradeUpSuccess(npc_3);
                        }

                        if (npcGradeUpIndex == 4)
                        {
                            npc_4.Grade++;
                            SecretaryInfo_Update(npc_4);
                            SecreGradeUpSuccess(npc_4);
                        }

                        if (npcGradeUpIndex == 9)
                        {
                            npc_9.Grade++;
                            SecretaryInfo_Update(npc_9);
                            SecreGradeUpSuccess(npc_9);
                        }

                        if (npcGradeUpIndex == 12)
                        {
                            npc_12.Grade++;
                            SecretaryInfo_Update(npc_12);
                            SecreGradeUpSuccess(npc_12);
                        }

                        if (npcGradeUpIndex == 13)
                        {
                            npc_13.Grade++;
                            SecretaryInfo_Update(npc_13);
                            SecreGradeUpSuccess(npc_13);
                        }

                        if (npcGradeUpIndex == 5)
                        {
                            npc_5.Grade++;
                            SecretaryInfo_Update(npc_5);
                            SecreGradeUpSuccess(npc_5);
                        }

                        if (npcGradeUpIndex == 11)
                        {
                            npc_11.Grade++;
                            SecretaryInfo_Update(npc_11);
                            SecreGradeUpSuccess(npc_11);
                        }
                        if (npcGradeUpIndex == 96)
                        {
                            npc_96.Grade++;
                            SecretaryInfo_Update(npc_96);
                            SecreGradeUpSuccess(npc_96);
                        }
                        if (npcGradeUpIndex == 8)
                        {
                            npc_8.Grade++;
                            SecretaryInfo_Update(npc_8);
                            SecreGradeUpSuccess(npc_8);
                        }

                        if (npcGradeUpIndex == 23)
                        {
                            npc_23.Grade++;
                            SecretaryInfo_Update(npc_23);
                            SecreGradeUpSuccess(npc_23);
                        }

                        if (npcGradeUpIndex == 25)
                        {
                            npc_25.Grade++;
                            SecretaryInfo_Update(npc_25);
                            SecreGradeUpSuccess(npc_25);
                        }

                        if (npcGradeUpIndex == 27)
                        {
                            npc_27.Grade++;
                            SecretaryInfo_Update(npc_27);
                            SecreGradeUpSuccess(npc_27);
                        }

                        if (npcGradeUpIndex == 28)
                        {
                            npc_28.Grade++;
                            SecretaryInfo_Update(npc_28);
                            SecreGradeUpSuccess(npc_28);
                        }

                        if (npcGradeUpIndex == 29)
                        {
                            npc_29.Grade++;
                            SecretaryInfo_Update(npc_29);
                            SecreGradeUpSuccess(npc_29);
                        }

                        SoundEffect_Select(14);
                        SecreGradeApply();
                        SecreGradeApplyCountry();
                        // This adds up the grades of the fifteen secretaries that count toward
                        // AssiMaxLv. If each had grade 2, the value sent would be 30.
                        int Temp_AssiMaxLv = npc_1.Grade + npc_3.Grade + npc_4.Grade + npc_5.Grade + npc_8.Grade + npc_9.Grade + npc_11.Grade + npc_12.Grade + npc_13.Grade + npc_23.Grade + npc_96.Grade + npc_25.Grade + npc_27.Grade + npc_28.Grade + npc_29.Grade;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.AssiMaxLv, Temp_AssiMaxLv, UpdateCallBack);

                        npcGradeUpOn = 0;
                        npcGradeUpIndex = 0;

                        Loading_Panel.SetActive(false);

                    }
                
            }
            // Tips are requested after every successful reply, whatever the key was.
            kPlusSdk.GetTips(GetTipsCallBackByAndroid);

        }
        else
        {
            // A failure is shown only when the previous request was a diamond update. In that case
            // time is paused (TimeScaleFactor 0 stops the day bar and the cooldowns in Update)
            // until MiniRetry succeeds. Other failures are ignored.
            if(miniServerRequester.IsDiamondUpdatePrevious() == true)
            {
                SystemMessage(TextData[5168]);
                TimeScaleFactor = 0;
                UpdateFail_Panel.SetActive(true);


                UpdateFail_Panel.transform.FindChild("GuideText").GetComponent<UILabel>().text = string.Format("{0}",TextData[5168]);
                UpdateFail_Panel.transform.FindChild("Retry_Btn").FindChild("Label").GetComponent<UILabel>().text = string.Format("{0}",TextData[5169]);
            }
            
        }
    }



    /// <summary>
    /// Resends the last update. The reply goes to UpdateCallBack, which closes the failure panel
    /// and resumes time on success.
    /// </summary>
    public void MiniRetry()
    {
         miniServerRequester.RetryPreviousUpdate(userId, ticket, UpdateCallBack);
    }

    public void LoadingClose()
    {
        Loading_Panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Time.timeScale is reapplied every frame from the speed-up factor.
        Time.timeScale = TimeScaleSpeedUpFactor;

        // The day bar advances only at exactly factor 1, while the cooldowns below run for any
        // factor above 0.
        if (TimeScaleFactor == 1)
        {
            Day_Progress.value = Day_Progress.value + (DayProgress) * Time.deltaTime;
        }


        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameBack();
        }

        if (TimeScaleFactor > 0)
        {
            Cooltime(0, 0);
        }

        if (TimeScaleFactor > 0)
        {
            Cooltime_MA(0);
        }

        // ActionCooltime runs only while an action cooldown is counting, that is, while
        // ActionCoolTimeNow is 1 or more.
        if (ActionCoolTimeNow >= 1)
        {
            ActionCooltime();
        }

        // EventEnd is called every frame while GradeUpCoolTimeNow is at least 1.
        if (GradeUpCoolTimeNow >= 1)
        {
            EventEnd();
        }

        if (MATry > 0)
        {
            Company_MA_Progress();
        }


        SecretarySystem();

        // Any touch or left mouse click resets TouchDayCount to 0.
        if (Input.touchCount > 0)
        {
            TouchDayCount = 0;
        }

        if (Input.GetMouseButtonDown(0))
        {
            TouchDayCount = 0;
        }
    }

    public void OnSavePaymentDateComplete(string returnCode)
    {
        if (returnCode.CompareTo("e0000") == 0)
        {
        }     
    }

    //총 자산
    decimal TotalAsset()
    {
        // Adds house Num × Price for indices 1 to HouseMax, adds TotalPrice of companies whose
        // MAPer has reached 100, then subtracts Loan and adds TotalMoney. For example, one house
        // entry with Num 2 and Price 500, no fully merged company, Loan 300 and TotalMoney 100
        // gives 1000 − 300 + 100 = 800.
        decimal TotalAsset = 0;

        int EmptyNum = 0;

        for (int i = 1; i <= HouseMax; i++)
        {
            TotalAsset += house[i].Num * house[i].Price;
            EmptyNum += house[i].HouseEmpty;
        }

        for (int i = 1; i <= CompanyMax; i++)
        {
            // Only companies whose merger has reached 100 percent count toward total assets;
            // partly acquired ones add nothing.
            if (company[i].MAPer >= 100)
            {
                TotalAsset += company[i].TotalPrice;
            }
        }

        TotalAsset = TotalAsset - gamedata.Loan + gamedata.TotalMoney;

        return TotalAsset;
    }


}
