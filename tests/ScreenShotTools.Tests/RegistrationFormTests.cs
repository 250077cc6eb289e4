/*
 * Runs the upload dialog in both languages and checks its texts, its refusal of empty input and
 * its result. The first test expects the English halves, so it assumes a UI culture that does not
 * start with "zh"; the second sets zh-CN on its own thread before building the form.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ScreenShotTools.Tests
{
    public class RegistrationFormTests
    {
        [Fact]
        public void UploadStartWarnsOnEmptyBoxThenPrintsBothEntries()
        {
            string tip = null, link = null;
            string[] warning = null;
            bool stayed = false;
            string output = Ui.Start(() =>
            {
                RegistrationForm form = Ui.Open<RegistrationForm>();
                tip = Ui.Named<Label>(form, "labelTip").Text;
                link = Ui.Named<LinkLabel>(form, "linkLabelWelcome").Text;
                Ui.Named<TextBox>(form, "textBoxSelect").Text = "shot.png";
                // Whitespace only counts as empty: the click shows the warning and the dialog
                // stays open.
                Ui.Named<TextBox>(form, "textBoxInSet").Text = "  ";
                Ui.Later(() => warning = Ui.CloseMessageBox());
                Ui.Named<Button>(form, "buttonDetermine").PerformClick();
                stayed = form.Visible;
                Ui.Named<TextBox>(form, "textBoxInSet").Text = "http://localhost/upload";
                Ui.Named<Button>(form, "buttonDetermine").PerformClick();
            }, "upload");
            Assert.Equal("Please download the core resources before uploading.", tip);
            Assert.Equal("Download the latest client", link);
            Assert.Equal("Please choose a file and enter its URL.", warning[1]);
            Assert.True(stayed);
            // Program.Main writes EnteredName and then EnteredKey, each on its own line, once the
            // dialog returns OK.
            Assert.Equal("shot.png" + Environment.NewLine + "http://localhost/upload" + Environment.NewLine, output);
        }

        [Fact]
        public void ChineseUserSeesChineseTextsAndCancelCloses()
        {
            string tip = null, link = null;
            string[] warning = null;
            DialogResult result = DialogResult.None;
            RegistrationForm form = null;
            Ui.OnOwnThread(() =>
            {
                // GetLanguage reads CultureInfo.CurrentUICulture, which is per thread, so setting
                // it here before the form is built makes every text the Chinese half.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                form = new RegistrationForm();
                Ui.Later(() =>
                {
                    tip = Ui.Named<Label>(form, "labelTip").Text;
                    link = Ui.Named<LinkLabel>(form, "linkLabelWelcome").Text;
                    Ui.Later(() => warning = Ui.CloseMessageBox());
                    // With both boxes empty the click only warns; Cancel then closes the dialog
                    // with DialogResult.Cancel and EnteredName empty.
                    Ui.Named<Button>(form, "buttonDetermine").PerformClick();
                    Ui.Named<Button>(form, "buttonCancel").PerformClick();
                });
                result = form.ShowDialog();
            });
            Assert.Equal("上传前请先下载核心资源。", tip);
            Assert.Equal("下载最新客户端", link);
            Assert.Equal("请选择文件并填写对应的URL地址！", warning[1]);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(string.Empty, form.EnteredName);
        }
    }
}
