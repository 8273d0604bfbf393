/*
 * Handles the gem-spend confirmation dialog and the monthly rental-house simulation.
 * ConfirmBTN3_ConfirmBtn2 reads four mode flags (AlbaCheck, AdvertiseBool, SpeedUpMedi,
 * CountryAutoBool), charges gems through miniServerRequester and applies the matching boost;
 * ConfirmBTN3_CancelBtn clears the flags instead. HouseEvent, HouseEmptyAdd and HouseEmptyRemove
 * each walk house[1..HouseMax] and change the HouseRepair, HouseRepairMonth, HouseEmpty and
 * HouseEmptyCount counters. They then redraw the per-house widgets under HouseMini, which are
 * found by names ending in the house index. HouseEventTouch settles one repair request, the
 * red-dot methods flag affordable houses and items, and HouseMax_Sum recomputes the house cap.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public partial class GameManager : Nas.EventHandler, IStoreListener
{

    /// <summary>
    /// Each flag is checked in turn, so if several are set, each branch runs and charges
    /// separately. A failed gem check returns at once, so charges from earlier branches stand, the
    /// panel stays open and the flags stay set.
    /// </summary>
    public void ConfirmBTN3_ConfirmBtn2() {
        SoundEffect_Select(13);
        if (AlbaCheck) {
            // Returning here skips the panel close at the end, so the player stays on the dialog
            // and can cancel.
            if (gamedata.gem < 10) { SystemMessage(TextData[3738]); return; }//gemが足りないよ！
            SoundEffect_Select(6);
            //gem
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -10, UpdateCallBack, 4, 1, 12, 0);
            Loading_Panel.SetActive(true);

            //Job
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.SubJobCnt, SubJobCnt, 10, UpdateCallBack, 0, 0, 0, 0);
            SubJobCnt = SubJobCnt + 10;//通信後は新しく記録された数字を使う

            Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);//ジェムの所持数
            SaveData();//DataSave
            // Resets game speed to normal, the same reset ConfirmBTN3_CancelBtn does, whichever
            // path closes the dialog.
            TimeScaleFactor = 1f;//ゲームスピードを等速に設定
        }
        // The advertising branch starts the ad cooldown UI and hides the ad button before the gem
        // request goes out.
        if (AdvertiseBool) {
            if (gamedata.gem < 10) { SystemMessage(TextData[3738]); return; }
            SoundEffect_Select(6);
            AdvertiseIcon.SetActive(true);
            AdListBox_2.transform.FindChild("Add_Cool").gameObject.SetActive(true);//広告のクールタイムがスタートするフラグを変更
            AdvertiseBtn.SetActive(false);
            // advertiseHouse runs before the gem request is sent, so the ad effect is applied
            // locally without waiting on the request's callback.
            advertiseHouse();//広告処理

            //gem
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -10, UpdateCallBack, 4, 2, 24, 0);
            Loading_Panel.SetActive(true);

            //RentAd
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.RentAdCnt, RentAdCnt, 10, UpdateCallBack, 0, 0, 0, 0);
            RentAdCnt = RentAdCnt + 10;//通信後は新しく記録された数字を使う

            Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            SaveData();
            TimeScaleFactor = 1f;
        }
        // The speed-up branch costs 20 gems and, unlike the two branches above, updates no usage
        // counter.
        if (SpeedUpMedi) {
            if (gamedata.gem < 20) { SystemMessage(TextData[3738]); return; }
            SoundEffect_Select(6);
            //gem
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -20, UpdateCallBack, 4, 3, 24, 0);
            Loading_Panel.SetActive(true);

            Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            SaveData();
            TimeScaleFactor = 1f;
        }
        // Only this branch clears its own flag; the other three flags stay set after a successful
        // confirm. This branch neither shows Loading_Panel nor calls SaveData.
        if (CountryAutoBool) {
            if (gamedata.gem < 20) { SystemMessage(TextData[3738]); return; }
            SoundEffect_Select(6);
            CountryAutoBool = false;//フラグの初期化
            // Country and city indices are parsed from label text; Convert.ToInt32 throws
            // FormatException if a label is not numeric.
            int CountryNum = System.Convert.ToInt32(Country_Panel.transform.FindChild("CountryID_Label").GetComponent<UILabel>().text);
            int CityID = System.Convert.ToInt32(Country_Panel.transform.FindChild("CityID_Label").GetComponent<UILabel>().text);

            // This assigns 150 rather than adding it, so any remaining auto-buy count is replaced,
            // not extended.
            country[CountryNum].LandAutoBuy = 150;//自動購入カウントを設定
            //gem
            miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -20, UpdateCallBack, 4, 4, 150, 0);
            SystemMessage(country[CountryNum].CountryName + TextData[3721]);
            CountryInfo_Panel_Info(CountryNum, CityID);//購入情報更新
            Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
            GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
        }
        // Reached only when no branch returned early for lack of gems.
        ConfirmBtn3_Panel.SetActive(false);
    }

    /// <summary>
    /// Clears all four mode flags so the next confirm does nothing until a flag is set again.
    /// </summary>
    public void ConfirmBTN3_CancelBtn() {
        SoundEffect_Select(13);
        AlbaCheck = false; AdvertiseBool = false; SpeedUpMedi = false; CountryAutoBool = false;
        TimeScaleFactor = 1f;
        ConfirmBtn3_Panel.SetActive(false);
    }
    /// <summary>
    /// Advances repair requests by one step for every house that has at least one room. Empty
    /// houses drop pending requests, and requests three months old turn into vacancies. Occupied
    /// houses then roll for new requests. Example: Num 10, HouseEmpty 2, HouseRepair 3 reaching
    /// month 3 with AdvertiseHouseTime 0 gives HouseEmpty 5, and the repair counters return to 0.
    /// </summary>
    private void HouseEvent() {
        for (int i = 1; i <= HouseMax; i++) {
            if (house[i].Num >= 1) {
                // With every room empty there is no tenant to ask for repairs, so pending requests
                // and their age are dropped and the event icon is hidden.
                if (house[i].Num <= house[i].HouseEmpty) {
                    house[i].HouseRepair = 0;
                    house[i].HouseRepairMonth = 0;
                    HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).gameObject.SetActive(false);
                }//全室空き部屋なら修繕依頼終了
                // A request ages only while HouseRepair is nonzero; at 3 months it expires whether
                // or not vacancies are added.
                if (house[i].HouseRepair >= 1) {
                    house[i].HouseRepairMonth++;
                    if (house[i].HouseRepairMonth >= 3) {
                        HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).gameObject.SetActive(false);
                        // HouseRepairChance is fixed at 1, so the test depends only on
                        // AdvertiseHouseTime being below 1.
                        int HouseRepairChance = 1;
                        if (HouseRepairChance == 1 && AdvertiseHouseTime < 1) {//3月経過で修繕依頼履歴消去、空き部屋増加
                            house[i].HouseEmpty += house[i].HouseRepair;
                            if (HouseMini.activeSelf) {
                                GameObject HouseEmptyAdd = (GameObject)Instantiate(HouseEmptyObj, transform.position, Quaternion.identity);
                                HouseEmptyAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + i);
                                HouseEmptyAdd.transform.localScale = new Vector3(1f, 1f, 1f);
                                HouseEmptyAdd.transform.localPosition = new Vector3(0, 100, 0);
                                HouseEmptyAdd.transform.GetComponent<TweenPosition>().from = new Vector3(0, 100, 0);
                                HouseEmptyAdd.transform.GetComponent<TweenPosition>().to = new Vector3(0, 150, 0);
                                HouseEmptyAdd.GetComponent<UILabel>().text = string.Format("{0}\n{1} {2}", TextData[993], house[i].HouseRepair, TextData[994]);
                                if (HouseMini.activeSelf) { SoundEffect_Select(5); }//SE
                                SystemMessage(TextData[3753]);
                            }
                            //ラベル上書き
                            HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").gameObject.SetActive(true);
                            HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").FindChild("HouseMinEmpty_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}{3}{4}", "[", TextData[15], house[i].HouseEmpty, TextData[11], "]");                            
                        }
                        // The reset sits outside the AdvertiseHouseTime test, so while that time
                        // is 1 or more, expired requests are dropped without creating vacancies.
                        house[i].HouseRepair = 0;
                        house[i].HouseRepairMonth = 0;
                    }
                }
                // This runs after the aging step, so a house whose requests just expired can get
                // new ones in the same call.
                if (house[i].Num > house[i].HouseEmpty) {//入居中の部屋があれば修繕依頼発生
                    int RepairNum = 0;
                    for (int j = 1; j <= house[i].Num; j++) {
                        // Random.Range with ints excludes the upper bound, giving 1..24, a 1 in 24
                        // chance per room. The loop covers all Num rooms, including empty ones, so
                        // a 24-room house averages one new request per call.
                        int RepairChance = UnityEngine.Random.Range(1, 25);//修繕依頼
                        if (RepairChance == 1) {
                            RepairNum++;
                        }
                    }
                    if (RepairNum >= 1) {
                        house[i].HouseRepair += RepairNum;
                        HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).gameObject.SetActive(true);
                        HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).FindChild("HouseMini_Notify_Label").GetComponent<UILabel>().text = string.Format("{0}\n{1}{2}", TextData[995], house[i].HouseRepair, TextData[996]);
                        if (HouseMini.activeSelf) { SoundEffect_Select(7); }                        
                    }
                }
            }
        }
    }
    /// <summary>
    /// The house index comes from the tapped object's name: "HouseMini_Event_" is 16 characters, so
    /// a 17-character name holds one digit and an 18-character name holds two. Example:
    /// "HouseMini_Event_12" yields 12. Any other length leaves HouseNum at 0.
    /// </summary>
    public void HouseEventTouch(GameObject HouseMini_Event) {
        if (HouseMini.activeSelf) { SoundEffect_Select(2); }
        int HouseNum = 0;
        HouseMini_Event.SetActive(false);//UI消去
        int NameLength = HouseMini_Event.name.Length;
        // Substring(16, 1) takes the single digit after the prefix, as in "HouseMini_Event_7",
        // which gives 7.
        if (NameLength == 17) { HouseNum = System.Convert.ToInt32(HouseMini_Event.name.Substring(16, 1)); }
        if (NameLength == 18) { HouseNum = System.Convert.ToInt32(HouseMini_Event.name.Substring(16, 2)); }//16="HouseMini_Event_"の文字数
        // Example: 3 requests on a 200000 rent give PayPrice 60000. Dividing by 40000 gives 1.5,
        // which the int cast truncates to a reputation gain of 1.
        decimal PayPrice = house[HouseNum].HouseRepair * house[HouseNum].RentPrice * 0.1m;//依頼数×家賃×0.1で依頼料を支払い
        int HouseReputationGain = (int)(PayPrice / 40000m); //依頼料÷40000を評判に加算
        gamedata.TotalMoney -= PayPrice;//依頼料を手持ちから減算
        // HouseReputationGain is never negative while PayPrice is not negative, so the ulong cast
        // keeps its value.
        gamedata.Reputation += (ulong)HouseReputationGain;
        house[HouseNum].HouseRepair = 0;
        house[HouseNum].HouseRepairMonth = 0;//修繕依頼の消去
        ReputationText.text = string.Format("{0} {1:n0}", TextData[17], gamedata.Reputation);

        if (HouseMini.activeSelf) {//UI処理
            GameObject HouseRepairAdd = (GameObject)Instantiate(HouseRepairObj, transform.position, Quaternion.identity);//修繕依頼を受領
            HouseRepairAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + HouseNum);
            HouseRepairAdd.transform.localScale = new Vector3(1f, 1f, 1f);
            HouseRepairAdd.transform.localPosition = new Vector3(0, 80f, 0);
            HouseRepairAdd.transform.GetComponent<TweenPosition>().from = new Vector3(0, 80, 0);
            HouseRepairAdd.transform.GetComponent<TweenPosition>().to = new Vector3(0, 130, 0);
            HouseRepairAdd.GetComponent<UILabel>().text = string.Format("{0}  {1} {2}", TextData[997], TextData[4], moneyPrintString(PayPrice));
            GameObject HouseReputationUpAdd = (GameObject)Instantiate(HouseReputationUpObj, transform.position, Quaternion.identity);
            HouseReputationUpAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + HouseNum);
            HouseReputationUpAdd.GetComponent<UILabel>().text = string.Format("{0}   {1}", "+", HouseReputationGain);
            HouseReputationUpAdd.transform.localScale = new Vector3(1f, 1f, 1f);
            HouseReputationUpAdd.transform.localPosition = new Vector3(0, 0, 0);
            HouseReputationUpAdd.GetComponent<TweenPosition>().from = new Vector3(-20, 100, 0);
            HouseReputationUpAdd.GetComponent<TweenPosition>().to = new Vector3(-20, 140, 0);
        }
        // As a reward, settling the requests fills one empty room when there is one. The zero
        // clamps then keep HouseEmptyCount from dropping below 0 if it was already lower than
        // HouseEmpty.
        if (house[HouseNum].HouseEmpty >= 1) {
            house[HouseNum].HouseEmpty--;//空き部屋を1減らす
            house[HouseNum].HouseEmptyCount--;
            if (house[HouseNum].HouseEmpty < 0) { house[HouseNum].HouseEmpty = 0; }
            if (house[HouseNum].HouseEmptyCount < 0) { house[HouseNum].HouseEmptyCount = 0; }
            if (HouseMini.activeSelf) {
                GameObject WorkMoneyAdd = (GameObject)Instantiate(WorkMoneyUpObj, transform.position, Quaternion.identity);
                WorkMoneyAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + HouseNum);
                WorkMoneyAdd.GetComponent<UILabel>().text = string.Format("[52FF00FF]{0} {1}{2}", TextData[916], "1", TextData[11]);
                WorkMoneyAdd.transform.localScale = new Vector3(1f, 1f, 1f);
                WorkMoneyAdd.transform.localPosition = new Vector3(0, 55, 0);
                WorkMoneyAdd.transform.GetComponent<TweenPosition>().from = new Vector3(0, 55, 0);
                WorkMoneyAdd.transform.GetComponent<TweenPosition>().to = new Vector3(0, 90, 0);
            }
        }
        //ラベル上書き
        HouseMini.transform.FindChild("HouseMini_" + HouseNum).FindChild("HouseMini_Empty").FindChild("HouseMinEmpty_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}{3}{4}", "[", TextData[15], house[HouseNum].HouseEmpty, TextData[11], "]");
        if (house[HouseNum].HouseEmpty <= 0) { HouseMini.transform.FindChild("HouseMini_" + HouseNum).FindChild("HouseMini_Empty").gameObject.SetActive(false); }
        GameInit();
    }
    /// <summary>
    /// Rolls monthly move-outs, and is skipped entirely while AdvertiseHouseTime is 1 or more. For
    /// each house it shows how many rooms emptied, refreshes the vacancy badge, clears repairs when
    /// the house is fully empty, and finally copies HouseEmpty into HouseEmptyCount.
    /// </summary>
    private void HouseEmptyAdd() {
        if (AdvertiseHouseTime < 1) {
            for (int i = 1; i <= HouseMax; i++) {
                int HouseEmptyNow = house[i].HouseEmpty;//増加前の空き部屋数
                // The bound Num - HouseEmpty is re-evaluated on every pass, so each move-out also
                // shortens the remaining loop. Example: Num 4, HouseEmpty 0, with a hit on the
                // first roll leaves the bound at 3, giving at most 3 rolls rather than 4.
                for (int j = 1; j <= house[i].Num - house[i].HouseEmpty; j++) {
                    int MoveOutChance = UnityEngine.Random.Range(1, 26);//入居中の部屋ごとに1/25の確率で空き部屋が増加
                    // Random.Range(1, 26) yields 1..25, a 1 in 25 chance; the second test keeps
                    // HouseEmpty from exceeding Num.
                    if (MoveOutChance == 1 && house[i].HouseEmpty < house[i].Num) {
                        house[i].HouseEmpty++;
                    }
                }
                if (HouseMini.activeSelf && house[i].HouseEmpty - HouseEmptyNow > 0) {
                    GameObject HouseEmptyAdd = (GameObject)Instantiate(HouseEmptyObj, transform.position, Quaternion.identity);
                    HouseEmptyAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + i);
                    HouseEmptyAdd.GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[994], house[i].HouseEmpty - HouseEmptyNow, TextData[11]);
                    HouseEmptyAdd.transform.localScale = new Vector3(1f, 1f, 1f);
                    HouseEmptyAdd.transform.localPosition = new Vector3(0, 50, 0);
                    HouseEmptyAdd.transform.GetComponent<TweenPosition>().from = new Vector3(0, 50, 0);
                    HouseEmptyAdd.transform.GetComponent<TweenPosition>().to = new Vector3(0, 80, 0);
                }
                if (house[i].HouseEmpty > 0) {
                    HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").gameObject.SetActive(true);
                    HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").FindChild("HouseMinEmpty_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}{3}{4}", "[", TextData[15], house[i].HouseEmpty, TextData[11], "]");
                } else if (house[i].HouseEmpty <= 0) {
                    HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").gameObject.SetActive(false);
                }
                // A house that emptied completely has no tenants left, so pending repair requests
                // and their icon are cleared, matching the rule in HouseEvent.
                if (house[i].HouseEmpty == house[i].Num) {
                    house[i].HouseRepair = 0;
                    house[i].HouseRepairMonth = 0;
                    HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).gameObject.SetActive(false);
                }
                // HouseEmptyCount is resynced here, but only on runs where the advertising time
                // lets this block execute.
                house[i].HouseEmptyCount = house[i].HouseEmpty;
            }
        }
    }
    /// <summary>
    /// Rolls monthly move-ins for houses with vacancies, and is not gated by AdvertiseHouseTime.
    /// The vacancy label is rewritten even when HouseMini is hidden, but the popup shows only while
    /// it is visible.
    /// </summary>
    private void HouseEmptyRemove() {
        for (int i = 1; i <= HouseMax; i++) {
            if (house[i].HouseEmpty >= 1 && house[i].Num >= 1) {
                int MoveInNum = 0;
                // j captures the starting vacancy count, so unlike HouseEmptyAdd the number of
                // rolls stays fixed as rooms fill. Example: 7 empty rooms always get 7 rolls.
                for (int j = house[i].HouseEmpty, k = 1; k <= j; k++) {//1から空き部屋の数ずつ繰り返し
                    // Range(1, 8) gives 1..7, a 1 in 7 chance per empty room, so 7 vacancies
                    // average one move-in.
                    int MoveInChance = UnityEngine.Random.Range(1, 8);//1/7の確率で入居
                    if (MoveInChance == 1) {
                        house[i].HouseEmpty--; house[i].HouseEmptyCount--;//入居者が見つかると空き部屋を1減らす
                        MoveInNum++;//入居者数を1増加
                    }
                }
                // HouseEmpty drops by at most its starting value, so its clamp holds only as a
                // guard. HouseEmptyCount may start lower and can actually go below zero, so its
                // clamp does real work.
                if (house[i].HouseEmpty < 0) { house[i].HouseEmpty = 0; }
                if (house[i].HouseEmptyCount < 0) { house[i].HouseEmptyCount = 0; }
                HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").FindChild("HouseMinEmpty_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}{3}{4}", "[", TextData[15], house[i].HouseEmpty, TextData[11], "]");                
                if (MoveInNum > 0 && HouseMini.activeSelf) {//入居者数が1以上なら入居者獲得UIを表示する
                    GameObject WorkMoneyAdd = (GameObject)Instantiate(WorkMoneyUpObj, transform.position, Quaternion.identity);
                    WorkMoneyAdd.transform.parent = HouseMini.transform.FindChild("HouseMini_" + i);
                    WorkMoneyAdd.GetComponent<UILabel>().text = string.Format("[52FF00FF]{0} {1}{2}", TextData[916], MoveInNum, TextData[11]);
                    WorkMoneyAdd.transform.localScale = new Vector3(1f, 1f, 1f);
                    WorkMoneyAdd.transform.localPosition = new Vector3(0, 50, 0);
                    WorkMoneyAdd.transform.GetComponent<TweenPosition>().from = new Vector3(0, 50, 0);
                    WorkMoneyAdd.transform.GetComponent<TweenPosition>().to = new Vector3(0, 80, 0);
                }
                if (house[i].HouseEmpty <= 0) { HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Empty").gameObject.SetActive(false); }
            }
        }
    }
    /// <summary>
    /// Marks each house that can be bought right now, and the tab button if any can. houseSumNum
    /// runs before the loop that compares gamedata.HouseSumNum with the cap.
    /// </summary>
    private void HouseRedDot() {
        bool RedDotBool = false;
        houseSumNum();
        for (int i = 1; i <= HouseMax; i++) {
            // A house qualifies when money covers Price minus Loan, the player is below
            // HouseMaxNum, its cooldown panel is hidden and it is not locked.
            if (gamedata.TotalMoney >= house[i].Price - house[i].Loan && gamedata.HouseMaxNum > gamedata.HouseSumNum && !HouseListObj[i].transform.FindChild("Cooltime_Panel").gameObject.activeSelf && !HouseListObj[i].transform.FindChild("HouseLock").gameObject.activeSelf) {
                HouseListObj[i].transform.FindChild("House_RedDot").gameObject.SetActive(true); RedDotBool = true;
            } else { HouseListObj[i].transform.FindChild("House_RedDot").gameObject.SetActive(false); }
        }
        if (RedDotBool) { Tab1_Button.transform.FindChild("Tab_RedDot").gameObject.SetActive(true); }
        else if (RedDotBool == false) { Tab1_Button.transform.FindChild("Tab_RedDot").gameObject.SetActive(false); }
    }
    /// <summary>
    /// Marks items that are not yet owned (itemNum 0) and are affordable, and lights the second tab
    /// if any are.
    /// </summary>
    private void ItemRedDot() {
        bool RedDotBool = false;
        // The bound is i < ItemMax, so index ItemMax itself is never checked, unlike the houses,
        // which run through HouseMax inclusive.
        for (int i = 1; i < ItemMax; i++) {
            if (item[i].itemNum == 0 && gamedata.TotalMoney >= item[i].itemPrice) {
                ItemListObj[i].transform.FindChild("Item_RedDot").gameObject.SetActive(true); RedDotBool = true;
            } else { ItemListObj[i].transform.FindChild("Item_RedDot").gameObject.SetActive(false); }
        }
        if (RedDotBool) { Tab2_Button.transform.FindChild("Tab_RedDot").gameObject.SetActive(true); }
        else if (RedDotBool == false) { Tab2_Button.transform.FindChild("Tab_RedDot").gameObject.SetActive(false); }
    }
    /// <summary>
    /// Recomputes the house cap as StandHouseMaxNum plus twice ReputationGrade, plus bonuses from
    /// secretaries, gem unlocks and Company, plus ResetHouseBonus. Example: base 10, grade 3,
    /// bonuses 5 and reset bonus 0 give 10 + 6 + 5 + 0 = 21.
    /// </summary>
    private void HouseMax_Sum(){
        int HouseMaxPlus = 0;
        if (npc_1.secretary == 1) {HouseMaxPlus += npc_1.houseNumPlus;}
        if (npc_3.secretary == 1) { HouseMaxPlus += npc_3.houseNumPlus; }
        if (npc_4.secretary == 1) { HouseMaxPlus += npc_4.houseNumPlus; }
        if (npc_5.secretary == 1) { HouseMaxPlus += npc_5.houseNumPlus; }
        if (npc_8.secretary == 1) { HouseMaxPlus += npc_8.houseNumPlus; }
        if (npc_9.secretary == 1) { HouseMaxPlus += npc_9.houseNumPlus; }
        if (npc_11.secretary == 1) { HouseMaxPlus += npc_11.houseNumPlus; }
        if (npc_12.secretary == 1) { HouseMaxPlus += npc_12.houseNumPlus; }
        if (npc_13.secretary == 1) { HouseMaxPlus += npc_13.houseNumPlus; }
        if (npc_23.secretary == 1) { HouseMaxPlus += npc_23.houseNumPlus; }
        if (npc_25.secretary == 1) { HouseMaxPlus += npc_25.houseNumPlus; }
        if (npc_27.secretary == 1) { HouseMaxPlus += npc_27.houseNumPlus; }
        if (npc_28.secretary == 1) { HouseMaxPlus += npc_28.houseNumPlus; }
        if (npc_96.secretary == 1) { HouseMaxPlus += npc_96.houseNumPlus; }
        if (npc_29.secretary == 1) { HouseMaxPlus += npc_29.houseNumPlus; }
        if (npc_1.GemOpen_2 == 1) { HouseMaxPlus += 1;}
        if (npc_3.GemOpen_2 == 1) { HouseMaxPlus += 2; }
        if (npc_4.GemOpen_2 == 1) { HouseMaxPlus += 3; }
        // The gem tiers add up independently, so with all three unlocked npc_4 contributes 3 + 4 +
        // 5 = 12.
        if (npc_4.GemOpen_3 == 1) { HouseMaxPlus += 4; }
        if (npc_4.GemOpen_4 == 1) { HouseMaxPlus += 5; }
        if (npc_9.GemOpen_2 == 1) { HouseMaxPlus += 3; }
        if (npc_9.GemOpen_3 == 1) { HouseMaxPlus += 5; }
        if (npc_9.GemOpen_4 == 1) { HouseMaxPlus += 7; }
        if (npc_12.GemOpen_2 == 1) { HouseMaxPlus += 4; }
        if (npc_12.GemOpen_3 == 1) { HouseMaxPlus += 6; }
        if (npc_12.GemOpen_4 == 1) { HouseMaxPlus += 9; }
        if (npc_13.GemOpen_2 == 1) { HouseMaxPlus += 4; }
        if (npc_13.GemOpen_3 == 1) { HouseMaxPlus += 8; }
        if (npc_13.GemOpen_4 == 1) { HouseMaxPlus += 10; }
        if (npc_11.GemOpen_2 == 1) { HouseMaxPlus += 7; }
        if (npc_96.GemOpen_4 == 1) { HouseMaxPlus += 5; }
        if (npc_8.GemOpen_4 == 1) { HouseMaxPlus += 7; }
        if (gamedata.Company == 1) { HouseMaxPlus += 10; }
        // The clamp is written back into gamedata, so the stored reset bonus itself is capped at
        // 1000, not just its use here.
        if (gamedata.ResetHouseBonus > 1000) {gamedata.ResetHouseBonus = 1000;}
        // This sum is the limit that HouseRedDot compares with HouseSumNum.
        gamedata.HouseMaxNum = gamedata.StandHouseMaxNum +  gamedata.ReputationGrade * 2 + HouseMaxPlus + gamedata.ResetHouseBonus;
    }
    /// <summary>
    /// Toggles the secretary icon set. The arrow uses TriangleImage_2 while the set is hidden and
    /// TriangleImage_1 while it is shown.
    /// </summary>
    public void Secre_Show(GameObject SecreIconSet, GameObject SecreShowBtn) {
        if (SecreIconSet.activeSelf) {
            SecreIconSet.SetActive(false);
            SecreShowBtn.transform.FindChild("Bg_Arrow").GetComponent<UISprite>().spriteName = "TriangleImage_2";
        } else if (!SecreIconSet.activeSelf) {
            SecreIconSet.SetActive(true);
            SecreShowBtn.transform.FindChild("Bg_Arrow").GetComponent<UISprite>().spriteName = "TriangleImage_1";
        }
    }
}
