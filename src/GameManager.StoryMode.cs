/*
 * Syncs the story mode page selector with whichever of three page objects is showing: it sets the
 * arrow buttons and page number label for that page, then plays a sound effect.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Stores;
using UnityEngine.Advertisements;
using JsonFx.Json;
using UnityEngine.SocialPlatforms;
using YoutubeUnity;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine.Advertisements.Android;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
	private void StoryMode_Page_Set()
	{
		// The three checks are independent rather than else-if, so if several pages are active the
		// highest-numbered one wins; if none is active, the buttons and label keep their previous
		// state.
		if (StoryMode_Panel.transform.FindChild ("Page_1").gameObject.activeSelf) {
			// Page 1 hides the left arrow because there is no earlier page.
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Right_Button").gameObject.SetActive (true);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Left_Button").gameObject.SetActive (false);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("PageNum_Label").GetComponent<UILabel>().text = "1";
		}
		if (StoryMode_Panel.transform.FindChild ("Page_2").gameObject.activeSelf) {
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Right_Button").gameObject.SetActive (true);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Left_Button").gameObject.SetActive (true);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("PageNum_Label").GetComponent<UILabel>().text = "2";
		}
		if (StoryMode_Panel.transform.FindChild ("Page_3").gameObject.activeSelf) {
			// Page 3 hides the right arrow because it is the last page.
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Right_Button").gameObject.SetActive (false);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("Left_Button").gameObject.SetActive (true);
			StoryMode_Panel.transform.FindChild ("PageSelect").FindChild ("PageNum_Label").GetComponent<UILabel>().text = "3";
		}
		// Plays even when no page matched.
		SoundEffect_Select (13);
	}
}
