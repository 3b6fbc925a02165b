namespace KeywordsSpy
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.KeywordsList = new System.Windows.Forms.CheckedListBox();
            this.AddKeyword = new System.Windows.Forms.Button();
            this.KeywordText = new System.Windows.Forms.TextBox();
            this.CheckAll = new System.Windows.Forms.Button();
            this.UncheckAll = new System.Windows.Forms.Button();
            this.keywordsImport = new System.Windows.Forms.Button();
            this.BeginKeywords = new System.Windows.Forms.Button();
            this.LabelKeyword = new System.Windows.Forms.Label();
            this.LabelProcessing = new System.Windows.Forms.Label();
            this.LabelFound = new System.Windows.Forms.Label();
            this.LabelWith = new System.Windows.Forms.Label();
            this.GoToSite = new System.Windows.Forms.CheckedListBox();
            this.OpenDomain = new System.Windows.Forms.Button();
            this.SaveAsCSV = new System.Windows.Forms.Button();
            this.SearchControlGroup = new System.Windows.Forms.GroupBox();
            this.ExportDomains = new System.Windows.Forms.Button();
            this.labelKeywordsTotal = new System.Windows.Forms.Label();
            this.LabelProcessedTotal = new System.Windows.Forms.Label();
            this.labelWithMetrica = new System.Windows.Forms.Label();
            this.LabelFoundSitesTotal = new System.Windows.Forms.Label();
            this.StopKeywords = new System.Windows.Forms.Button();
            this.ProgressBarLabel = new System.Windows.Forms.Label();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.keywordsImportDialog = new System.Windows.Forms.OpenFileDialog();
            this.RemoveChecked = new System.Windows.Forms.Button();
            this.DomainsListLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.exportGroup = new System.Windows.Forms.GroupBox();
            this.DomainsExportDialog = new System.Windows.Forms.SaveFileDialog();
            this.CheckAllDomains = new System.Windows.Forms.Button();
            this.UncheckAllDomains = new System.Windows.Forms.Button();
            this.MainFormMenu = new System.Windows.Forms.MenuStrip();
            this.фильеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SitemapExportDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SearchControlGroup.SuspendLayout();
            this.exportGroup.SuspendLayout();
            this.MainFormMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // KeywordsList
            // 
            this.KeywordsList.CheckOnClick = true;
            this.KeywordsList.FormattingEnabled = true;
            this.KeywordsList.HorizontalScrollbar = true;
            this.KeywordsList.Location = new System.Drawing.Point(5, 68);
            this.KeywordsList.Name = "KeywordsList";
            this.KeywordsList.Size = new System.Drawing.Size(344, 409);
            this.KeywordsList.TabIndex = 0;
            this.KeywordsList.SelectedValueChanged += new System.EventHandler(this.KeywordChecked);
            // 
            // AddKeyword
            // 
            this.AddKeyword.Location = new System.Drawing.Point(192, 24);
            this.AddKeyword.Name = "AddKeyword";
            this.AddKeyword.Size = new System.Drawing.Size(75, 23);
            this.AddKeyword.TabIndex = 1;
            this.AddKeyword.Text = "Добавить";
            this.AddKeyword.UseVisualStyleBackColor = true;
            this.AddKeyword.Click += new System.EventHandler(this.AddKeywordClick);
            // 
            // KeywordText
            // 
            this.KeywordText.Location = new System.Drawing.Point(5, 27);
            this.KeywordText.Name = "KeywordText";
            this.KeywordText.Size = new System.Drawing.Size(181, 20);
            this.KeywordText.TabIndex = 2;
            this.KeywordText.TextChanged += new System.EventHandler(this.GenericFormEvent);
            // 
            // CheckAll
            // 
            this.CheckAll.Location = new System.Drawing.Point(6, 489);
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new System.Drawing.Size(85, 23);
            this.CheckAll.TabIndex = 4;
            this.CheckAll.Text = "Выбрать всё";
            this.CheckAll.UseVisualStyleBackColor = true;
            this.CheckAll.Click += new System.EventHandler(this.CheckAllClick);
            // 
            // UncheckAll
            // 
            this.UncheckAll.Location = new System.Drawing.Point(97, 489);
            this.UncheckAll.Name = "UncheckAll";
            this.UncheckAll.Size = new System.Drawing.Size(89, 23);
            this.UncheckAll.TabIndex = 3;
            this.UncheckAll.Text = "Снять выбор";
            this.UncheckAll.UseVisualStyleBackColor = true;
            this.UncheckAll.Click += new System.EventHandler(this.UncheckAllClick);
            // 
            // keywordsImport
            // 
            this.keywordsImport.Location = new System.Drawing.Point(273, 24);
            this.keywordsImport.Name = "keywordsImport";
            this.keywordsImport.Size = new System.Drawing.Size(76, 23);
            this.keywordsImport.TabIndex = 5;
            this.keywordsImport.Text = "Импорт...";
            this.keywordsImport.UseVisualStyleBackColor = true;
            this.keywordsImport.Click += new System.EventHandler(this.keywordsImport_Click);
            // 
            // BeginKeywords
            // 
            this.BeginKeywords.Location = new System.Drawing.Point(6, 19);
            this.BeginKeywords.Name = "BeginKeywords";
            this.BeginKeywords.Size = new System.Drawing.Size(188, 23);
            this.BeginKeywords.TabIndex = 6;
            this.BeginKeywords.Text = "Начать!";
            this.BeginKeywords.UseVisualStyleBackColor = true;
            this.BeginKeywords.Click += new System.EventHandler(this.BeginKeywordsClick);
            // 
            // LabelKeyword
            // 
            this.LabelKeyword.AutoSize = true;
            this.LabelKeyword.Location = new System.Drawing.Point(6, 48);
            this.LabelKeyword.Name = "LabelKeyword";
            this.LabelKeyword.Size = new System.Drawing.Size(65, 13);
            this.LabelKeyword.TabIndex = 7;
            this.LabelKeyword.Text = "Ключевых:";
            // 
            // LabelProcessing
            // 
            this.LabelProcessing.AutoSize = true;
            this.LabelProcessing.Location = new System.Drawing.Point(6, 71);
            this.LabelProcessing.Name = "LabelProcessing";
            this.LabelProcessing.Size = new System.Drawing.Size(89, 13);
            this.LabelProcessing.TabIndex = 8;
            this.LabelProcessing.Text = "Обработано ключ.:";
            // 
            // LabelFound
            // 
            this.LabelFound.AutoSize = true;
            this.LabelFound.Location = new System.Drawing.Point(6, 93);
            this.LabelFound.Name = "LabelFound";
            this.LabelFound.Size = new System.Drawing.Size(114, 13);
            this.LabelFound.TabIndex = 9;
            this.LabelFound.Text = "Найдено всего сайтов:";
            // 
            // LabelWith
            // 
            this.LabelWith.AutoSize = true;
            this.LabelWith.Location = new System.Drawing.Point(6, 115);
            this.LabelWith.Name = "LabelWith";
            this.LabelWith.Size = new System.Drawing.Size(106, 13);
            this.LabelWith.TabIndex = 10;
            this.LabelWith.Text = "Сайтов с метрикой:";
            // 
            // GoToSite
            // 
            this.GoToSite.CheckOnClick = true;
            this.GoToSite.FormattingEnabled = true;
            this.GoToSite.Location = new System.Drawing.Point(561, 71);
            this.GoToSite.Name = "GoToSite";
            this.GoToSite.Size = new System.Drawing.Size(194, 379);
            this.GoToSite.TabIndex = 11;
            this.GoToSite.SelectedIndexChanged += new System.EventHandler(this.GoToSite_SelectedIndexChanged);
            // 
            // OpenDomain
            // 
            this.OpenDomain.Location = new System.Drawing.Point(561, 24);
            this.OpenDomain.Name = "OpenDomain";
            this.OpenDomain.Size = new System.Drawing.Size(122, 23);
            this.OpenDomain.TabIndex = 12;
            this.OpenDomain.Text = "Перейти на сайт";
            this.OpenDomain.UseVisualStyleBackColor = true;
            this.OpenDomain.Click += new System.EventHandler(this.OpenDomain_Click);
            // 
            // SaveAsCSV
            // 
            this.SaveAsCSV.Location = new System.Drawing.Point(561, 456);
            this.SaveAsCSV.Name = "SaveAsCSV";
            this.SaveAsCSV.Size = new System.Drawing.Size(194, 50);
            this.SaveAsCSV.TabIndex = 13;
            this.SaveAsCSV.Text = "Сохранить отчёт";
            this.SaveAsCSV.UseVisualStyleBackColor = true;
            this.SaveAsCSV.Click += new System.EventHandler(this.SaveAsCSV_Click);
            // 
            // SearchControlGroup
            // 
            this.SearchControlGroup.Controls.Add(this.ExportDomains);
            this.SearchControlGroup.Controls.Add(this.labelKeywordsTotal);
            this.SearchControlGroup.Controls.Add(this.LabelProcessedTotal);
            this.SearchControlGroup.Controls.Add(this.labelWithMetrica);
            this.SearchControlGroup.Controls.Add(this.LabelFoundSitesTotal);
            this.SearchControlGroup.Controls.Add(this.LabelFound);
            this.SearchControlGroup.Controls.Add(this.BeginKeywords);
            this.SearchControlGroup.Controls.Add(this.LabelKeyword);
            this.SearchControlGroup.Controls.Add(this.LabelProcessing);
            this.SearchControlGroup.Controls.Add(this.LabelWith);
            this.SearchControlGroup.Location = new System.Drawing.Point(355, 23);
            this.SearchControlGroup.Name = "SearchControlGroup";
            this.SearchControlGroup.Size = new System.Drawing.Size(200, 170);
            this.SearchControlGroup.TabIndex = 15;
            this.SearchControlGroup.TabStop = false;
            this.SearchControlGroup.Text = "Параметры:";
            // 
            // ExportDomains
            // 
            this.ExportDomains.Location = new System.Drawing.Point(6, 140);
            this.ExportDomains.Name = "ExportDomains";
            this.ExportDomains.Size = new System.Drawing.Size(188, 23);
            this.ExportDomains.TabIndex = 20;
            this.ExportDomains.Text = "Экспорт доменов";
            this.ExportDomains.UseVisualStyleBackColor = true;
            this.ExportDomains.Click += new System.EventHandler(this.ExportDomains_Click);
            // 
            // labelKeywordsTotal
            // 
            this.labelKeywordsTotal.AutoSize = true;
            this.labelKeywordsTotal.Location = new System.Drawing.Point(122, 48);
            this.labelKeywordsTotal.Name = "labelKeywordsTotal";
            this.labelKeywordsTotal.Size = new System.Drawing.Size(10, 13);
            this.labelKeywordsTotal.TabIndex = 17;
            this.labelKeywordsTotal.Text = "0";
            // 
            // LabelProcessedTotal
            // 
            this.LabelProcessedTotal.AutoSize = true;
            this.LabelProcessedTotal.Location = new System.Drawing.Point(122, 71);
            this.LabelProcessedTotal.Name = "LabelProcessedTotal";
            this.LabelProcessedTotal.Size = new System.Drawing.Size(10, 13);
            this.LabelProcessedTotal.TabIndex = 16;
            this.LabelProcessedTotal.Text = "0";
            // 
            // labelWithMetrica
            // 
            this.labelWithMetrica.AutoSize = true;
            this.labelWithMetrica.Location = new System.Drawing.Point(122, 115);
            this.labelWithMetrica.Name = "labelWithMetrica";
            this.labelWithMetrica.Size = new System.Drawing.Size(10, 13);
            this.labelWithMetrica.TabIndex = 15;
            this.labelWithMetrica.Text = "0";
            // 
            // LabelFoundSitesTotal
            // 
            this.LabelFoundSitesTotal.AutoSize = true;
            this.LabelFoundSitesTotal.Location = new System.Drawing.Point(122, 93);
            this.LabelFoundSitesTotal.Name = "LabelFoundSitesTotal";
            this.LabelFoundSitesTotal.Size = new System.Drawing.Size(10, 13);
            this.LabelFoundSitesTotal.TabIndex = 14;
            this.LabelFoundSitesTotal.Text = "0";
            // 
            // StopKeywords
            // 
            this.StopKeywords.Location = new System.Drawing.Point(7, 77);
            this.StopKeywords.Name = "StopKeywords";
            this.StopKeywords.Size = new System.Drawing.Size(75, 23);
            this.StopKeywords.TabIndex = 13;
            this.StopKeywords.Text = "Остановить";
            this.StopKeywords.UseVisualStyleBackColor = true;
            this.StopKeywords.Click += new System.EventHandler(this.StopKeywordsClick);
            // 
            // ProgressBarLabel
            // 
            this.ProgressBarLabel.AutoSize = true;
            this.ProgressBarLabel.Location = new System.Drawing.Point(9, 22);
            this.ProgressBarLabel.Name = "ProgressBarLabel";
            this.ProgressBarLabel.Size = new System.Drawing.Size(59, 13);
            this.ProgressBarLabel.TabIndex = 12;
            this.ProgressBarLabel.Text = "Прогресс:";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(6, 41);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(188, 29);
            this.ProgressBar.Step = 1;
            this.ProgressBar.TabIndex = 11;
            // 
            // keywordsImportDialog
            // 
            this.keywordsImportDialog.DefaultExt = "txt";
            this.keywordsImportDialog.FileName = "keywords.txt";
            this.keywordsImportDialog.Filter = "Текстовый файл (*.txt)|*.txt";
            this.keywordsImportDialog.Title = "Импорт ключевых слов";
            // 
            // RemoveChecked
            // 
            this.RemoveChecked.Location = new System.Drawing.Point(261, 489);
            this.RemoveChecked.Name = "RemoveChecked";
            this.RemoveChecked.Size = new System.Drawing.Size(89, 23);
            this.RemoveChecked.TabIndex = 16;
            this.RemoveChecked.Text = "Удалить выбор";
            this.RemoveChecked.UseVisualStyleBackColor = true;
            this.RemoveChecked.Click += new System.EventHandler(this.Rem_Click);
            // 
            // DomainsListLabel
            // 
            this.DomainsListLabel.AutoSize = true;
            this.DomainsListLabel.Location = new System.Drawing.Point(5, 51);
            this.DomainsListLabel.Name = "DomainsListLabel";
            this.DomainsListLabel.Size = new System.Drawing.Size(144, 13);
            this.DomainsListLabel.TabIndex = 17;
            this.DomainsListLabel.Text = "Список ключевых ссылок:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(561, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Сайты с установленной метрикой:";
            // 
            // exportGroup
            // 
            this.exportGroup.Controls.Add(this.ProgressBar);
            this.exportGroup.Controls.Add(this.ProgressBarLabel);
            this.exportGroup.Controls.Add(this.StopKeywords);
            this.exportGroup.Location = new System.Drawing.Point(355, 199);
            this.exportGroup.Name = "exportGroup";
            this.exportGroup.Size = new System.Drawing.Size(200, 116);
            this.exportGroup.TabIndex = 19;
            this.exportGroup.TabStop = false;
            // 
            // DomainsExportDialog
            // 
            this.DomainsExportDialog.DefaultExt = "txt";
            this.DomainsExportDialog.Filter = "Текстовый файл (*.txt)|*.txt";
            this.DomainsExportDialog.Title = "Экспорт в список доменов";
            // 
            // CheckAllDomains
            // 
            this.CheckAllDomains.Location = new System.Drawing.Point(361, 454);
            this.CheckAllDomains.Name = "CheckAllDomains";
            this.CheckAllDomains.Size = new System.Drawing.Size(85, 23);
            this.CheckAllDomains.TabIndex = 20;
            this.CheckAllDomains.Text = "Выбрать всё";
            this.CheckAllDomains.UseVisualStyleBackColor = true;
            this.CheckAllDomains.Visible = false;
            this.CheckAllDomains.Click += new System.EventHandler(this.CheckAllDomainsClick);
            // 
            // UncheckAllDomains
            // 
            this.UncheckAllDomains.Location = new System.Drawing.Point(464, 454);
            this.UncheckAllDomains.Name = "UncheckAllDomains";
            this.UncheckAllDomains.Size = new System.Drawing.Size(86, 23);
            this.UncheckAllDomains.TabIndex = 21;
            this.UncheckAllDomains.Text = "Снять выбор";
            this.UncheckAllDomains.UseVisualStyleBackColor = true;
            this.UncheckAllDomains.Visible = false;
            this.UncheckAllDomains.Click += new System.EventHandler(this.UncheckAllDomainsClick);
            // 
            // MainFormMenu
            // 
            this.MainFormMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.фильеToolStripMenuItem,
            this.оПрограммеToolStripMenuItem1});
            this.MainFormMenu.Location = new System.Drawing.Point(0, 0);
            this.MainFormMenu.Name = "MainFormMenu";
            this.MainFormMenu.Size = new System.Drawing.Size(762, 24);
            this.MainFormMenu.TabIndex = 22;
            // 
            // фильеToolStripMenuItem
            // 
            this.фильеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.настройкиToolStripMenuItem,
            this.выходToolStripMenuItem});
            this.фильеToolStripMenuItem.Name = "фильеToolStripMenuItem";
            this.фильеToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.фильеToolStripMenuItem.Text = "Файл";
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // оПрограммеToolStripMenuItem1
            // 
            this.оПрограммеToolStripMenuItem1.Name = "оПрограммеToolStripMenuItem1";
            this.оПрограммеToolStripMenuItem1.Size = new System.Drawing.Size(96, 20);
            this.оПрограммеToolStripMenuItem1.Text = "О программе";
            this.оПрограммеToolStripMenuItem1.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem1_Click);
            // 
            // SitemapExportDialog1
            // 
            this.SitemapExportDialog1.DefaultExt = "txt";
            this.SitemapExportDialog1.Filter = "Текстовый файл (*.xml)|*.xml";
            this.SitemapExportDialog1.Title = "Экспорт в sitemap.xml";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 518);
            this.Controls.Add(this.UncheckAllDomains);
            this.Controls.Add(this.CheckAllDomains);
            this.Controls.Add(this.exportGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SaveAsCSV);
            this.Controls.Add(this.DomainsListLabel);
            this.Controls.Add(this.RemoveChecked);
            this.Controls.Add(this.SearchControlGroup);
            this.Controls.Add(this.OpenDomain);
            this.Controls.Add(this.GoToSite);
            this.Controls.Add(this.keywordsImport);
            this.Controls.Add(this.CheckAll);
            this.Controls.Add(this.UncheckAll);
            this.Controls.Add(this.KeywordText);
            this.Controls.Add(this.AddKeyword);
            this.Controls.Add(this.KeywordsList);
            this.Controls.Add(this.MainFormMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainFormMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "MetricaSpy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SearchControlGroup.ResumeLayout(false);
            this.SearchControlGroup.PerformLayout();
            this.exportGroup.ResumeLayout(false);
            this.exportGroup.PerformLayout();
            this.MainFormMenu.ResumeLayout(false);
            this.MainFormMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox KeywordsList;
        private System.Windows.Forms.Button AddKeyword;
        private System.Windows.Forms.TextBox KeywordText;
        private System.Windows.Forms.Button CheckAll;
        private System.Windows.Forms.Button UncheckAll;
        private System.Windows.Forms.Button keywordsImport;
        private System.Windows.Forms.Button BeginKeywords;
        private System.Windows.Forms.Label LabelKeyword;
        private System.Windows.Forms.Label LabelProcessing;
        private System.Windows.Forms.Label LabelFound;
        private System.Windows.Forms.Label LabelWith;
        private System.Windows.Forms.CheckedListBox GoToSite;
        private System.Windows.Forms.Button OpenDomain;
        private System.Windows.Forms.Button SaveAsCSV;
        private System.Windows.Forms.GroupBox SearchControlGroup;
        private System.Windows.Forms.Label ProgressBarLabel;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Button StopKeywords;
        private System.Windows.Forms.Label labelKeywordsTotal;
        private System.Windows.Forms.Label LabelProcessedTotal;
        private System.Windows.Forms.Label labelWithMetrica;
        private System.Windows.Forms.Label LabelFoundSitesTotal;
        private System.Windows.Forms.OpenFileDialog keywordsImportDialog;
        private System.Windows.Forms.Button RemoveChecked;
        private System.Windows.Forms.Label DomainsListLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox exportGroup;
        private System.Windows.Forms.Button ExportDomains;
        private System.Windows.Forms.SaveFileDialog DomainsExportDialog;
        private System.Windows.Forms.Button CheckAllDomains;
        private System.Windows.Forms.Button UncheckAllDomains;
        private System.Windows.Forms.MenuStrip MainFormMenu;
        private System.Windows.Forms.ToolStripMenuItem фильеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem1;
        private System.Windows.Forms.SaveFileDialog SitemapExportDialog1;
    }
}
