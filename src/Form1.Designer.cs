namespace OwOMusicPlayer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.TrackName = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileitem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.плейлистToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePlaylistItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPlaylistItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePlaylistItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addTrackItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTrackItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentTimePos = new System.Windows.Forms.Label();
            this.totalDuration = new System.Windows.Forms.Label();
            this.MusicProgress = new ReaLTaiizor.Controls.HopeTrackBar();
            this.playlist = new ReaLTaiizor.Controls.MetroListBox();
            this.MusicVolume = new ReaLTaiizor.Controls.HopeTrackBar();
            this.loopButton = new System.Windows.Forms.Button();
            this.volumeKnob = new System.Windows.Forms.Button();
            this.StopFile = new System.Windows.Forms.Button();
            this.PlayFile = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TrackName
            // 
            this.TrackName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TrackName.Font = new System.Drawing.Font("Montserrat", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TrackName.Location = new System.Drawing.Point(9, 363);
            this.TrackName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.TrackName.Name = "TrackName";
            this.TrackName.Padding = new System.Windows.Forms.Padding(58, 0, 58, 0);
            this.TrackName.Size = new System.Drawing.Size(930, 52);
            this.TrackName.TabIndex = 0;
            this.TrackName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Montserrat", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.плейлистToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(949, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileitem,
            this.toolStripSeparator1});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // openFileitem
            // 
            this.openFileitem.Name = "openFileitem";
            this.openFileitem.Size = new System.Drawing.Size(164, 22);
            this.openFileitem.Text = "Открыть файл";
            this.openFileitem.Click += new System.EventHandler(this.openFileitem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // плейлистToolStripMenuItem
            // 
            this.плейлистToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePlaylistItem,
            this.loadPlaylistItem,
            this.removePlaylistItem,
            this.toolStripSeparator2,
            this.addTrackItem,
            this.removeTrackItem});
            this.плейлистToolStripMenuItem.Name = "плейлистToolStripMenuItem";
            this.плейлистToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.плейлистToolStripMenuItem.Text = "Плейлист";
            // 
            // savePlaylistItem
            // 
            this.savePlaylistItem.Name = "savePlaylistItem";
            this.savePlaylistItem.Size = new System.Drawing.Size(168, 22);
            this.savePlaylistItem.Text = "Сохранить";
            this.savePlaylistItem.Click += new System.EventHandler(this.savePlaylistItem_Click);
            // 
            // loadPlaylistItem
            // 
            this.loadPlaylistItem.Name = "loadPlaylistItem";
            this.loadPlaylistItem.Size = new System.Drawing.Size(168, 22);
            this.loadPlaylistItem.Text = "Загрузить";
            this.loadPlaylistItem.Click += new System.EventHandler(this.loadPlaylistItem_Click);
            // 
            // removePlaylistItem
            // 
            this.removePlaylistItem.Name = "removePlaylistItem";
            this.removePlaylistItem.Size = new System.Drawing.Size(168, 22);
            this.removePlaylistItem.Text = "Удалить";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // addTrackItem
            // 
            this.addTrackItem.Name = "addTrackItem";
            this.addTrackItem.Size = new System.Drawing.Size(168, 22);
            this.addTrackItem.Text = "Добавить трек";
            this.addTrackItem.Click += new System.EventHandler(this.addTrackItem_Click);
            // 
            // removeTrackItem
            // 
            this.removeTrackItem.Name = "removeTrackItem";
            this.removeTrackItem.Size = new System.Drawing.Size(168, 22);
            this.removeTrackItem.Text = "Удалить трек";
            this.removeTrackItem.Click += new System.EventHandler(this.removeTrackItem_Click);
            // 
            // currentTimePos
            // 
            this.currentTimePos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.currentTimePos.AutoSize = true;
            this.currentTimePos.Location = new System.Drawing.Point(3, 413);
            this.currentTimePos.Name = "currentTimePos";
            this.currentTimePos.Size = new System.Drawing.Size(53, 15);
            this.currentTimePos.TabIndex = 15;
            this.currentTimePos.Text = "00:00:00";
            // 
            // totalDuration
            // 
            this.totalDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalDuration.AutoSize = true;
            this.totalDuration.Location = new System.Drawing.Point(878, 413);
            this.totalDuration.Name = "totalDuration";
            this.totalDuration.Size = new System.Drawing.Size(53, 15);
            this.totalDuration.TabIndex = 16;
            this.totalDuration.Text = "00:00:00";
            // 
            // MusicProgress
            // 
            this.MusicProgress.AlwaysValueVisible = false;
            this.MusicProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MusicProgress.BallonArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.MusicProgress.BallonColor = System.Drawing.Color.DimGray;
            this.MusicProgress.BarColor = System.Drawing.Color.DimGray;
            this.MusicProgress.BaseColor = System.Drawing.Color.White;
            this.MusicProgress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MusicProgress.Enabled = false;
            this.MusicProgress.FillBarColor = System.Drawing.Color.CornflowerBlue;
            this.MusicProgress.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.MusicProgress.ForeColor = System.Drawing.Color.White;
            this.MusicProgress.HeadBorderColor = System.Drawing.SystemColors.WindowText;
            this.MusicProgress.HeadColor = System.Drawing.Color.White;
            this.MusicProgress.Location = new System.Drawing.Point(62, 413);
            this.MusicProgress.MaximumSize = new System.Drawing.Size(810, 0);
            this.MusicProgress.MaxValue = 10;
            this.MusicProgress.MinValue = 0;
            this.MusicProgress.Name = "MusicProgress";
            this.MusicProgress.ShowValue = false;
            this.MusicProgress.Size = new System.Drawing.Size(810, 16);
            this.MusicProgress.TabIndex = 18;
            this.MusicProgress.Text = "hopeTrackBar1";
            this.MusicProgress.ThemeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.MusicProgress.UnknownColor = System.Drawing.Color.White;
            this.MusicProgress.Value = 0;
            // 
            // playlist
            // 
            this.playlist.BackColor = System.Drawing.Color.White;
            this.playlist.BorderColor = System.Drawing.Color.LightGray;
            this.playlist.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.playlist.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.playlist.Font = new System.Drawing.Font("Montserrat", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.playlist.HoveredItemBackColor = System.Drawing.Color.LightGray;
            this.playlist.HoveredItemColor = System.Drawing.Color.DimGray;
            this.playlist.IsDerivedStyle = true;
            this.playlist.ItemHeight = 30;
            this.playlist.Location = new System.Drawing.Point(0, 29);
            this.playlist.MultiSelect = false;
            this.playlist.Name = "playlist";
            this.playlist.SelectedIndex = -1;
            this.playlist.SelectedItem = null;
            this.playlist.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(177)))), ((int)(((byte)(225)))));
            this.playlist.SelectedItemColor = System.Drawing.Color.White;
            this.playlist.SelectedText = null;
            this.playlist.SelectedValue = null;
            this.playlist.ShowBorder = false;
            this.playlist.ShowScrollBar = false;
            this.playlist.Size = new System.Drawing.Size(949, 334);
            this.playlist.Style = ReaLTaiizor.Enum.Metro.Style.Light;
            this.playlist.StyleManager = null;
            this.playlist.TabIndex = 19;
            this.playlist.ThemeAuthor = "Taiizor";
            this.playlist.ThemeName = "MetroLight";
            this.playlist.SelectedIndexChanged += new ReaLTaiizor.Controls.MetroListBox.SelectedIndexChangedEventHandler(this.playlist_SelectedIndexChanged);
            // 
            // MusicVolume
            // 
            this.MusicVolume.AlwaysValueVisible = false;
            this.MusicVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MusicVolume.BallonArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.MusicVolume.BallonColor = System.Drawing.Color.DimGray;
            this.MusicVolume.BarColor = System.Drawing.Color.Silver;
            this.MusicVolume.BaseColor = System.Drawing.Color.White;
            this.MusicVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MusicVolume.FillBarColor = System.Drawing.Color.DimGray;
            this.MusicVolume.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.MusicVolume.ForeColor = System.Drawing.Color.White;
            this.MusicVolume.HeadBorderColor = System.Drawing.SystemColors.WindowText;
            this.MusicVolume.HeadColor = System.Drawing.Color.White;
            this.MusicVolume.Location = new System.Drawing.Point(752, 484);
            this.MusicVolume.MaximumSize = new System.Drawing.Size(810, 0);
            this.MusicVolume.MaxValue = 100;
            this.MusicVolume.MinValue = 0;
            this.MusicVolume.Name = "MusicVolume";
            this.MusicVolume.ShowValue = false;
            this.MusicVolume.Size = new System.Drawing.Size(179, 16);
            this.MusicVolume.TabIndex = 5;
            this.MusicVolume.Text = "hopeTrackBar1";
            this.MusicVolume.ThemeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.MusicVolume.UnknownColor = System.Drawing.Color.White;
            this.MusicVolume.Value = 50;
            // 
            // loopButton
            // 
            this.loopButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.loopButton.BackColor = System.Drawing.Color.White;
            this.loopButton.BackgroundImage = global::OwOMusicPlayer.Properties.Resources.loop;
            this.loopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.loopButton.FlatAppearance.BorderSize = 0;
            this.loopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loopButton.Location = new System.Drawing.Point(497, 471);
            this.loopButton.Name = "loopButton";
            this.loopButton.Size = new System.Drawing.Size(38, 41);
            this.loopButton.TabIndex = 20;
            this.loopButton.UseVisualStyleBackColor = false;
            this.loopButton.Click += new System.EventHandler(this.loopButton_Click);
            // 
            // volumeKnob
            // 
            this.volumeKnob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumeKnob.BackColor = System.Drawing.Color.White;
            this.volumeKnob.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("volumeKnob.BackgroundImage")));
            this.volumeKnob.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.volumeKnob.FlatAppearance.BorderSize = 0;
            this.volumeKnob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.volumeKnob.Location = new System.Drawing.Point(717, 471);
            this.volumeKnob.Name = "volumeKnob";
            this.volumeKnob.Size = new System.Drawing.Size(38, 41);
            this.volumeKnob.TabIndex = 14;
            this.volumeKnob.UseVisualStyleBackColor = false;
            this.volumeKnob.Click += new System.EventHandler(this.volumeKnob_Click);
            // 
            // StopFile
            // 
            this.StopFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.StopFile.BackColor = System.Drawing.Color.White;
            this.StopFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StopFile.BackgroundImage")));
            this.StopFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StopFile.FlatAppearance.BorderSize = 0;
            this.StopFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopFile.Location = new System.Drawing.Point(413, 470);
            this.StopFile.Name = "StopFile";
            this.StopFile.Size = new System.Drawing.Size(38, 41);
            this.StopFile.TabIndex = 3;
            this.StopFile.UseVisualStyleBackColor = false;
            this.StopFile.Click += new System.EventHandler(this.StopFile_Click);
            // 
            // PlayFile
            // 
            this.PlayFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PlayFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlayFile.BackgroundImage")));
            this.PlayFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlayFile.FlatAppearance.BorderSize = 0;
            this.PlayFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlayFile.Location = new System.Drawing.Point(455, 470);
            this.PlayFile.Name = "PlayFile";
            this.PlayFile.Size = new System.Drawing.Size(38, 41);
            this.PlayFile.TabIndex = 2;
            this.PlayFile.UseVisualStyleBackColor = false;
            this.PlayFile.Click += new System.EventHandler(this.PlayFile_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(949, 558);
            this.Controls.Add(this.MusicVolume);
            this.Controls.Add(this.loopButton);
            this.Controls.Add(this.playlist);
            this.Controls.Add(this.MusicProgress);
            this.Controls.Add(this.totalDuration);
            this.Controls.Add(this.currentTimePos);
            this.Controls.Add(this.volumeKnob);
            this.Controls.Add(this.StopFile);
            this.Controls.Add(this.PlayFile);
            this.Controls.Add(this.TrackName);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(949, 558);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OwOMusicPlayer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label TrackName;
        private System.Windows.Forms.Button PlayFile;
        private System.Windows.Forms.Button StopFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem плейлистToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savePlaylistItem;
        private System.Windows.Forms.ToolStripMenuItem loadPlaylistItem;
        private System.Windows.Forms.ToolStripMenuItem removePlaylistItem;
        private System.Windows.Forms.ToolStripMenuItem openFileitem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem addTrackItem;
        private System.Windows.Forms.ToolStripMenuItem removeTrackItem;
        private System.Windows.Forms.Button volumeKnob;
        private System.Windows.Forms.Label currentTimePos;
        private System.Windows.Forms.Label totalDuration;
        private ReaLTaiizor.Controls.HopeTrackBar MusicProgress;
        private ReaLTaiizor.Controls.MetroListBox playlist;
        private System.Windows.Forms.Button loopButton;
        private ReaLTaiizor.Controls.HopeTrackBar MusicVolume;
    }
}
