using UnityEngine;
using System;
using UnityEngine.Purchasing;

public partial class GameManager : Nas.EventHandler, IStoreListener
{
    void Manager_Set()
    {
        throw new NotImplementedException("issue 7");
    }

    void Manager_Talk()
    {
        throw new NotImplementedException("issue 7");
    }

    public void SecretaryInfo(GameObject SecrePanel)
    {
        throw new NotImplementedException("issue 7");
    }

    void SecretaryArrange(Npc npc)
    {
        throw new NotImplementedException("issue 7");
    }

    int SecretaryArrange_BuildNum()
    {
        throw new NotImplementedException("issue 7");
    }

    int SecretaryArrange_CompanyNum()
    {
        throw new NotImplementedException("issue 7");
    }

    int SecretaryArrange_CountryNum()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecreGradeUpSuccess(Npc npc)
    {
        throw new NotImplementedException("issue 7");
    }

    void SecreSpecialStat()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecreGradeApply()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecreGradeApplyCountry()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecretarySystem()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecretarySystem_Work_Select()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecretaryIconInit()
    {
        throw new NotImplementedException("issue 7");
    }

    void SecreIcon_WorkPosition()
    {
        throw new NotImplementedException("issue 7");
    }
}
