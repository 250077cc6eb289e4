using System;
using System.Text;

/// <summary>
/// 多语言文字和加密盐的生成
/// </summary>
internal static class Localizer
{
    /// <summary>
    /// 用 key 对 text 做流加密，得到盐字符串
    /// </summary>
    public static string Enc(string key, string text)
    {
        byte[] data = KeystreamCipher.ApplyKeystream(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(text));
        return Convert.ToBase64String(data);
    }

    /// <summary>
    /// 取出 "中文|English" 中对应语言的文字：中文界面用中文，其他语言用英文
    /// </summary>
    public static string UpdateIndication(string text, string language)
    {
        string[] texts = text.Split('|');
        return language.StartsWith("zh", StringComparison.OrdinalIgnoreCase) ? texts[0] : texts[texts.Length - 1];
    }
}
