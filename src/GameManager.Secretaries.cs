using UnityEngine;
using System;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    // 비서별 업무 시간 (Secretaries 순서)
    private float[] SecreWorkTic = new float[15];

    // 채용할 수 있는 비서 (배치 창 순서)
    Npc[] Secretaries()
    {
        return new Npc[] { npc_1, npc_3, npc_4, npc_9, npc_12, npc_13, npc_5, npc_11, npc_96, npc_8, npc_23, npc_25, npc_27, npc_28, npc_29 };
    }

    // 번호로 비서 찾기, 없는 번호면 null
    Npc Secretary(int NpcNum)
    {
        foreach (Npc npc in Secretaries())
        {
            if (npc.imagePortrait == "charFace_" + NpcNum) { return npc; }
        }
        return null;
    }

    // 대표 비서의 현재 모습과 이름
    void Manager_Set()
    {
        Npc npc = Secretary(gamedata.Manager);
        CharacterImage.gameObject.SetActive(npc != null);
        if (npc != null)
        {
            string[] image = { npc.image_1, npc.image_2, npc.image_3, npc.image_4 };
            string[] nickname = { npc.nickname_1, npc.nickname_2, npc.nickname_3, npc.nickname_4 };
            // SecretaryInfo_Update 와 같은 아틀라스 (1번은 3, 4번째 모습만 CharAtlas_2)
            bool Atlas_2 = Array.IndexOf(new int[] { 5, 8, 23, 25, 27, 28, 29 }, gamedata.Manager) >= 0 || (gamedata.Manager == 1 && npc.representNum >= 3);
            CharacterImage.atlas = Atlas_2 ? CharAtlas_2 : CharAtlas;
            CharacterImage.spriteName = image[npc.representNum - 1];
            CharacterImage.transform.FindChild("Name_Label").GetComponent<UILabel>().text = string.Format("{0} {1} {2}", nickname[npc.representNum - 1], "-", npc.name);
        }
    }

    // 대표 비서의 오늘 대사, 대사가 없는 대표면 창을 닫는다
    void Manager_Talk()
    {
        string Talk = new Manager(this).ManagerTalk;
        ManagerTalk_Obj.SetActive(Talk != null);
        ManagerTalk_Text.text = Talk;
    }

    public void SecretaryInfo(GameObject SecrePanel)
    {
        string NpcNum = SecrePanel.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text;
        SecretaryInfo_Panel.SetActive(true);
        // 모습 버튼과 성장 확인창이 이 번호를 읽는다
        SecretaryInfo_Panel.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text = NpcNum;
        SecretaryUpConfirmObj.transform.FindChild("NpcNum_Label").GetComponent<UILabel>().text = NpcNum;
        SecretaryInfo_Update(Secretary(Convert.ToInt32(NpcNum)));
    }

    void SecretaryArrange(Npc npc)
    {
        SecreIcon_Set(SecretaryArrange_Panel, npc);
    }

    // 아이콘을 배치 그룹(1 건물, 2 기업, 3 국가)으로 옮긴다; 채용한 비서만 보인다
    void SecreIcon_Set(GameObject IconSet, Npc npc)
    {
        Transform Icon = null;
        for (int i = 1; i <= 3; i++)
        {
            foreach (Transform child in IconSet.transform.FindChild("Secretary_Icon_Group_" + i))
            {
                if (child.name == npc.imagePortrait) { Icon = child; }
            }
        }
        Transform Group = IconSet.transform.FindChild("Secretary_Icon_Group_" + (npc.WorkPosition + 1));
        if (Icon == null) { Icon = Group.FindChild(npc.imagePortrait); }
        Icon.parent = Group;
        Icon.GetComponent<UISprite>().spriteName = npc.imagePortrait;
        Icon.FindChild("Secretary_Label").GetComponent<UILabel>().text = npc.imagePortrait;
        Icon.gameObject.SetActive(npc.secretary == 1);
    }

    int SecretaryArrange_BuildNum()
    {
        return SecretaryArrange_Num(0);
    }

    int SecretaryArrange_CompanyNum()
    {
        return SecretaryArrange_Num(1);
    }

    int SecretaryArrange_CountryNum()
    {
        return SecretaryArrange_Num(2);
    }

    // 그 자리에 배치된 채용 비서 수
    int SecretaryArrange_Num(int WorkPosition)
    {
        int Num = 0;
        foreach (Npc npc in Secretaries())
        {
            if (npc.secretary == 1 && npc.WorkPosition == WorkPosition) { Num++; }
        }
        return Num;
    }

    void SecreGradeUpSuccess(Npc npc)
    {
        SecretaryUpSuccessObj.SetActive(true);
        SecretaryUpSuccessObj.transform.FindChild("CharImage").GetComponent<UISprite>().spriteName = npc.imagePortrait;
        SecretaryUpSuccessObj.transform.FindChild("Grade_Label").GetComponent<UILabel>().text = string.Format("{0} {1}{2} {3} {4}", npc.name, TextData[281], " :", npc.Grade, TextData[282]);
    }

    // 특수 모습을 가진 비서의 능력치를 바로 다시 계산
    void SecreSpecialStat()
    {
        SecreStat(npc_1);
        SecreStat(npc_8);
        SecreStat(npc_96);
    }

    // 능력치 = 표의 기본값 + 성장 레벨, 특수 모습
    void SecreStat(Npc npc)
    {
        int k = Array.IndexOf(NpcNums, Convert.ToInt32(npc.imagePortrait.Substring(9)));
        // 특수 모습 (1번 3, 4번째, 8번과 96번 3번째) 하나마다 업무시간이 그만큼 나뉜다
        int Special = npc == npc_1 ? npc.GemOpen_3 + npc.GemOpen_4 : (npc == npc_8 || npc == npc_96 ? npc.GemOpen_3 : 0);
        npc.houseNumPlus = 1 + k / 2 + npc.Grade / 10;
        npc.TradeTimeReduce = 5 + k + npc.Grade * 0.2f;
        npc.workTime = (10 + k) * (200 - npc.Grade) / 200f / (1 + Special);
    }

    void SecreGradeApply()
    {
        foreach (Npc npc in Secretaries())
        {
            if (npc.secretary == 1) { SecreStat(npc); }
        }
    }

    // 국가 쪽: 국가에 배치된 비서 중 가장 큰 거래시간 감소만큼 일루미 쿨타임이 줄어든다
    void SecreGradeApplyCountry()
    {
        float Reduce = 0;
        foreach (Npc npc in Secretaries())
        {
            if (npc.secretary == 1 && npc.WorkPosition == 2) { Reduce = Math.Max(Reduce, npc.TradeTimeReduce); }
        }
        for (int i = 1; i <= IllumiMax; i++)
        {
            Illuminati[i].Cooltime = (int)(Illuminati[i].CooltimeStand * (100 - Reduce) / 100);
        }
    }

    // 매 프레임: 채용 비서의 업무 시간이 workTime 까지 찬다 (멈춤 중에는 멈춘다)
    void SecretarySystem()
    {
        if (TimeScaleFactor > 0)
        {
            Npc[] Secre = Secretaries();
            for (int i = 0; i < Secre.Length; i++)
            {
                if (Secre[i].secretary == 1 && SecreWorkTic[i] < Secre[i].workTime)
                {
                    SecreWorkTic[i] += Time.deltaTime;
                }
            }
        }
    }

    // 매일: 업무 시간이 찬 비서가 자기 자리의 일을 하나 한다
    void SecretarySystem_Work_Select()
    {
        SecretaryEffectObj.SetActive(false);
        Npc[] Secre = Secretaries();
        for (int i = 0; i < Secre.Length; i++)
        {
            if (Secre[i].secretary == 1 && SecreWorkTic[i] >= Secre[i].workTime)
            {
                string Work = SecretaryWork(Secre[i]);
                if (Work != null)
                {
                    SecreWorkTic[i] = 0;
                    SecretaryEffectObj.SetActive(true);
                    SecretaryEffectObj.GetComponent<UILabel>().text = string.Format("{0} : {1}", Secre[i].name, Work);
                }
            }
        }
    }

    // 건물: 수리 요청이나 공실이 있는 집을 처리, 기업: 진행 중인 M&A 쿨타임을 거래시간 감소만큼 줄임,
    // 국가: 부지 쿨타임을 하루 더 줄임. 한 일의 대상을 돌려준다 (할 일이 없으면 null)
    string SecretaryWork(Npc npc)
    {
        if (npc.WorkPosition == 0)
        {
            for (int i = 1; i <= HouseMax; i++)
            {
                if (house[i].Num >= 1 && (house[i].HouseRepair >= 1 || house[i].HouseEmpty >= 1))
                {
                    HouseEventTouch(HouseMini.transform.FindChild("HouseMini_" + i).FindChild("HouseMini_Event_" + i).gameObject);
                    return house[i].Name;
                }
            }
        }
        if (npc.WorkPosition == 1)
        {
            for (int i = 1; i <= CompanyMax; i++)
            {
                if (CompanyListObj[i].transform.FindChild("MA").FindChild("MA_Btn").FindChild("Cooltime").gameObject.activeSelf)
                {
                    company[i].CooltimeNow -= (int)(company[i].CooltimeNow * npc.TradeTimeReduce / 100);
                    return company[i].Name;
                }
            }
        }
        if (npc.WorkPosition == 2 && country[1].Open == 1)
        {
            for (int j = 1; j <= CityMax; j++)
            {
                if (city[j].Cooltime > 0)
                {
                    LandCooltime();
                    return TextData[1008];
                }
            }
        }
        return null;
    }

    // 달 마무리: 작업 표시를 끄고 아이콘을 다시 배치
    void SecretaryIconInit()
    {
        SecretaryEffectObj.SetActive(false);
        SecreIcon_WorkPosition();
    }

    // 작업 화면의 비서 아이콘을 배치 자리대로 놓는다
    void SecreIcon_WorkPosition()
    {
        foreach (Npc npc in Secretaries())
        {
            SecreIcon_Set(SecretaryIcon_Group, npc);
        }
    }
}
