using UnityEngine;
using JsonFx.Json;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    public void GameGuidePanel()
    {
        if (GameGuide_Panel.activeSelf == false)
        {
            GameGuide_Panel.SetActive(true);
        }
        else if (GameGuide_Panel.activeSelf == true)
        {
            GameGuide_Panel.SetActive(false);
        }
    }
    /// <summary>
    /// Sets ResetOn to 0 and ResetSecre to 0, then reloads the "start" scene; GameResetSecre is the
    /// same except that ResetSecre becomes 1.
    /// </summary>
    public void GameReset()
    {
        gamedata.ResetOn = 0;
        gamedata.ResetSecre = 0;
        // Unity loads the scene on a later frame, so the steps below still run first.
        SceneManager.LoadScene("start");
        TimeScaleFactor = 1f;
        DataInit();
        // SaveData comes after DataInit, so whatever DataInit sets is what gets stored.
        SaveData();

    }
    public void GameResetSecre()
    {
        gamedata.ResetOn = 0;
        gamedata.ResetSecre = 1;
        SceneManager.LoadScene("start");
        TimeScaleFactor = 1f;
        DataInit();
        SaveData();

    }
    public void TextKorea()
    {
        List<Dictionary<string, object>> data = CSVReader.Read("TextData");
        // Row i of the CSV's "Taiwan" column fills TextData[i], so TextData needs at least
        // data.Count slots.
        for (var i = 0; i < data.Count; i++)
        {
            TextData[i] = data[i]["Taiwan"].ToString();
        }
        GameFont.GetComponent<UIFont>().dynamicFont = Nanum;
        sysLanguage = "Korean";
        Language_Option = 0;
        // Runs after the text and font swap, so GameInit and UIText see the new strings.
        GameInit();
        UIText();
    }
    public void TextJapan()
    {

    }
}
