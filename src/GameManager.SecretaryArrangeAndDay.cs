/*
 * Handles three parts of the game's main loop: the popup that assigns secretaries to work areas,
 * the fire-safety popup, and the daily tick that drives the calendar. `SecretaryArrange_Open`
 * pauses the day tick by setting `TimeScaleFactor` to 0 while the popup is shown. Each press of
 * `SecretaryArrangeSwitch_Btn` moves one secretary to the next work group. `dayUpdate` advances
 * `gamedata.Day` by one on each call and fires scheduled events on fixed day numbers. At day 31 it
 * closes the month through `totalMoneyLoanPay` and `SecrePay`, and it uses the loan payment that
 * `LoanUpdate` computed earlier in the month.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using Nas;
using UnityEngine.UI;
using System.Linq;
using Random = UnityEngine.Random;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    #region Tab3관련

    #region 비서배치팝업열기
    /// <summary>
    /// Identifies the secretary by the text of the icon's `Secretary_Label` child, not by the
    /// `GameObject` itself. An icon whose label text matches none of the fifteen face keys changes
    /// no state. It still triggers the grid reposition and the label refresh at the end.
    /// </summary>
    public void SecretaryArrangeSwitch_Btn(GameObject SecreIcon)
    {
        string SecreFace = SecreIcon.transform.FindChild("Secretary_Label").GetComponent<UILabel>().text;

        #region 광고배치
        // Each block cycles `WorkPosition` 0 → 1 → 2 → 0 and reparents the icon to match. Position
        // 0 goes with `Secretary_Icon_Group_1`, position 1 with `Group_2` and position 2 with
        // `Group_3`. A `WorkPosition` outside 0–2 matches no branch and leaves the icon where it
        // is.
        if (SecreFace == "charFace_1")
        {
            if (npc_1.WorkPosition == 0)
            {
                npc_1.WorkPosition = 1;
                // Only the parent `Transform` changes here. The icon is laid out in its new group
                // by the `UIGrid.Reposition` calls after all blocks have run.
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_1.WorkPosition == 1)
            {
                npc_1.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_1.WorkPosition == 2)
            {
                npc_1.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 경찰서배치
        // Same three-step cycle as the block above, applied to `npc_3`. The later blocks repeat it
        // for the other face keys, and the key strings must match the label text exactly.
        if (SecreFace == "charFace_3")
        {
            if (npc_3.WorkPosition == 0)
            {
                npc_3.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_3.WorkPosition == 1)
            {
                npc_3.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_3.WorkPosition == 2)
            {
                npc_3.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 소방서배치
        if (SecreFace == "charFace_4")
        {
            if (npc_4.WorkPosition == 0)
            {
                npc_4.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_4.WorkPosition == 1)
            {
                npc_4.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_4.WorkPosition == 2)
            {
                npc_4.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 외교실무관배치
        if (SecreFace == "charFace_9")
        {
            if (npc_9.WorkPosition == 0)
            {
                npc_9.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_9.WorkPosition == 1)
            {
                npc_9.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_9.WorkPosition == 2)
            {
                npc_9.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 시장배치
        if (SecreFace == "charFace_12")
        {
            if (npc_12.WorkPosition == 0)
            {
                npc_12.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_12.WorkPosition == 1)
            {
                npc_12.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_12.WorkPosition == 2)
            {
                npc_12.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 남미총독배치
        if (SecreFace == "charFace_13")
        {
            if (npc_13.WorkPosition == 0)
            {
                npc_13.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_13.WorkPosition == 1)
            {
                npc_13.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_13.WorkPosition == 2)
            {
                npc_13.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 우대생비서배치
        if (SecreFace == "charFace_5")
        {
            if (npc_5.WorkPosition == 0)
            {
                npc_5.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_5.WorkPosition == 1)
            {
                npc_5.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_5.WorkPosition == 2)
            {
                npc_5.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 카바I배치
        if (SecreFace == "charFace_11")
        {
            if (npc_11.WorkPosition == 0)
            {
                npc_11.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_11.WorkPosition == 1)
            {
                npc_11.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_11.WorkPosition == 2)
            {
                npc_11.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 카바II배치
        if (SecreFace == "charFace_96")
        {
            if (npc_96.WorkPosition == 0)
            {
                npc_96.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_96.WorkPosition == 1)
            {
                npc_96.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_96.WorkPosition == 2)
            {
                npc_96.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 수의사배치
        if (SecreFace == "charFace_8")
        {
            if (npc_8.WorkPosition == 0)
            {
                npc_8.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_8.WorkPosition == 1)
            {
                npc_8.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_8.WorkPosition == 2)
            {
                npc_8.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 와이방배치
        if (SecreFace == "charFace_23")
        {
            if (npc_23.WorkPosition == 0)
            {
                npc_23.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_23.WorkPosition == 1)
            {
                npc_23.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_23.WorkPosition == 2)
            {
                npc_23.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 초단파배치
        if (SecreFace == "charFace_25")
        {
            if (npc_25.WorkPosition == 0)
            {
                npc_25.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_25.WorkPosition == 1)
            {
                npc_25.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_25.WorkPosition == 2)
            {
                npc_25.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 기록원배치
        if (SecreFace == "charFace_27")
        {
            if (npc_27.WorkPosition == 0)
            {
                npc_27.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_27.WorkPosition == 1)
            {
                npc_27.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_27.WorkPosition == 2)
            {
                npc_27.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 기업메니저배치
        if (SecreFace == "charFace_28")
        {
            if (npc_28.WorkPosition == 0)
            {
                npc_28.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_28.WorkPosition == 1)
            {
                npc_28.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_28.WorkPosition == 2)
            {
                npc_28.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        #region 비밀금고기사배치
        if (SecreFace == "charFace_29")
        {
            if (npc_29.WorkPosition == 0)
            {
                npc_29.WorkPosition = 1;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).transform;
            }
            else if (npc_29.WorkPosition == 1)
            {
                npc_29.WorkPosition = 2;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).transform;
            }
            else if (npc_29.WorkPosition == 2)
            {
                npc_29.WorkPosition = 0;
                SecreIcon.transform.parent = (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).transform;
            }
        }
        #endregion

        /*------------------------------------------------------------------- 아이콘 이동------------------------------------------------------------------------*/

        (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).GetComponent<UIGrid>().Reposition();
        (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).GetComponent<UIGrid>().Reposition();
        (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).GetComponent<UIGrid>().Reposition();

        (SecretaryArrange_Panel.transform.FindChild("Building_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1006], SecretaryArrange_BuildNum(), TextData[200]);
        (SecretaryArrange_Panel.transform.FindChild("Company_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1007], SecretaryArrange_CompanyNum(), TextData[200]);
        (SecretaryArrange_Panel.transform.FindChild("Country_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1008], SecretaryArrange_CountryNum(), TextData[200]);
    }

    /// <summary>
    /// Toggles the secretary placement popup based on its current `activeSelf`. The open branch
    /// builds the popup and freezes the day tick. The close branch writes the summary back to
    /// `Tab3`, restores the tick and saves.
    /// </summary>
    public void SecretaryArrange_Open()
    {
        // Opening sets `TimeScaleFactor` to 0. `dayUpdate` only runs its body when that value is
        // at least 1, so days stop advancing while the popup is visible.
        if (SecretaryArrange_Panel.activeSelf == false)
        {
            TimeScaleFactor = 0;
            SecretaryArrange_Panel.SetActive(true);

            (SecretaryArrange_Panel.transform.FindChild("Title_Label")).GetComponent<UILabel>().text = string.Format("{0}", TextData[4476]);
            (SecretaryArrange_Panel.transform.FindChild("GetGuideLabel")).GetComponent<UILabel>().text = string.Format("{0}", TextData[4477]);

            (SecretaryArrange_Panel.transform.FindChild("Confirm_Button").FindChild("GuideSecreLabel")).GetComponent<UILabel>().text = string.Format("{0}", TextData[4478]);

            (SecretaryArrange_Panel.transform.FindChild("Building_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1006], SecretaryArrange_BuildNum(), TextData[200]);
            (SecretaryArrange_Panel.transform.FindChild("Company_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1007], SecretaryArrange_CompanyNum(), TextData[200]);
            (SecretaryArrange_Panel.transform.FindChild("Country_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1008], SecretaryArrange_CountryNum(), TextData[200]);

            // `SecretaryArrange` is called for each of the fifteen secretaries handled by
            // `SecretaryArrangeSwitch_Btn`, in the same order. Any secretary added to the switch
            // also needs a call here, or its icon is never placed when the popup opens.
            SecretaryArrange(npc_1);
            SecretaryArrange(npc_3);
            SecretaryArrange(npc_4);
            SecretaryArrange(npc_9);
            SecretaryArrange(npc_12);
            SecretaryArrange(npc_13);
            SecretaryArrange(npc_5);
            SecretaryArrange(npc_11);
            SecretaryArrange(npc_96);
            SecretaryArrange(npc_8);
            SecretaryArrange(npc_23);
            SecretaryArrange(npc_25);
            SecretaryArrange(npc_27);
            SecretaryArrange(npc_28);
            SecretaryArrange(npc_29);

            (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_1")).GetComponent<UIGrid>().Reposition();
            (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_2")).GetComponent<UIGrid>().Reposition();
            (SecretaryArrange_Panel.transform.FindChild("Secretary_Icon_Group_3")).GetComponent<UIGrid>().Reposition();
        }
        else if (SecretaryArrange_Panel.activeSelf == true)
        {
            (Tab3_Panel.transform.FindChild("Secretary_Grid").FindChild("Building_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1006], SecretaryArrange_BuildNum(), TextData[200]);
            (Tab3_Panel.transform.FindChild("Secretary_Grid").FindChild("Company_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1007], SecretaryArrange_CompanyNum(), TextData[200]);
            (Tab3_Panel.transform.FindChild("Secretary_Grid").FindChild("Country_Label")).GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[1008], SecretaryArrange_CountryNum(), TextData[200]);

            // The summary labels are written to the `Secretary_Grid` under `Tab3_Panel` before the
            // popup closes, so the tab shows the counts that match the final placements.
            SecreIcon_WorkPosition();
            SecretaryArrange_Panel.SetActive(false);
            // Restoring `TimeScaleFactor` to 1 resumes `dayUpdate`. `SaveData` then runs after the
            // placements are final, so the saved `WorkPosition` values are the ones chosen in the
            // popup.
            TimeScaleFactor = 1;
            SaveData();
        }
    }
    #endregion

    #region 화제안전주의
    /// <summary>
    /// Toggles the fire-safety popup. Only closing it resets `TouchDayCount`, which restarts the
    /// 900-tick countdown that `dayUpdate` uses to show the popup again.
    /// </summary>
    public void BurnSafety()
    {
        if (BurnSafety_Panel.activeSelf == true)
        {
            BurnSafety_Panel.SetActive(false);
            TouchDayCount = 0;
        }
        else
        {
            BurnSafety_Panel.SetActive(true);
        }
    }
    #endregion

    #region 날짜업데이트
    /// <summary>
    /// Advances the game by one day per call and dispatches every scheduled event by comparing
    /// `gamedata.Day` and `gamedata.Month` against fixed numbers. Because `Day` is incremented
    /// before any check and day 31 is reset to 1 within the same call, the checks see days 2 to 30
    /// and then 1. No check tests for day 31 except the month-end block.
    /// </summary>
    private void dayUpdate()
    {
        // A `TimeScaleFactor` below 1, such as the 0 set while the secretary popup is open, skips
        // the whole tick: no day passes, no cooldown drops and nothing is paid.
        if (TimeScaleFactor >= 1)
        {
            #region 날짜경과 및 UI업데이트
            gamedata.Day++;
            // `TouchDayCount` counts ticks since the fire-safety popup was last closed, not
            // calendar days, so it keeps growing across months.
            TouchDayCount++;

            // The test is an exact match on 900, so the popup is offered at most once per count.
            // If `BurnSafety_Option` is not 1 at that tick, the count moves past 900 and the popup
            // does not appear until `BurnSafety` resets the count to 0.
            if (TouchDayCount == 900 && BurnSafety_Option == 1)
            {
                BurnSafety();
            }
            // The info panel is refreshed every tick, but only while `Tab5` is visible.
            if (Tab5_Panel.activeSelf == true)
            {
                InfoPanel();
            }

            #endregion

            #region 하루마다 실행되는 것들
            #region 집 가격 변동
            if (gamedata.Day == 2)
            {
                HousePriceUpDown(); // 집가격을 바꿉니다.
            }
            #endregion

            #region 경매 이벤트
            // The auction event needs three conditions at once: day 3, `ReputationGrade` of 2 or
            // more, and `country[1]` not yet opened. Once `country[1].Open` becomes 1, this event
            // stops firing.
            if (country[1].Open != 1 && gamedata.Day == 3 && gamedata.ReputationGrade >= 2)
            {
                AuctionEvent(); // 특정 등급 이상에서 경매 이벤트 발생
            }
            // `Illuminati[1].Open` acts as the unlock flag for the whole Illuminati feature. The
            // same check gates `IllumiWorldmap_Gold` and `Illumi_Cooltime` further down.
            if (Illuminati[1].Open == 1 && gamedata.Day == 3)
            {
                Illumi_Event(); // 국가가 오픈되면 일루미 이벤트가 열린다.
            }
            // The auction button state is refreshed every tick while the button is shown,
            // independent of the day number.
            if (Auction_Btn.activeSelf == true)
            {
                AuctionEventBtnState(); // 경매 이벤트 개시용 버튼
            }
            #endregion

            #region 집 이벤트
            if (gamedata.Day == 5 || gamedata.Day == 20)
            {
                HouseEvent(); // 특정 도시에 랜덤으로 이벤트를 부여하고,일정시간이 지나면 특정도시의 이벤트를 무효화합니다.
            }
            #endregion

            #region 부지 구매
            // Land purchase rates are refreshed on day 6 only after `country[1]` has opened.
            if (country[1].Open == 1 && gamedata.Day == 6)
            {
                LandRate(); // 국가 오픈 시 부지구매 가능하도록 하기
            }
            #endregion

            #region 기업 이벤트
            if (gamedata.Day == 7)
            {
                CompanyOpen(); // 기업을 오픈하기
            }
            if (gamedata.Day == 8 || gamedata.Day == 23)
            {
                Company_Rate(); // 기업 비율 갱신
            }
            #endregion

            #region 일루미 이벤트
            if (Illuminati[1].Open == 1)
            {
                if (gamedata.Day == 9 || gamedata.Day == 24)
                {
                    IllumiWorldmap_Gold(); // 15일마다 뜰 골드 업데이트 (컬럼과 Back, Half, Main 주의.)
                }
            }
            #endregion

            #region 국가이벤트
            if (country[1].Open == 1)
            {
                if (gamedata.Day == 4 || gamedata.Day == 18)
                {
                    CountryGoldRise(); // 랜덤하게 국가 골드 업.
                }
                if (gamedata.Day == 11 || gamedata.Day == 25)
                {
                    CountryMoneyRise(); // 랜덤하게 국가 이자 상승
                }
            }
            #endregion

            #region 그 외 이벤트
            // Runs twice a month, on days 12 and 27, with no condition other than the day number.
            if (gamedata.Day == 12 || gamedata.Day == 27)
            {
                CompanyWeak(); // 매번 12일에 지점 나누기2 (홀수일 경우 1 차감)
            }
            #endregion
            #endregion

            #region 달마다 실행되는 것들
            #region SaveData
            // A save happens on day 13 of months 1, 5 and 9, that is three times per game year.
            // `PlayerPrefs.Save` is called only in month 1.
            if (gamedata.Month == 1 || gamedata.Month == 5 || gamedata.Month == 9)
            {
                if (gamedata.Day == 13)
                {
                    SaveData();
                    if (gamedata.Month == 1)
                    {
                        PlayerPrefs.Save(); // PlayerPrefabs에 마지막 기간 저장해주시는
                    }
                }
            }
            #endregion

            #region 일루미 추가 이벤트들
            if (gamedata.Day == 14)
            {
                Illumi_Defence(); // 14일에 낮 아침 판단
            }
            #endregion

            #region 일일 업데이트
            // Day 15 handles the monthly reporting. It clears empty houses first, then sends loan,
            // money, house count and total asset figures through `miniServerRequester`, with each
            // call reporting back to `UpdateCallBack`.
            if (gamedata.Day == 15)
            {
                HouseEmptyRemove();
                // Loan, money and total asset are multiplied by 0.028 before being sent. For
                // example, a loan of 1,000,000 is reported as 28,000. The house count on the
                // `BuildCnt` line is sent unscaled.
                decimal mog = gamedata.Loan * new decimal(0.028);
                decimal money = gamedata.TotalMoney * new decimal(0.028);
                var miniServer = miniServerRequester;
                miniServer.RequestUpdate(userId, ticket, MiniServerRequester.StatType.MogAmount, mog, UpdateCallBack);
                miniServer.RequestUpdate(userId, ticket, MiniServerRequester.StatType.GameMoney, money, UpdateCallBack);
                miniServer.RequestUpdate(userId, ticket, MiniServerRequester.StatType.BuildCnt, gamedata.HouseSumNum, UpdateCallBack);
                kPlusSdk.GetTips(GetTipsCallBackByAndroid);
                decimal totalAsset = TotalAsset();
                totalAsset *= new decimal(0.028);
                miniServer.RequestUpdate(userId, ticket, MiniServerRequester.StatType.TotalAsset, totalAsset, UpdateCallBack);
            }
            #endregion

            #region 쿨타임 감소
            // On day 18 of month 2, in years where `Age` ends in 0 or 5 (for example 15 or 20),
            // `GemGetCoolTimePlus` drops by one. The `>= 1` guard stops it from going below zero.
            if (gamedata.Month == 2 && gamedata.Day == 18)
            {
                if (gamedata.Age % 10 == 0 || gamedata.Age % 10 == 5)
                {
                    if (GemGetCoolTimePlus >= 1)
                    {
                        GemGetCoolTimePlus--;
                    }
                }
            }
            #endregion

            #region 자동매입Event
            if (gamedata.Day == 25)
            {
                HousePriceUpDownBal(); // 25일에 다시 가격 회귀
            }
            #endregion

            #region 철거 경고

            if (gamedata.Day == 29)
            {
                HouseOverdueCount();
            }

            #endregion

            #region 월 마무리
            if (gamedata.Day == 31)
            {
                // Day 31 is never kept. It becomes day 1 of the next month in the same tick, so
                // the next call moves straight to day 2.
                gamedata.Day = 1;
                gamedata.Month++;
                // `totalMoneyLoanPay` charges `gamedata.LoanMonthPay` as last set by `LoanUpdate`
                // on day 7, 17 or 27. It does not recompute the payment itself.
                totalMoneyLoanPay(); // 월세, 대출금 적어내는거
                HouseEmptyAdd(); // 공실 해소하기
                SecretaryIconInit();
                SecrePay(); // 비서 급여 지불하기
                // Both progress bars restart from zero at the start of each month.
                Work_Progress.value = 0.0F;
                Day_Progress.value = 0.0F;
                // After month 12 the year rolls over to month 1 and `Age` goes up by one.
                // Everything below runs once per game year.
                if (gamedata.Month > 12)
                {
                    gamedata.Month = 1;
                    gamedata.Age++;

                    #region 파트타이삼 급여
                    // While the player has no company (`Company == 0`), monthly pay rises by
                    // 71,429 per year until it is no longer below 2,500,000. For example,
                    // 2,428,571 becomes 2,500,000, and the raise stops after that.
                    if (gamedata.WorkMonthMoney < 2500000 && gamedata.Company == 0)
                    {
                        gamedata.WorkMonthMoney += 71429;
                        // The message shows the pay multiplied by 0.028, the same scale used for
                        // the figures sent to the server. With pay of 2,500,000 it shows 70,000.
                        SystemMessage(string.Format("{0} {1} {2:n0} {3}", TextData[3764], TextData[4], gamedata.WorkMonthMoney * new decimal(0.028), TextData[3765]));
                    }
                    #endregion

                    #region 구간 자산 계산

                    // Snapshots are taken once, in the year Age reaches 10, 30, 50 or 70, and are
                    // stored in asset40, asset60, asset80 and asset100. The house loop runs from
                    // index 1 to HouseMax inclusive.
                    if (gamedata.Age == 10)
                    {
                        // Because `Age` was incremented just above, this snapshot is taken on the
                        // first day of the year in which `Age` becomes 10.
                        decimal asset = 0;
                        for (int i = 1; i <= HouseMax; i++)
                        {
                            asset += house[i].Num * house[i].Price;
                        }
                        // Net asset is the value of all houses minus outstanding loans plus cash.
                        // For example, houses worth 2 × 100 + 1 × 50 = 250, a loan of 80 and cash
                        // of 30 give 200.
                        asset = asset - gamedata.Loan + gamedata.TotalMoney;
                        gamedata.asset40 = asset;
                    }


                    if (gamedata.Age == 30)
                    {
                        decimal asset = 0;
                        for (int i = 1; i <= HouseMax; i++)
                        {
                            asset += house[i].Num * house[i].Price;
                        }
                        asset = asset - gamedata.Loan + gamedata.TotalMoney;
                        gamedata.asset60 = asset;
                    }
                    if (gamedata.Age == 50)
                    {
                        decimal asset = 0;
                        for (int i = 1; i <= HouseMax; i++)
                        {
                            asset += house[i].Num * house[i].Price;
                        }
                        asset = asset - gamedata.Loan + gamedata.TotalMoney;
                        gamedata.asset80 = asset;
                    }
                    if (gamedata.Age == 70)
                    {
                        decimal asset = 0;
                        for (int i = 1; i <= HouseMax; i++)
                        {
                            asset += house[i].Num * house[i].Price;
                        }
                        asset = asset - gamedata.Loan + gamedata.TotalMoney;
                        gamedata.asset100 = asset;
                    }
                    #endregion
                }
            }
            #endregion

            #region 시간 소비 (시간초과, 쿨타임)

            #region take breakTime
            // `speedup()` is called on each tick while `SpeedDay` is positive. Once the call
            // leaves `SpeedDay` at zero or below, the speed-up UI is hidden, the button returns
            // and the speed factor goes back to 1.
            if (SpeedDay >= 1)
            {
                speedup();

                if (SpeedDay <= 0)
                {
                    TimeUp.SetActive(false);
                    AdListBox_3.transform.FindChild("Add_Cool").gameObject.SetActive(false);
                    SpeedUpBtn.SetActive(true);

                    // Setting `SpeedDay` to 0 clamps any negative value left by the call, so the
                    // `>= 1` check above stays false until a new speed-up is granted.
                    SpeedDay = 0;
                    TimeScaleSpeedUpFactor = 1f;
                }
            }
            #endregion
            #region take partTime
            // The part-time bonus follows the same pattern as the speed-up: its UI is restored
            // once `AlbaUp` brings `AlbaDay` to zero or below. Unlike the speed-up, `AlbaDay` is
            // not clamped here.
            if (AlbaDay >= 1)
            {
                AlbaUp();

                if (AlbaDay <= 0)
                {
                    Alba_Icon.SetActive(false);
                    AlbaBtn.SetActive(true);
                    AdListBox_1.transform.FindChild("Add_Cool").gameObject.SetActive(false);
                }
            }
            #endregion
            #region GemCool
            if (GemGetCoolTime >= 1)
            {
                Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox").FindChild("Add_Cool").gameObject.SetActive(true);
                // The cooldown label uses a different `TextData` prefix when automatic gem
                // collection (`AddAuto == 1`) is on.
                if (gamedata.AddAuto == 1)
                {
                    (Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox").FindChild("Add_Cool").FindChild("Add_Cool_Label")).GetComponent<UILabel>().text = string.Format("{0}\n{1} {2}", TextData[5162], GemGetCoolTime, TextData[2]);
                }
                else
                {
                    (Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox").FindChild("Add_Cool").FindChild("Add_Cool_Label")).GetComponent<UILabel>().text = string.Format("{0}\n{1} {2}", TextData[1009], GemGetCoolTime, TextData[2]);
                }

                // The check runs before the decrement, so a value of 1 hides the overlay on the
                // same tick that takes the cooldown to 0.
                if (GemGetCoolTime == 1)
                {
                    Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox").FindChild("Add_Cool").gameObject.SetActive(false);
                }

                // Once this reaches 0 and `AddAuto` is 1, the auto-gem block later in the same
                // tick calls `GemGet_Btn` right away.
                GemGetCoolTime--;
            }
            #endregion
            #region 아파트 광고
            if (AdvertiseHouseTime >= 1)
            {
                // Decrementing before the label update means the label shows the days left after
                // this tick.
                AdvertiseHouseTime--;

                (AdvertiseIcon.transform.FindChild("Label")).GetComponent<UILabel>().text = string.Format("{0} {1}", AdvertiseHouseTime, TextData[2]);

                // The check runs after the decrement, so the icon is hidden on the tick where
                // the counter goes from 1 to 0.
                if (AdvertiseHouseTime == 0)
                {
                    AdListBox_2.transform.FindChild("Add_Cool").gameObject.SetActive(false);
                    AdvertiseIcon.SetActive(false);
                    AdvertiseBtn.SetActive(true);
                }
            }
            #endregion
            #endregion



            #region 자동 땅매입
            if (country[1].Open == 1)
            {
                // Automatic land buying runs every five days, from day 3 through day 28, and only
                // after `country[1]` has opened.
                if (gamedata.Day == 3 || gamedata.Day == 8 || gamedata.Day == 13 || gamedata.Day == 18 || gamedata.Day == 23 || gamedata.Day == 28)
                {
                    LandAutoBuy();
                }
            }
            #endregion

            #region 자투리 Update
            if (gamedata.Day == 8 || gamedata.Day == 23)
            {
                HouseRedDot();
            }
            if (gamedata.Day == 9 || gamedata.Day == 24)
            {
                ItemRedDot();
            }
            #endregion

            #region 채무 갱신
            // Loan totals are recalculated three times a month. This keeps `LoanMonthPay` current
            // before the month-end charge in `totalMoneyLoanPay`.
            if (gamedata.Day == 7 || gamedata.Day == 17 || gamedata.Day == 27)
            {
                LoanUpdate();
            }
            #endregion

            // Income refreshes, the manager display, event checks and secretary work selection run
            // on every tick, whatever the day.
            HouseMiniMoney(); // 주택수입 갱신
            Company_MonthProfit(); // 지점수입 갱신
            Manager_Talk(); // 매니저 창을 모두 연다면, 돈을 그에 맞게 출력
            Event_Check("0");
            if (gamedata.Day == 10 || gamedata.Day == 25)
            {
                ReputationGradePrint(); // 명예도 등급 적용
            }
            SecretarySystem_Work_Select(); // 비서 작동 방식 체크

            // The land cooldown advances every tick, but the Illuminati cooldown only advances
            // once `Illuminati[1]` is open.
            LandCooltime(); // 부지 쿨타임 계산
            if (Illuminati[1].Open == 1)
            {
                Illumi_Cooltime();
            }
            if (CountrySubTabList.activeSelf == true)
            {
                CountryList(); // 나라 리스트 갱신
            }

            #region 자동으로 젬을 획득 시켜주기
            if (gamedata.AddAuto == 1)
            {
                // This covers both a cooldown that just reached 0 in this tick and one that was
                // already at 0.
                if (GemGetCoolTime <= 0)
                {
                    GemGet_Btn();
                }
            }
            #endregion
            // `GameInit` runs after all of the day's changes, so anything it refreshes reflects
            // the finished state of the tick.
            GameInit();

            #region 튜토리얼 메시지
            // The tutorial messages appear only in the first year, on days 3 and 10 of month 1.
            if (gamedata.Age == 1)
            {
                if (gamedata.Month == 1 && gamedata.Day == 3)
                {
                    SystemMessage(TextData[3766]);
                }
                if (gamedata.Month == 1 && gamedata.Day == 10)
                {
                    SystemMessage(TextData[3767]);
                }
            }
            #endregion
            #endregion
        }
    }

    /// <summary>
    /// Charges the month's loan payment and then moves every buyer's remaining balance on each
    /// house down by that house's principal share. Balances that reach zero are cleared.
    /// </summary>
    private void totalMoneyLoanPay()
    {
        // Only cash is reduced here. `gamedata.Loan` is left untouched until the next `LoanUpdate`
        // sums the reduced balances.
        gamedata.TotalMoney -= gamedata.LoanMonthPay;

        // Houses are indexed from 1 to `HouseMax` inclusive, matching the other loops in this
        // class. Each house keeps a list of remaining balances, one per buyer.
        for (int i = 1; i <= HouseMax; i++)
        {
            for (int j = 0; j < house[i].HouseLoanMoney.Count; j++)
            {
                house[i].HouseLoanMoney[j] -= house[i].Loan / 480; // 총 40년간 지불할 대출금을 480개월로 나눔 (최대월수 고정)
                // When a balance falls to zero or below, subtracting it from `TotalMoney` adds
                // back the part of the payment that exceeded what was owed. For example, a balance
                // of 300 with a monthly share of 1,000 ends at -700, and 700 returns to cash. A
                // balance of exactly 0 is removed with no change to cash.
                if (house[i].HouseLoanMoney[j] <= 0)
                {
                    gamedata.TotalMoney -= house[i].HouseLoanMoney[j]; // 마이너스 상태인 대출금을 totalMoney에서 제거
                    house[i].HouseLoanMoney.RemoveAt(j); //리스트에서 특정값 인덱스를 삭제
                    // `RemoveAt` shifts the next balance into index j. Stepping j back makes the
                    // loop's `j++` revisit that index instead of skipping the shifted entry.
                    j--;
                }
            }
        }
        GameInit();
    }



    /// <summary>
    /// Computes monthly income as the sum of three parts: rent from occupied units, half the profit
    /// of companies at `MAPer` of 100 or more, and the estate profit of every country from 1 to
    /// `CountryMax`.
    /// </summary>
    private void MonthMoney()
    {
        decimal HouseMoney = 0;
        for (int i = 1; i <= HouseMax; i++)
        {
            // Only occupied units earn rent. For example, 10 units with 2 empty at a rent of 500
            // give 4,000.
            HouseMoney += (house[i].Num - house[i].HouseEmpty) * house[i].RentPrice;
        }
        decimal CompanyMoney = 0;
        for (int i = 1; i <= CompanyMax; i++)
        {
            // Companies below 100 `MAPer` contribute nothing. Those at or above it contribute half
            // of `MonthProfitPrice`, so 9,000 becomes 4,500.
            if (company[i].MAPer >= 100)
            {
                CompanyMoney += (company[i].MonthProfitPrice) / 2;
            }
        }
        decimal CountryMoney = 0;
        for (int i = 1; i <= CountryMax; i++)
        {
            CountryMoney += country[i].EstateProfit;
        }

        gamedata.MonthMoney = HouseMoney + CompanyMoney + CountryMoney; // 월수입
    }
    /// <summary>
    /// Builds a text range for monthly gold income. It combines gold from cities whose land
    /// purchase is complete with gold from Illuminati entries whose leverage is at least 100
    /// percent.
    /// </summary>
    private string MonthGold()
    {
        decimal CityGold = 0;
        for (int i = 1; i <= CountryMax; i++)
        {
            // For country i, the index 6 * i - j with j from 5 down to 0 visits cities 6i - 5
            // through 6i. Country 1 covers cities 1 to 6, and country 2 covers cities 7 to 12.
            for (int j = 5; j >= 0; j--)
            {
                // A city counts only once `CityLandBuy` reaches 100. Partly bought cities add no
                // gold.
                if (city[6 * i - j].CityLandBuy >= 100)
                {
                    CityGold += city[6 * i - j].GoldGain;
                }
            }
        }
        decimal illumiGet = 0;
        for (int i = 1; i <= IllumiMax; i++)
        {
            // Each qualifying Illuminati entry contributes `InvestNum` × `GetGold`. For example, 3
            // investments at 4 gold each give 12.
            if (Illuminati[i].LeveragePercent >= 100)
            {
                illumiGet += Illuminati[i].InvestNum * Illuminati[i].GetGold;
            }
        }
        // The two bounds differ only in the share of city gold taken. For example, CityGold 1,000
        // and illumiGet 10 give 510 and 35.
        decimal MonthGoldHigh = CityGold * new decimal(0.5) + illumiGet;
        decimal MonthGoldLow = CityGold * new decimal(0.025) + illumiGet;

        // The text is printed with MonthGoldLow first, then MonthGoldHigh, each followed by "t".
        return string.Format("{0}{1}{2}{3}", goldPrintString(MonthGoldLow), "t ~ ", goldPrintString(MonthGoldHigh), "t");
    }

    /// <summary>
    /// Rebuilds `gamedata.Loan` and `LoanMonthPay` from the per-buyer balance lists kept on each
    /// house. Any change to those lists, such as the removals in `totalMoneyLoanPay`, only shows up
    /// in these totals after this runs.
    /// </summary>
    private void LoanUpdate()
    {
        decimal mog = 0;
        decimal loanAll = 0;
        for (int i = 1; i <= HouseMax; i++)
        {
            // `loanSum` is the remaining balance of all buyers of house i. Its total across houses
            // becomes the outstanding loan.
            decimal loanSum = 0;
            for (int j = 0; j < house[i].HouseLoanMoney.Count; j++)
                loanSum += house[i].HouseLoanMoney[j]; // i 주택 구매자들의 남은 대출금
            // The principal part of the payment is each house's `Loan / 480` times its number of
            // buyers with balances. For example, a `Loan` of 480,000 with 2 buyers adds 2,000.
            loanAll += (house[i].Loan / 480 * house[i].HouseLoanMoney.Count); // 한사람당 월마다 내는 대출금에 해당 인원수를 곱하여 총액 파악
            mog += loanSum; // 이미 대출 잔존금액이 갱신된 주택들 각 각 구매자들의 남은 대출금을 또 더함.
        }

        gamedata.Loan = mog;
        decimal yearRate = 0.03m; // 연이율

        // The payment is one month of 3 percent yearly interest on the outstanding loan plus the
        // principal share. For example, a loan of 1,200,000 gives 3,000 interest, and with 2,000
        // principal the total is 5,000.
        gamedata.LoanMonthPay = gamedata.Loan * yearRate / 12 + loanAll;
        GameInit();
    }

    /// <summary>
    /// Pays one month of salary for every secretary whose `secretary` flag is 1, covering the same
    /// fifteen secretaries as the placement popup, and takes the total from cash.
    /// </summary>
    private void SecrePay()
    {
        decimal secreMonth = 0;
        // A flag of 1 marks a hired secretary. Any other value skips that secretary's pay.
        if (npc_1.secretary == 1)
            secreMonth += npc_1.monthPay; // 광고비서 고고.
        if (npc_3.secretary == 1)
            secreMonth += npc_3.monthPay; // 오서장 고고.
        if (npc_4.secretary == 1)
            secreMonth += npc_4.monthPay; // 천리안 고고.
        if (npc_9.secretary == 1)
            secreMonth += npc_9.monthPay; // 외교실무관 비서
        if (npc_12.secretary == 1)
            secreMonth += npc_12.monthPay; // 나스
        if (npc_13.secretary == 1)
            secreMonth += npc_13.monthPay; // 남미총독
        if (npc_5.secretary == 1)
            secreMonth += npc_5.monthPay; // 우대생
        if (npc_11.secretary == 1)
            secreMonth += npc_11.monthPay; // 카바
        if (npc_96.secretary == 1)
            secreMonth += npc_96.monthPay; // 아틀라스
        if (npc_8.secretary == 1)
            secreMonth += npc_8.monthPay; // 수의사
        if (npc_23.secretary == 1)
            secreMonth += npc_23.monthPay; // 와이방
        if (npc_25.secretary == 1)
            secreMonth += npc_25.monthPay; // 쵸단파
        if (npc_27.secretary == 1)
            secreMonth += npc_27.monthPay; // 기록원
        if (npc_28.secretary == 1)
            secreMonth += npc_28.monthPay; // 기업매니저
        if (npc_29.secretary == 1)
            secreMonth += npc_29.monthPay; // 비금기사
        // Salaries are subtracted with no lower bound, so cash can go negative here.
        gamedata.TotalMoney -= secreMonth;
        #region 크기 조절
        // Cash above 9 × 10^27 is clamped to that value. This keeps it below the roughly 7.9 ×
        // 10^28 limit of `decimal`, where further additions would overflow.
        if (gamedata.TotalMoney > 9000000000000000000000000000m) // 절정의 값
        {
            gamedata.TotalMoney = 9000000000000000000000000000m;
        }
        #endregion
    }

    #endregion
    #endregion
}
