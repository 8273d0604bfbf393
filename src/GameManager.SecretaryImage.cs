/*
 * Responds to a click on one of the four variant buttons of the secretary info panel. It reads the
 * variant digit from the clicked button's name and the NPC number from the panel's NpcNum_Label,
 * then runs a chain of independent if blocks keyed on that NPC number and variant. Before
 * branching it resets shared panel state: the character atlas, the gem-unlock button, the four
 * button tints and the image-number label. A branch then only sets what differs. An unlocked
 * variant (GemOpen field equal to 1) is written into that npc_N object's representNum and passed
 * to SecretaryInfo_Update, while a locked one is only previewed, with the head and dismissal
 * buttons hidden and the gem-unlock button showing its nickname and price.
 */
using UnityEngine;
using JsonFx;
using JsonFx.Json;

using System;

using YoutubeUnity;

using UnityEngine.Purchasing;

using UnityEngine.Advertisements;
using System.Net.Sockets;

public partial class GameManager : Nas.EventHandler, IStoreListener
{

    /// <summary>
    /// Click handler for a variant button. Only ImageBtn's name is read. Its results are the widget
    /// changes on SecretaryInfo_Panel and, for variant 1 or an unlocked variant, the representNum
    /// field of the matching npc_N object. Every widget is looked up by name with FindChild on each
    /// use. If a child is renamed or missing, that lookup returns null and the chained call after
    /// it throws, which leaves the panel partly updated.
    /// </summary>
    public void SecretaryImage_change(GameObject ImageBtn)
    {
        // Resets the character sprite's atlas to CharAtlas before any branch runs. Some branches
        // switch it to CharAtlas_2: NPC 1 variants 3 and 4, NPC 5 variant 2, every NPC 8 variant,
        // and variant 1 of NPCs 23, 25, 27, 28 and 29. Without this reset, a later click on a
        // CharAtlas variant would look up its spriteName in CharAtlas_2, left over from an earlier
        // call.
        SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas;

        // The select sound with argument 9 plays before any parsing, so the click is heard even
        // when one of the conversions below throws.
        SoundEffect_Select(9);
        // Takes the single character at index 17 of the clicked button's name as the variant
        // number. For a button named CharImage_Button_3, the prefix CharImage_Button_ fills
        // indices 0 to 16, so index 17 is '3' and representNum_click becomes 3. A name shorter
        // than 18 characters throws ArgumentOutOfRangeException, and a non-digit there throws
        // FormatException. Because one character is read, variant numbers are limited to 0 through
        // 9.
        int representNum_click = System.Convert.ToInt32(ImageBtn.name.Substring(17, 1));
        // The NPC number shown on the panel, not a variant; the variant is stored in each
        // npc_N.representNum field. Label text that is not an integer throws FormatException
        // here, after the gem button has not yet been touched.
        int NpcNum = System.Convert.ToInt32(SecretaryInfo_Panel.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text);

        // Hides the gem-unlock button first. Only the locked-variant paths below turn it back on,
        // so an unlocked variant, an unmatched NPC number or an unmatched variant leaves it
        // hidden.
        SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);

        // All four variant buttons get a white default tint here. A matched block then darkens
        // only the clicked button to 0.7 grey. The result is one marked button when a block
        // matches and none when nothing matches. A digit from 5 to 9 has no button of its own to
        // darken.
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(1, 1, 1);
        // Button 2 is reset even for NPCs whose block handles only variant 1, such as NPC 23. This
        // clears a grey tint left on it by an earlier call.
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(1, 1, 1);
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(1, 1, 1);
        SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(1, 1, 1);

        // The image-number label gets the clicked number whether the variant is locked or unlocked
        // and whether or not any block below matches. representNum, by contrast, changes only for
        // variant 1 or an unlocked variant. After clicking a locked variant 3, the label reads 3
        // while npc_N.representNum keeps its earlier value.
        SecretaryInfo_Panel.transform.FindChild("ImageNum_Label").GetComponent<UILabel>().text = string.Format("{0}", representNum_click);

