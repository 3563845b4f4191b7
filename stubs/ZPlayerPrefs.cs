// Replacement for ZPlayerPrefs, a third-party script the game used and the repo lacks: PlayerPrefs
// with keys and values encrypted (AES, key derived from the password and salt), and only the
// members the scripts call.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static byte[] key;
    static byte[] keyIv;

    /// <summary>Derives the key; must run before any other call.</summary>
    public static void Initialize(string password, string salt)
    {
        byte[] derived = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 48);
        key = derived[..32];
        keyIv = derived[32..];
    }

    public static void SetInt(string name, int value) => PlayerPrefs.SetString(Encrypt(name, keyIv), Encrypt(value.ToString(), null));
    public static void SetFloat(string name, float value) => PlayerPrefs.SetString(Encrypt(name, keyIv), Encrypt(value.ToString("R", System.Globalization.CultureInfo.InvariantCulture), null));

    /// <summary>The stored value, or defaultValue where the key is missing; decrypt false reads plain PlayerPrefs.</summary>
    public static int GetInt(string name, int defaultValue, bool decrypt)
    {
        if (!decrypt) return PlayerPrefs.GetInt(name, defaultValue);
        string stored = Read(name);
        return stored == null ? defaultValue : int.Parse(stored);
    }

    public static float GetFloat(string name)
    {
        string stored = Read(name);
        return stored == null ? 0f : float.Parse(stored, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static void Save() => PlayerPrefs.Save();

    static string Read(string name)
    {
        string hidden = Encrypt(name, keyIv);
        return PlayerPrefs.HasKey(hidden) ? Decrypt(PlayerPrefs.GetString(hidden)) : null;
    }

    /// <summary>A fixed IV keeps a key's stored name the same each time; values get a fresh IV, stored in front.</summary>
    static string Encrypt(string text, byte[] iv)
    {
        using Aes aes = Aes.Create();
        aes.Key = key;
        byte[] usedIv = iv ?? RandomNumberGenerator.GetBytes(16);
        byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), usedIv);
        return Convert.ToBase64String(iv == null ? [.. usedIv, .. data] : data);
    }

    static string Decrypt(string stored)
    {
        byte[] data = Convert.FromBase64String(stored);
        using Aes aes = Aes.Create();
        aes.Key = key;
        return Encoding.UTF8.GetString(aes.DecryptCbc(data[16..], data[..16]));
    }
}
