/*
 * Supplies fixed strings and the UI culture name. Each dialog text holds Chinese before '|' and
 * English after it, and Localizer.UpdateIndication takes the first half for cultures starting with
 * "zh" and the last half otherwise.
 */
using System.Globalization;

/// <summary>
/// 解析资源：加密用的密钥材料、用户的语言和上传对话框的文字（"中文|English"）
/// </summary>
internal sealed class KeyMaterialProvider
{
    /// <summary>
    /// 与 GetEncryptValue 一起生成加密和解密共用的盐
    /// </summary>
    public string Answer = "telrezaScreenshot";

    public string Download = "下载最新客户端|Download the latest client";

    public string MassageOfDownlod = "上传前请先下载核心资源。|Please download the core resources before uploading.";

    public string RecognizeCheck = "请选择文件并填写对应的URL地址！|Please choose a file and enter its URL.";

    public string GetEncryptValue()
    {
        return "ScreenShotTools.CryptoUtil";
    }

    /// <summary>
    /// 用户界面的语言，例如 zh-CN 或 en-US
    /// </summary>
    public string GetLanguage()
    {
        // This is the current thread's UI culture, so a thread that sets CurrentUICulture before
        // building the dialog changes its language.
        return CultureInfo.CurrentUICulture.Name;
    }
}