        // NPC 1 handles variants 1 to 4. The NPC blocks are separate if statements rather than
        // else-if chains, but each compares NpcNum with a different constant, so at most one block
        // runs per call.
        if (NpcNum == 1)
        {
            // Variant 1 assigns representNum without checking GemOpen_1 and has no lock path. When
            // GemOpen_1 is not 1, nothing in this block touches Head_Button, AlreadyHead_Button,
            // Dismissal_Button or the gem button, which was hidden above.
            if (representNum_click == 1)
            {
                // Assigned before SecretaryInfo_Update further down, so that call receives npc_1
                // already set to variant 1.
                npc_1.representNum = 1;
                // In variant 1, the sprite and name are written before SecretaryInfo_Update is
                // called; in variants 2 to 4 they are written after it. If that call also writes
                // these two widgets, its values remain on screen here, but the values written by
                // this method remain in the later variants.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_1.image_1;
                // The format puts the literal "-" between two single spaces. With nickname_1 "A"
                // and name "B" the title reads "A - B".
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_1.nickname_1, "-", npc_1.name);

                // The 0.7 grey default colour marks this button as chosen; the other three keep
                // the white set before branching.
                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                // Only an unlocked variant 1 refreshes the rest of the panel through
                // SecretaryInfo_Update.
                if (npc_1.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_1);
                    // The gem button is hidden again after the refresh, so it ends up off here
                    // even if the update call shows it.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #region - Npc Num 1 -
            // From variant 2 on, each block previews the variant in both cases but adopts it only
            // when unlocked. representNum and SecretaryInfo_Update sit inside the GemOpen_2 == 1
            // test, while the sprite, title and tint below run either way. The == 1 test here and
            // the != 1 test further down read the same flag, splitting the variant into a refresh
            // path and a lock path.
            if (representNum_click == 2)
            {
                // Only the value 1 counts as unlocked; 0 or any other value takes the lock path
                // further down.
                if (npc_1.GemOpen_2 == 1)
                {
                    // Set before the update call so it sees variant 2. On the lock path
                    // representNum is left alone, and the NPC keeps its earlier variant even
                    // though the panel shows variant 2.
                    npc_1.representNum = 2;

                    // The npc_1 object itself is passed, so the refresh reads the representNum
                    // just written.
                    SecretaryInfo_Update(npc_1);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // These lines run after SecretaryInfo_Update, so they decide the final sprite and
                // title for this variant. The atlas is still CharAtlas from the reset, so image_2
                // is looked up there.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_1.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_1.nickname_2, "-", npc_1.name);

                // Darkens button 2 on both the lock and refresh paths, so a locked variant is
                // marked as the one being viewed.
                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Lock path. The head, already-head and dismissal buttons are hidden so they are
                // not clickable while a variant that is only previewed is shown. The gem-unlock
                // button is shown in their place.
                if (npc_1.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    // Re-enables the button hidden before branching; its two labels are filled
                    // after it is active.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    // The guide label shows only the locked variant's nickname, without the NPC
                    // name that the title label appends.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_1.nickname_2;
                    // The format has six slots and slot {4} is the empty string, so the text ends
                    // with a space before the closing parenthesis. With a Price_2 of 300 and
                    // TextData[998] written as T, it reads "300 (T +1 )". The "+1" literal belongs
                    // to this NPC and variant; other blocks pass their own.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_1.Price_2, "(", TextData[998], "+1", "", ")");
                    // Fixed local positions for the price label and the gem icon. Every lock path
                    // in this method uses these same two vectors, which put the icon 13.5 units
                    // further along negative x than the label.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variants 3 and 4 of NPC 1 use CharAtlas_2, so the atlas is switched before the
            // sprite name is set. Here the switch comes before SecretaryInfo_Update, whereas NPC
            // 8's variants 2 to 4 switch after that call.
            if (representNum_click == 3)
            {
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                if (npc_1.GemOpen_3 == 1)
                {
                    // Adopted only when GemOpen_3 is 1; a locked variant 3 leaves
                    // npc_1.representNum unchanged.
                    npc_1.representNum = 3;

                    SecretaryInfo_Update(npc_1);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // image_3 is looked up in CharAtlas_2 because of the switch at the top of this
                // block.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_1.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_1.nickname_3, "-", npc_1.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // The lock path mirrors variant 2; only the nickname, price and price format
                // differ.
                if (npc_1.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    // Shows nickname_3, the nickname of the variant being previewed, not the one
                    // currently adopted.
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_1.nickname_3;
                    // A shorter four-slot format with no bonus literal and no trailing space. With
                    // Price_3 of 500 and TextData[999] written as U, it reads "500 (U)".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2}{3}", npc_1.Price_3, "(", TextData[999], ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Same shape as variant 3, including the CharAtlas_2 switch before the unlock test.
            if (representNum_click == 4)
            {
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                if (npc_1.GemOpen_4 == 1)
                {
                    // representNum becomes 4 only on the unlocked path, just before the refresh.
                    npc_1.representNum = 4;

                    SecretaryInfo_Update(npc_1);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // The sprite is taken from CharAtlas_2, set at the top of this block.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_1.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_1.nickname_4, "-", npc_1.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Hides the three action buttons while locked variant 4 is previewed.
                if (npc_1.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_1.nickname_4;
                    // Same four-slot TextData[999] text as variant 3. A Price_4 of 800 gives "800
                    // (U)".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2}{3}", npc_1.Price_4, "(", TextData[999], ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 3 handles only variants 1 and 2. Clicking button 3 or 4 for this NPC changes just
        // the state reset before branching: the image-number label shows 3 or 4, all tints are
        // white and the gem button is hidden.
        if (NpcNum == 3)
        {
            #region - Npc Num 3 -
            // Variant 1 of NPC 3 stays on CharAtlas from the reset.
            if (representNum_click == 1)
            {
                npc_3.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_3.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_3.nickname_1, "-", npc_3.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // The refresh runs only when npc_3's own GemOpen_1 is 1. Each block reads only its
                // own npc object's flags, so an unlock on one NPC has no effect on another.
                if (npc_3.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_3);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 3: adopted only when unlocked, previewed either way.
            if (representNum_click == 2)
            {
                if (npc_3.GemOpen_2 == 1)
                {
                    // Assigned before the refresh call so SecretaryInfo_Update(npc_3) sees variant
                    // 2.
                    npc_3.representNum = 2;

                    SecretaryInfo_Update(npc_3);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // Written after the refresh, so this sprite and the title below are the final
                // values for this variant.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_3.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_3.nickname_2, "-", npc_3.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Lock path for NPC 3 variant 2.
                if (npc_3.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_3.nickname_2;
                    // Bonus literal "+2" for NPC 3. A Price_2 of 250 gives "250 (T +2 )", with T
                    // for TextData[998].
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_3.Price_2, "(", TextData[998], "+2", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 4 handles variants 1 to 4, all on CharAtlas. Its lock texts all use TextData[998],
        // with literals +3, +4 and +5 for variants 2, 3 and 4.
        if (NpcNum == 4)
        {
            #region - Npc Num 4 -
            // Variant 1 assigns representNum unconditionally, as for the other NPCs.
            if (representNum_click == 1)
            {
                npc_4.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_4.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_4.nickname_1, "-", npc_4.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Refresh only when npc_4's GemOpen_1 is 1; otherwise the action buttons keep the
                // state left by earlier calls.
                if (npc_4.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_4);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 4.
            if (representNum_click == 2)
            {
                // Reads npc_4.GemOpen_2, independent of the same-named flag on other NPC objects.
                if (npc_4.GemOpen_2 == 1)
                {
                    npc_4.representNum = 2;

                    SecretaryInfo_Update(npc_4);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // Stays on CharAtlas; image_2 is resolved there.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_4.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_4.nickname_2, "-", npc_4.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Lock path for NPC 4 variant 2.
                if (npc_4.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_4.nickname_2;
                    // A Price_2 of 150 gives "150 (T +3 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_4.Price_2, "(", TextData[998], "+3", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 4.
            if (representNum_click == 3)
            {
                // Unlike NPC 1, variant 3 here stays on CharAtlas, and its price uses the six-slot
                // TextData[998] format instead of TextData[999].
                if (npc_4.GemOpen_3 == 1)
                {
                    npc_4.representNum = 3;

                    SecretaryInfo_Update(npc_4);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_4.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_4.nickname_3, "-", npc_4.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Lock path for NPC 4 variant 3.
                if (npc_4.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_4.nickname_3;
                    // A Price_3 of 400 gives "400 (T +4 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_4.Price_3, "(", TextData[998], "+4", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 4, same shape as variants 2 and 3.
            if (representNum_click == 4)
            {
                if (npc_4.GemOpen_4 == 1)
                {
                    npc_4.representNum = 4;

                    SecretaryInfo_Update(npc_4);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                // image_4 is resolved in CharAtlas, since no atlas switch happens anywhere in NPC
                // 4's block.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_4.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_4.nickname_4, "-", npc_4.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_4.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_4.nickname_4;
                    // A Price_4 of 600 gives "600 (T +5 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_4.Price_4, "(", TextData[998], "+5", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 9 handles variants 1 to 4, all on CharAtlas. Lock texts use TextData[998] with +3,
        // +5 and +7 for variants 2, 3 and 4.
        if (NpcNum == 9)
        {
            #region - Npc Num 9 -
            // Variant 1 of NPC 9.
            if (representNum_click == 1)
            {
                npc_9.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_9.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_9.nickname_1, "-", npc_9.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_9.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_9);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            if (representNum_click == 2)
            {
                if (npc_9.GemOpen_2 == 1)
                {
                    npc_9.representNum = 2;

                    SecretaryInfo_Update(npc_9);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_9.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_9.nickname_2, "-", npc_9.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_9.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_9.nickname_2;
                    // A Price_2 of 200 gives "200 (T +3 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_9.Price_2, "(", TextData[998], "+3", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 9; no atlas switch, unlike NPC 1's variant 3.
            if (representNum_click == 3)
            {
                if (npc_9.GemOpen_3 == 1)
                {
                    npc_9.representNum = 3;

                    SecretaryInfo_Update(npc_9);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_9.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_9.nickname_3, "-", npc_9.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_9.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_9.nickname_3;
                    // A Price_3 of 450 gives "450 (T +5 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_9.Price_3, "(", TextData[998], "+5", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 9.
            if (representNum_click == 4)
            {
                if (npc_9.GemOpen_4 == 1)
                {
                    npc_9.representNum = 4;

                    SecretaryInfo_Update(npc_9);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_9.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_9.nickname_4, "-", npc_9.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_9.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_9.nickname_4;
                    // A Price_4 of 700 gives "700 (T +7 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_9.Price_4, "(", TextData[998], "+7", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 12 handles variants 1 to 4, all on CharAtlas. Lock texts use TextData[998] with +4,
        // +6 and +9 for variants 2, 3 and 4.
        if (NpcNum == 12)
        {
            #region - Npc Num 12 -
            // Variant 1 of NPC 12.
            if (representNum_click == 1)
            {
                npc_12.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_12.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_12.nickname_1, "-", npc_12.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_12.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_12);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            if (representNum_click == 2)
            {
                if (npc_12.GemOpen_2 == 1)
                {
                    npc_12.representNum = 2;

                    SecretaryInfo_Update(npc_12);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_12.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_12.nickname_2, "-", npc_12.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_12.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_12.nickname_2;
                    // A Price_2 of 320 gives "320 (T +4 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_12.Price_2, "(", TextData[998], "+4", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 12.
            if (representNum_click == 3)
            {
                if (npc_12.GemOpen_3 == 1)
                {
                    npc_12.representNum = 3;

                    SecretaryInfo_Update(npc_12);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_12.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_12.nickname_3, "-", npc_12.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_12.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_12.nickname_3;
                    // A Price_3 of 520 gives "520 (T +6 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_12.Price_3, "(", TextData[998], "+6", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 12.
            if (representNum_click == 4)
            {
                if (npc_12.GemOpen_4 == 1)
                {
                    npc_12.representNum = 4;

                    SecretaryInfo_Update(npc_12);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_12.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_12.nickname_4, "-", npc_12.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_12.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_12.nickname_4;
                    // A Price_4 of 900 gives "900 (T +9 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_12.Price_4, "(", TextData[998], "+9", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 13 handles variants 1 to 4, all on CharAtlas. Its lock literals are +4, +3 and +10
        // for variants 2, 3 and 4, so variant 3's literal is lower than variant 2's.
        if (NpcNum == 13)
        {
            #region - Npc Num 13 -
            if (representNum_click == 1)
            {
                npc_13.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_13.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_13.nickname_1, "-", npc_13.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_13.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_13);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 13.
            if (representNum_click == 2)
            {
                if (npc_13.GemOpen_2 == 1)
                {
                    npc_13.representNum = 2;

                    SecretaryInfo_Update(npc_13);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_13.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_13.nickname_2, "-", npc_13.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_13.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_13.nickname_2;
                    // A Price_2 of 350 gives "350 (T +4 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_13.Price_2, "(", TextData[998], "+4", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 13.
            if (representNum_click == 3)
            {
                if (npc_13.GemOpen_3 == 1)
                {
                    npc_13.representNum = 3;

                    SecretaryInfo_Update(npc_13);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_13.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_13.nickname_3, "-", npc_13.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_13.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_13.nickname_3;
                    // A Price_3 of 380 gives "380 (T +3 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_13.Price_3, "(", TextData[998], "+3", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 13.
            if (representNum_click == 4)
            {
                if (npc_13.GemOpen_4 == 1)
                {
                    npc_13.representNum = 4;

                    SecretaryInfo_Update(npc_13);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_13.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_13.nickname_4, "-", npc_13.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_13.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_13.nickname_4;
                    // "+10" has two characters, so this text is one character longer than with a
                    // single-digit literal, yet the label keeps the same fixed x of -84.5. A
                    // Price_4 of 1000 gives "1000 (T +10 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_13.Price_4, "(", TextData[998], "+10", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 5 handles variants 1 and 2. Variant 2 uses CharAtlas_2, and its lock text uses
        // TextData[1001] with a percent literal.
        if (NpcNum == 5)
        {
            #region - Npc Num 5 -
            // Variant 1 of NPC 5 stays on CharAtlas.
            if (representNum_click == 1)
            {
                npc_5.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_5.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_5.nickname_1, "-", npc_5.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_5.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_5);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 5.
            if (representNum_click == 2)
            {
                // Switched before the unlock test and the refresh, as in NPC 1's variants 3 and 4.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                if (npc_5.GemOpen_2 == 1)
                {
                    npc_5.representNum = 2;

                    SecretaryInfo_Update(npc_5);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_5.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_5.nickname_2, "-", npc_5.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                // Lock path for NPC 5 variant 2.
                if (npc_5.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_5.nickname_2;
                    // Uses TextData[1001] and the literal "+5%". With Price_2 of 300 and
                    // TextData[1001] written as V, it reads "300 (V +5% )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_5.Price_2, "(", TextData[1001], "+5%", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 11 handles variants 1 and 2 on CharAtlas. A click on button 3 or 4 for this NPC
        // changes only the state reset before branching.
        if (NpcNum == 11)
        {
            #region - Npc Num 11 -
            if (representNum_click == 1)
            {
                npc_11.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_11.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_11.nickname_1, "-", npc_11.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_11.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_11);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 11.
            if (representNum_click == 2)
            {
                if (npc_11.GemOpen_2 == 1)
                {
                    npc_11.representNum = 2;

                    SecretaryInfo_Update(npc_11);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_11.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_11.nickname_2, "-", npc_11.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_11.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_11.nickname_2;
                    // A Price_2 of 240 gives "240 (T +7 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_11.Price_2, "(", TextData[998], "+7", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 96 handles variants 1 to 4 on CharAtlas, with a different lock text per variant:
        // TextData[1001] with +3% for variant 2, the four-slot TextData[999] format for variant 3,
        // and TextData[998] with +5 for variant 4.
        if (NpcNum == 96)
        {
            #region - Npc Num 96 -
            if (representNum_click == 1)
            {
                npc_96.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_96.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_96.nickname_1, "-", npc_96.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_96.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_96);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 96.
            if (representNum_click == 2)
            {
                if (npc_96.GemOpen_2 == 1)
                {
                    npc_96.representNum = 2;

                    SecretaryInfo_Update(npc_96);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_96.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_96.nickname_2, "-", npc_96.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_96.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_96.nickname_2;
                    // A Price_2 of 220 gives "220 (V +3% )", with V for TextData[1001].
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_96.Price_2, "(", TextData[1001], "+3%", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 96.
            if (representNum_click == 3)
            {
                if (npc_96.GemOpen_3 == 1)
                {
                    npc_96.representNum = 3;

                    SecretaryInfo_Update(npc_96);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_96.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_96.nickname_3, "-", npc_96.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_96.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_96.nickname_3;
                    // Four-slot format; a Price_3 of 640 gives "640 (U)", with U for
                    // TextData[999].
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2}{3}", npc_96.Price_3, "(", TextData[999], ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 96.
            if (representNum_click == 4)
            {
                if (npc_96.GemOpen_4 == 1)
                {
                    npc_96.representNum = 4;

                    SecretaryInfo_Update(npc_96);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }

                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_96.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_96.nickname_4, "-", npc_96.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_96.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_96.nickname_4;
                    // A Price_4 of 760 gives "760 (T +5 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_96.Price_4, "(", TextData[998], "+5", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 8 uses CharAtlas_2 for all four variants. Its lock texts mirror NPC 96:
        // TextData[1001] with +3%, then the four-slot TextData[999] format, then TextData[998]
        // with +7.
        if (NpcNum == 8)
        {
            #region - Npc Num 8 -
            // Variant 1 of NPC 8.
            if (representNum_click == 1)
            {
                // Switched before representNum and the sprite name are set, as in NPCs 23 to 29.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_8.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_8.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_8.nickname_1, "-", npc_8.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                if (npc_8.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_8);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            // Variant 2 of NPC 8.
            if (representNum_click == 2)
            {
                if (npc_8.GemOpen_2 == 1)
                {
                    npc_8.representNum = 2;

                    SecretaryInfo_Update(npc_8);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
                // Here the atlas switch comes after SecretaryInfo_Update. If that call changes
                // this sprite's atlas, this line sets it back to CharAtlas_2 before image_2 is
                // applied.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_8.image_2;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_8.nickname_2, "-", npc_8.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_2").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_8.GemOpen_2 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_8.nickname_2;
                    // A Price_2 of 210 gives "210 (V +3% )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_8.Price_2, "(", TextData[1001], "+3%", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 3 of NPC 8.
            if (representNum_click == 3)
            {
                if (npc_8.GemOpen_3 == 1)
                {
                    npc_8.representNum = 3;

                    SecretaryInfo_Update(npc_8);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
                // Same post-refresh atlas switch as variant 2, so image_3 is always resolved in
                // CharAtlas_2.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_8.image_3;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_8.nickname_3, "-", npc_8.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_3").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_8.GemOpen_3 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_8.nickname_3;
                    // Four-slot format; a Price_3 of 560 gives "560 (U)".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2}{3}", npc_8.Price_3, "(", TextData[999], ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            // Variant 4 of NPC 8.
            if (representNum_click == 4)
            {
                if (npc_8.GemOpen_4 == 1)
                {
                    npc_8.representNum = 4;

                    SecretaryInfo_Update(npc_8);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
                // Post-refresh atlas switch again, before image_4 is applied.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_8.image_4;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_8.nickname_4, "-", npc_8.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_4").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);

                if (npc_8.GemOpen_4 != 1)
                {
                    SecretaryInfo_Panel.transform.FindChild("Head_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("AlreadyHead_Button").gameObject.SetActive(false);
                    SecretaryInfo_Panel.transform.FindChild("Dismissal_Button").gameObject.SetActive(false);

                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(true);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("GuideSecreLabel").GetComponent<UILabel>().text = npc_8.nickname_4;
                    // A Price_4 of 840 gives "840 (T +7 )".
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}{5}", npc_8.Price_4, "(", TextData[998], "+7", "", ")");
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("SecrePayLabel").transform.localPosition = new Vector3(-84.5f, -10f, 0f);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").FindChild("Gem_Image").transform.localPosition = new Vector3(-98f, -10f, 0f);
                }
            }
            #endregion
        }
        // NPC 23 handles only variant 1, drawn from CharAtlas_2. A click on buttons 2 to 4 for
        // this NPC leaves the label, tints and gem button as reset before branching, and has no
        // lock path.
        if (NpcNum == 23)
        {
            #region - Npc Num 23 -
            // Variant 1 of NPC 23.
            if (representNum_click == 1)
            {
                // Switched before the sprite name so image_1 is resolved in CharAtlas_2.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_23.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_23.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_23.nickname_1, "-", npc_23.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                // Without GemOpen_1 equal to 1, representNum is still 1 and the sprite and title
                // still change, but SecretaryInfo_Update is skipped.
                if (npc_23.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_23);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #endregion
        }
        // NPC 25: the same single-variant CharAtlas_2 shape as NPC 23.
        if (NpcNum == 25)
        {
            #region - Npc Num 25 -
            if (representNum_click == 1)
            {
                // Atlas switch before the sprite name for image_1.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_25.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_25.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_25.nickname_1, "-", npc_25.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
                

                // Refresh only when npc_25's GemOpen_1 is 1.
                if (npc_25.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_25);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #endregion
        }
        // NPC 27: same single-variant CharAtlas_2 shape.
        if (NpcNum == 27)
        {
            #region - Npc Num 27 -
            if (representNum_click == 1)
            {
                // Atlas switch before image_1 is applied.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_27.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_27.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_27.nickname_1, "-", npc_27.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                // Refresh only when npc_27's GemOpen_1 is 1.
                if (npc_27.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_27);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #endregion
        }
        // NPC 28: same single-variant CharAtlas_2 shape.
        if (NpcNum == 28)
        {
            #region - Npc Num 28 -
            if (representNum_click == 1)
            {
                // Atlas switch before image_1 is applied.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_28.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_28.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_28.nickname_1, "-", npc_28.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                // Refresh only when npc_28's GemOpen_1 is 1.
                if (npc_28.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_28);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #endregion
        }
        // NPC 29: the last block, same single-variant CharAtlas_2 shape. Any NpcNum not matched by
        // one of the blocks above ends the method with only the state reset before branching.
        if (NpcNum == 29)
        {
            #region - Npc Num 29 -
            if (representNum_click == 1)
            {
                // Atlas switch before image_1 is applied.
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().atlas = CharAtlas_2;

                npc_29.representNum = 1;
                SecretaryInfo_Panel.transform.FindChild("Character").FindChild("CharImage").GetComponent<UISprite>().spriteName = npc_29.image_1;
                SecretaryInfo_Panel.transform.FindChild("SecretaryName_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", npc_29.nickname_1, "-", npc_29.name);

                SecretaryInfo_Panel.transform.FindChild("CharImage_Button_1").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);


                // If GemOpen_1 is not 1, NPC 29 shows variant 1 with representNum set to 1, but
                // SecretaryInfo_Update is not called and the head and dismissal buttons keep their
                // earlier state.
                if (npc_29.GemOpen_1 == 1)
                {
                    SecretaryInfo_Update(npc_29);
                    SecretaryInfo_Panel.transform.FindChild("GemOpen_Button").gameObject.SetActive(false);
                }
            }
            #endregion
        }
    }
}
