/*
 * Keeps one id string in PlayerPrefs under "uuid": getUUID reads it, and createUUID replaces it
 * with a new one.
 */
using UnityEngine;
using System;
using System.Text;


public class GetOrCreateUUID
{
    public static String getUUID()
    {
        string uuId = PlayerPrefs.GetString("uuid", string.Empty);

        return uuId;
    }

    public static String createUUID()
    {
        Guid uuId = Guid.NewGuid();
        // A Guid's default string has four hyphens, so removing them leaves 32 hex characters.
        string noHyphenUuId = uuId.ToString().Replace("-", string.Empty);

        PlayerPrefs.SetString("uuid", noHyphenUuId);
        PlayerPrefs.Save();

        Debug.Log(noHyphenUuId);

        return noHyphenUuId;
    }
} //クラス
