/*
 * Handles the in-game secretaries: raising a secretary's grade for gems, showing one secretary's
 * info panel, and counting how many have been opened. The grade-up confirm handler reads a
 * secretary number from a label on the popup. It records that number in npcGradeUpOn and
 * npcGradeUpIndex, then sends a diamond-spend request whose result goes to UpdateCallBack.
 * SecreGradeUp raises the local Grade of the secretary named on a panel by one, with no cost or
 * server call. SecretaryInfo_Update fills SecretaryInfo_Panel from one Npc and gamedata.Manager,
 * choosing the sprite atlas, labels, highlight colours and which buttons show. Secretary_OpenCount
 * totals the GemOpen_1 flags over the npc_N fields that the rest of GameManager holds.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using Nas;
using System.IO.Compression;
using System.Security;



public partial class GameManager : Nas.EventHandler, IStoreListener
{


    #region 비서

    /// <summary>
    /// Confirm-button handler for a secretary grade-up. The number comes from the NpcNum_Label
    /// text; Convert.ToInt32 throws if that text is not an integer. Each if tests a different
    /// number, so at most one request is sent. The gem change is the negative of (Grade + 1) * 10
    /// for the current grade; the remaining arguments 4, 5, the target grade and 0 are passed
    /// through unchanged. A number matching no branch sends nothing, but the loading panel,
    /// GameInit and the popup close still run below.
    /// </summary>
    public void SecreGradeUpConfirm_Confirm_Btn(GameObject SecreUpConfirm)
    {
        int NpcNum = System.Convert.ToInt32(SecreUpConfirm.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text);

        //성장
        if (NpcNum == 1) {
            // npcGradeUpOn and npcGradeUpIndex record that a grade-up is pending and which
            // secretary it is for. They are set before the request is sent. Nothing in this file
            // reads them.
            npcGradeUpOn = 1;
            npcGradeUpIndex = 1;
            // Worked cost: with npc_1.Grade at 4, the delta is -((4 + 1) * 10) = -50 gems and the
            // target grade is 5. The same formula appears in the GradeUp_Button labels that
            // SecretaryInfo_Update writes.
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_1.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_1.Grade + 1, 0);
        }
        if (NpcNum == 3) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 3;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_3.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_3.Grade + 1, 0);
        }

        if (NpcNum == 4) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 4;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_4.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_4.Grade + 1, 0);
        }
        if (NpcNum == 9) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 9;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_9.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_9.Grade + 1, 0);
        }
        if (NpcNum == 12) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 12;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_12.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_12.Grade + 1, 0);
        }

        if (NpcNum == 13) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 13;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_13.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_13.Grade + 1, 0);
        }

        if (NpcNum == 5) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 5;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_5.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_5.Grade + 1, 0);
        }

        if (NpcNum == 11) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 11;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_11.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_11.Grade + 1, 0);
        }

        // Number 96 follows the same pattern as the small numbers; the branch order here has no
        // effect because the numbers never overlap.
        if (NpcNum == 96) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 96;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_96.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_96.Grade + 1, 0);
        }

        if (NpcNum == 8) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 8;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_8.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_8.Grade + 1, 0);
        }

        if (NpcNum == 23) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 23;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_23.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_23.Grade + 1, 0);
        }

        if (NpcNum == 25) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 25;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_25.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_25.Grade + 1, 0);
        }

        if (NpcNum == 27) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 27;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_27.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_27.Grade + 1, 0);
        }

        if (NpcNum == 28) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 28;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_28.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_28.Grade + 1, 0);
        }

        if (NpcNum == 29) {
            npcGradeUpOn = 1;
            npcGradeUpIndex = 29;
            miniServerRequester.RequestUpdate (userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -((npc_29.Grade + 1) * 10), UpdateCallBack, 4, 5, npc_29.Grade + 1, 0);
        }

        // These three steps run whether or not a request was sent. The grade itself is not changed
        // here; the outcome is left to the UpdateCallBack passed with the request.
        Loading_Panel.SetActive(true);
        GameInit();
        SecretaryUpConfirmObj.SetActive(false);
    }

    /// <summary>
    /// Raises the grade of the secretary whose number is on the given panel's NpcNum_Label by
    /// exactly one. There is no gem check, no server call and no upper limit here; only the info
    /// panel stops offering the grade-up at 99. A number that matches no branch changes nothing,
    /// and non-numeric label text throws in Convert.ToInt32.
    /// </summary>
    void SecreGradeUp(GameObject SecrePanel)
    {
        int NpcNum = System.Convert.ToInt32(SecrePanel.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text);

        //성장
        if (NpcNum == 1) {
            npc_1.Grade++;
        }
        if (NpcNum == 3) {
            // "+= 1" has the same effect as the "++" used for the other secretaries.
            npc_3.Grade += 1;
        }

        if (NpcNum == 4) {
            npc_4.Grade += 1;
        }
        if (NpcNum == 9) {
            npc_9.Grade++;
        }
        if (NpcNum == 12) {
            npc_12.Grade++;
        }

        if (NpcNum == 13) {
            npc_13.Grade++;
        }

        if (NpcNum == 5) {
            npc_5.Grade++;
        }

        if (NpcNum == 11) {
            npc_11.Grade++;
        }

        if (NpcNum == 96) {
            npc_96.Grade++;
        }

        if (NpcNum == 8) {
            npc_8.Grade++;
        }

        if (NpcNum == 23) {
            npc_23.Grade++;
        }

        if (NpcNum == 25) {
            npc_25.Grade++;
        }

        if (NpcNum == 27) {
            npc_27.Grade++;
        }

        if (NpcNum == 28) {
            npc_28.Grade++;
        }

        if (NpcNum == 29) {
            npc_29.Grade++;
        }

    }


    /// <summary>
    /// Rebuilds every part of SecretaryInfo_Panel for one secretary. It matches on the
    /// imagePortrait string rather than a number. Many elements are only switched on and never off
    /// in some branches, so their state after a call can depend on what was shown before.
    /// </summary>
    void SecretaryInfo_Update(Npc npc)
    {
        // EventStepNeed is the eventStep a secretary must reach before the gem-open or hire buttons
        // appear; a portrait not listed below keeps it at 0, so any eventStep meets it.
        int EventStepNeed = 0;

        // Each portrait sets its own required step; the portraits are distinct, so at most one
        // assignment applies. Example: charFace_27 needs eventStep 3, while charFace_9 needs 7.
        if (npc.imagePortrait == "charFace_1") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_3") { EventStepNeed = 6; }
        if (npc.imagePortrait == "charFace_4") { EventStepNeed = 6; }
        if (npc.imagePortrait == "charFace_9") { EventStepNeed = 7; }
        if (npc.imagePortrait == "charFace_12") { EventStepNeed = 6; }
        if (npc.imagePortrait == "charFace_13") { EventStepNeed = 6; }
        if (npc.imagePortrait == "charFace_5") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_11") { EventStepNeed = 4; }
        if (npc.imagePortrait == "charFace_96") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_8") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_23") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_25") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_27") { EventStepNeed = 3; }
        if (npc.imagePortrait == "charFace_28") { EventStepNeed = 5; }
        if (npc.imagePortrait == "charFace_29") { EventStepNeed = 5; }

        // Picks the atlas that holds the portrait sprite, with one group of portraits on CharAtlas
        // and another on CharAtlas_2. A portrait in neither list keeps whatever atlas the sprite
        // already had.
        if (npc.imagePortrait == "charFace_1" || npc.imagePortrait == "charFace_3" || npc.imagePortrait == "charFace_4" || npc.imagePortrait == "charFace_9" ||
            npc.imagePortrait == "charFace_12" || npc.imagePortrait == "charFace_13" || npc.imagePortrait == "charFace_11" || npc.imagePortrait == "charFace_96") {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas;
        }
        if (npc.imagePortrait == "charFace_5" || npc.imagePortrait == "charFace_8" || npc.imagePortrait == "charFace_23" || npc.imagePortrait == "charFace_25" ||
            npc.imagePortrait == "charFace_27" || npc.imagePortrait == "charFace_28" || npc.imagePortrait == "charFace_29") {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;
        }

        // charFace_1 has images spread over both atlases. Images 1 and 2 use CharAtlas and images
        // 3 and 4 use CharAtlas_2. The secretary == 0 check comes last, so an unhired charFace_1
        // always ends on CharAtlas, matching the reset to image 1 further down.
        if (npc.imagePortrait == "charFace_1") {
            if (npc.representNum == 1 || npc.representNum == 2)
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas;
            if (npc.representNum == 3 || npc.representNum == 4)
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;
            if (npc.secretary == 0)
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas;
        }

        // Default name with the first nickname. The representNum branches below overwrite it for
        // values 1 to 4.
        SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc.nickname_1, "-", npc.name);//(Clan Union)
        // {4:F2} always prints two decimals, so a workTime of 50 shows as "50.00".
        SecretaryInfo_Panel.transform.FindChild("Work_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2} {3}{4:F2}{5}{6}", TextData[279], " :", npc.workDesc, "(", npc.workTime, TextData[280], ")");//담당업무 : 업무 (50.00초)
        SecretaryInfo_Panel.transform.FindChild("Grade_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2} {3}", TextData[281], " :", npc.Grade, TextData[282]);//성장 : (00) 레벨
        // house is indexed by npc.houseId, so houseId must be within the 23 entries of the array
        // or this line throws.
        SecretaryInfo_Panel.transform.FindChild("House_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}", TextData[283], " :", house[npc.houseId].Name);//하우스 : 하우스이름
        SecretaryInfo_Panel.transform.FindChild("HouseMaxPlus_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2}{3}", TextData[284], " :", npc.houseNumPlus, TextData[11]);//최대보유 : +10개
        // {2:#0.##} prints up to two decimals and drops trailing zeros: 12.5 shows as "12.5" and 7
        // as "7".
        SecretaryInfo_Panel.transform.FindChild("TradeTimeReduce_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2:#0.##}{3}", TextData[286], " :", npc.TradeTimeReduce, "%");//거래시간 : 
        // The pay shown is yearly: monthPay * 12, so a monthPay of 1000 is passed to
        // moneyPrintString as 12000. The Hire_Button price below uses the same value.
        SecretaryInfo_Panel.transform.FindChild("Pay_Label").GetComponent<UILabel>().text = string.Format("{0}{1} {2} {3}", TextData[287], " :", TextData[4], moneyPrintString(npc.monthPay * 12));
        SecretaryInfo_Panel.transform.FindChild("DescLabel").GetComponent<UILabel>().text = string.Format("{0}", npc.desc);
        SecretaryInfo_Panel.transform.FindChild("Hire_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}", TextData[4], moneyPrintString(npc.monthPay * 12));
        SecretaryInfo_Panel.transform.FindChild("Hire_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[291]);//채용 
        SecretaryInfo_Panel.transform.FindChild("Head_Button").FindChild("Head_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[292]);//대표자변경하기 
        SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").FindChild("Head_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[293]);//현재대표자
        SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").FindChild("Dismissal_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[294]);//해임하기 
        SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[295]);//획득 방법
        SecretaryInfo_Panel.transform.FindChild("Fail_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[296]);
        // Fail_Button's price label always shows a fixed text entry, not an amount.
        SecretaryInfo_Panel.transform.FindChild("Fail_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[4520]);
        SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[291]);//채용 	
        SecretaryInfo_Panel.transform.FindChild("GradeUp_Button").FindChild("Guide_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[297]);//성장하기 	


        // These five portraits never show the house line; every other portrait shows it.
        if (npc.imagePortrait == "charFace_23" || npc.imagePortrait == "charFace_25" || npc.imagePortrait == "charFace_27" ||
            npc.imagePortrait == "charFace_28" || npc.imagePortrait == "charFace_29") {
            SecretaryInfo_Panel.transform.FindChild("House_Label").gameObject.SetActive(false);
        } else {
            SecretaryInfo_Panel.transform.FindChild("House_Label").gameObject.SetActive(true);
        }

        // Reset all four image buttons to white. The block below can then grey out only the image
        // currently chosen.
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);


        // An unhired secretary always shows image 1. representNum is forced to 1 here, before the
        // image branches read it.
        if (npc.secretary == 0) {
            npc.representNum = 1;
            SecretaryInfo_Panel.transform.FindChild("ImageNum_Label").GetComponent<UILabel>().text = string.Format("{0}", 1);
        }

        // Each image choice sets the sprite, the name with the matching nickname and a 0.7 grey
        // highlight on its button. A representNum outside 1 to 4 leaves the sprite and name as set
        // above, with no button highlighted.
        if (npc.representNum == 1) {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc.image_1;
            SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc.nickname_1, "-", npc.name);//(Clan Union)
            SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
        }
        if (npc.representNum == 2) {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc.image_2;
            SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc.nickname_2, "-", npc.name);//(Clan Union)
            SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
        }
        if (npc.representNum == 3) {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc.image_3;
            SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc.nickname_3, "-", npc.name);//(Clan Union)
            SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
        }
        if (npc.representNum == 4) {
            SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc.image_4;
            SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc.nickname_4, "-", npc.name);//(Clan Union)
            SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
        }

        // A feeling of exactly -100 shows the Fail_Button and hides the guide text. This runs
        // whether or not the secretary is hired.
        if (npc.feeling == -100) {
            SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").gameObject.SetActive(false);
            SecretaryInfo_Panel.transform.FindChild("Fail_Button").gameObject.SetActive(true);
        } else {
            if (npc.secretary != 1) {
                // Unhired and not failed: show the guide text and hide the fail button. The text
                // depends on whether the secretary's house is occupied.
                SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").gameObject.SetActive(true);
                SecretaryInfo_Panel.transform.FindChild("Fail_Button").gameObject.SetActive(false);

                // A house Num of zero or below means the house is free. Only house ids 1, 4, 9,
                // 12, 13 and 3 get a text here, and both cases use the same red format. Any other
                // free house keeps the label's previous text.
                if (house[npc.houseId].Num <= 0) //클랜유니온에 4캐릭터 존재 조건처리
                {
                    if (npc.houseId == 1 || npc.houseId == 4 || npc.houseId == 9 ||
                        npc.houseId == 12 || npc.houseId == 13) {
                        SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").GetComponent<UILabel>().text = string.Format("[FF0000]{0} {1}\n{2}", house[npc.houseId].Name, TextData[288], TextData[289]);//클랜 유니온 가입시, n명까지 채용 가능
                    }

                    if (npc.houseId == 3) {
                        SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").GetComponent<UILabel>().text = string.Format("[FF0000]{0} {1}\n{2}", house[npc.houseId].Name, TextData[288], TextData[289]); //클랜 유니온 승급시, 가입가능
                    }
                } else {
                    // The house already has a count above zero, so the guide shows the single text
                    // for an occupied house.
                    SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").GetComponent<UILabel>().text = string.Format("{0}", TextData[290]);//다른 비서가 고용되어 있는 곳은 채용 불가
                }
            }
        }

        //보석으로 오픈하기 가능 상태 (채용 패널 아래쪽)
        if (npc.eventStep >= EventStepNeed && npc.GemOpen_1 == 0 && npc.secretary != 1) {
            // Gem-open state: the step requirement is met, GemOpen_1 is 0 and the secretary is
            // unhired. This runs after the guide logic above, so it hides the guide text it may
            // have just enabled. If eventStep is below EventStepNeed, neither branch runs and the
            // three elements keep their previous state.
            SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").gameObject.SetActive(false);
            SecretaryInfo_Panel.transform.FindChild("Hire_Button").gameObject.SetActive(false);
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = TextData[291];
            // Price_1 is shown followed by TextData[8], the same suffix used for the grade-up gem
            // cost.
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}", npc.Price_1, TextData[8]);
            // Fixed offsets place the price label at (0, -10) with the gem icon 13 units to its
            // left on the same line.
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(0f, -10f, 0f);
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-13f, -10f, 0f);
        } else if (npc.eventStep >= EventStepNeed && npc.GemOpen_1 == 1 && npc.secretary != 1) {
            SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").gameObject.SetActive(false);
            SecretaryInfo_Panel.transform.FindChild("Hire_Button").gameObject.SetActive(true);
            SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
        }

        //보석으로 오픈하기 가능 상태/ 대표선임, 해임하기, 캐릭터 4번째까지 가능, 성장 가능 상태  (채용 패널 아래쪽)
        if (npc.secretary == 1) {
            // Hired secretary: "current head" shows when gamedata.Manager equals this secretary's
            // houseId, except for Manager 12. Otherwise Head_Button shows, and three checks
            // compare Manager with portraits 11, 96 and 12 instead. Example: Manager 12 with
            // charFace_12 fails the first test but turns back to "current head" at the third
            // check.
            if (gamedata.Manager == npc.houseId && gamedata.Manager != 12) {
                SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true);
            } else {
                SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(true);
                if (gamedata.Manager == 11 && npc.imagePortrait == "charFace_11") {
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                }
                if (gamedata.Manager == 96 && npc.imagePortrait == "charFace_96") {
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                }
                if (gamedata.Manager == 12 && npc.imagePortrait == "charFace_12") {
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                }
            }
            // These five checks run in both branches above. They match Manager against the
            // portrait number directly, not houseId. They only ever turn AlreadyHead on and Head
            // off.
            if (gamedata.Manager == 23 && npc.imagePortrait == "charFace_23") { SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true); SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false); }
            if (gamedata.Manager == 25 && npc.imagePortrait == "charFace_25") { SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true); SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false); }
            if (gamedata.Manager == 27 && npc.imagePortrait == "charFace_27") { SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true); SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false); }
            if (gamedata.Manager == 28 && npc.imagePortrait == "charFace_28") { SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true); SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false); }
            if (gamedata.Manager == 29 && npc.imagePortrait == "charFace_29") { SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(true); SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false); }
            // Any hired secretary can be dismissed, and the guide text is hidden.
            SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(true);
            SecretaryInfo_Panel.transform.FindChild("GetGuideLabel").gameObject.SetActive(false);
            // Enables image buttons 1 to representMax. Only CharImage_Button_1 to _4 are used in
            // this method, so representMax must not exceed 4, or FindChild returns null and
            // SetActive throws. Buttons above representMax are not switched off here.
            for (int i = 1; i <= npc.representMax; i++) {
                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_" + i).gameObject.SetActive(true);
            }
            // The grade-up is offered below grade 99. Both labels show (Grade + 1) * 10, the same
            // amount the confirm handler deducts. Example: Grade 98 shows 990, and at Grade 99 the
            // button is hidden.
            if (npc.Grade < 99) {
                SecretaryInfo_Panel.transform.FindChild("GradeUp_Button").gameObject.SetActive(true);
                SecretaryInfo_Panel.transform.FindChild("GradeUp_Button").FindChild("UpGem_Label").GetComponent<UILabel>().text = string.Format("{0}{1}", (npc.Grade + 1) * 10, TextData[8]);
                SecretaryInfo_Panel.transform.FindChild("GradeUp_Button").FindChild("UpGemNum_Label").GetComponent<UILabel>().text = string.Format("{0}", (npc.Grade + 1) * 10);
            } else { SecretaryInfo_Panel.transform.FindChild("GradeUp_Button").gameObject.SetActive(false); }

        }
        // Both special labels always get their texts; only their visibility depends on the
        // secretary below.
        SecretaryInfo_Panel.transform.FindChild("Special_Label_96").GetComponent<UILabel>().text = string.Format("{0}", TextData[4521]);
        SecretaryInfo_Panel.transform.FindChild("Special_Label_5").GetComponent<UILabel>().text = string.Format("{0}", TextData[4522]);
        // Special_Label_5 shows only for charFace_5 once its second gem open (GemOpen_2 == 1) is
        // done.
        if (npc.imagePortrait == "charFace_5" && npc.GemOpen_2 == 1) {
            SecretaryInfo_Panel.transform.FindChild("Special_Label_5").gameObject.SetActive(true);
        } else { SecretaryInfo_Panel.transform.FindChild("Special_Label_5").gameObject.SetActive(false); }

        // Special_Label_96 is shared: it shows for charFace_96 or charFace_8 with GemOpen_2 == 1,
        // and is hidden for every other case.
        if (npc.imagePortrait == "charFace_96" && npc.GemOpen_2 == 1) { SecretaryInfo_Panel.transform.FindChild("Special_Label_96").gameObject.SetActive(true); } else if (npc.imagePortrait == "charFace_8" && npc.GemOpen_2 == 1) { SecretaryInfo_Panel.transform.FindChild("Special_Label_96").gameObject.SetActive(true); } else { SecretaryInfo_Panel.transform.FindChild("Special_Label_96").gameObject.SetActive(false); }
    }

    /// <summary>
    /// Counts how many of the fifteen secretaries listed have GemOpen_1 exactly 1, so the result is
    /// from 0 to 15. Any value other than 1, including 2, is not counted. Each field is tested
    /// once, so there is no double counting.
    /// </summary>
    int Secretary_OpenCount()
    {
        int Count = 0;

        if (npc_1.GemOpen_1 == 1) { Count++; }
        if (npc_3.GemOpen_1 == 1) { Count++; }
        if (npc_4.GemOpen_1 == 1) { Count++; }
        if (npc_5.GemOpen_1 == 1) { Count++; }
        if (npc_8.GemOpen_1 == 1) { Count++; }
        if (npc_9.GemOpen_1 == 1) { Count++; }
        if (npc_11.GemOpen_1 == 1) { Count++; }
        if (npc_12.GemOpen_1 == 1) { Count++; }
        if (npc_13.GemOpen_1 == 1) { Count++; }
        if (npc_23.GemOpen_1 == 1) { Count++; }
        if (npc_25.GemOpen_1 == 1) { Count++; }
        if (npc_27.GemOpen_1 == 1) { Count++; }
        if (npc_28.GemOpen_1 == 1) { Count++; }
        if (npc_29.GemOpen_1 == 1) { Count++; }
        if (npc_96.GemOpen_1 == 1) { Count++; }
        return Count;
    }

    #endregion

}
