using UnityEngine;
using UnityEngine.Purchasing;
using System;
using JsonFx.Json;
using UnityEngine.UI;
#if UNITY_ANDROID
using UnityEngine.Advertisements;
#endif


public partial class GameManager : Nas.EventHandler, IStoreListener
{
	/*------ Time_Manager ------*/

	public void Cooltime(int HouseNum, int type)
	{
		if (HouseNum >= 1 && HouseListObj[HouseNum].transform.FindChild("Cooltime_Panel").gameObject.activeSelf == false)
		{
			if (type == 2) { house[HouseNum].CooltimeNow = house[HouseNum].CooltimeNow / 2; }

			HouseListObj[HouseNum].transform.FindChild("Cooltime_Panel").gameObject.SetActive(true);
			HouseListObj[HouseNum].transform.FindChild("Cooltime_Panel").FindChild("Cooltime_Label").GetComponent<UILabel>().text
				= string.Format("{0}{1}", house[HouseNum].CooltimeNow.ToString(), TextData[2]);
			house[HouseNum].CooltimeOn = 1;
		}

		for (int i = 1; i <= HouseMax; i++)
		{
			if (HouseListObj[i].transform.FindChild("Cooltime_Panel").gameObject.activeSelf == true)
			{
				CoolTimeTic[i] += Time.deltaTime;
				if (CoolTimeTic[i] > 1f)
				{
					house[i].CooltimeNow--;
					HouseListObj[i].transform.FindChild("Cooltime_Panel").FindChild("Cooltime_Label").GetComponent<UILabel>().text
						= string.Format("{0}{1}", house[i].CooltimeNow.ToString(), TextData[2]);
					CoolTimeTic[i] = 0f;

					if (house[i].CooltimeNow <= 0)
					{
						house[i].CooltimeOn = 0;
						HouseListObj[i].transform.FindChild("Cooltime_Panel").gameObject.SetActive(false);
						house[i].CooltimeNow = house[i].Cooltime;
					}
				}
			}
		}
	}

