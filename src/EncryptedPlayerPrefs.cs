/*
 * Stores each string next to a Base64 HMAC-SHA256 under key + "_check", keyed by all of keys
 * joined with "_". A value is read back only if its check still matches.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// PlayerPrefs에 값과 함께 키로 만든 검사값을 저장한다.
/// </summary>
public class EncryptedPlayerPrefs
{
    /// <summary>
    /// Must be set before any call, as every check joins it.
    /// </summary>
    public static string[] keys;

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.SetString(key + "_check", Check(value));
    }

    // 검사값이 맞지 않으면 (고친 값) 기본값을 돌려준다
    public static string GetString(string key, string defaultValue)
    {
        string value = PlayerPrefs.GetString(key, defaultValue);
        if (PlayerPrefs.GetString(key + "_check", "") != Check(value))
        {
            return defaultValue;
        }
        return value;
    }

    static string Check(string value)
    {
        byte[] key = Encoding.UTF8.GetBytes(string.Join("_", keys));
        return Convert.ToBase64String(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(value)));
    }
}
