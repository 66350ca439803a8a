namespace TikoluETT
{
	partial class Main
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		///  True if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// components holds mainMenu1, so disposing it also releases the menu.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form disposes its controls, including the list and the text box.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pageList = new System.Windows.Forms.ListBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.documentMenuItem = new System.Windows.Forms.MenuItem();
			this.contentBox = new System.Windows.Forms.TextBox();
			this.appendTestMenuItem = new System.Windows.Forms.MenuItem();
			this.saveMenuItem = new System.Windows.Forms.MenuItem();
			this.antiOwoMenuItem = new System.Windows.Forms.MenuItem();
			this.backupMenuItem = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// pageList
			// 
			this.pageList.Dock = System.Windows.Forms.DockStyle.Left;
			this.pageList.Font = new System.Drawing.Font("Consolas", 9F);
			this.pageList.FormattingEnabled = true;
			this.pageList.Items.AddRange(new object[] {
            "t"});
			this.pageList.ItemHeight = 14;
			this.pageList.Location = new System.Drawing.Point(0, 0);
			this.pageList.Name = "pageList";
			this.pageList.Size = new System.Drawing.Size(120, 242);
			this.pageList.TabIndex = 1;
			this.pageList.SelectedIndexChanged += new System.EventHandler(this.pageList_SelectedIndexChanged);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.appendTestMenuItem,
            this.antiOwoMenuItem,
            this.documentMenuItem});
			// 
			// documentMenuItem
			// 
			this.documentMenuItem.Index = 2;
			this.documentMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.saveMenuItem,
            this.backupMenuItem});
			this.documentMenuItem.Text = "Document";
			// 
			// contentBox
			// 
			this.contentBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentBox.Font = new System.Drawing.Font("Consolas", 9F);
			this.contentBox.Location = new System.Drawing.Point(120, 0);
			this.contentBox.Multiline = true;
			this.contentBox.Name = "contentBox";
			this.contentBox.Size = new System.Drawing.Size(164, 242);
			this.contentBox.TabIndex = 2;
			// 
			// appendTestMenuItem
			// 
			this.appendTestMenuItem.Index = 0;
			this.appendTestMenuItem.Text = "AppendTest";
			this.appendTestMenuItem.Click += new System.EventHandler(this.appendTestMenuItem_Click);
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Index = 0;
			this.saveMenuItem.Text = "Save";
			this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
			// 
			// antiOwoMenuItem
			// 
			this.antiOwoMenuItem.Index = 1;
			this.antiOwoMenuItem.Text = "AntiOWO";
			this.antiOwoMenuItem.Click += new System.EventHandler(this.antiOwoMenuItem_Click);
			// 
			// backupMenuItem
			// 
			this.backupMenuItem.Index = 1;
			this.backupMenuItem.Text = "Backup";
			this.backupMenuItem.Click += new System.EventHandler(this.backupMenuItem_Click);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 242);
			this.Controls.Add(this.contentBox);
			this.Controls.Add(this.pageList);
			this.Menu = this.mainMenu1;
			this.Name = "Main";
			this.Text = "Form1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
