namespace GMTool.UI.LeftPans
{
    partial class LeftPan
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftPan));
            this.buttonItem11 = new Exui.ButtonItem(this.components);
            this.buttonItem10 = new Exui.ButtonItem(this.components);
            this.buttonItem9 = new Exui.ButtonItem(this.components);
            this.buttonItem8 = new Exui.ButtonItem(this.components);
            this.buttonItem7 = new Exui.ButtonItem(this.components);
            this.buttonItem5 = new Exui.ButtonItem(this.components);
            this.buttonItem4 = new Exui.ButtonItem(this.components);
            this.buttonItem3 = new Exui.ButtonItem(this.components);
            this.buttonItem2 = new Exui.ButtonItem(this.components);
            this.buttonItem1 = new Exui.ButtonItem(this.components);
            this.SuspendLayout();
            // 
            // buttonItem11
            // 
            this.buttonItem11.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem11.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem11.Appearance.Options.UseBackColor = true;
            this.buttonItem11.Appearance.Options.UseFont = true;
            this.buttonItem11.Appearance.Options.UseTextOptions = true;
            this.buttonItem11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem11.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem11.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem11.ImageOptions.SvgImage")));
            this.buttonItem11.Location = new System.Drawing.Point(0, 396);
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Size = new System.Drawing.Size(222, 44);
            this.buttonItem11.TabIndex = 10;
            this.buttonItem11.Text = "        关于";
            // 
            // buttonItem10
            // 
            this.buttonItem10.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem10.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem10.Appearance.Options.UseBackColor = true;
            this.buttonItem10.Appearance.Options.UseFont = true;
            this.buttonItem10.Appearance.Options.UseTextOptions = true;
            this.buttonItem10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem10.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem10.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem10.ImageOptions.SvgImage")));
            this.buttonItem10.Location = new System.Drawing.Point(0, 352);
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Size = new System.Drawing.Size(222, 44);
            this.buttonItem10.TabIndex = 9;
            this.buttonItem10.Text = "        全服统计";
            // 
            // buttonItem9
            // 
            this.buttonItem9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem9.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem9.Appearance.Options.UseBackColor = true;
            this.buttonItem9.Appearance.Options.UseFont = true;
            this.buttonItem9.Appearance.Options.UseTextOptions = true;
            this.buttonItem9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem9.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem9.ImageOptions.SvgImage")));
            this.buttonItem9.Location = new System.Drawing.Point(0, 308);
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Size = new System.Drawing.Size(222, 44);
            this.buttonItem9.TabIndex = 8;
            this.buttonItem9.Text = "        活动";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem8.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem8.Appearance.Options.UseBackColor = true;
            this.buttonItem8.Appearance.Options.UseFont = true;
            this.buttonItem8.Appearance.Options.UseTextOptions = true;
            this.buttonItem8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem8.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem8.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem8.ImageOptions.SvgImage")));
            this.buttonItem8.Location = new System.Drawing.Point(0, 264);
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Size = new System.Drawing.Size(222, 44);
            this.buttonItem8.TabIndex = 7;
            this.buttonItem8.Text = "        金币拍卖行";
            // 
            // buttonItem7
            // 
            this.buttonItem7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem7.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem7.Appearance.Options.UseBackColor = true;
            this.buttonItem7.Appearance.Options.UseFont = true;
            this.buttonItem7.Appearance.Options.UseTextOptions = true;
            this.buttonItem7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem7.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem7.ImageOptions.SvgImage")));
            this.buttonItem7.Location = new System.Drawing.Point(0, 220);
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Size = new System.Drawing.Size(222, 44);
            this.buttonItem7.TabIndex = 6;
            this.buttonItem7.Text = "        点券拍卖行";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem5.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem5.Appearance.Options.UseBackColor = true;
            this.buttonItem5.Appearance.Options.UseFont = true;
            this.buttonItem5.Appearance.Options.UseTextOptions = true;
            this.buttonItem5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem5.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem5.ImageOptions.SvgImage")));
            this.buttonItem5.Location = new System.Drawing.Point(0, 176);
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Size = new System.Drawing.Size(222, 44);
            this.buttonItem5.TabIndex = 4;
            this.buttonItem5.Text = "        工会管理";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem4.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem4.Appearance.Options.UseBackColor = true;
            this.buttonItem4.Appearance.Options.UseFont = true;
            this.buttonItem4.Appearance.Options.UseTextOptions = true;
            this.buttonItem4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem4.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem4.ImageOptions.SvgImage")));
            this.buttonItem4.Location = new System.Drawing.Point(0, 132);
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Size = new System.Drawing.Size(222, 44);
            this.buttonItem4.TabIndex = 3;
            this.buttonItem4.Text = "        CDKey";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem3.Appearance.Options.UseBackColor = true;
            this.buttonItem3.Appearance.Options.UseFont = true;
            this.buttonItem3.Appearance.Options.UseTextOptions = true;
            this.buttonItem3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem3.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem3.ImageOptions.SvgImage")));
            this.buttonItem3.Location = new System.Drawing.Point(0, 88);
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Size = new System.Drawing.Size(222, 44);
            this.buttonItem3.TabIndex = 2;
            this.buttonItem3.Text = "        账号管理";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem2.Appearance.Options.UseBackColor = true;
            this.buttonItem2.Appearance.Options.UseFont = true;
            this.buttonItem2.Appearance.Options.UseTextOptions = true;
            this.buttonItem2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem2.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem2.ImageOptions.SvgImage")));
            this.buttonItem2.Location = new System.Drawing.Point(0, 44);
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Size = new System.Drawing.Size(222, 44);
            this.buttonItem2.TabIndex = 1;
            this.buttonItem2.Text = "        登录";
            // 
            // buttonItem1
            // 
            this.buttonItem1.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.buttonItem1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonItem1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonItem1.Appearance.Options.UseBackColor = true;
            this.buttonItem1.Appearance.Options.UseFont = true;
            this.buttonItem1.Appearance.Options.UseTextOptions = true;
            this.buttonItem1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonItem1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonItem1.ImageOptions.SvgImage")));
            this.buttonItem1.Location = new System.Drawing.Point(0, 0);
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Size = new System.Drawing.Size(222, 44);
            this.buttonItem1.TabIndex = 0;
            this.buttonItem1.Text = "        首页";
            // 
            // LeftPan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonItem11);
            this.Controls.Add(this.buttonItem10);
            this.Controls.Add(this.buttonItem9);
            this.Controls.Add(this.buttonItem8);
            this.Controls.Add(this.buttonItem7);
            this.Controls.Add(this.buttonItem5);
            this.Controls.Add(this.buttonItem4);
            this.Controls.Add(this.buttonItem3);
            this.Controls.Add(this.buttonItem2);
            this.Controls.Add(this.buttonItem1);
            this.Name = "LeftPan";
            this.Size = new System.Drawing.Size(222, 638);
            this.ResumeLayout(false);

        }

        #endregion

        private Exui.ButtonItem buttonItem1;
        private Exui.ButtonItem buttonItem2;
        private Exui.ButtonItem buttonItem3;
        private Exui.ButtonItem buttonItem4;
        private Exui.ButtonItem buttonItem5;
        private Exui.ButtonItem buttonItem7;
        private Exui.ButtonItem buttonItem8;
        private Exui.ButtonItem buttonItem9;
        private Exui.ButtonItem buttonItem10;
        private Exui.ButtonItem buttonItem11;
    }
}
