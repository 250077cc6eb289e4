/*
 * A modal dialog collects two non-empty text entries and hands them back through the public fields
 * EnteredName and EnteredKey with DialogResult.OK, or closes with Cancel. The constructor reads
 * the language once into Lan. The Load handler and the validation message pass that language,
 * together with MultiLan members, to Localizer.UpdateIndication to get their display text. Two
 * controls open fixed download addresses through Process.Start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

public sealed class RegistrationForm:Form
{
    private IContainer components;
    #region 窗体中的控件
    private Button buttonDownloadCoreFile;
    private Label labelSelect;
    private Label labelInSet;
    private TextBox textBoxSelect;
    private TextBox textBoxInSet;
    private Button buttonDetermine;
    private Button buttonCancel;
    private LinkLabel linkLabelWelcome;
    private Label labelTip;
    #endregion
    /// <summary>
    /// 解析资源
    /// </summary>
    private KeyMaterialProvider MultiLan = new KeyMaterialProvider();
    /// <summary>
    /// 设置语言
    /// </summary>
    private string Lan = string.Empty;
    /// <summary>
    /// 第一个文本框输入的内容
    /// </summary>
    public string EnteredName = string.Empty;
    /// <summary>
    /// 第二个文本框输入的内容
    /// </summary>
    public string EnteredKey = string.Empty;

    public RegistrationForm()
    {
        InitializeComponent();
        // Lan is set after InitializeComponent but before Load fires, so UploadForm_Load and
        // buttonDetermine_Click both see the chosen language.
        Lan = MultiLan.GetLanguage();
    }
    /// <summary>
    /// 资源回收函数
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region 初始化窗体函数
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistrationForm));

        this.buttonDownloadCoreFile = new System.Windows.Forms.Button();
        this.labelSelect = new System.Windows.Forms.Label();
        this.labelInSet = new System.Windows.Forms.Label();
        this.textBoxSelect = new System.Windows.Forms.TextBox();
        this.textBoxInSet = new System.Windows.Forms.TextBox();
        this.buttonDetermine = new System.Windows.Forms.Button();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.linkLabelWelcome = new System.Windows.Forms.LinkLabel();
        this.labelTip = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // buttonDownloadCoreFile
        // 
        this.buttonDownloadCoreFile.Location = new System.Drawing.Point(44, 150);
        this.buttonDownloadCoreFile.Name = "buttonDownloadCoreFile";
        this.buttonDownloadCoreFile.Size = new System.Drawing.Size(75, 23);
        this.buttonDownloadCoreFile.TabIndex = 0;
        this.buttonDownloadCoreFile.Text = "核心资源";
        this.buttonDownloadCoreFile.UseVisualStyleBackColor = true;
        this.buttonDownloadCoreFile.Click += new System.EventHandler(this.buttonDownloadCoreFile_Click);
        // 
        // labelSelect
        // 
        this.labelSelect.AutoSize = true;
        this.labelSelect.Location = new System.Drawing.Point(12, 72);
        this.labelSelect.Name = "labelSelect";
        this.labelSelect.Size = new System.Drawing.Size(59, 12);
        this.labelSelect.TabIndex = 1;
        this.labelSelect.Text = "选择文件：";
        // 
        // labelInSet
        // 
        this.labelInSet.AutoSize = true;
        this.labelInSet.Location = new System.Drawing.Point(12, 109);
        this.labelInSet.Name = "labelInSet";
        this.labelInSet.Size = new System.Drawing.Size(107, 12);
        this.labelInSet.TabIndex = 2;
        this.labelInSet.Text = "设置对应的URL地址：";
        // 
        // textBoxSelect
        // 
        this.textBoxSelect.Location = new System.Drawing.Point(125, 72);
        this.textBoxSelect.Name = "textBoxSelect";
        this.textBoxSelect.Size = new System.Drawing.Size(242, 21);
        this.textBoxSelect.TabIndex = 3;
        // 
        // textBoxInSet
        // 
        this.textBoxInSet.Location = new System.Drawing.Point(125, 109);
        this.textBoxInSet.Name = "textBoxInSet";
        this.textBoxInSet.Size = new System.Drawing.Size(242, 21);
        this.textBoxInSet.TabIndex = 4;
        // 
        // buttonDetermine
        // 
        this.buttonDetermine.Location = new System.Drawing.Point(143, 150);
        this.buttonDetermine.Name = "buttonDetermine";
        this.buttonDetermine.Size = new System.Drawing.Size(75, 23);
        this.buttonDetermine.TabIndex = 5;
        this.buttonDetermine.Text = "确定上传";
        this.buttonDetermine.UseVisualStyleBackColor = true;
        this.buttonDetermine.Click += new System.EventHandler(this.buttonDetermine_Click);
        // 
        // buttonCancel
        // 
        this.buttonCancel.Location = new System.Drawing.Point(253, 150);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex = 6;
        this.buttonCancel.Text = "取消上传";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
        // 
        // linkLabelWelcome
        // 
        this.linkLabelWelcome.AutoSize = true;
        this.linkLabelWelcome.Location = new System.Drawing.Point(14, 32);
        this.linkLabelWelcome.Name = "linkLabelWelcome";
        this.linkLabelWelcome.Size = new System.Drawing.Size(11, 12);
        this.linkLabelWelcome.TabIndex = 7;
        this.linkLabelWelcome.TabStop = true;
        this.linkLabelWelcome.Text = "...";
        this.linkLabelWelcome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWelcome_LinkClicked);
        // 
        // labelTip
        // 
        this.labelTip.AutoSize = true;
        this.labelTip.Location = new System.Drawing.Point(16, 13);
        this.labelTip.Name = "labelTip";
        this.labelTip.Size = new System.Drawing.Size(11, 12);
        this.labelTip.TabIndex = 8;
        this.labelTip.Text = "...";
        // 
        // RegistrationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(379, 200);
        this.Controls.Add(this.labelTip);
        this.Controls.Add(this.linkLabelWelcome);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.buttonDetermine);
        this.Controls.Add(this.textBoxInSet);
        this.Controls.Add(this.textBoxSelect);
        this.Controls.Add(this.labelInSet);
        this.Controls.Add(this.labelSelect);
        this.Controls.Add(this.buttonDownloadCoreFile);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "UploadForm";
        this.Text = "UploadForm:系统更新";
        this.Load += new System.EventHandler(this.UploadForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    /// <summary>
    /// 响应窗体启动加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UploadForm_Load(object sender, EventArgs e)
    {
        //加载标签
        linkLabelWelcome.Text = Localizer.UpdateIndication(MultiLan.Download, Lan);
        labelTip.Text = Localizer.UpdateIndication(MultiLan.MassageOfDownlod, Lan);
    }
    /// <summary>
    /// 打开核心资源的url
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonDownloadCoreFile_Click(object sender, EventArgs e)
    {
        Process.Start("https://downloads.example/files/core0730.net4.zip");
    }
    /// <summary>
    /// 确定按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonDetermine_Click(object sender, EventArgs e)
    {
        // Whitespace-only input counts as empty: "  " trims to "", so the localized prompt is
        // shown and the dialog stays open with both fields unchanged.
        if (textBoxSelect.Text.Trim() == string.Empty || textBoxInSet.Text.Trim() == string.Empty)
        {
            MessageBox.Show(Localizer.UpdateIndication(MultiLan.RecognizeCheck, Lan));
            return;
        }
        // The untrimmed text is stored, so " abc " keeps its spaces.
        EnteredName = textBoxSelect.Text;
        EnteredKey = textBoxInSet.Text;
        // DialogResult is set before Close so a caller of ShowDialog can tell OK from Cancel; only
        // after OK do EnteredName and EnteredKey hold this dialog's input.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
    /// <summary>
    /// 取消按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        // Cancel leaves EnteredName and EnteredKey as they were, which is empty unless an earlier
        // OK set them.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
    /// <summary>
    /// 链接Label 打开下载地址
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void linkLabelWelcome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Process.Start("https://downloads.example/files/client1.1.0704.rar");
    }
}
