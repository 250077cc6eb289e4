using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ScreenShotTools
{
    partial class ColorSelector
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPenBrushes = new System.Windows.Forms.Panel();
            this.pnlFontSizeColor = new System.Windows.Forms.Panel();
            this.pbFontSize = new System.Windows.Forms.PictureBox();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.pnlPenWidth = new System.Windows.Forms.Panel();
            this.pbPenWidth7 = new ScreenShotTools.WidthButton();
            this.pbPenWidth4 = new ScreenShotTools.WidthButton();
            this.pbPenWidth1 = new ScreenShotTools.WidthButton();
            this.pbxNowFontColor = new BorderedControl();
            this.pbxColorMagenta = new BorderedControl();
            this.pbxColorGreen = new BorderedControl();
            this.pbxColorYellow = new BorderedControl();
            this.pbxColorBlue = new BorderedControl();
            this.pbxColorOlive = new BorderedControl();
            this.pbxColorMaroon = new BorderedControl();
            this.pbxColorDarkBlue = new BorderedControl();
            this.pbxColorWhite = new BorderedControl();
            this.pbxColorForestGreen = new BorderedControl();
            this.pbxColorLightGray = new BorderedControl();
            this.pbxColorPurple = new BorderedControl();
            this.pbxColorRed = new BorderedControl();
            this.pbxColorGray = new BorderedControl();
            this.pbxColorBlack = new BorderedControl();
            this.pnlPenBrushes.SuspendLayout();
            this.pnlFontSizeColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontSize)).BeginInit();
            this.pnlPenWidth.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPenBrushes
            // 
            this.pnlPenBrushes.Controls.Add(this.pbxNowFontColor);
            this.pnlPenBrushes.Controls.Add(this.pbxColorMagenta);
            this.pnlPenBrushes.Controls.Add(this.pbxColorGreen);
            this.pnlPenBrushes.Controls.Add(this.pbxColorYellow);
            this.pnlPenBrushes.Controls.Add(this.pbxColorBlue);
            this.pnlPenBrushes.Controls.Add(this.pbxColorOlive);
            this.pnlPenBrushes.Controls.Add(this.pbxColorMaroon);
            this.pnlPenBrushes.Controls.Add(this.pbxColorDarkBlue);
            this.pnlPenBrushes.Controls.Add(this.pbxColorWhite);
            this.pnlPenBrushes.Controls.Add(this.pbxColorForestGreen);
            this.pnlPenBrushes.Controls.Add(this.pbxColorLightGray);
            this.pnlPenBrushes.Controls.Add(this.pbxColorPurple);
            this.pnlPenBrushes.Controls.Add(this.pbxColorRed);
            this.pnlPenBrushes.Controls.Add(this.pbxColorGray);
            this.pnlPenBrushes.Controls.Add(this.pbxColorBlack);
            this.pnlPenBrushes.Location = new System.Drawing.Point(81, 1);
            this.pnlPenBrushes.Name = "pnlColorSetting";
            this.pnlPenBrushes.Size = new System.Drawing.Size(158, 35);
            this.pnlPenBrushes.TabIndex = 0;
            // 
            // pnlFontSizeColor
            // 
            this.pnlFontSizeColor.Controls.Add(this.pbFontSize);
            this.pnlFontSizeColor.Controls.Add(this.cmbFontSize);
            this.pnlFontSizeColor.Location = new System.Drawing.Point(1, 1);
            this.pnlFontSizeColor.Name = StringResources.GetString(1140441534);
            this.pnlFontSizeColor.Size = new System.Drawing.Size(79, 35);
            this.pnlFontSizeColor.TabIndex = 1;
            // 
            // pbFontSize
            // 
            this.pbFontSize.Image = ImageResources.GetFontSizeImage();
            this.pbFontSize.Location = new System.Drawing.Point(2, 8);
            this.pbFontSize.Name = StringResources.GetString(1140441486);
            this.pbFontSize.Size = new System.Drawing.Size(17, 17);
            this.pbFontSize.TabIndex = 2;
            this.pbFontSize.TabStop = false;
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Items.AddRange(new object[] {
            StringResources.GetString(1140441500),
            StringResources.GetString(1140441700),
            StringResources.GetString(1140441708),
            StringResources.GetString(1140441717),
            StringResources.GetString(1140441666),
            StringResources.GetString(1140441675),
            StringResources.GetString(1140441680),
            StringResources.GetString(1140441689),
            StringResources.GetString(1140441638),
            StringResources.GetString(1140441647),
            StringResources.GetString(1140441652)});
            this.cmbFontSize.Location = new System.Drawing.Point(22, 7);
            this.cmbFontSize.Name = StringResources.GetString(1140441661);
            this.cmbFontSize.Size = new System.Drawing.Size(53, 20);
            this.cmbFontSize.TabIndex = 0;
            // 
            // pnlPenWidth
            // 
            this.pnlPenWidth.Controls.Add(this.pbPenWidth7);
            this.pnlPenWidth.Controls.Add(this.pbPenWidth4);
            this.pnlPenWidth.Controls.Add(this.pbPenWidth1);
            this.pnlPenWidth.Location = new System.Drawing.Point(241, 1);
            this.pnlPenWidth.Name = "pnlPenWidth";
            this.pnlPenWidth.Size = new System.Drawing.Size(79, 35);
            this.pnlPenWidth.TabIndex = 2;
            //visible屏蔽该面板
            this.pnlPenWidth.Visible = false;
            // 
            // pbPenWidth7
            // 
            this.pbPenWidth7.SetLineColor(System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(56)))), ((int)(((byte)(133))))));
            this.pbPenWidth7.Location = new System.Drawing.Point(52, 6);
            this.pbPenWidth7.Name = "pbPenWidth7";
            this.pbPenWidth7.SetWidth(7);
            this.pbPenWidth7.Size = new System.Drawing.Size(24, 24);
            this.pbPenWidth7.TabIndex = 2;
            this.pbPenWidth7.Text = "pbPenWidth7";
            // 
            // pbPenWidth4
            // 
            this.pbPenWidth4.SetLineColor(System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(56)))), ((int)(((byte)(133))))));
            this.pbPenWidth4.Location = new System.Drawing.Point(27, 6);
            this.pbPenWidth4.Name = "pbPenWidth4";
            this.pbPenWidth4.SetWidth(4);
            this.pbPenWidth4.Size = new System.Drawing.Size(24, 24);
            this.pbPenWidth4.TabIndex = 1;
            this.pbPenWidth4.Text = "pbPenWidth4";
            // 
            // pbPenWidth1
            // 
            this.pbPenWidth1.SetLineColor(System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(56)))), ((int)(((byte)(133))))));
            this.pbPenWidth1.Location = new System.Drawing.Point(2, 6);
            this.pbPenWidth1.Name = "pbPenWidth1";
            this.pbPenWidth1.SetWidth(1);
            this.pbPenWidth1.Size = new System.Drawing.Size(24, 24);
            this.pbPenWidth1.TabIndex = 0;
            this.pbPenWidth1.Text = "pbPenWidth1";
            // 
            // pbxNowFontColor
            // 
            this.pbxNowFontColor.BackColor = System.Drawing.Color.Red;
            this.pbxNowFontColor.Location = new System.Drawing.Point(2, 1);
            this.pbxNowFontColor.Name = "pbxNowFontColor";
            this.pbxNowFontColor.Size = new System.Drawing.Size(32, 32);
            this.pbxNowFontColor.TabIndex = 14;
            this.pbxNowFontColor.Text = "pictureBox16";
            // 
            // pbxColorMagenta
            // 
            this.pbxColorMagenta.BackColor = System.Drawing.Color.Magenta;
            this.pbxColorMagenta.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorMagenta.Location = new System.Drawing.Point(139, 17);
            this.pbxColorMagenta.Name = "pbxColorMagenta";
            this.pbxColorMagenta.Size = new System.Drawing.Size(16, 16);
            this.pbxColorMagenta.TabIndex = 13;
            this.pbxColorMagenta.Text = "pbxColorMagenta";
            // 
            // pbxColorGreen
            // 
            this.pbxColorGreen.BackColor = System.Drawing.Color.Lime;
            this.pbxColorGreen.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorGreen.Location = new System.Drawing.Point(105, 17);
            this.pbxColorGreen.Name = "pbxColorGreen";
            this.pbxColorGreen.Size = new System.Drawing.Size(16, 16);
            this.pbxColorGreen.TabIndex = 12;
            this.pbxColorGreen.Text = "pbxColorGreen";
            // 
            // pbxColorYellow
            // 
            this.pbxColorYellow.BackColor = System.Drawing.Color.Yellow;
            this.pbxColorYellow.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorYellow.Location = new System.Drawing.Point(88, 17);
            this.pbxColorYellow.Name = "pbxColorYellow";
            this.pbxColorYellow.Size = new System.Drawing.Size(16, 16);
            this.pbxColorYellow.TabIndex = 11;
            this.pbxColorYellow.Text = "pbxColorYellow";
            // 
            // pbxColorBlue
            // 
            this.pbxColorBlue.BackColor = System.Drawing.Color.Blue;
            this.pbxColorBlue.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorBlue.Location = new System.Drawing.Point(122, 17);
            this.pbxColorBlue.Name = "pbxColorBlue";
            this.pbxColorBlue.Size = new System.Drawing.Size(16, 16);
            this.pbxColorBlue.TabIndex = 10;
            this.pbxColorBlue.Text = "pbxColorBlue";
            // 
            // pbxColorOlive
            // 
            this.pbxColorOlive.BackColor = System.Drawing.Color.Olive;
            this.pbxColorOlive.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorOlive.Location = new System.Drawing.Point(88, 0);
            this.pbxColorOlive.Name = "pbxColorOlive";
            this.pbxColorOlive.Size = new System.Drawing.Size(16, 16);
            this.pbxColorOlive.TabIndex = 9;
            this.pbxColorOlive.Text = "pbxColorOlive";
            // 
            // pbxColorMaroon
            // 
            this.pbxColorMaroon.BackColor = System.Drawing.Color.Maroon;
            this.pbxColorMaroon.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorMaroon.Location = new System.Drawing.Point(71, 0);
            this.pbxColorMaroon.Name = "pbxColorMaroon";
            this.pbxColorMaroon.Size = new System.Drawing.Size(16, 16);
            this.pbxColorMaroon.TabIndex = 8;
            this.pbxColorMaroon.Text = "pbxColorMaroon";
            // 
            // pbxColorDarkBlue
            // 
            this.pbxColorDarkBlue.BackColor = System.Drawing.Color.DarkBlue;
            this.pbxColorDarkBlue.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorDarkBlue.Location = new System.Drawing.Point(122, 0);
            this.pbxColorDarkBlue.Name = "pbxColorDarkBlue";
            this.pbxColorDarkBlue.Size = new System.Drawing.Size(16, 16);
            this.pbxColorDarkBlue.TabIndex = 7;
            this.pbxColorDarkBlue.Text = "pbxColorDarkBlue";
            // 
            // pbxColorWhite
            // 
            this.pbxColorWhite.BackColor = System.Drawing.Color.White;
            this.pbxColorWhite.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorWhite.Location = new System.Drawing.Point(37, 17);
            this.pbxColorWhite.Name = "pbxColorWhite";
            this.pbxColorWhite.Size = new System.Drawing.Size(16, 16);
            this.pbxColorWhite.TabIndex = 6;
            this.pbxColorWhite.Text = "pbxColorWhite";
            // 
            // pbxColorForestGreen
            // 
            this.pbxColorForestGreen.BackColor = System.Drawing.Color.ForestGreen;
            this.pbxColorForestGreen.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorForestGreen.Location = new System.Drawing.Point(105, 0);
            this.pbxColorForestGreen.Name = "pbxColorForestGreen";
            this.pbxColorForestGreen.Size = new System.Drawing.Size(16, 16);
            this.pbxColorForestGreen.TabIndex = 5;
            this.pbxColorForestGreen.Text = "pbxColorForestGreen";
            // 
            // pbxColorLightGray
            // 
            this.pbxColorLightGray.BackColor = System.Drawing.Color.LightGray;
            this.pbxColorLightGray.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorLightGray.Location = new System.Drawing.Point(54, 17);
            this.pbxColorLightGray.Name = "pbxColorLightGray";
            this.pbxColorLightGray.Size = new System.Drawing.Size(16, 16);
            this.pbxColorLightGray.TabIndex = 4;
            this.pbxColorLightGray.Text = "pbxColorLightGray";
            // 
            // pbxColorPurple
            // 
            this.pbxColorPurple.BackColor = System.Drawing.Color.Purple;
            this.pbxColorPurple.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorPurple.Location = new System.Drawing.Point(139, 0);
            this.pbxColorPurple.Name = "pbxColorPurple";
            this.pbxColorPurple.Size = new System.Drawing.Size(16, 16);
            this.pbxColorPurple.TabIndex = 3;
            this.pbxColorPurple.Text = "pbxColorPurple";
            // 
            // pbxColorRed
            // 
            this.pbxColorRed.BackColor = System.Drawing.Color.Red;
            this.pbxColorRed.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorRed.Location = new System.Drawing.Point(71, 17);
            this.pbxColorRed.Name = "pbxColorRed";
            this.pbxColorRed.Size = new System.Drawing.Size(16, 16);
            this.pbxColorRed.TabIndex = 2;
            this.pbxColorRed.Text = "pbxColorRed";
            // 
            // pbxColorGray
            // 
            this.pbxColorGray.BackColor = System.Drawing.Color.Gray;
            this.pbxColorGray.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorGray.Location = new System.Drawing.Point(54, 0);
            this.pbxColorGray.Name = "pbxColorGray";
            this.pbxColorGray.Size = new System.Drawing.Size(16, 16);
            this.pbxColorGray.TabIndex = 1;
            this.pbxColorGray.Text = "pbxColorGray";
            // 
            // pbxColorBlack
            // 
            this.pbxColorBlack.BackColor = System.Drawing.Color.Black;
            this.pbxColorBlack.SetBorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(199)))), ((int)(((byte)(186))))));
            this.pbxColorBlack.Location = new System.Drawing.Point(37, 0);
            this.pbxColorBlack.Name = "pbxColorBlack";
            this.pbxColorBlack.Size = new System.Drawing.Size(16, 16);
            this.pbxColorBlack.TabIndex = 0;
            this.pbxColorBlack.Text = "pbxColorBlack";
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(238)))), ((int)(((byte)(210)))));
            this.Controls.Add(this.pnlPenWidth);
            this.Controls.Add(this.pnlFontSizeColor);
            this.Controls.Add(this.pnlPenBrushes);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(322, 37);
            this.pnlPenBrushes.ResumeLayout(false);
            this.pnlFontSizeColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFontSize)).EndInit();
            this.pnlPenWidth.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlPenBrushes;
        private BorderedControl pbxColorMagenta;
        private BorderedControl pbxColorGreen;
        private BorderedControl pbxColorYellow;
        private BorderedControl pbxColorBlue;
        private BorderedControl pbxColorOlive;
        private BorderedControl pbxColorMaroon;
        private BorderedControl pbxColorDarkBlue;
        private BorderedControl pbxColorWhite;
        private BorderedControl pbxColorForestGreen;
        private BorderedControl pbxColorLightGray;
        private BorderedControl pbxColorPurple;
        private BorderedControl pbxColorRed;
        private BorderedControl pbxColorGray;
        private BorderedControl pbxColorBlack;
        private Panel pnlFontSizeColor;
        private ComboBox cmbFontSize;
        private PictureBox pbFontSize;
        private BorderedControl pbxNowFontColor;
        private Panel pnlPenWidth;
        private WidthButton pbPenWidth7;
        private WidthButton pbPenWidth4;
        private WidthButton pbPenWidth1;
    }
}
