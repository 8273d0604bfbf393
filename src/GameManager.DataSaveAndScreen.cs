/*
 * Sets up a new game, puts its figures on screen, and saves or restores progress. DataInit
 * rebuilds each house, item, company, country, city and Illuminati entry, plus the npc_N
 * secretaries unless they are kept, and makes the list rows once. LoadSaveText must run after
 * DataInit, because it pours saved JSON into those existing objects instead of making new ones.
 * SaveData and LoadSaveText walk the same SaveFieldInfo list. After loading, GameInit, Manager_Set
 * and SecreIcon_WorkPosition refresh the screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    // 비서 번호, 담당 부동산, 모습 수
    static readonly int[] NpcNums = { 1, 2, 3, 4, 5, 8, 9, 11, 12, 13, 23, 25, 27, 28, 29, 96, 98, 99 };
    /// <summary>
    /// NpcHouse and NpcLook line up with NpcNums by index, so entry k of each belongs to the same
    /// secretary; all three hold 18 entries and must stay equal in length.
    /// </summary>
    static readonly int[] NpcHouse = { 1, 2, 3, 4, 5, 8, 9, 12, 12, 13, 15, 16, 17, 18, 19, 20, 21, 22 };
    static readonly int[] NpcLook = { 4, 1, 2, 4, 2, 4, 4, 2, 4, 4, 1, 1, 1, 1, 1, 4, 1, 1 };

    // 세이브에 넣는 필드 (비서 npc_N 은 따로 더한다)
    static readonly string[] SaveFields = { "gamedata_", "house", "item", "company", "country", "city", "Illuminati",
        "BGM_Option", "SoundEffect_Option", "HouseName_Option", "BurnSafety_Option", "Frame_Option",
        "AlbaDay", "SpeedDay", "AdvertiseHouseTime", "GemGetCoolTime", "GemGetCoolTimePlus", "ActionCoolTimeNow", "GradeUpCoolTimeNow" };

    // 명예도 등급 수
    const int ReputationGradeMax = 29;

    /// <summary>
    /// ResetOn and ResetSecre are also left untouched; ResetSecre decides below whether the
    /// secretaries are rebuilt.
    /// </summary>
    void DataInit()
    {
        // 시작값 (보석, 골드, 리셋 보너스, 광고 상품은 리셋 후에도 남는다)
        gamedata.Day = 1; gamedata.Month = 1; gamedata.Age = 1;
        gamedata.TotalMoney = 5000000; gamedata.Loan = 0; gamedata.LoanMonthPay = 0;
        gamedata.MonthMoney = 0; gamedata.WorkMonthMoney = 1500000;
        gamedata.Reputation = 0; gamedata.ReputationGrade = 0; gamedata.Manager = 0;
        gamedata.Company = 0; gamedata.leftCompanyYear = 0;
        gamedata.StandHouseMaxNum = 5; gamedata.HouseMaxNum = 5; gamedata.HouseSumNum = 0;
        gamedata.Donation = 0; gamedata.asset40 = 0; gamedata.asset60 = 0; gamedata.asset80 = 0; gamedata.asset100 = 0;

        for (int i = 1; i <= HouseMax; i++)
        {
            // House prices grow with the cube of the index. House 2 gets 240,000,000, with
            // 144,000,000 and 960,000 as the derived 0.6 and 1/250 arguments.
            decimal price = 30000000m * i * i * i;
            house[i] = new House(i, "House_" + i, 0, price, price * 0.6m, price / 250, 10 + 5 * i, 10 * i, "house_" + i, "houseThumb_" + i, 0, "HouseDesc_" + i);
            // Cooldown and current cooldown both start full at 10 + 5i, which is 15 for house 1.
            house[i].Cooltime = house[i].CooltimeNow = 10 + 5 * i;
        }
        for (int i = 1; i <= ItemMax; i++)
        {
            item[i] = new Item(i, "Item_" + i, 0, Item1_Price * i * i, "item_" + i, 5 * i);
        }
        for (int i = 1; i <= CompanyMax; i++)
        {
            // Company i costs 1,000,000,000·i³ and has a cooldown of 30 + 10i, so company 2 costs
            // 8,000,000,000 with a cooldown of 50.
            company[i] = new Company { Name = "Company_" + i, TotalPrice = 1000000000m * i * i * i, MonthProfitPrice = CompanyProfit(i), Cooltime = 30 + 10 * i, CooltimeNow = 30 + 10 * i };
        }
        for (int i = 1; i <= CountryMax; i++)
        {
            country[i] = new Country { CountryName = "Country_" + i };
        }
        // 나라마다 도시 6개: 나라 i 는 6i-5 ~ 6i
        for (int i = 1; i <= CityMax; i++)
        {
            // Integer division maps cities 1–6 to 1 and 7–12 to 2, so each city's GoldGain equals
            // its country's number.
            city[i] = new City { GoldGain = (i + 5) / 6 };
        }
        for (int i = 1; i <= IllumiMax; i++)
        {
            Illuminati[i] = new Illuminati(i, i, 100 * i, 1000000000000m * i * i, 60 * i) { Name = "Illuminati_" + i, Desc = "IlluminatiDesc_" + i };
        }

        // 비서 유지 리셋이면 비서는 그대로 둔다
        if (gamedata.ResetSecre == 0)
        {
            // Each secretary is written through reflection into the public field npc_N, so every
            // number in NpcNums needs a matching field or the SetValue call fails.
            for (int k = 0; k < NpcNums.Length; k++)
            {
                int n = NpcNums[k];
                // Monthly pay rises by 500,000 per position in the list: the first secretary gets
                // 500,000 and the eighteenth gets 9,000,000.
                Npc npc = new Npc
                {
                    name = "Npc_" + n, desc = "NpcDesc_" + n, imagePortrait = "charFace_" + n, workDesc = "NpcWork_" + n,
                    nickname_1 = "Nick_" + n + "_1", nickname_2 = "Nick_" + n + "_2", nickname_3 = "Nick_" + n + "_3", nickname_4 = "Nick_" + n + "_4",
                    image_1 = "char_" + n + "_1", image_2 = "char_" + n + "_2", image_3 = "char_" + n + "_3", image_4 = "char_" + n + "_4",
                    Price_1 = 100, Price_2 = 200, Price_3 = 300, Price_4 = 400,
                    houseId = NpcHouse[k], representMax = NpcLook[k], monthPay = 500000m * (k + 1)
                };
                // 능력치는 레벨 0 의 값
                SecreStat(npc);
                GetType().GetField("npc_" + n).SetValue(this, npc);
            }
        }

        // 리스트 줄은 한 번만 만든다
        if (HouseListObj[1] == null)
        {
            // On any later DataInit call, this check keeps the rows already made instead of
            // cloning a second set.
            for (int i = 1; i <= HouseMax; i++)
            {
                HouseListObj[i] = ListRow(HouseListBox, HouseListGrid, i);
            }
            for (int i = 1; i <= CompanyMax; i++)
            {
                CompanyListObj[i] = ListRow(CompanyListBox, CompanyTab_Panel.transform.FindChild("CompanyListGrid"), i);
            }
            for (int i = 1; i <= ItemMax; i++)
            {
                ItemListObj[i] = ListRow(ItemListBox, ItemListGrid, i);
            }
        }
    }

    /// <summary>
    /// Clones the template row and hangs it under the grid. It is named after the template plus the
    /// index and switched on whatever the template's own state.
    /// </summary>
    GameObject ListRow(GameObject box, Transform grid, int index)
    {
        GameObject row = (GameObject)Instantiate(box, transform.position, Quaternion.identity);
        row.transform.parent = grid;
        row.name = box.name + "_" + index;
        row.SetActive(true);
        return row;
    }

    void UIText()
    {
        UIButton[] tabs = { Tab1_Button, Tab2_Button, Tab3_Button, Tab4_Button, CountryTab_Button, InfoTab_Button, CompanyTab_Btn };
        // Each tab button is paired by position with a TextData key, so both arrays must keep the
        // same order and length.
        int[] texts = { 5, 6, 7, 9, 10, 12, 13 };
        for (int i = 0; i < tabs.Length; i++)
        {
            tabs[i].transform.FindChild("Label").GetComponent<UILabel>().text = TextData[texts[i]];
        }
    }

    void GameInit()
    {
        // Counts and monthly income are recomputed first so the labels below show current values.
        houseSumNum();
        HouseMax_Sum();
        MonthMoney();
        moneyText.text = string.Format("{0} {1}", TextData[4], moneyPrintString(gamedata.TotalMoney));
        monthMoneyText.text = string.Format("{0} {1}\n{2}", TextData[4], moneyPrintString(gamedata.MonthMoney), MonthGold());
        dayText.text = string.Format("{0}{1} {2}{3}", gamedata.Month, TextData[1], gamedata.Day, TextData[2]);
        yearText.text = string.Format("{0}{1}", gamedata.Age, TextData[0]);
        ReputationText.text = string.Format("{0} {1:n0}", TextData[17], gamedata.Reputation);
        GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
        HouseMaxNum_Text.text = string.Format("{0} / {1}", gamedata.HouseSumNum, gamedata.HouseMaxNum);
        WorkMonthMoneyText.text = string.Format("{0} {1}", TextData[4], moneyPrintString(gamedata.WorkMonthMoney));
        // 하루에 막대의 1/30, Update 가 막대를 채운다
        DayProgress = 0.0333f;
        // The leave-company button is shown only while Company is 0.
        LeftCompany_BTN.SetActive(gamedata.Company == 0);
    }

    /// <summary>
    /// Yields the SaveFields entries first, then npc_N for each number in NpcNums, public or
    /// private. A name with no such field yields null. Saving and loading share this order.
    /// </summary>
    IEnumerable<FieldInfo> SaveFieldInfo()
    {
        for (int i = 0; i < SaveFields.Length + NpcNums.Length; i++)
        {
            string name = i < SaveFields.Length ? SaveFields[i] : "npc_" + NpcNums[i - SaveFields.Length];
            yield return typeof(GameManager).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }

    void SaveData()
    {
        Dictionary<string, object> save = new Dictionary<string, object>();
        foreach (FieldInfo field in SaveFieldInfo())
        {
            save[field.Name] = field.GetValue(this);
        }
        string text = JsonConvert.SerializeObject(save);
        // 신형으로 바뀌기 전에는 예전 평문 형식으로 저장
        if (PlayerPrefs.GetInt("SaveChange") == 0)
        {
            PlayerPrefs.SetString("SaveData", text);
        }
        else
        {
            EncryptedPlayerPrefs.SetString("SaveData", text);
        }
        // init becomes 1 and is stored after every save, whichever format was used.
        init = 1;
        PlayerPrefs.SetInt("init", init);
    }

    void LoadData()
    {
        LoadSaveText(PlayerPrefs.GetString("SaveData", ""));
    }

    void LoadDataEncrypted()
    {
        LoadSaveText(EncryptedPlayerPrefs.GetString("SaveData", ""));
    }

    void CLoudLoadData(byte[] data)
    {
        // The cloud bytes are read as UTF-8 JSON and applied, then saved at once so local storage
        // matches the cloud copy.
        LoadSaveText(Encoding.UTF8.GetString(data));
        SaveData();
    }

    // 세이브 글을 DataInit 이 만든 값 위에 덮는다; 빈 글이면 기본값 그대로
    void LoadSaveText(string text)
    {
        if (text != "")
        {
            JObject save = JObject.Parse(text);
            // Replace makes Populate swap in saved lists and arrays on nested objects instead of
            // appending to the ones DataInit made.
            JsonSerializer json = JsonSerializer.Create(new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            foreach (FieldInfo field in SaveFieldInfo())
            {
                JToken token = save[field.Name];
                object value = field.GetValue(this);
                if (token == null)
                {
                    continue;
                }
                // Arrays are filled element by element into the objects DataInit made. Slots saved
                // as non-objects, such as the unused index 0, are skipped and keep their current
                // value.
                if (value is Array)
                {
                    for (int i = 0; i < ((Array)value).Length; i++)
                    {
                        if (token[i].Type == JTokenType.Object)
                        {
                            json.Populate(token[i].CreateReader(), ((Array)value).GetValue(i));
                        }
                    }
                }
                else if (token.Type == JTokenType.Object)
                {
                    // Populating in place means members missing from the save keep their DataInit
                    // values.
                    json.Populate(token.CreateReader(), value);
                }
                else
                {
                    // Plain values such as options and timers are converted to the field's type
                    // and replace it.
                    field.SetValue(this, token.ToObject(field.FieldType));
                }
            }
        }
        // 보석과 광고 상품은 시작 씬이 서버에서 받아 둔 값
        gamedata.gem = PlayerPrefs.GetInt("gem");
        gamedata.UpAdd = PlayerPrefs.GetInt("UpAdd");
        gamedata.AddAuto = PlayerPrefs.GetInt("AddAuto");
        gamedata.AddReset = PlayerPrefs.GetInt("AddReset");
        // 거래 쿨타임 중이던 집은 다시 센다
        for (int i = 1; i <= HouseMax; i++)
        {
            if (house[i].CooltimeOn == 1)
            {
                Cooltime(i, 0);
            }
        }
        GameInit();
        // 불러온 대표 비서와 비서 아이콘
        Manager_Set();
        SecreIcon_WorkPosition();
    }

    static ulong ReputationGradePoint(int grade)
    {
        // Grade g needs 50·g³ reputation: grade 1 needs 50, grade 2 needs 400, grade 3 needs
        // 1,350, and the top grade 29 needs 1,219,450.
        return 50UL * (ulong)(grade * grade * grade);
    }

    void ReputationGradePrint()
    {
        int grade = 0;
        // Counts up while the next threshold is reached, capped at 29. Reputation 420 gives grade
        // 2 and a next-grade figure of 1,350 − 420 = 930.
        while (grade < ReputationGradeMax && gamedata.Reputation >= ReputationGradePoint(grade + 1))
        {
            grade++;
        }
        gamedata.ReputationGrade = grade;
        // Grade names and descriptions come from TextData keys 100–129 and 130–159.
        ReputationGradeName = TextData[100 + grade];
        ReputationGradeDesc = TextData[130 + grade];
        ReputationGradeText.text = ReputationGradeName;
        ReputationGradeDesc_Label.text = ReputationGradeDesc;
        if (grade < ReputationGradeMax)
        {
            NextGradePoint_Label.text = string.Format("{0:n0}", ReputationGradePoint(grade + 1) - gamedata.Reputation);
        }
        else
        {
            // At the top grade there is no next threshold, so a dash is shown.
            NextGradePoint_Label.text = "-";
        }
    }

    void SystemMessage(string text)
    {
        SystemMessage_Panel.SetActive(true);
        SystemMessageText.text = text;
    }

    // 1 cash ... 16 attack, 선언 순서대로
    void SoundEffect_Select(int index)
    {
        if (SoundEffect_Option == 0)
        {
            AudioClip[] clips = { cash, bubble_1, bubble_2, timeOut_1, timeOut_2, payment, bubbleUp, magic, ui, door, touch, window, ui_normal, gradeup, auction, attack };
            // Index is 1-based into this list, so 0 or anything above 16 throws; nothing plays
            // unless the sound option is 0.
            audio.PlayOneShot(clips[index - 1]);
        }
    }

    // 화면 금액은 게임 금액의 0.028배 (급여 메시지와 같은 환산)
    string moneyPrintString(decimal money)
    {
        // The starting 5,000,000 shows as "140,000"; n0 rounds to whole units and groups digits by
        // the current culture.
        return string.Format("{0:n0}", money * 0.028m);
    }

    string goldPrintString(decimal gold)
    {
        // Keeps at most two decimals and drops trailing zeros: 1234.5 shows "1,234.5" and 7 shows
        // "7".
        return string.Format("{0:#,0.##}", gold);
    }

    void houseSumNum()
    {
        gamedata.HouseSumNum = 0;
        for (int i = 1; i <= HouseMax; i++)
        {
            // Counts units owned across all houses, not house kinds: two of house 1 and one of
            // house 4 give 3.
            gamedata.HouseSumNum += house[i].Num;
        }
    }

    void InfoPanel()
    {
        string[] labels = { "TotalAsset_Label", "Loan_Label", "LoanMonthPay_Label", "Asset40_Label", "Asset60_Label", "Asset80_Label", "Asset100_Label" };
        decimal[] money = { TotalAsset(), gamedata.Loan, gamedata.LoanMonthPay, gamedata.asset40, gamedata.asset60, gamedata.asset80, gamedata.asset100 };
        for (int i = 0; i < labels.Length; i++)
        {
            // Labels and values pair by position in the two arrays above.
            Tab5_Panel.transform.FindChild(labels[i]).GetComponent<UILabel>().text = string.Format("{0} {1}", TextData[4], moneyPrintString(money[i]));
        }
        Tab5_Panel.transform.FindChild("ResetHouseBonus_Label").GetComponent<UILabel>().text = string.Format("+{0}{1}", gamedata.ResetHouseBonus, TextData[11]);
        DonationTotal_Text.text = string.Format("{0} {1}", TextData[4], moneyPrintString(gamedata.Donation));
    }

    void InitializePurchasing()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string id in new string[] { kProductIDConsumable_1, kProductIDConsumable_2, kProductIDConsumable_3, kProductIDConsumable_4,
            kProductIDConsumable_5, kProductIDConsumable_6, kProductIDConsumable_7, kProductIDConsumable_8 })
        {
            // Eight consumable product ids are registered; OnInitialized later receives the
            // controller and the extension provider.
            builder.AddProduct(id, ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    // 열린 창이 있으면 닫고, 없으면 종료를 묻는다
    void GameBack()
    {
        // 확인창과 스스로 닫는 창은 제 닫기로
        GameObject[] owned = { ConfirmBtn2_Panel, ConfirmBtn3_Panel, SecretaryArrange_Panel, BurnSafety_Panel };
        // Close actions pair by index with the panels above. The first open one wins, and the rest
        // stay as they are.
        Action[] close = { ConfirmBTN2_CancelBtn, ConfirmBTN3_CancelBtn, SecretaryArrange_Open, BurnSafety };
        for (int i = 0; i < owned.Length; i++)
        {
            if (owned[i].activeSelf)
            {
                close[i]();
                return;
            }
        }
        GameObject[] panels = { SecretaryInfo_Panel, GameGuide_Panel, Option_Panel, GemShop_Panel, LoanPayBack_Panel, Reset_Panel,
            GradeDesc_Panel, StoryMode_Panel, Union_Panel, Company_Panel, Country_Panel, IllumiInfo_Panel };
        foreach (GameObject panel in panels)
        {
            if (panel.activeSelf)
            {
                SoundEffect_Select(13);
                panel.SetActive(false);
                // Closing one of these panels also puts TimeScaleFactor back to 1.
                TimeScaleFactor = 1f;
                return;
            }
        }
        Confirm_Btn2(1);
    }

    // 리셋 확인창(8)이 약속한 것을 준다: 가진 부동산 종류마다 보석 3개, 22종 모두면 보너스 부동산
    void ResetPanel()
    {
        int ReBonus = ResetBonusHouse();
        int AddBonus = 0;
        // The bonus applies only when all HouseMax kinds are owned; with 22 kinds it is 25. It is
        // dropped entirely if it would push ResetHouseBonus past 1000, as 980 + 25 would.
        if (ReBonus >= HouseMax) { AddBonus = ReBonus + 3; }
        if (gamedata.ResetHouseBonus + AddBonus > 1000) { AddBonus = 0; }
        // Three gems per owned kind, so 10 kinds give 30.
        int gemtotal = ReBonus * 3;

        // 리셋하기 전에 다시 열어도 한 번만 준다 (GameReset 이 ResetOn 을 지운다)
        if (gamedata.ResetOn == 0)
        {
            gamedata.ResetOn = 1;
            gamedata.ResetHouseBonus += AddBonus;
            // 보석은 서버가 더하고 UpdateCallBack(AdDiamond)이 받는다
            if (gemtotal > 0)
            {
                miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.AdDiamond, gamedata.gem, gemtotal, UpdateCallBack);
            }
        }
        // The panel and its figures are shown on every call, even when nothing more is granted.
        Reset_Panel.SetActive(true);
        Reset_Panel.transform.FindChild("Gem_Label").GetComponent<UILabel>().text = string.Format("{0} {1}", gemtotal, TextData[8]);
        Reset_Panel.transform.FindChild("BonusHouse_Label").GetComponent<UILabel>().text = string.Format("+{0}{1}", AddBonus, TextData[11]);
        GameInit();
        SaveData();
    }

    // 가진 부동산 종류 수
    int ResetBonusHouse()
    {
        int Num = 0;
        for (int i = 1; i <= HouseMax; i++)
        {
            if (house[i].Num >= 1) { Num++; }
        }
        return Num;
    }

    // 퇴사: 퇴사 버튼, 최대보유(+10), 대표 비서(없음)를 다시 보인다
    void LeftCompany()
    {
        GameInit();
        Manager_Set();
    }
}
