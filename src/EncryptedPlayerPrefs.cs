using UnityEngine;

/// <summary>
/// PlayerPrefs에 값과 함께 키로 만든 검사값을 저장한다.
/// </summary>
public class EncryptedPlayerPrefs
{
    public static string[] keys;
}