	void Cooltime_MA(int index)
	{
		if (index >= 1 && CompanyListObj[index].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").gameObject.activeSelf == false)
		{
			CompanyListObj[index].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").gameObject.SetActive(true);
			CompanyListObj[index].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").FindChild("Time_Label").GetComponent<UILabel>().text
				= string.Format("{0}{1}", company[index].CooltimeNow.ToString(), TextData[2]);
		}

		for (int i = 1; i <= CompanyMax; i++)
		{
			if (CompanyListObj[i].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").gameObject.activeSelf == true)
			{
				CoolTimeTic_MA[i] += Time.deltaTime;
				if (CoolTimeTic_MA[i] > 1f)
				{
					company[i].CooltimeNow--;
					CompanyListObj[i].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").FindChild("Time_Label").GetComponent<UILabel>().text
						= string.Format("{0}{1}", company[i].CooltimeNow.ToString(), TextData[2]);
					CoolTimeTic_MA[i] = 0f;

					if (company[i].CooltimeNow <= 0)
					{
						CompanyListObj[i].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").gameObject.SetActive(false);
						company[i].CooltimeNow = company[i].Cooltime;
					}
				}
			}
		}
	}

	private void Confirm_Btn2 (int a)
	{
		TimeScaleFactor = 0f;

		ConfirmBtn2_Panel.SetActive(true);
		ConfirmBtn2_Panel.GetComponent<TweenScale>().ResetToBeginning();
		ConfirmBtn2_Panel.GetComponent<TweenScale>().Play(true);

		GameObject Title = GameObject.Find("ConfirmBtn2_Title_Label");
		GameObject Desc = GameObject.Find("ConfirmBtn2_Desc1_Label");

		ConfirmBtn2_Panel.transform.FindChild("ConfirmButton_Confirm").FindChild("Label").GetComponent<UILabel>().text
			= string.Format("{0}", TextData[4478]);
		ConfirmBtn2_Panel.transform.FindChild("ConfirmButton_Cancel").FindChild("Label").GetComponent<UILabel>().text
			= string.Format("{0}", TextData[4479]);

		SoundEffect_Select(12);
		switch (a)
		{
			case 1:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[964]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[965]);
				GameQuit = true;
				break;
			case 2:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[966]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[967]);
				CompanyLeft = true;
				break;
			case 6:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[975]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[976]);
				GemGetCheck = true;
				break;
			case 7:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[975]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[977]);
				GemGetCheck = true;
				break;
			case 8:
				decimal TotalMoney = 0;
				for (int i = 1; i <= HouseMax; i++)
				{
					TotalMoney += house[i].Num * house[i].Price;
				}
				TotalMoney = TotalMoney - gamedata.Loan + gamedata.TotalMoney + gamedata.Donation;
				int ReBonus = ResetBonusHouse();
				int AddBonus = 0;
				if (ReBonus >= HouseMax) { AddBonus = ReBonus + 3; }
				if (gamedata.ResetHouseBonus + AddBonus > 1000) { AddBonus = 0; }
				int gemtotal = ReBonus * 3;
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[978]);
				if (AddBonus == 0) { Desc.GetComponent<UILabel>().text = string.Format("{0} {1}{2}", TextData[979], gemtotal, TextData[980]); }
				else { Desc.GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}", TextData[981], gemtotal, TextData[982],AddBonus,TextData[983]); }
				ResetCheck = true;
				break;
			case 9:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[984]);
				Desc.GetComponent<UILabel>().text = string.Format("{0} {1}\n\n[00FF0C]{2} {3} {4}", 
					company[CompanyGiveUpIndex].Name, TextData[985],TextData[986], TextData[4],
					moneyPrintString(company[CompanyGiveUpIndex].TotalPrice * 0.7m * company[CompanyGiveUpIndex].MAPer * 0.01m)
					);
				CompanyGiveUpCheck = true;
				break;
			case 10:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[987]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[988]);
				break;
			case 11:
				if (gamedata.ResetHouseBonus <= 980) { ResetBonusHouseNum = 20; }
				else { ResetBonusHouseNum = 1000 - gamedata.ResetHouseBonus; }

				int gem = ResetBonusHouseNum * 15;
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[989]);
				Desc.GetComponent<UILabel>().text = string.Format("{0} {1} {2} {3} {4}", TextData[990],ResetBonusHouseNum, TextData[991],gem,TextData[992]);
				break;
			case 12:
				Title.GetComponent<UILabel>().text = string.Format("{0}", TextData[5156]);
				Desc.GetComponent<UILabel>().text = string.Format("{0}", TextData[5161]);
				AddResetRun = true;
				break;
			}
	}
	public void ConfirmBTN2_ConfirmBtn()
	{
		SoundEffect_Select(13);

		if (GameQuit == true)
		{
			SaveData();
			LogoutGPGS();
			Application.Quit();
		}

		if (CompanyLeft == true)
		{
			gamedata.Company = 1;
			gamedata.Manager = 0;
			gamedata.leftCompanyYear = gamedata.Age + 30;
			LeftCompany();

			TimeScaleFactor = 1f;
		}

		if (GemGetCheck == true)
		{
			GemGetCheck = false;
			if (GemGetCoolTime >= 1)
			{
				TimeScaleFactor = 1f;
				SystemMessage(TextData[3749]);
			}
			else
			{
				SoundEffect_Select(9);
				AlbaButtonClick();
				TimeScaleFactor = 1f;
			}
		}

		if (AlbaCheck == true)
		{
			SoundEffect_Select(6);
			AlbaCheck = false;
			AlbaDay = 360;
			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.Diamond, gamedata.gem, -1, UpdateCallBack);

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
			SaveData();
			TimeScaleFactor = 1f;
		}

		if (AdvertiseBool == true)
		{
			SoundEffect_Select(6);
			AdvertiseBool = false;
			AdvertiseHouseTime = 720;
			AdvertiseIcon.SetActive(true);
			AdListBox_2.transform.FindChild("Add_Cool").gameObject.SetActive(true);
			AdvertiseBtn.SetActive(false);
			advertiseHouse();
			gamedata.gem--;

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.Diamond, gamedata.gem, -1, UpdateCallBack);

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
			SaveData();
			TimeScaleFactor = 1f;
		}

		if (SpeedUpMedi == true)
		{
			SoundEffect_Select(6);
			SpeedUpMedi = false;
			speedup();
			gamedata.gem = gamedata.gem - 2;

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.Diamond, gamedata.gem, -2, UpdateCallBack);

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
			SaveData();
			TimeScaleFactor = 1f;
		}
		if (ResetCheck == true)
		{
			SoundEffect_Select(9);
			ResetCheck = false;
			SaveData();
			ResetPanel();
		}
		if (LoadConfirm == true)
		{
			SoundEffect_Select(9);
			LoadConfirm = false;
			CLoudLoadData(CloudLoadData);
		}

		if (CompanyGiveUpCheck == true)
		{
			Company_MAGiveUp();

			CompanyGiveUpCheck = false;
			CompanyGiveUpIndex = 0;
			SaveData();
			TimeScaleFactor = 1f;
		}
		if (ResetBonusHouseNum > 0)
		{
			if (gamedata.gem >= (ResetBonusHouseNum * 15))
			{
				gamedata.ResetHouseBonus += ResetBonusHouseNum;
				gamedata.gem = gamedata.gem - (ResetBonusHouseNum * 15);
				SystemMessage(string.Format("{0} {1} {2}", TextData[3750], ResetBonusHouseNum, TextData[3751]));
				ResetBonusHouseNum = 0;
				SoundEffect_Select(6);
				InfoPanel();
				SaveData();
				TimeScaleFactor = 1f;
			}
			else
			{
				SystemMessage(TextData[3752]);
				return;
			}
		}
		if (AddResetRun == true)
		{
			AddResetRun = false;
			GemGetCoolTimePlus = 0;
			GemGetCoolTime = 0;

			gamedata.AddReset--;
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("GemBox").FindChild("Add_Cool").gameObject.SetActive(false);
			Tab4_Panel.transform.FindChild("AddGrid").FindChild("ResetButton").FindChild("Label").GetComponent<UILabel>().text
				= string.Format("{0} {1} {2}",TextData[5158], gamedata.AddReset, TextData[8]);
			SystemMessage(TextData[5163]);
			SaveData();
			TimeScaleFactor = 1f;
		}

		ConfirmBtn2_Panel.SetActive(false);
	}

	public void ConfirmBTN2_CancelBtn()
	{
		SoundEffect_Select(13);
		GameQuit = false;
		CompanyLeft = false;
		SpeedUpMedi = false;
		AdvertiseBool = false;
			AlbaCheck = false;
		GemGetCheck = false;
		ResetCheck = false;
		LoadConfirm = false;
		CompanyGiveUpCheck = false;
		CompanyGiveUpIndex = 0;
		ResetBonusHouseNum = 0;
		AddResetRun = false;

		if (DialogEventMessage_Panel.activeSelf == true || Dialog_Panel.activeSelf == true ||
			Reset_Panel.activeSelf == true || Company_Panel.activeSelf == true ||
			Option_Panel.activeSelf == true)
		{
			TimeScaleFactor = 0f;
		}
		else
		{
			TimeScaleFactor = 1f;
		}

		ConfirmBtn2_Panel.SetActive(false);
	}

	private void Confirm_Btn3 (int a)
	{
		TimeScaleFactor = 0f;

		ConfirmBtn3_Panel.SetActive(true);
		ConfirmBtn3_Panel.GetComponent<TweenScale>().ResetToBeginning();
		ConfirmBtn3_Panel.GetComponent<TweenScale>().Play(true);

		SoundEffect_Select(12);

		switch (a)
		{
			case 1:
				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Title_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[23]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "1", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "1", TextData[3987]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "10", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "12", TextData[3987]);
				if (gamedata.gem < 10)
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
				}
				else
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
				}

				if (gamedata.Company == 0)
				{
					decimal SubjobPayMoney = 50000;
					if (gamedata.ReputationGrade >= 20 && (gamedata.MonthMoney / 0.7m) > (SubjobPayMoney * 30))
					{
						SubjobPayMoney = gamedata.MonthMoney * 0.7m * 0.030m;
					}
					ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Desc1_Label").GetComponent<UILabel>().text
						= string.Format("{0} {1}{2}", TextData[971], moneyPrintString(SubjobPayMoney), TextData[972]);
				}
				else
				{
					decimal SubjobPayMoney = 80000.0m + ((gamedata.ReputationGrade - 3) * (gamedata.ReputationGrade - 3)) * 10000;
					if (gamedata.ReputationGrade >= 20 && (gamedata.MonthMoney / 0.7m) > (SubjobPayMoney * 30))
					{
						SubjobPayMoney = gamedata.MonthMoney * 0.7m * 0.030m;
					}
					ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Desc1_Label").GetComponent<UILabel>().text
						= string.Format("{0} {1}{2}", TextData[973], moneyPrintString(SubjobPayMoney), TextData[974]);
				}

				AlbaCheck = true;
				break;

			case 2:
				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Title_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[969]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "1", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "2", TextData[3987]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "10", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "24", TextData[3987]);

				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Desc1_Label").GetComponent<UILabel>().text
					= string.Format("{0}", TextData[970]);

				if (gamedata.gem < 10)
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
				}
				else
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
				}

				AdvertiseBool = true;
				break;
			
			case 3:
				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Title_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[915]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "2", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "2", TextData[3987]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "20", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "24", TextData[3987]);

				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Desc1_Label").GetComponent<UILabel>().text
					= string.Format("{0}", TextData[4267]);

				if (gamedata.gem < 20)
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
				}
				else
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
				}

				SpeedUpMedi = true;
				break;

			case 4:
				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Title_Label").GetComponent<UILabel>().text = string.Format("{0}", TextData[4765]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "2", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton1_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "15", TextData[4766]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_1").GetComponent<UILabel>().text = string.Format("{0} {1}", "20", TextData[3986]);
				ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").FindChild("Label_2").GetComponent<UILabel>().text = string.Format("{0} {1}", "150", TextData[4766]);

				ConfirmBtn3_Panel.transform.FindChild("ConfirmBtn3_Desc1_Label").GetComponent<UILabel>().text
					= string.Format("{0}", TextData[4767]);

				if (gamedata.gem < 20)
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(0.7f, 0.7f, 0.7f);
				}
				else
				{
					ConfirmBtn3_Panel.transform.FindChild("ConfirmButton2_Confirm").GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
				}

				CountryAutoBool = true;
				break;
		}
	}

	public void ConfirmBTN3_ConfirmBtn1()
	{
		SoundEffect_Select(13);
		if (AlbaCheck == true)
		{
			SoundEffect_Select(6);

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.UseDiamond, gamedata.gem, -1, UpdateCallBack, 4, 1, 1);
			Loading_Panel.SetActive(true);

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.SubJobCnt, SubJobCnt, 1, UpdateCallBack);
			SubJobCnt++;

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);

			SaveData();
			TimeScaleFactor = 1f;
		}

		if (AdvertiseBool == true)
		{
			SoundEffect_Select(6);
			AdvertiseIcon.SetActive(true);
			AdListBox_2.transform.FindChild("Add_Cool").gameObject.SetActive(true);
			AdvertiseBtn.SetActive(false);
			advertiseHouse();

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.UseDiamond, gamedata.gem, -1, UpdateCallBack, 4, 2, 1);
			Loading_Panel.SetActive(true);

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.RentAdCnt, RentAdCnt, 1, UpdateCallBack);
			RentAdCnt++;

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);

			SaveData();
			TimeScaleFactor = 1f;
		}

		if (SpeedUpMedi == true)
		{
			SoundEffect_Select(6);

			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.UseDiamond, gamedata.gem, -2, UpdateCallBack, 4, 3, 2);
			Loading_Panel.SetActive(true);

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);

			SaveData();
			TimeScaleFactor = 1f;
		}

		if (CountryAutoBool == true)
		{
			SoundEffect_Select(6);
			CountryAutoBool = false;
			int CountryVar = System.Convert.ToInt32(Country_Panel.transform.FindChild("CountryID_Label").GetComponent<UILabel>().text);
			int CityVar = System.Convert.ToInt32(Country_Panel.transform.FindChild("CityID_Label").GetComponent<UILabel>().text);
			country[CountryVar].LandAutoBuy = 15;
			miniServerRequester.RequestUpdate(userId, ticket,
				MiniServerRequester.StatType.UseDiamond, gamedata.gem, -2, UpdateCallBack, 4, 4, 15);
			SystemMessage(country[CountryVar].CountryName + TextData[3721]);
			CountryInfo_Panel_Info(CountryVar, CityVar);

			Tab4_Panel.transform.FindChild("AddGrid").FindChild("Gem_Label").GetComponent<UILabel>().text
					= string.Format("{0} {1}", gamedata.gem, TextData[8]);
			GemText.text = string.Format("{0} {1}", gamedata.gem, TextData[8]);
		}

		ConfirmBtn3_Panel.SetActive(false);
	}
}
