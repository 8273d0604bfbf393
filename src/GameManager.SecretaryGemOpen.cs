/*
 * Buys one image of a secretary character with gems. It reads the character number and image
 * number from two labels on the panel it is given. It checks gamedata.gem against that image's
 * price field (Price_1 to Price_4). On success, most branches mark the image as opened, make it
 * the character's shown image, send the negative price to the mini server, call Manager_Set and
 * refresh the secretary panel. Buying image 1 also flags the character as a secretary and writes
 * its number into gamedata.Manager. Whatever branch runs, the method then reapplies grades,
 * recomputes the house maximum, reports the open count and saves.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using System.Security.Cryptography;
using UnityEngine.UI;
using JsonFx.Json;
using JsonFx;
using Newtonsoft.Json;

public partial class GameManager : Nas.EventHandler, IStoreListener {
    /// <summary>
    /// Entry point for a gem-unlock button on a secretary panel. SecrePanel must have children
    /// named NpcNum_Label and ImageNum_Label whose UILabel text holds whole numbers. The method
    /// branches on the image number, then on the character number, so each (image, character) pair
    /// has its own hand-written block. A pair with no block, or with an empty case, changes no
    /// character data. Even then the trailing steps at the end of the method still run and SaveData
    /// is still called. Adding a character means adding a case to each image switch it supports.
    /// </summary>
    public void Secretary_GemOpen(GameObject SecrePanel)
    {
        // Convert.ToInt32 throws FormatException on empty or non-numeric text and returns 0 for a
        // null string. A 0 matches no case below, so only the shared tail of the method would run.
        // The number picks both the npc_N field and the value written into gamedata.Manager.
        int CharNum = Convert.ToInt32(SecrePanel.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text);
        // The image number selects which of the four if-blocks runs and which numbered price,
        // nickname and GemOpen field is used. The blocks are separate ifs rather than else-ifs,
        // but ImageNum holds one value, so at most one of them matches. Any value outside 1 to 4
        // skips all four blocks.
        int ImageNum = Convert.ToInt32(SecrePanel.transform.FindChild("ImageNum_Label").GetComponent<UILabel>().text);

        // Image 1 is the purchase that makes a character a secretary. Only this block sets
        // secretary = 1 and writes gamedata.Manager. Images 2 to 4 leave the current manager as it
        // is and only change representNum.
        if (ImageNum == 1)
        {
            // Characters handled for image 1 are 1, 3, 4, 5, 8, 9, 11, 12, 13, 23, 25, 27, 28, 29
            // and 96. Each case follows the same sequence with the npc_N field and number swapped
            // in.
            switch (CharNum)
            {
                case 1:
                    // The test is >=, so an exact balance is enough. For example, gem 300 against
                    // Price_1 300 passes, and 299 fails and falls to the not-enough message.
                    // gamedata.gem is not changed anywhere in this method.
                    if (gamedata.gem >= npc_1.Price_1)
                    {
                        // Sound 6 plays only on a successful purchase. Every failure branch shows
                        // a message and plays no sound.
                        SoundEffect_Select(6);
                        // GemOpen_1 = 1 records image 1 as owned. It is set before the refresh
                        // calls below, so they see the image as open.
                        npc_1.GemOpen_1 = 1;
                        npc_1.secretary = 1;
                        // Setting representNum to 1 makes the newly bought image the one shown for
                        // this character, replacing whatever image was shown before.
                        npc_1.representNum = 1;
                        // gamedata.Manager takes the character number itself. Here that is 1, and
                        // in the other cases it is 3, 4, 5 and so on. It is written before
                        // Manager_Set so that call works from the new value.
                        gamedata.Manager = 1;
                        // Manager_Set is called only after secretary, representNum and Manager
                        // have been assigned. Moving it above those lines would make it run on the
                        // old state.
                        Manager_Set();
                        // The message is built from nickname_1, a space, name and the TextData
                        // entry at 3755. The other image blocks use entry 3762 and the matching
                        // numbered nickname.
                        SystemMessage(npc_1.nickname_1 + " " + npc_1.name + TextData[3755]);
                        // Case 1 of image 1 is the only branch here that sends no UseDiamond
                        // request. It also refreshes through SecretaryInfo_Update(npc_1), where
                        // the other cases call SecretaryInfo(House_Panel).
                        SecretaryInfo_Update(npc_1);
                    }
                    else
                    {
                        // On a short balance nothing about the character is changed and no server
                        // request is sent. Only the message at TextData[3761] is shown.
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 3:
                    // From case 3 on, each image-1 success also reports the spend to the mini
                    // server, alongside the same local flag changes.
                    if (gamedata.gem >= npc_3.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_3.GemOpen_1 = 1;
                        npc_3.secretary = 1;
                        // Arguments are the user id and ticket, StatType.UseDiamond, the current
                        // gamedata.gem and the price as a negative number. UpdateCallBack is
                        // passed as the callback. The trailing values are 7, the character number,
                        // the image number (1 here) and 0. For example, buying image 1 of
                        // character 3 at a Price_1 of 500 sends -500 with trailing values 7, 3, 1,
                        // 0.
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_3.Price_1, UpdateCallBack, 7, 3, 1, 0);
                        // representNum is set after the request call in these cases. Nothing
                        // between the two lines reads it, so the order does not change the
                        // outcome.
                        npc_3.representNum = 1;
                        gamedata.Manager = 3;
                        Manager_Set();
                        SystemMessage(npc_3.nickname_1 + " " + npc_3.name + TextData[3755]);
                        // The refresh always targets House_Panel, not the SecrePanel argument. The
                        // panel that was clicked is only used to read the two numbers.
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 4:
                    if (gamedata.gem >= npc_4.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_4.GemOpen_1 = 1;
                        npc_4.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_4.Price_1, UpdateCallBack, 7, 4, 1, 0);
                        npc_4.representNum = 1;
                        gamedata.Manager = 4;
                        Manager_Set();
                        SystemMessage(npc_4.nickname_1 + " " + npc_4.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 5:
                    if (gamedata.gem >= npc_5.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_5.GemOpen_1 = 1;
                        npc_5.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_5.Price_1, UpdateCallBack, 7, 5, 1, 0);
                        npc_5.representNum = 1;
                        gamedata.Manager = 5;
                        Manager_Set();
                        SystemMessage(npc_5.nickname_1 + " " + npc_5.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Case 8 follows the same image-1 sequence. Its number appears in the request's
                // trailing values and in gamedata.Manager.
                case 8:
                    if (gamedata.gem >= npc_8.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_8.GemOpen_1 = 1;
                        npc_8.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_8.Price_1, UpdateCallBack, 7, 8, 1, 0);
                        npc_8.representNum = 1;
                        gamedata.Manager = 8;
                        Manager_Set();
                        SystemMessage(npc_8.nickname_1 + " " + npc_8.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Case 9, with 9 used as both the request character value and the manager number.
                case 9:
                    if (gamedata.gem >= npc_9.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_9.GemOpen_1 = 1;
                        npc_9.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_9.Price_1, UpdateCallBack, 7, 9, 1, 0);
                        npc_9.representNum = 1;
                        gamedata.Manager = 9;
                        Manager_Set();
                        SystemMessage(npc_9.nickname_1 + " " + npc_9.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 11:
                    if (gamedata.gem >= npc_11.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_11.GemOpen_1 = 1;
                        npc_11.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_11.Price_1, UpdateCallBack, 7, 11, 1, 0);
                        npc_11.representNum = 1;
                        gamedata.Manager = 11;
                        Manager_Set();
                        SystemMessage(npc_11.nickname_1 + " " + npc_11.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 12:
                    if (gamedata.gem >= npc_12.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_12.GemOpen_1 = 1;
                        npc_12.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_12.Price_1, UpdateCallBack, 7, 12, 1, 0);
                        npc_12.representNum = 1;
                        gamedata.Manager = 12;
                        Manager_Set();
                        SystemMessage(npc_12.nickname_1 + " " + npc_12.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Case 13, with the same pattern and 13 in the request and manager fields.
                case 13:
                    if (gamedata.gem >= npc_13.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_13.GemOpen_1 = 1;
                        npc_13.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_13.Price_1, UpdateCallBack, 7, 13, 1, 0);
                        npc_13.representNum = 1;
                        gamedata.Manager = 13;
                        Manager_Set();
                        SystemMessage(npc_13.nickname_1 + " " + npc_13.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 23:
                    if (gamedata.gem >= npc_23.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_23.GemOpen_1 = 1;
                        npc_23.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_23.Price_1, UpdateCallBack, 7, 23, 1, 0);
                        npc_23.representNum = 1;
                        gamedata.Manager = 23;
                        Manager_Set();
                        SystemMessage(npc_23.nickname_1 + " " + npc_23.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Cases 23, 25, 27, 28 and 29 are only purchasable as image 1. In the image 2 to 4
                // switches their cases break without doing anything.
                case 25:
                    if (gamedata.gem >= npc_25.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_25.GemOpen_1 = 1;
                        npc_25.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_25.Price_1, UpdateCallBack, 7, 25, 1, 0);
                        npc_25.representNum = 1;
                        gamedata.Manager = 25;
                        Manager_Set();
                        SystemMessage(npc_25.nickname_1 + " " + npc_25.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 27:
                    if (gamedata.gem >= npc_27.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_27.GemOpen_1 = 1;
                        npc_27.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_27.Price_1, UpdateCallBack, 7, 27, 1, 0);
                        npc_27.representNum = 1;
                        gamedata.Manager = 27;
                        Manager_Set();
                        SystemMessage(npc_27.nickname_1 + " " + npc_27.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Case 28 for image 1, following the same pattern as the cases above.
                case 28:
                    if (gamedata.gem >= npc_28.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_28.GemOpen_1 = 1;
                        npc_28.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_28.Price_1, UpdateCallBack, 7, 28, 1, 0);
                        npc_28.representNum = 1;
                        gamedata.Manager = 28;
                        Manager_Set();
                        SystemMessage(npc_28.nickname_1 + " " + npc_28.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 29:
                    if (gamedata.gem >= npc_29.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_29.GemOpen_1 = 1;
                        npc_29.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_29.Price_1, UpdateCallBack, 7, 29, 1, 0);
                        npc_29.representNum = 1;
                        gamedata.Manager = 29;
                        Manager_Set();
                        SystemMessage(npc_29.nickname_1 + " " + npc_29.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Case 96 is the highest character number handled. It has a full block for all
                // four images.
                case 96:
                    if (gamedata.gem >= npc_96.Price_1)
                    {
                        SoundEffect_Select(6);
                        npc_96.GemOpen_1 = 1;
                        npc_96.secretary = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_96.Price_1, UpdateCallBack, 7, 96, 1, 0);
                        npc_96.representNum = 1;
                        gamedata.Manager = 96;
                        Manager_Set();
                        SystemMessage(npc_96.nickname_1 + " " + npc_96.name + TextData[3755]);
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
            }
        }
        // Image 2 blocks do not touch secretary or gamedata.Manager. Buying a second image
        // therefore does not change which character is the active manager. It only switches that
        // character's shown image to 2.
        if (ImageNum == 2)
        {
            // For image 2, characters 23, 25, 27, 28 and 29 have empty cases. Characters 1, 3, 4,
            // 5, 8, 9, 11, 12, 13 and 96 have purchase blocks.
            switch (CharNum)
            {
                case 1:
                    // Price_2 is checked here, and nickname_2 and GemOpen_2 are used below. Each
                    // image level has its own numbered set of fields on the character object.
                    if (gamedata.gem >= npc_1.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_1.GemOpen_2 = 1;
                        // The trailing image value is 2, which marks this as a second-image
                        // purchase in the server request.
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_1.Price_2, UpdateCallBack, 7, 1, 2, 0);
                        // For images 2 to 4 the message is sent before representNum is updated.
                        // Text entry 3762 is used instead of 3755.
                        SystemMessage(npc_1.nickname_2 + " " + npc_1.name + TextData[3762]);
                        // The shown image moves to 2 whether or not it was already set. Buying
                        // again sets the same values once more.
                        npc_1.representNum = 2;
                        // Manager_Set still runs for image purchases beyond the first. The change
                        // to representNum may affect the current manager's display even though
                        // gamedata.Manager is unchanged.
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 3:
                    if (gamedata.gem >= npc_3.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_3.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_3.Price_2, UpdateCallBack, 7, 3, 2, 0);
                        SystemMessage(npc_3.nickname_2 + " " + npc_3.name + TextData[3762]);
                        npc_3.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 4:
                    if (gamedata.gem >= npc_4.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_4.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_4.Price_2, UpdateCallBack, 7, 4, 2, 0);
                        SystemMessage(npc_4.nickname_2 + " " + npc_4.name + TextData[3762]);
                        npc_4.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 5:
                    if (gamedata.gem >= npc_5.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_5.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_5.Price_2, UpdateCallBack, 7, 5, 2, 0);
                        SystemMessage(npc_5.nickname_2 + " " + npc_5.name + TextData[3762]);
                        npc_5.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                        // Only characters 5 and 8 call Company_Price after an image-2 purchase. It
                        // runs after SecretaryInfo, so the price recalculation comes after the
                        // panel refresh.
                        Company_Price();
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 8:
                    if (gamedata.gem >= npc_8.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_8.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_8.Price_2, UpdateCallBack, 7, 8, 2, 0);
                        SystemMessage(npc_8.nickname_2 + " " + npc_8.name + TextData[3762]);
                        npc_8.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                        // Company_Price again runs last in this block. It is the second of the two
                        // image-2 cases that call it.
                        Company_Price();
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 9:
                    if (gamedata.gem >= npc_9.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_9.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_9.Price_2, UpdateCallBack, 7, 9, 2, 0);
                        SystemMessage(npc_9.nickname_2 + " " + npc_9.name + TextData[3762]);
                        npc_9.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 11:
                    if (gamedata.gem >= npc_11.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_11.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_11.Price_2, UpdateCallBack, 7, 11, 2, 0);
                        SystemMessage(npc_11.nickname_2 + " " + npc_11.name + TextData[3762]);
                        npc_11.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 12:
                    if (gamedata.gem >= npc_12.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_12.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_12.Price_2, UpdateCallBack, 7, 12, 2, 0);
                        SystemMessage(npc_12.nickname_2 + " " + npc_12.name + TextData[3762]);
                        npc_12.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        // This failure branch passes a literal string to SystemMessage. The other
                        // failure branches use TextData[3761].
                        SystemMessage("보유한 보석이 부족합니다.\n보석은 광고시청이나 상점을 통해서 얻을 수 있습니다.");
                    }
                    break;
                case 13:
                    if (gamedata.gem >= npc_13.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_13.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_13.Price_2, UpdateCallBack, 7, 13, 2, 0);
                        SystemMessage(npc_13.nickname_2 + " " + npc_13.name + TextData[3762]);
                        npc_13.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Selecting image 2 for one of these characters skips the switch entirely. The
                // grade, house, count and save steps at the end still run.
                case 23:
                    break;
                case 25:
                    break;
                case 27:
                    break;
                case 28:
                    break;
                case 29:
                    break;
                case 96:
                    // Case 96 for image 2 follows the standard pattern with trailing values 7, 96,
                    // 2, 0.
                    if (gamedata.gem >= npc_96.Price_2)
                    {
                        SoundEffect_Select(6);
                        npc_96.GemOpen_2 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_96.Price_2, UpdateCallBack, 7, 96, 2, 0);
                        SystemMessage(npc_96.nickname_2 + " " + npc_96.name + TextData[3762]);
                        npc_96.representNum = 2;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
            }
        }
        // Image 3 purchases are possible for characters 1, 4, 8, 9, 12, 13 and 96. Cases 3, 5, 11,
        // 23, 25, 27, 28 and 29 break without effect.
        if (ImageNum == 3)
        {
            switch (CharNum)
            {
                case 1:
                    if (gamedata.gem >= npc_1.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_1.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_1.Price_3, UpdateCallBack, 7, 1, 3, 0);
                        SystemMessage(npc_1.nickname_3 + " " + npc_1.name + TextData[3762]);
                        // SecreSpecialStat is called on image-3 purchases for characters 1, 8 and
                        // 96 only. It runs before representNum and Manager_Set are updated, so it
                        // sees the old shown image.
                        SecreSpecialStat();
                        npc_1.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Character 3 has no image-3 block, so choosing it changes no character data.
                case 3:
                    break;
                case 4:
                    if (gamedata.gem >= npc_4.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_4.GemOpen_3 = 1;
                        // Trailing values 7, 4, 3, 0 identify character 4 and image 3 in the
                        // request.
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_4.Price_3, UpdateCallBack, 7, 4, 3, 0);
                        SystemMessage(npc_4.nickname_3 + " " + npc_4.name + TextData[3762]);
                        npc_4.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 5:
                    break;
                case 8:
                    if (gamedata.gem >= npc_8.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_8.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_8.Price_3, UpdateCallBack, 7, 8, 3, 0);
                        SystemMessage(npc_8.nickname_3 + " " + npc_8.name + TextData[3762]);
                        // Character 8 also triggers SecreSpecialStat for image 3, called between
                        // the message and the representNum change, as in case 1.
                        SecreSpecialStat();
                        npc_8.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 9:
                    if (gamedata.gem >= npc_9.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_9.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_9.Price_3, UpdateCallBack, 7, 9, 3, 0);
                        SystemMessage(npc_9.nickname_3 + " " + npc_9.name + TextData[3762]);
                        npc_9.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 11:
                    break;
                case 12:
                    // Case 12 for image 3 follows the plain pattern without SecreSpecialStat.
                    if (gamedata.gem >= npc_12.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_12.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_12.Price_3, UpdateCallBack, 7, 12, 3, 0);
                        SystemMessage(npc_12.nickname_3 + " " + npc_12.name + TextData[3762]);
                        npc_12.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 13:
                    if (gamedata.gem >= npc_13.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_13.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_13.Price_3, UpdateCallBack, 7, 13, 3, 0);
                        SystemMessage(npc_13.nickname_3 + " " + npc_13.name + TextData[3762]);
                        npc_13.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 23:
                    break;
                case 25:
                    break;
                case 27:
                    break;
                case 28:
                    break;
                case 29:
                    break;
                // Case 96 for image 3 is the third branch that calls SecreSpecialStat.
                case 96:
                    if (gamedata.gem >= npc_96.Price_3)
                    {
                        SoundEffect_Select(6);
                        npc_96.GemOpen_3 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_96.Price_3, UpdateCallBack, 7, 96, 3, 0);
                        SystemMessage(npc_96.nickname_3 + " " + npc_96.name + TextData[3762]);
                        // SecreSpecialStat is called after GemOpen_3 is set, so it runs with the
                        // new image already marked as opened.
                        SecreSpecialStat();
                        npc_96.representNum = 3;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
            }
        }
        // Image 4 purchases are possible for characters 1, 4, 8, 9, 12, 13 and 96, the same set as
        // image 3. The others break without effect.
        if (ImageNum == 4)
        {
            switch (CharNum)
            {
                case 1:
                    if (gamedata.gem >= npc_1.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_1.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_1.Price_4, UpdateCallBack, 7, 1, 4, 0);
                        SystemMessage(npc_1.nickname_4 + " " + npc_1.name + TextData[3762]);
                        // For image 4, only character 1 calls SecreSpecialStat. Characters 8 and
                        // 96, which call it for image 3, do not call it here.
                        SecreSpecialStat();
                        npc_1.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                // Character 3 again has no image-4 block.
                case 3:
                    break;
                case 4:
                    if (gamedata.gem >= npc_4.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_4.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_4.Price_4, UpdateCallBack, 7, 4, 4, 0);
                        SystemMessage(npc_4.nickname_4 + " " + npc_4.name + TextData[3762]);
                        npc_4.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 5:
                    break;
                case 8:
                    if (gamedata.gem >= npc_8.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_8.GemOpen_4 = 1;
                        // Request for character 8, image 4, sent with the negative Price_4.
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_8.Price_4, UpdateCallBack, 7, 8, 4, 0);
                        SystemMessage(npc_8.nickname_4 + " " + npc_8.name + TextData[3762]);
                        npc_8.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 9:
                    if (gamedata.gem >= npc_9.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_9.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_9.Price_4, UpdateCallBack, 7, 9, 4, 0);
                        SystemMessage(npc_9.nickname_4 + " " + npc_9.name + TextData[3762]);
                        npc_9.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 11:
                    break;
                case 12:
                    if (gamedata.gem >= npc_12.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_12.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_12.Price_4, UpdateCallBack, 7, 12, 4, 0);
                        SystemMessage(npc_12.nickname_4 + " " + npc_12.name + TextData[3762]);
                        npc_12.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 13:
                    if (gamedata.gem >= npc_13.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_13.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_13.Price_4, UpdateCallBack, 7, 13, 4, 0);
                        SystemMessage(npc_13.nickname_4 + " " + npc_13.name + TextData[3762]);
                        npc_13.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
                case 23:
                    break;
                case 25:
                    break;
                case 27:
                    break;
                case 28:
                    break;
                case 29:
                    break;
                // Case 96 for image 4 uses Price_4, nickname_4 and GemOpen_4 and sets representNum
                // to 4.
                case 96:
                    if (gamedata.gem >= npc_96.Price_4)
                    {
                        SoundEffect_Select(6);
                        npc_96.GemOpen_4 = 1;
                        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.UseDiamond, gamedata.gem, -npc_96.Price_4, UpdateCallBack, 7, 96, 4, 0);
                        SystemMessage(npc_96.nickname_4 + " " + npc_96.name + TextData[3762]);
                        npc_96.representNum = 4;
                        Manager_Set();
                        SecretaryInfo(House_Panel);
                    }
                    else
                    {
                        SystemMessage(TextData[3761]);
                    }
                    break;
            }
        }

        // These final steps run after every call, whether a purchase succeeded, failed on gems, or
        // matched no case. SecreGradeApply therefore runs even when nothing was bought.
        SecreGradeApply();
        // HouseMax_Sum runs after the grade step. Calling it before SecreGradeApply would make it
        // work from the grade state as it was before this purchase.
        HouseMax_Sum();

        // Secretary_OpenCount is read after any GemOpen and secretary flags were set above. A
        // successful purchase is therefore counted in this call rather than the next one.
        int assiCnt = Secretary_OpenCount();
        // This overload sends the AssiCnt stat with the count as its value and no delta or
        // trailing numbers. It is sent on every call, including failed purchases, in which case it
        // repeats the previous count.
        miniServerRequester.RequestUpdate(userId, ticket, MiniServerRequester.StatType.AssiCnt, assiCnt, UpdateCallBack);

        // SaveData comes last, after all flags, the manager number and the two server requests
        // have been issued. If the method throws earlier, for example on a bad label number,
        // nothing is saved.
        SaveData();
    }
}
