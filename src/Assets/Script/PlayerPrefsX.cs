/*
 * Stores arrays and vectors in PlayerPrefs as single strings. Ints and floats are joined with '|',
 * strings with a given separator or a newline, and each getter splits the string back apart.
 * Setters return false for an empty array or when SetString throws. Getters return an empty array
 * for a missing key, while the default overloads return defaultSize copies of defaultValue
 * instead.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerPrefsX : MonoBehaviour
{
//Vector3 setter/getter
public static bool SetVector3(string key, Vector3 vector) { return SetFloatArray(key, new float[] { vector.x, vector.y, vector.z }); }
/// <summary>
/// A missing key or fewer than three stored floats gives Vector3.zero, and any extra floats are
/// ignored.
/// </summary>
public static Vector3 GetVector3(string key)
{
    float[] floatArray = GetFloatArray(key);
    return floatArray.Length < 3 ? Vector3.zero : new Vector3(floatArray[0], floatArray[1], floatArray[2]);
}

//int[]
public static bool SetIntArray(string key, int[] intArray)
{
    // This early return also keeps the final Append below from reading index 0 of an empty array.
    if (intArray.Length == 0) { return false; }
    System.Text.StringBuilder tStrBdr = new System.Text.StringBuilder();
    int i;
    // All but the last element get a trailing '|', and the last is appended bare, so {3, 10, 7}
    // becomes "3|10|7".
    for (i = 0; i < intArray.Length - 1; i++)
    {

        tStrBdr.Append(intArray[i]);
        tStrBdr.Append("|");
    }
    tStrBdr.Append(intArray[i]);
    try
    {
        PlayerPrefs.SetString(key, tStrBdr.ToString()); }
     catch (Exception)
     {
     return false; }
    return true;
}
public static int[] GetIntArray(string key)
{
    if (PlayerPrefs.HasKey(key))
    {
        string tStrArr = PlayerPrefs.GetString(key);
        // Each piece goes through int.Parse, so an empty or non-numeric piece throws
        // FormatException instead of being skipped.
        string[] strArr = tStrArr.Split("|"[0]);
        int[] intArr = new int[strArr.Length];
        for (int i = 0; i < strArr.Length; i++)
        {
            intArr[i] = int.Parse(strArr[i]); }
        return intArr;
    }
    return new int[0];
}
public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
{
    if (PlayerPrefs.HasKey(key))
    {
        return GetIntArray(key);
    }
    else
    {
        int[] outVal = new int[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            outVal[i] = defaultValue;
        }
        return outVal;
    }
}

//float[]
public static bool SetFloatArray(string key, float[] floatArray)
{
    if (floatArray.Length == 0) { return false; }
    System.Text.StringBuilder tStrBdr = new System.Text.StringBuilder();
    int i;
    for (i = 0; i < floatArray.Length - 1; i++)
    {

        tStrBdr.Append(floatArray[i]);
        tStrBdr.Append("|");
    }
    tStrBdr.Append(floatArray[i]);
    try
    {
        PlayerPrefs.SetString(key, tStrBdr.ToString()); }
     catch (Exception)
     {
     return false; }
    return true;
}
public static float[] GetFloatArray(string key)
{
    if (PlayerPrefs.HasKey(key))
    {
        string tStrArr = PlayerPrefs.GetString(key);
        string[] strArr = tStrArr.Split("|"[0]);
        float[] floatArr = new float[strArr.Length];
        for (int i = 0; i < strArr.Length; i++)
        {
            floatArr[i] = float.Parse(strArr[i]); }
        return floatArr;
    }
    return new float[0];
}
public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
{
    if (PlayerPrefs.HasKey(key))
    {
        return GetFloatArray(key);
    }
    else
    {
        float[] outVal = new float[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            outVal[i] = defaultValue;
        }
        return outVal;
    }
}

//string[]
public static bool SetStringArray(string key, string[] stringArray, char separator)
{
    if (stringArray.Length == 0) { return false; }
    try
    {
        // String.Join does not escape the separator, so an element containing it comes back as
        // extra elements when read.
        PlayerPrefs.SetString(key, String.Join(separator.ToString(), stringArray));
     }
     catch (Exception)
     {
     return false; }
    return true;
}
/// <summary>
/// Newline is the default separator for both writing and reading.
/// </summary>
public static bool SetStringArray(string key, string[] stringArray) { return SetStringArray(key, stringArray, "\n"[0]); }
public static string[] GetStringArray(string key, char separator)
{
    if (!PlayerPrefs.HasKey(key)) { return new string[0]; }
    return PlayerPrefs.GetString(key).Split(separator);
}
public static string[] GetStringArray(string key)
{
    if (!PlayerPrefs.HasKey(key)) { return new string[0]; }
    return PlayerPrefs.GetString(key).Split("\n"[0]);
}
/// <summary>
/// Unlike the other default getters, this one does the split itself, using the given separator.
/// </summary>
public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize)
{
    if (PlayerPrefs.HasKey(key))
    {
        return PlayerPrefs.GetString(key).Split(separator);
    }
    else
    {
        string[] outVal = new string[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            outVal[i] = defaultValue;
        }
        return outVal;
    }
}
public static string[] GetStringArray(string key, string defaultValue, int defaultSize) { return GetStringArray(key, "\n"[0], defaultValue, defaultSize); }
}
