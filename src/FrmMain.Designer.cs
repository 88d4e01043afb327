using System;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds the ribbon, tree and grid; ribbonHost1 shows lstIstatistikSorular inside the
        /// ribbon.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.stbSoru = new System.Windows.Forms.StatusStrip();
            this.prbDurum = new System.Windows.Forms.ToolStripProgressBar();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDurum = new System.Windows.Forms.ToolStripStatusLabel();
            this.lstIstatistikSorular = new System.Windows.Forms.CheckedListBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TrvAnket = new System.Windows.Forms.TreeView();
            this.dgvAnket = new System.Windows.Forms.DataGridView();
            this.PnlBaslik = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RbnMain = new System.Windows.Forms.Ribbon();
            this.RbtAnketler = new System.Windows.Forms.RibbonTab();
            this.RibbonPanel1 = new System.Windows.Forms.RibbonPanel();
            this.RbbAnketEkle = new System.Windows.Forms.RibbonButton();
            this.RbbAnketDuzenle = new System.Windows.Forms.RibbonButton();
            this.RbbAnketSil = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
            this.CmdDosyayaKaydet = new System.Windows.Forms.RibbonButton();
            this.CmdDosyadanYukle = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel2 = new System.Windows.Forms.RibbonPanel();
            this.RbbUygulamaEkle = new System.Windows.Forms.RibbonButton();
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.RbbUygulamaSil = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel5 = new System.Windows.Forms.RibbonPanel();
            this.RbbFormuller = new System.Windows.Forms.RibbonButton();
            this.RbbYorumlar = new System.Windows.Forms.RibbonButton();
            this.RbtOptikOkuma = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
            this.CmbOptikFormlar = new System.Windows.Forms.RibbonComboBox();
            this.ribbonItemGroup1 = new System.Windows.Forms.RibbonItemGroup();
            this.CmdFormEkle = new System.Windows.Forms.RibbonButton();
            this.CmdFormSil = new System.Windows.Forms.RibbonButton();
            this.CmdFormDuzenle = new System.Windows.Forms.RibbonButton();
            this.CmdIsimDegistir = new System.Windows.Forms.RibbonButton();
            this.RbpOkumaSecenekleri = new System.Windows.Forms.RibbonPanel();
            this.ChkHatadaDurdur = new System.Windows.Forms.RibbonCheckBox();
            this.ChkTarayici = new System.Windows.Forms.RibbonCheckBox();
            this.ChkFormKaydet = new System.Windows.Forms.RibbonCheckBox();
            this.CmdSecenekler = new System.Windows.Forms.RibbonButton();
            this.CmdOkumaSecenekleri = new System.Windows.Forms.RibbonButton();
            this.CmdOkunacakBolumler = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel4 = new System.Windows.Forms.RibbonPanel();
            this.CmdOku = new System.Windows.Forms.RibbonButton();
            this.CmdKalibrasyon = new System.Windows.Forms.RibbonButton();
            this.CmdSonOkunanDosya = new System.Windows.Forms.RibbonButton();
            this.CmdTxtYukle = new System.Windows.Forms.RibbonButton();
            this.RbtKayitlar = new System.Windows.Forms.RibbonTab();
            this.RbpRaporlamaSecenekleri = new System.Windows.Forms.RibbonPanel();
            this.CmdSabitListe = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator2 = new System.Windows.Forms.RibbonSeparator();
            this.CmdKayitEkle = new System.Windows.Forms.RibbonButton();
            this.CmdSil = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator3 = new System.Windows.Forms.RibbonSeparator();
            this.CmdNumaraDuzeni = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni3 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni4 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni5 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni6 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni7 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni8 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni9 = new System.Windows.Forms.RibbonButton();
            this.CmdNumaraDuzeni10 = new System.Windows.Forms.RibbonButton();
            this.CmdToplu = new System.Windows.Forms.RibbonButton();
            this.CmdTopluKayitDegistir = new System.Windows.Forms.RibbonButton();
            this.CmdKayitBirlestir = new System.Windows.Forms.RibbonButton();
            this.CmdSabitListeyeGoreGuncelle = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator4 = new System.Windows.Forms.RibbonSeparator();
            this.CmdDisaAktar = new System.Windows.Forms.RibbonButton();
            this.CmdTxtAktar = new System.Windows.Forms.RibbonButton();
            this.CmdExceleAktar = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel6 = new System.Windows.Forms.RibbonPanel();
            this.ribbonLabel1 = new System.Windows.Forms.RibbonLabel();
            this.TxtAra = new System.Windows.Forms.RibbonTextBox();
            this.ribbonSeparator5 = new System.Windows.Forms.RibbonSeparator();
            this.CmdSuz = new System.Windows.Forms.RibbonButton();
            this.CmdYenile = new System.Windows.Forms.RibbonButton();
            this.CmdTumKayitlariGoster = new System.Windows.Forms.RibbonButton();
            this.RbtRaporlar = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel7 = new System.Windows.Forms.RibbonPanel();
            this.CmdTopluSonu = new System.Windows.Forms.RibbonButton();
            this.CmdTopluSonucYazdir = new System.Windows.Forms.RibbonButton();
            this.CmdFormulYazdir = new System.Windows.Forms.RibbonButton();
            this.CmdSoruIstatistigiYazdir = new System.Windows.Forms.RibbonButton();
            this.CmdKatilimciProfiliYazdir = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel8 = new System.Windows.Forms.RibbonPanel();
            this.grpGrupSeviye1 = new System.Windows.Forms.RibbonItemGroup();
            this.ribbonLabel4 = new System.Windows.Forms.RibbonLabel();
            this.CmbGrupSeviye1 = new System.Windows.Forms.RibbonComboBox();
            this.grpGrupSeviye2 = new System.Windows.Forms.RibbonItemGroup();
            this.ribbonLabel2 = new System.Windows.Forms.RibbonLabel();
            this.CmbGrupSeviye2 = new System.Windows.Forms.RibbonComboBox();
            this.grpGrupSeviye3 = new System.Windows.Forms.RibbonItemGroup();
            this.ribbonLabel3 = new System.Windows.Forms.RibbonLabel();
            this.CmbGrupSeviye3 = new System.Windows.Forms.RibbonComboBox();
            this.ribbonPanel9 = new System.Windows.Forms.RibbonPanel();
            this.ribbonItemGroup2 = new System.Windows.Forms.RibbonItemGroup();
            this.ribbonLabel5 = new System.Windows.Forms.RibbonLabel();
            this.CmbCevapGosterSekli = new System.Windows.Forms.RibbonComboBox();
            this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton4 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton5 = new System.Windows.Forms.RibbonButton();
            this.ribbonItemGroup3 = new System.Windows.Forms.RibbonItemGroup();
            this.ribbonLabel6 = new System.Windows.Forms.RibbonLabel();
            this.CmbFormulGosterimSekli = new System.Windows.Forms.RibbonComboBox();
            this.ribbonButton6 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton7 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton8 = new System.Windows.Forms.RibbonButton();
            this.ChkIstatistikGorunum = new System.Windows.Forms.RibbonCheckBox();
            this.ribbonPanel10 = new System.Windows.Forms.RibbonPanel();
            this.ribbonHost1 = new System.Windows.Forms.RibbonHost();
            this.RbtYardim = new System.Windows.Forms.RibbonTab();
            this.RbpYardim = new System.Windows.Forms.RibbonPanel();
            this.CmdKayitOl = new System.Windows.Forms.RibbonButton();
            this.CmdHakkinda = new System.Windows.Forms.RibbonButton();
            this.CmdKullanimKlavuzu = new System.Windows.Forms.RibbonButton();
            this.ribbonDescriptionMenuItem1 = new System.Windows.Forms.RibbonDescriptionMenuItem();
            this.ribbonButton3 = new System.Windows.Forms.RibbonButton();
            this.stbSoru.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnket)).BeginInit();
            this.SuspendLayout();
            // 
            // stbSoru
            // 
            this.stbSoru.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.stbSoru.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prbDurum,
            this.ToolStripStatusLabel1,
            this.lblDurum});
            this.stbSoru.Location = new System.Drawing.Point(0, 311);
            this.stbSoru.Name = "stbSoru";
            this.stbSoru.Size = new System.Drawing.Size(951, 22);
            this.stbSoru.TabIndex = 10;
            this.stbSoru.Text = "StatusStrip1";
            // 
            // prbDurum
            // 
            this.prbDurum.Name = "prbDurum";
            this.prbDurum.Size = new System.Drawing.Size(100, 16);
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(31, 17);
            this.ToolStripStatusLabel1.Text = "        ";
            // 
            // lblDurum
            // 
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(19, 17);
            this.lblDurum.Text = "    ";
            // 
            // lstIstatistikSorular
            // 
            this.lstIstatistikSorular.FormattingEnabled = true;
            this.lstIstatistikSorular.Location = new System.Drawing.Point(761, 31);
            this.lstIstatistikSorular.Name = "lstIstatistikSorular";
            this.lstIstatistikSorular.Size = new System.Drawing.Size(131, 80);
            this.lstIstatistikSorular.TabIndex = 13;
            this.toolTip1.SetToolTip(this.lstIstatistikSorular, "İstatistğinin hesaplanması istediğiniz soruları seçiniz. ");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 134);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TrvAnket);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvAnket);
            this.splitContainer1.Panel2.Controls.Add(this.PnlBaslik);
            this.splitContainer1.Size = new System.Drawing.Size(951, 177);
            this.splitContainer1.SplitterDistance = 314;
            this.splitContainer1.TabIndex = 12;
            // 
            // TrvAnket
            // 
            this.TrvAnket.AllowDrop = true;
            this.TrvAnket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrvAnket.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.TrvAnket.Location = new System.Drawing.Point(0, 0);
            this.TrvAnket.Name = "TrvAnket";
            this.TrvAnket.PathSeparator = "//\\\\";
            this.TrvAnket.Size = new System.Drawing.Size(314, 177);
            this.TrvAnket.TabIndex = 2;
            this.TrvAnket.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TrvAnket_AfterSelect);
            this.TrvAnket.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TrvAnket_NodeMouseDoubleClick);
            // 
            // dgvAnket
            // 
            this.dgvAnket.AllowUserToAddRows = false;
            this.dgvAnket.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvAnket.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAnket.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvAnket.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvAnket.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAnket.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAnket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAnket.Location = new System.Drawing.Point(0, 28);
            this.dgvAnket.Name = "dgvAnket";
            this.dgvAnket.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAnket.Size = new System.Drawing.Size(633, 149);
            this.dgvAnket.TabIndex = 1;
            this.dgvAnket.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAnket_CellContentClick);
            this.dgvAnket.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAnket_CellEndEdit);
            this.dgvAnket.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAnket_CellMouseEnter);
            this.dgvAnket.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvAnket_ColumnWidthChanged);
            this.dgvAnket.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvAnket_Scroll);
            this.dgvAnket.SelectionChanged += new System.EventHandler(this.DgvAnket_SelectionChanged);
            // 
            // PnlBaslik
            // 
            this.PnlBaslik.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBaslik.Location = new System.Drawing.Point(0, 0);
            this.PnlBaslik.Name = "PnlBaslik";
            this.PnlBaslik.Size = new System.Drawing.Size(633, 28);
            this.PnlBaslik.TabIndex = 0;
            // 
            // RbnMain
            // 
            this.RbnMain.BorderMode = System.Windows.Forms.RibbonWindowMode.InsideWindow;
            this.RbnMain.CaptionBarVisible = false;
            this.RbnMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.RbnMain.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.RbnMain.Location = new System.Drawing.Point(0, 0);
            this.RbnMain.Minimized = false;
            this.RbnMain.Name = "RbnMain";
            // 
            // RbnMain.OrbDropDown
            // 
            this.RbnMain.OrbDropDown.BorderRoundness = 8;
            this.RbnMain.OrbDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.RbnMain.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.RbnMain.OrbDropDown.Name = "";
            this.RbnMain.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.RbnMain.OrbDropDown.TabIndex = 0;
            this.RbnMain.OrbDropDown.Visible = false;
            this.RbnMain.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2013;
            this.RbnMain.OrbText = "";
            this.RbnMain.OrbVisible = false;
            this.RbnMain.PanelCaptionHeight = 20;
            this.RbnMain.QuickAccessToolbar.DropDownButtonVisible = false;
            this.RbnMain.QuickAccessToolbar.Enabled = false;
            this.RbnMain.QuickAccessToolbar.Visible = false;
            this.RbnMain.RibbonTabFont = new System.Drawing.Font("Comic Sans MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.RbnMain.Size = new System.Drawing.Size(951, 134);
            this.RbnMain.TabIndex = 11;
            this.RbnMain.Tabs.Add(this.RbtAnketler);
            this.RbnMain.Tabs.Add(this.RbtOptikOkuma);
            this.RbnMain.Tabs.Add(this.RbtKayitlar);
            this.RbnMain.Tabs.Add(this.RbtRaporlar);
            this.RbnMain.Tabs.Add(this.RbtYardim);
            this.RbnMain.TabsMargin = new System.Windows.Forms.Padding(5, 2, 20, 0);
            this.RbnMain.TabSpacing = 4;
            this.RbnMain.Text = "QuariDor";
            this.RbnMain.Click += new System.EventHandler(this.RbnMain_Click);
            // 
            // RbtAnketler
            // 
            this.RbtAnketler.Name = "RbtAnketler";
            this.RbtAnketler.Panels.Add(this.RibbonPanel1);
            this.RbtAnketler.Panels.Add(this.ribbonPanel2);
            this.RbtAnketler.Panels.Add(this.ribbonPanel5);
            this.RbtAnketler.Text = "Anketler";
            // 
            // RibbonPanel1
            // 
            this.RibbonPanel1.ButtonMoreVisible = false;
            this.RibbonPanel1.Items.Add(this.RbbAnketEkle);
            this.RibbonPanel1.Items.Add(this.RbbAnketDuzenle);
            this.RibbonPanel1.Items.Add(this.RbbAnketSil);
            this.RibbonPanel1.Items.Add(this.ribbonSeparator1);
            this.RibbonPanel1.Items.Add(this.CmdDosyayaKaydet);
            this.RibbonPanel1.Items.Add(this.CmdDosyadanYukle);
            this.RibbonPanel1.Name = "RibbonPanel1";
            this.RibbonPanel1.Text = "Anket İşlemleri";
            // 
            // RbbAnketEkle
            // 
            this.RbbAnketEkle.Image = ((System.Drawing.Image)(resources.GetObject("RbbAnketEkle.Image")));
            this.RbbAnketEkle.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketEkle.LargeImage")));
            this.RbbAnketEkle.Name = "RbbAnketEkle";
            this.RbbAnketEkle.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketEkle.SmallImage")));
            this.RbbAnketEkle.Text = "Ekle";
            this.RbbAnketEkle.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Center;
            this.RbbAnketEkle.ToolTip = "Yeni bir anket eklemek için tıklayınız.";
            this.RbbAnketEkle.Click += new System.EventHandler(this.RbbAnketEkle_Click);
            // 
            // RbbAnketDuzenle
            // 
            this.RbbAnketDuzenle.Image = ((System.Drawing.Image)(resources.GetObject("RbbAnketDuzenle.Image")));
            this.RbbAnketDuzenle.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketDuzenle.LargeImage")));
            this.RbbAnketDuzenle.Name = "RbbAnketDuzenle";
            this.RbbAnketDuzenle.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketDuzenle.SmallImage")));
            this.RbbAnketDuzenle.Text = "Düzenle";
            this.RbbAnketDuzenle.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Center;
            this.RbbAnketDuzenle.ToolTip = "Seçili anketi düzenlemek için tıklayınız.";
            this.RbbAnketDuzenle.Click += new System.EventHandler(this.RbbAnketDuzenle_Click);
            // 
            // RbbAnketSil
            // 
            this.RbbAnketSil.Image = ((System.Drawing.Image)(resources.GetObject("RbbAnketSil.Image")));
            this.RbbAnketSil.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketSil.LargeImage")));
            this.RbbAnketSil.Name = "RbbAnketSil";
            this.RbbAnketSil.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbAnketSil.SmallImage")));
            this.RbbAnketSil.Text = "Sil";
            this.RbbAnketSil.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Center;
            this.RbbAnketSil.ToolTip = "Seçili anketi silmek için tıklayınız.";
            this.RbbAnketSil.Click += new System.EventHandler(this.RbbAnketSil_Click_1);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // CmdDosyayaKaydet
            // 
            this.CmdDosyayaKaydet.Image = ((System.Drawing.Image)(resources.GetObject("CmdDosyayaKaydet.Image")));
            this.CmdDosyayaKaydet.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdDosyayaKaydet.LargeImage")));
            this.CmdDosyayaKaydet.Name = "CmdDosyayaKaydet";
            this.CmdDosyayaKaydet.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdDosyayaKaydet.SmallImage")));
            this.CmdDosyayaKaydet.Text = "Dosyaya Kaydet";
            this.CmdDosyayaKaydet.ToolTip = "Anketi xml dosyası olarak kaydetmek için tıklayınız.";
            this.CmdDosyayaKaydet.Click += new System.EventHandler(this.CmdDosyayaKaydet_Click);
            // 
            // CmdDosyadanYukle
            // 
            this.CmdDosyadanYukle.Image = ((System.Drawing.Image)(resources.GetObject("CmdDosyadanYukle.Image")));
            this.CmdDosyadanYukle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdDosyadanYukle.LargeImage")));
            this.CmdDosyadanYukle.Name = "CmdDosyadanYukle";
            this.CmdDosyadanYukle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdDosyadanYukle.SmallImage")));
            this.CmdDosyadanYukle.Text = "Dosyadan Yükle";
            this.CmdDosyadanYukle.ToolTip = "Xml dosyasından anket eklemek için tıklayınız.";
            this.CmdDosyadanYukle.Click += new System.EventHandler(this.CmdDosyadanYukle_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ButtonMoreVisible = false;
            this.ribbonPanel2.Items.Add(this.RbbUygulamaEkle);
            this.ribbonPanel2.Items.Add(this.RbbUygulamaSil);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Text = "Uygulamalar";
            // 
            // RbbUygulamaEkle
            // 
            this.RbbUygulamaEkle.DropDownItems.Add(this.ribbonButton1);
            this.RbbUygulamaEkle.Image = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaEkle.Image")));
            this.RbbUygulamaEkle.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaEkle.LargeImage")));
            this.RbbUygulamaEkle.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.RbbUygulamaEkle.Name = "RbbUygulamaEkle";
            this.RbbUygulamaEkle.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaEkle.SmallImage")));
            this.RbbUygulamaEkle.Text = "Ekle";
            this.RbbUygulamaEkle.ToolTip = "Seçili ankete yeni bir uygulama eklemek için tıklayınız.";
            this.RbbUygulamaEkle.Click += new System.EventHandler(this.RbbUygulamaEkle_Click);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.LargeImage")));
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ribbonButton1.Text = "ribbonButton1";
            // 
            // RbbUygulamaSil
            // 
            this.RbbUygulamaSil.Image = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaSil.Image")));
            this.RbbUygulamaSil.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaSil.LargeImage")));
            this.RbbUygulamaSil.Name = "RbbUygulamaSil";
            this.RbbUygulamaSil.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbUygulamaSil.SmallImage")));
            this.RbbUygulamaSil.Text = "Sil";
            this.RbbUygulamaSil.ToolTip = "Seçili uygulamayı silmek için tıklayınız.";
            this.RbbUygulamaSil.Click += new System.EventHandler(this.RbbUygulamaSil_Click);
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ButtonMoreVisible = false;
            this.ribbonPanel5.Items.Add(this.RbbFormuller);
            this.ribbonPanel5.Items.Add(this.RbbYorumlar);
            this.ribbonPanel5.Name = "ribbonPanel5";
            this.ribbonPanel5.Text = "Değerlendirme";
            // 
            // RbbFormuller
            // 
            this.RbbFormuller.Image = ((System.Drawing.Image)(resources.GetObject("RbbFormuller.Image")));
            this.RbbFormuller.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbFormuller.LargeImage")));
            this.RbbFormuller.Name = "RbbFormuller";
            this.RbbFormuller.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbFormuller.SmallImage")));
            this.RbbFormuller.Text = "Formüller";
            this.RbbFormuller.ToolTip = "Ankete formül eklemek ya da varolan formülleri düzenlemek için tıklayınız.";
            this.RbbFormuller.Click += new System.EventHandler(this.RbbFormuller_Click);
            // 
            // RbbYorumlar
            // 
            this.RbbYorumlar.Image = ((System.Drawing.Image)(resources.GetObject("RbbYorumlar.Image")));
            this.RbbYorumlar.LargeImage = ((System.Drawing.Image)(resources.GetObject("RbbYorumlar.LargeImage")));
            this.RbbYorumlar.Name = "RbbYorumlar";
            this.RbbYorumlar.SmallImage = ((System.Drawing.Image)(resources.GetObject("RbbYorumlar.SmallImage")));
            this.RbbYorumlar.Text = "Yorumlar";
            this.RbbYorumlar.ToolTip = "Kayıtlı formüllere yorum eklemek için tıklayınız. ";
            this.RbbYorumlar.Click += new System.EventHandler(this.RbbYorumlar_Click);
            // 
            // RbtOptikOkuma
            // 
            this.RbtOptikOkuma.Name = "RbtOptikOkuma";
            this.RbtOptikOkuma.Panels.Add(this.ribbonPanel3);
            this.RbtOptikOkuma.Panels.Add(this.RbpOkumaSecenekleri);
            this.RbtOptikOkuma.Panels.Add(this.ribbonPanel4);
            this.RbtOptikOkuma.Text = "Optik Okuma";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ButtonMoreVisible = false;
            this.ribbonPanel3.Items.Add(this.CmbOptikFormlar);
            this.ribbonPanel3.Items.Add(this.ribbonItemGroup1);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Text = "Optik Formlar";
            // 
            // CmbOptikFormlar
            // 
            this.CmbOptikFormlar.AllowTextEdit = false;
            this.CmbOptikFormlar.AltKey = "";
            this.CmbOptikFormlar.Name = "CmbOptikFormlar";
            this.CmbOptikFormlar.Text = "";
            this.CmbOptikFormlar.TextBoxText = "";
            this.CmbOptikFormlar.TextBoxWidth = 210;
            this.CmbOptikFormlar.Value = "";
            this.CmbOptikFormlar.DropDownItemClicked += new System.Windows.Forms.RibbonComboBox.RibbonItemEventHandler(this.CmbOptikFormlar_DropDownItemClicked);
            // 
            // ribbonItemGroup1
            // 
            this.ribbonItemGroup1.Items.Add(this.CmdFormEkle);
            this.ribbonItemGroup1.Items.Add(this.CmdFormSil);
            this.ribbonItemGroup1.Items.Add(this.CmdFormDuzenle);
            this.ribbonItemGroup1.Items.Add(this.CmdIsimDegistir);
            this.ribbonItemGroup1.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonItemGroup1.Name = "ribbonItemGroup1";
            this.ribbonItemGroup1.Text = "ribbonItemGroup1";
            // 
            // CmdFormEkle
            // 
            this.CmdFormEkle.Image = ((System.Drawing.Image)(resources.GetObject("CmdFormEkle.Image")));
            this.CmdFormEkle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdFormEkle.LargeImage")));
            this.CmdFormEkle.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmdFormEkle.Name = "CmdFormEkle";
            this.CmdFormEkle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdFormEkle.SmallImage")));
            this.CmdFormEkle.Text = "ribbonButton2";
            this.CmdFormEkle.ToolTip = "Seçili ankete yeni bir optik form eklemek için tıklayınız.";
            this.CmdFormEkle.Click += new System.EventHandler(this.CmdFormEkle_Click);
            // 
            // CmdFormSil
            // 
            this.CmdFormSil.Image = ((System.Drawing.Image)(resources.GetObject("CmdFormSil.Image")));
            this.CmdFormSil.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdFormSil.LargeImage")));
            this.CmdFormSil.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmdFormSil.Name = "CmdFormSil";
            this.CmdFormSil.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdFormSil.SmallImage")));
            this.CmdFormSil.Text = "ribbonButton4";
            this.CmdFormSil.ToolTip = "Seçili olan formu silmek için tıklayınız.";
            this.CmdFormSil.Click += new System.EventHandler(this.CmdFormSil_Click);
            // 
            // CmdFormDuzenle
            // 
            this.CmdFormDuzenle.Image = ((System.Drawing.Image)(resources.GetObject("CmdFormDuzenle.Image")));
            this.CmdFormDuzenle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdFormDuzenle.LargeImage")));
            this.CmdFormDuzenle.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmdFormDuzenle.Name = "CmdFormDuzenle";
            this.CmdFormDuzenle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdFormDuzenle.SmallImage")));
            this.CmdFormDuzenle.Text = "ribbonButton5";
            this.CmdFormDuzenle.ToolTip = "Seçili olan formu düzenlemek için tıklayınız.";
            this.CmdFormDuzenle.Click += new System.EventHandler(this.CmdFormDuzenle_Click);
            // 
            // CmdIsimDegistir
            // 
            this.CmdIsimDegistir.Image = ((System.Drawing.Image)(resources.GetObject("CmdIsimDegistir.Image")));
            this.CmdIsimDegistir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdIsimDegistir.LargeImage")));
            this.CmdIsimDegistir.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmdIsimDegistir.Name = "CmdIsimDegistir";
            this.CmdIsimDegistir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdIsimDegistir.SmallImage")));
            this.CmdIsimDegistir.Text = "ribbonButton6";
            this.CmdIsimDegistir.ToolTip = "Seçili formun ismini değiştirmek için tıklayınız. ";
            this.CmdIsimDegistir.Click += new System.EventHandler(this.CmdIsimDegistir_Click);
            // 
            // RbpOkumaSecenekleri
            // 
            this.RbpOkumaSecenekleri.ButtonMoreVisible = false;
            this.RbpOkumaSecenekleri.Items.Add(this.ChkHatadaDurdur);
            this.RbpOkumaSecenekleri.Items.Add(this.ChkTarayici);
            this.RbpOkumaSecenekleri.Items.Add(this.ChkFormKaydet);
            this.RbpOkumaSecenekleri.Items.Add(this.CmdSecenekler);
            this.RbpOkumaSecenekleri.Name = "RbpOkumaSecenekleri";
            this.RbpOkumaSecenekleri.Text = "Okuma Seçenekleri";
            // 
            // ChkHatadaDurdur
            // 
            this.ChkHatadaDurdur.Name = "ChkHatadaDurdur";
            this.ChkHatadaDurdur.Text = "Hata olduğunda okumayı dudur";
            // 
            // ChkTarayici
            // 
            this.ChkTarayici.Name = "ChkTarayici";
            this.ChkTarayici.Text = "Formları tarayıcıdan oku";
            // 
            // ChkFormKaydet
            // 
            this.ChkFormKaydet.Name = "ChkFormKaydet";
            this.ChkFormKaydet.Text = "Okunan formları kaydet";
            // 
            // CmdSecenekler
            // 
            this.CmdSecenekler.DropDownItems.Add(this.CmdOkumaSecenekleri);
            this.CmdSecenekler.DropDownItems.Add(this.CmdOkunacakBolumler);
            this.CmdSecenekler.Image = ((System.Drawing.Image)(resources.GetObject("CmdSecenekler.Image")));
            this.CmdSecenekler.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSecenekler.LargeImage")));
            this.CmdSecenekler.Name = "CmdSecenekler";
            this.CmdSecenekler.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSecenekler.SmallImage")));
            this.CmdSecenekler.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.CmdSecenekler.Text = "Diğer";
            // 
            // CmdOkumaSecenekleri
            // 
            this.CmdOkumaSecenekleri.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdOkumaSecenekleri.Image = ((System.Drawing.Image)(resources.GetObject("CmdOkumaSecenekleri.Image")));
            this.CmdOkumaSecenekleri.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdOkumaSecenekleri.LargeImage")));
            this.CmdOkumaSecenekleri.Name = "CmdOkumaSecenekleri";
            this.CmdOkumaSecenekleri.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdOkumaSecenekleri.SmallImage")));
            this.CmdOkumaSecenekleri.Text = "Ek Seçenekler";
            this.CmdOkumaSecenekleri.Click += new System.EventHandler(this.CmdOkumaSecenekleri_Click);
            // 
            // CmdOkunacakBolumler
            // 
            this.CmdOkunacakBolumler.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdOkunacakBolumler.Image = ((System.Drawing.Image)(resources.GetObject("CmdOkunacakBolumler.Image")));
            this.CmdOkunacakBolumler.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdOkunacakBolumler.LargeImage")));
            this.CmdOkunacakBolumler.Name = "CmdOkunacakBolumler";
            this.CmdOkunacakBolumler.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdOkunacakBolumler.SmallImage")));
            this.CmdOkunacakBolumler.Text = "Okunacak Bölümler";
            this.CmdOkunacakBolumler.Click += new System.EventHandler(this.CmdOkunacakBolumler_Click);
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.ButtonMoreVisible = false;
            this.ribbonPanel4.Items.Add(this.CmdOku);
            this.ribbonPanel4.Items.Add(this.CmdKalibrasyon);
            this.ribbonPanel4.Items.Add(this.CmdTxtYukle);
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonPanel4.Text = "İşlemler";
            // 
            // CmdOku
            // 
            this.CmdOku.Image = ((System.Drawing.Image)(resources.GetObject("CmdOku.Image")));
            this.CmdOku.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdOku.LargeImage")));
            this.CmdOku.Name = "CmdOku";
            this.CmdOku.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdOku.SmallImage")));
            this.CmdOku.Text = "Oku";
            this.CmdOku.DoubleClick += new System.EventHandler(this.CmdOku_DoubleClick);
            this.CmdOku.Click += new System.EventHandler(this.CmdOku_Click);
            // 
            // CmdKalibrasyon
            // 
            this.CmdKalibrasyon.AltKey = "K";
            this.CmdKalibrasyon.DropDownItems.Add(this.CmdSonOkunanDosya);
            this.CmdKalibrasyon.Image = ((System.Drawing.Image)(resources.GetObject("CmdKalibrasyon.Image")));
            this.CmdKalibrasyon.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKalibrasyon.LargeImage")));
            this.CmdKalibrasyon.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.CmdKalibrasyon.Name = "CmdKalibrasyon";
            this.CmdKalibrasyon.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKalibrasyon.SmallImage")));
            this.CmdKalibrasyon.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.CmdKalibrasyon.Text = "Kalibrasyon Yap";
            this.CmdKalibrasyon.Click += new System.EventHandler(this.CmdKalibrasyon_Click);
            // 
            // CmdSonOkunanDosya
            // 
            this.CmdSonOkunanDosya.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdSonOkunanDosya.Image = ((System.Drawing.Image)(resources.GetObject("CmdSonOkunanDosya.Image")));
            this.CmdSonOkunanDosya.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSonOkunanDosya.LargeImage")));
            this.CmdSonOkunanDosya.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.DropDown;
            this.CmdSonOkunanDosya.Name = "CmdSonOkunanDosya";
            this.CmdSonOkunanDosya.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSonOkunanDosya.SmallImage")));
            this.CmdSonOkunanDosya.Text = "Son Formu Aç";
            this.CmdSonOkunanDosya.Click += new System.EventHandler(this.CmdSonOkunanDosya_Click);
            // 
            // CmdTxtYukle
            // 
            this.CmdTxtYukle.Image = ((System.Drawing.Image)(resources.GetObject("CmdTxtYukle.Image")));
            this.CmdTxtYukle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTxtYukle.LargeImage")));
            this.CmdTxtYukle.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.CmdTxtYukle.Name = "CmdTxtYukle";
            this.CmdTxtYukle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTxtYukle.SmallImage")));
            this.CmdTxtYukle.Text = "TXT Veri Yükle";
            this.CmdTxtYukle.Click += new System.EventHandler(this.CmdTxtYukle_Click);
            // 
            // RbtKayitlar
            // 
            this.RbtKayitlar.Name = "RbtKayitlar";
            this.RbtKayitlar.Panels.Add(this.RbpRaporlamaSecenekleri);
            this.RbtKayitlar.Panels.Add(this.ribbonPanel6);
            this.RbtKayitlar.Text = "Veri";
            // 
            // RbpRaporlamaSecenekleri
            // 
            this.RbpRaporlamaSecenekleri.ButtonMoreVisible = false;
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdSabitListe);
            this.RbpRaporlamaSecenekleri.Items.Add(this.ribbonSeparator2);
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdKayitEkle);
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdSil);
            this.RbpRaporlamaSecenekleri.Items.Add(this.ribbonSeparator3);
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdNumaraDuzeni);
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdToplu);
            this.RbpRaporlamaSecenekleri.Items.Add(this.ribbonSeparator4);
            this.RbpRaporlamaSecenekleri.Items.Add(this.CmdDisaAktar);
            this.RbpRaporlamaSecenekleri.Name = "RbpRaporlamaSecenekleri";
            this.RbpRaporlamaSecenekleri.Text = "Düzen";
            // 
            // CmdSabitListe
            // 
            this.CmdSabitListe.Image = ((System.Drawing.Image)(resources.GetObject("CmdSabitListe.Image")));
            this.CmdSabitListe.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSabitListe.LargeImage")));
            this.CmdSabitListe.Name = "CmdSabitListe";
            this.CmdSabitListe.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSabitListe.SmallImage")));
            this.CmdSabitListe.Text = "Sabit Liste";
            this.CmdSabitListe.Click += new System.EventHandler(this.CmdSabitListe_Click_1);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // CmdKayitEkle
            // 
            this.CmdKayitEkle.Image = ((System.Drawing.Image)(resources.GetObject("CmdKayitEkle.Image")));
            this.CmdKayitEkle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitEkle.LargeImage")));
            this.CmdKayitEkle.Name = "CmdKayitEkle";
            this.CmdKayitEkle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitEkle.SmallImage")));
            this.CmdKayitEkle.Text = "Ekle";
            this.CmdKayitEkle.ToolTip = "Seçili uygulamaya boş bir kayıt eklemek için tıklayınız. ";
            this.CmdKayitEkle.Click += new System.EventHandler(this.CmdKayitEkle_Click);
            // 
            // CmdSil
            // 
            this.CmdSil.Image = ((System.Drawing.Image)(resources.GetObject("CmdSil.Image")));
            this.CmdSil.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSil.LargeImage")));
            this.CmdSil.Name = "CmdSil";
            this.CmdSil.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSil.SmallImage")));
            this.CmdSil.Text = "Sil";
            this.CmdSil.ToolTip = "Seçili kayıtları silmek için tıklayınız. ";
            this.CmdSil.Click += new System.EventHandler(this.CmdSil_Click);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.Name = "ribbonSeparator3";
            // 
            // CmdNumaraDuzeni
            // 
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni3);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni4);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni5);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni6);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni7);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni8);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni9);
            this.CmdNumaraDuzeni.DropDownItems.Add(this.CmdNumaraDuzeni10);
            this.CmdNumaraDuzeni.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni.Image")));
            this.CmdNumaraDuzeni.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni.LargeImage")));
            this.CmdNumaraDuzeni.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.CmdNumaraDuzeni.Name = "CmdNumaraDuzeni";
            this.CmdNumaraDuzeni.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni.SmallImage")));
            this.CmdNumaraDuzeni.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.CmdNumaraDuzeni.Text = "Numara Düzeni";
            this.CmdNumaraDuzeni.ToolTip = "Seçili kayıtlardaki katılımcı no alanının uzunluğunu eşitlemek için kullanabilirs" +
    "iniz.";
            // 
            // CmdNumaraDuzeni3
            // 
            this.CmdNumaraDuzeni3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni3.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni3.Image")));
            this.CmdNumaraDuzeni3.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni3.LargeImage")));
            this.CmdNumaraDuzeni3.Name = "CmdNumaraDuzeni3";
            this.CmdNumaraDuzeni3.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni3.SmallImage")));
            this.CmdNumaraDuzeni3.Text = "3 Haneli";
            this.CmdNumaraDuzeni3.Click += new System.EventHandler(this.CmdNumaraDuzeni3_Click);
            // 
            // CmdNumaraDuzeni4
            // 
            this.CmdNumaraDuzeni4.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni4.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni4.Image")));
            this.CmdNumaraDuzeni4.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni4.LargeImage")));
            this.CmdNumaraDuzeni4.Name = "CmdNumaraDuzeni4";
            this.CmdNumaraDuzeni4.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni4.SmallImage")));
            this.CmdNumaraDuzeni4.Text = "4 Haneli";
            this.CmdNumaraDuzeni4.Click += new System.EventHandler(this.CmdNumaraDuzeni4_Click);
            // 
            // CmdNumaraDuzeni5
            // 
            this.CmdNumaraDuzeni5.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni5.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni5.Image")));
            this.CmdNumaraDuzeni5.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni5.LargeImage")));
            this.CmdNumaraDuzeni5.Name = "CmdNumaraDuzeni5";
            this.CmdNumaraDuzeni5.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni5.SmallImage")));
            this.CmdNumaraDuzeni5.Text = "5 Haneli";
            this.CmdNumaraDuzeni5.Click += new System.EventHandler(this.CmdNumaraDuzeni5_Click);
            // 
            // CmdNumaraDuzeni6
            // 
            this.CmdNumaraDuzeni6.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni6.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni6.Image")));
            this.CmdNumaraDuzeni6.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni6.LargeImage")));
            this.CmdNumaraDuzeni6.Name = "CmdNumaraDuzeni6";
            this.CmdNumaraDuzeni6.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni6.SmallImage")));
            this.CmdNumaraDuzeni6.Text = "6 Haneli";
            this.CmdNumaraDuzeni6.Click += new System.EventHandler(this.CmdNumaraDuzeni6_Click);
            // 
            // CmdNumaraDuzeni7
            // 
            this.CmdNumaraDuzeni7.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni7.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni7.Image")));
            this.CmdNumaraDuzeni7.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni7.LargeImage")));
            this.CmdNumaraDuzeni7.Name = "CmdNumaraDuzeni7";
            this.CmdNumaraDuzeni7.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni7.SmallImage")));
            this.CmdNumaraDuzeni7.Text = "7 Haneli";
            this.CmdNumaraDuzeni7.Click += new System.EventHandler(this.CmdNumaraDuzeni7_Click);
            // 
            // CmdNumaraDuzeni8
            // 
            this.CmdNumaraDuzeni8.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni8.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni8.Image")));
            this.CmdNumaraDuzeni8.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni8.LargeImage")));
            this.CmdNumaraDuzeni8.Name = "CmdNumaraDuzeni8";
            this.CmdNumaraDuzeni8.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni8.SmallImage")));
            this.CmdNumaraDuzeni8.Text = "8 Haneli";
            this.CmdNumaraDuzeni8.Click += new System.EventHandler(this.CmdNumaraDuzeni8_Click);
            // 
            // CmdNumaraDuzeni9
            // 
            this.CmdNumaraDuzeni9.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni9.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni9.Image")));
            this.CmdNumaraDuzeni9.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni9.LargeImage")));
            this.CmdNumaraDuzeni9.Name = "CmdNumaraDuzeni9";
            this.CmdNumaraDuzeni9.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni9.SmallImage")));
            this.CmdNumaraDuzeni9.Text = "9 Haneli";
            this.CmdNumaraDuzeni9.Click += new System.EventHandler(this.CmdNumaraDuzeni9_Click);
            // 
            // CmdNumaraDuzeni10
            // 
            this.CmdNumaraDuzeni10.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdNumaraDuzeni10.Image = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni10.Image")));
            this.CmdNumaraDuzeni10.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni10.LargeImage")));
            this.CmdNumaraDuzeni10.Name = "CmdNumaraDuzeni10";
            this.CmdNumaraDuzeni10.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdNumaraDuzeni10.SmallImage")));
            this.CmdNumaraDuzeni10.Text = "10 Haneli";
            this.CmdNumaraDuzeni10.Click += new System.EventHandler(this.CmdNumaraDuzeni10_Click);
            this.CmdNumaraDuzeni10.MouseEnter += new System.Windows.Forms.MouseEventHandler(this.CmdNumaraDuzeni10_MouseEnter);
            // 
            // CmdToplu
            // 
            this.CmdToplu.DropDownItems.Add(this.CmdTopluKayitDegistir);
            this.CmdToplu.DropDownItems.Add(this.CmdKayitBirlestir);
            this.CmdToplu.DropDownItems.Add(this.CmdSabitListeyeGoreGuncelle);
            this.CmdToplu.Image = ((System.Drawing.Image)(resources.GetObject("CmdToplu.Image")));
            this.CmdToplu.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdToplu.LargeImage")));
            this.CmdToplu.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.CmdToplu.Name = "CmdToplu";
            this.CmdToplu.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdToplu.SmallImage")));
            this.CmdToplu.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.CmdToplu.Text = "Toplu İşlemler";
            // 
            // CmdTopluKayitDegistir
            // 
            this.CmdTopluKayitDegistir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdTopluKayitDegistir.Image = ((System.Drawing.Image)(resources.GetObject("CmdTopluKayitDegistir.Image")));
            this.CmdTopluKayitDegistir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluKayitDegistir.LargeImage")));
            this.CmdTopluKayitDegistir.Name = "CmdTopluKayitDegistir";
            this.CmdTopluKayitDegistir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluKayitDegistir.SmallImage")));
            this.CmdTopluKayitDegistir.Text = "Toplu Kayıt Değiştir";
            this.CmdTopluKayitDegistir.Click += new System.EventHandler(this.CmdTopluKayitDegistir_Click);
            // 
            // CmdKayitBirlestir
            // 
            this.CmdKayitBirlestir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdKayitBirlestir.Image = ((System.Drawing.Image)(resources.GetObject("CmdKayitBirlestir.Image")));
            this.CmdKayitBirlestir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitBirlestir.LargeImage")));
            this.CmdKayitBirlestir.Name = "CmdKayitBirlestir";
            this.CmdKayitBirlestir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitBirlestir.SmallImage")));
            this.CmdKayitBirlestir.Text = "Kayıt Birleştir";
            this.CmdKayitBirlestir.Click += new System.EventHandler(this.CmdKayitBirlestir_Click);
            // 
            // CmdSabitListeyeGoreGuncelle
            // 
            this.CmdSabitListeyeGoreGuncelle.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdSabitListeyeGoreGuncelle.Image = ((System.Drawing.Image)(resources.GetObject("CmdSabitListeyeGoreGuncelle.Image")));
            this.CmdSabitListeyeGoreGuncelle.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSabitListeyeGoreGuncelle.LargeImage")));
            this.CmdSabitListeyeGoreGuncelle.Name = "CmdSabitListeyeGoreGuncelle";
            this.CmdSabitListeyeGoreGuncelle.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSabitListeyeGoreGuncelle.SmallImage")));
            this.CmdSabitListeyeGoreGuncelle.Text = "Sabit Listeye Göre Güncelle";
            this.CmdSabitListeyeGoreGuncelle.Click += new System.EventHandler(this.CmdSabitListeyeGoreGuncelle_Click);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.Name = "ribbonSeparator4";
            // 
            // CmdDisaAktar
            // 
            this.CmdDisaAktar.DropDownItems.Add(this.CmdTxtAktar);
            this.CmdDisaAktar.DropDownItems.Add(this.CmdExceleAktar);
            this.CmdDisaAktar.Image = ((System.Drawing.Image)(resources.GetObject("CmdDisaAktar.Image")));
            this.CmdDisaAktar.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdDisaAktar.LargeImage")));
            this.CmdDisaAktar.Name = "CmdDisaAktar";
            this.CmdDisaAktar.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdDisaAktar.SmallImage")));
            this.CmdDisaAktar.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.CmdDisaAktar.Text = "Dışa Aktar";
            this.CmdDisaAktar.DropDownItemClicked += new System.Windows.Forms.RibbonButton.RibbonItemEventHandler(this.CmdDisaAktar_DropDownItemClicked);
            // 
            // CmdTxtAktar
            // 
            this.CmdTxtAktar.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdTxtAktar.Image = ((System.Drawing.Image)(resources.GetObject("CmdTxtAktar.Image")));
            this.CmdTxtAktar.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTxtAktar.LargeImage")));
            this.CmdTxtAktar.Name = "CmdTxtAktar";
            this.CmdTxtAktar.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTxtAktar.SmallImage")));
            this.CmdTxtAktar.Text = "Metin Dosyası";
            this.CmdTxtAktar.ToolTip = "Seçili kayıtları metin dosyası olarak kaydetmek için tıklayınız.";
            this.CmdTxtAktar.Click += new System.EventHandler(this.CmdTxtAktar_Click);
            this.CmdTxtAktar.MouseEnter += new System.Windows.Forms.MouseEventHandler(this.CmdTxtAktar_MouseEnter);
            // 
            // CmdExceleAktar
            // 
            this.CmdExceleAktar.DrawDropDownIconsBar = false;
            this.CmdExceleAktar.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdExceleAktar.DropDownResizable = true;
            this.CmdExceleAktar.Image = ((System.Drawing.Image)(resources.GetObject("CmdExceleAktar.Image")));
            this.CmdExceleAktar.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdExceleAktar.LargeImage")));
            this.CmdExceleAktar.Name = "CmdExceleAktar";
            this.CmdExceleAktar.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdExceleAktar.SmallImage")));
            this.CmdExceleAktar.Text = "Excele Aktar";
            this.CmdExceleAktar.ToolTip = "Seçili kayıtları excel dosyasına aktarmak için tıklayınız.";
            this.CmdExceleAktar.Click += new System.EventHandler(this.CmdExceleAktar_Click);
            this.CmdExceleAktar.MouseEnter += new System.Windows.Forms.MouseEventHandler(this.CmdExceleAktar_MouseEnter);
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.ButtonMoreVisible = false;
            this.ribbonPanel6.Items.Add(this.ribbonLabel1);
            this.ribbonPanel6.Items.Add(this.TxtAra);
            this.ribbonPanel6.Items.Add(this.ribbonSeparator5);
            this.ribbonPanel6.Items.Add(this.CmdSuz);
            this.ribbonPanel6.Items.Add(this.CmdYenile);
            this.ribbonPanel6.Name = "ribbonPanel6";
            this.ribbonPanel6.Text = "Süz";
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.Name = "ribbonLabel1";
            this.ribbonLabel1.Text = "Ara:";
            // 
            // TxtAra
            // 
            this.TxtAra.Name = "TxtAra";
            this.TxtAra.TextBoxText = "";
            this.TxtAra.ToolTip = "Katılımcı numarasına göre arama yapmak için yazın ve entera basın";
            this.TxtAra.TextBoxTextChanged += new System.EventHandler(this.TxtAra_TextBoxTextChanged);
            this.TxtAra.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtAra_TextBoxKeyDown);
            // 
            // ribbonSeparator5
            // 
            this.ribbonSeparator5.Name = "ribbonSeparator5";
            // 
            // CmdSuz
            // 
            this.CmdSuz.Image = ((System.Drawing.Image)(resources.GetObject("CmdSuz.Image")));
            this.CmdSuz.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSuz.LargeImage")));
            this.CmdSuz.Name = "CmdSuz";
            this.CmdSuz.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSuz.SmallImage")));
            this.CmdSuz.Text = "Filtrele";
            this.CmdSuz.Click += new System.EventHandler(this.CmdSuz_Click);
            // 
            // CmdYenile
            // 
            this.CmdYenile.DropDownItems.Add(this.CmdTumKayitlariGoster);
            this.CmdYenile.Image = ((System.Drawing.Image)(resources.GetObject("CmdYenile.Image")));
            this.CmdYenile.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdYenile.LargeImage")));
            this.CmdYenile.Name = "CmdYenile";
            this.CmdYenile.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdYenile.SmallImage")));
            this.CmdYenile.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.CmdYenile.Text = "Yenile";
            this.CmdYenile.ToolTip = "Verileri yenilemek için tıklayınız.";
            this.CmdYenile.Click += new System.EventHandler(this.CmdYenile_Click);
            // 
            // CmdTumKayitlariGoster
            // 
            this.CmdTumKayitlariGoster.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdTumKayitlariGoster.Image = ((System.Drawing.Image)(resources.GetObject("CmdTumKayitlariGoster.Image")));
            this.CmdTumKayitlariGoster.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTumKayitlariGoster.LargeImage")));
            this.CmdTumKayitlariGoster.Name = "CmdTumKayitlariGoster";
            this.CmdTumKayitlariGoster.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTumKayitlariGoster.SmallImage")));
            this.CmdTumKayitlariGoster.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
            this.CmdTumKayitlariGoster.Text = "Tüm Kayıtları Göster";
            this.CmdTumKayitlariGoster.Click += new System.EventHandler(this.CmdTumKayitlariGoster_Click);
            // 
            // RbtRaporlar
            // 
            this.RbtRaporlar.Name = "RbtRaporlar";
            this.RbtRaporlar.Panels.Add(this.ribbonPanel7);
            this.RbtRaporlar.Panels.Add(this.ribbonPanel8);
            this.RbtRaporlar.Panels.Add(this.ribbonPanel9);
            this.RbtRaporlar.Panels.Add(this.ribbonPanel10);
            this.RbtRaporlar.Text = "Raporlar";
            // 
            // ribbonPanel7
            // 
            this.ribbonPanel7.ButtonMoreVisible = false;
            this.ribbonPanel7.Items.Add(this.CmdTopluSonu);
            this.ribbonPanel7.Name = "ribbonPanel7";
            this.ribbonPanel7.Text = "Raporlar";
            // 
            // CmdTopluSonu
            // 
            this.CmdTopluSonu.DropDownItems.Add(this.CmdTopluSonucYazdir);
            this.CmdTopluSonu.DropDownItems.Add(this.CmdFormulYazdir);
            this.CmdTopluSonu.DropDownItems.Add(this.CmdSoruIstatistigiYazdir);
            this.CmdTopluSonu.DropDownItems.Add(this.CmdKatilimciProfiliYazdir);
            this.CmdTopluSonu.Image = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonu.Image")));
            this.CmdTopluSonu.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonu.LargeImage")));
            this.CmdTopluSonu.Name = "CmdTopluSonu";
            this.CmdTopluSonu.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonu.SmallImage")));
            this.CmdTopluSonu.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.CmdTopluSonu.Text = "Yazdır";
            this.CmdTopluSonu.Click += new System.EventHandler(this.CmdTopluSonu_Click);
            // 
            // CmdTopluSonucYazdir
            // 
            this.CmdTopluSonucYazdir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdTopluSonucYazdir.Image = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonucYazdir.Image")));
            this.CmdTopluSonucYazdir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonucYazdir.LargeImage")));
            this.CmdTopluSonucYazdir.Name = "CmdTopluSonucYazdir";
            this.CmdTopluSonucYazdir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdTopluSonucYazdir.SmallImage")));
            this.CmdTopluSonucYazdir.Text = "Toplu Sonuç Yazdır";
            this.CmdTopluSonucYazdir.Click += new System.EventHandler(this.CmdTopluSonucYazdir_Click);
            // 
            // CmdFormulYazdir
            // 
            this.CmdFormulYazdir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdFormulYazdir.Image = ((System.Drawing.Image)(resources.GetObject("CmdFormulYazdir.Image")));
            this.CmdFormulYazdir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdFormulYazdir.LargeImage")));
            this.CmdFormulYazdir.Name = "CmdFormulYazdir";
            this.CmdFormulYazdir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdFormulYazdir.SmallImage")));
            this.CmdFormulYazdir.Text = "Formül Yazdır";
            this.CmdFormulYazdir.Click += new System.EventHandler(this.CmdFormulYazdir_Click);
            // 
            // CmdSoruIstatistigiYazdir
            // 
            this.CmdSoruIstatistigiYazdir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdSoruIstatistigiYazdir.Image = ((System.Drawing.Image)(resources.GetObject("CmdSoruIstatistigiYazdir.Image")));
            this.CmdSoruIstatistigiYazdir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdSoruIstatistigiYazdir.LargeImage")));
            this.CmdSoruIstatistigiYazdir.Name = "CmdSoruIstatistigiYazdir";
            this.CmdSoruIstatistigiYazdir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdSoruIstatistigiYazdir.SmallImage")));
            this.CmdSoruIstatistigiYazdir.Text = "Soru İstatistiği Yazdır";
            this.CmdSoruIstatistigiYazdir.Click += new System.EventHandler(this.CmdSoruIstatistigiYazdir_Click);
            // 
            // CmdKatilimciProfiliYazdir
            // 
            this.CmdKatilimciProfiliYazdir.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.CmdKatilimciProfiliYazdir.Image = ((System.Drawing.Image)(resources.GetObject("CmdKatilimciProfiliYazdir.Image")));
            this.CmdKatilimciProfiliYazdir.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKatilimciProfiliYazdir.LargeImage")));
            this.CmdKatilimciProfiliYazdir.Name = "CmdKatilimciProfiliYazdir";
            this.CmdKatilimciProfiliYazdir.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKatilimciProfiliYazdir.SmallImage")));
            this.CmdKatilimciProfiliYazdir.Text = "Katılımcı Profili Yazdır";
            this.CmdKatilimciProfiliYazdir.Click += new System.EventHandler(this.CmdKatilimciProfiliYazdir_Click);
            // 
            // ribbonPanel8
            // 
            this.ribbonPanel8.ButtonMoreVisible = false;
            this.ribbonPanel8.Items.Add(this.grpGrupSeviye1);
            this.ribbonPanel8.Items.Add(this.grpGrupSeviye2);
            this.ribbonPanel8.Items.Add(this.grpGrupSeviye3);
            this.ribbonPanel8.Name = "ribbonPanel8";
            this.ribbonPanel8.Text = "Kırılımlandır/Gruplandır";
            // 
            // grpGrupSeviye1
            // 
            this.grpGrupSeviye1.Items.Add(this.ribbonLabel4);
            this.grpGrupSeviye1.Items.Add(this.CmbGrupSeviye1);
            this.grpGrupSeviye1.Name = "grpGrupSeviye1";
            // 
            // ribbonLabel4
            // 
            this.ribbonLabel4.LabelWidth = 100;
            this.ribbonLabel4.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonLabel4.Name = "ribbonLabel4";
            this.ribbonLabel4.Text = "1. Seviye:";
            // 
            // CmbGrupSeviye1
            // 
            this.CmbGrupSeviye1.AllowTextEdit = false;
            this.CmbGrupSeviye1.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmbGrupSeviye1.Name = "CmbGrupSeviye1";
            this.CmbGrupSeviye1.TextBoxText = "";
            this.CmbGrupSeviye1.TextBoxWidth = 200;
            this.CmbGrupSeviye1.DropDownItemClicked += new System.Windows.Forms.RibbonComboBox.RibbonItemEventHandler(this.CmbGrupSeviye1_DropDownItemClicked);
            // 
            // grpGrupSeviye2
            // 
            this.grpGrupSeviye2.Items.Add(this.ribbonLabel2);
            this.grpGrupSeviye2.Items.Add(this.CmbGrupSeviye2);
            this.grpGrupSeviye2.Name = "grpGrupSeviye2";
            // 
            // ribbonLabel2
            // 
            this.ribbonLabel2.LabelWidth = 100;
            this.ribbonLabel2.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonLabel2.Name = "ribbonLabel2";
            this.ribbonLabel2.Text = "2. Seviye:";
            // 
            // CmbGrupSeviye2
            // 
            this.CmbGrupSeviye2.AllowTextEdit = false;
            this.CmbGrupSeviye2.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmbGrupSeviye2.Name = "CmbGrupSeviye2";
            this.CmbGrupSeviye2.TextBoxText = "";
            this.CmbGrupSeviye2.TextBoxWidth = 200;
            this.CmbGrupSeviye2.DropDownItemClicked += new System.Windows.Forms.RibbonComboBox.RibbonItemEventHandler(this.CmbGrupSeviye2_DropDownItemClicked);
            // 
            // grpGrupSeviye3
            // 
            this.grpGrupSeviye3.Items.Add(this.ribbonLabel3);
            this.grpGrupSeviye3.Items.Add(this.CmbGrupSeviye3);
            this.grpGrupSeviye3.Name = "grpGrupSeviye3";
            this.grpGrupSeviye3.Text = "";
            // 
            // ribbonLabel3
            // 
            this.ribbonLabel3.LabelWidth = 100;
            this.ribbonLabel3.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonLabel3.Name = "ribbonLabel3";
            this.ribbonLabel3.Text = "3. Seviye:";
            // 
            // CmbGrupSeviye3
            // 
            this.CmbGrupSeviye3.AllowTextEdit = false;
            this.CmbGrupSeviye3.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmbGrupSeviye3.Name = "CmbGrupSeviye3";
            this.CmbGrupSeviye3.TextBoxText = "";
            this.CmbGrupSeviye3.TextBoxWidth = 200;
            // 
            // ribbonPanel9
            // 
            this.ribbonPanel9.ButtonMoreVisible = false;
            this.ribbonPanel9.Items.Add(this.ribbonItemGroup2);
            this.ribbonPanel9.Items.Add(this.ribbonItemGroup3);
            this.ribbonPanel9.Items.Add(this.ChkIstatistikGorunum);
            this.ribbonPanel9.Name = "ribbonPanel9";
            this.ribbonPanel9.Text = "Seçenekler";
            // 
            // ribbonItemGroup2
            // 
            this.ribbonItemGroup2.Items.Add(this.ribbonLabel5);
            this.ribbonItemGroup2.Items.Add(this.CmbCevapGosterSekli);
            this.ribbonItemGroup2.Name = "ribbonItemGroup2";
            // 
            // ribbonLabel5
            // 
            this.ribbonLabel5.LabelWidth = 170;
            this.ribbonLabel5.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonLabel5.Name = "ribbonLabel5";
            this.ribbonLabel5.Text = "Cevap Gösterim Şekli:";
            // 
            // CmbCevapGosterSekli
            // 
            this.CmbCevapGosterSekli.AllowTextEdit = false;
            this.CmbCevapGosterSekli.DropDownItems.Add(this.ribbonButton2);
            this.CmbCevapGosterSekli.DropDownItems.Add(this.ribbonButton4);
            this.CmbCevapGosterSekli.DropDownItems.Add(this.ribbonButton5);
            this.CmbCevapGosterSekli.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmbCevapGosterSekli.Name = "CmbCevapGosterSekli";
            this.CmbCevapGosterSekli.TextBoxText = "";
            this.CmbCevapGosterSekli.TextBoxWidth = 150;
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
            this.ribbonButton2.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.LargeImage")));
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
            this.ribbonButton2.Text = "Sadece Cevap";
            this.ribbonButton2.Value = "0";
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.Image")));
            this.ribbonButton4.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.LargeImage")));
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.SmallImage")));
            this.ribbonButton4.Text = "Sadece Puan";
            this.ribbonButton4.Value = "1";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.Image")));
            this.ribbonButton5.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.LargeImage")));
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.SmallImage")));
            this.ribbonButton5.Text = "Cevap + Puan";
            this.ribbonButton5.Value = "2";
            // 
            // ribbonItemGroup3
            // 
            this.ribbonItemGroup3.Items.Add(this.ribbonLabel6);
            this.ribbonItemGroup3.Items.Add(this.CmbFormulGosterimSekli);
            this.ribbonItemGroup3.Name = "ribbonItemGroup3";
            // 
            // ribbonLabel6
            // 
            this.ribbonLabel6.LabelWidth = 170;
            this.ribbonLabel6.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonLabel6.Name = "ribbonLabel6";
            this.ribbonLabel6.Text = "Formül Gösterim Şekli:";
            // 
            // CmbFormulGosterimSekli
            // 
            this.CmbFormulGosterimSekli.DropDownItems.Add(this.ribbonButton6);
            this.CmbFormulGosterimSekli.DropDownItems.Add(this.ribbonButton7);
            this.CmbFormulGosterimSekli.DropDownItems.Add(this.ribbonButton8);
            this.CmbFormulGosterimSekli.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.CmbFormulGosterimSekli.Name = "CmbFormulGosterimSekli";
            this.CmbFormulGosterimSekli.TextBoxText = "";
            this.CmbFormulGosterimSekli.TextBoxWidth = 150;
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.Image")));
            this.ribbonButton6.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.LargeImage")));
            this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.SmallImage")));
            this.ribbonButton6.Text = "Sadece Puan";
            this.ribbonButton6.Value = "0";
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.Image")));
            this.ribbonButton7.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.LargeImage")));
            this.ribbonButton7.Name = "ribbonButton7";
            this.ribbonButton7.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.SmallImage")));
            this.ribbonButton7.Text = "Sadece Yorum";
            this.ribbonButton7.Value = "1";
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.Image")));
            this.ribbonButton8.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.LargeImage")));
            this.ribbonButton8.Name = "ribbonButton8";
            this.ribbonButton8.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
            this.ribbonButton8.Text = "Puan + Yorum";
            this.ribbonButton8.Value = "2";
            // 
            // ChkIstatistikGorunum
            // 
            this.ChkIstatistikGorunum.Name = "ChkIstatistikGorunum";
            this.ChkIstatistikGorunum.Text = "Soru İstatistiği Grafikli Olsun";
            // 
            // ribbonPanel10
            // 
            this.ribbonPanel10.ButtonMoreVisible = false;
            this.ribbonPanel10.Items.Add(this.ribbonHost1);
            this.ribbonPanel10.Name = "ribbonPanel10";
            this.ribbonPanel10.Text = "İstatistik Soruları";
            this.ribbonPanel10.ButtonMoreClick += new System.EventHandler(this.RibbonPanel10_ButtonMoreClick);
            // 
            // ribbonHost1
            // 
            this.ribbonHost1.HostedControl = this.lstIstatistikSorular;
            this.ribbonHost1.Name = "ribbonHost1";
            // 
            // RbtYardim
            // 
            this.RbtYardim.Name = "RbtYardim";
            this.RbtYardim.Panels.Add(this.RbpYardim);
            this.RbtYardim.Text = "Yardım";
            // 
            // RbpYardim
            // 
            this.RbpYardim.ButtonMoreVisible = false;
            this.RbpYardim.Items.Add(this.CmdKayitOl);
            this.RbpYardim.Items.Add(this.CmdHakkinda);
            this.RbpYardim.Items.Add(this.CmdKullanimKlavuzu);
            this.RbpYardim.Name = "RbpYardim";
            this.RbpYardim.Text = "İşlemler";
            // 
            // CmdKayitOl
            // 
            this.CmdKayitOl.Image = ((System.Drawing.Image)(resources.GetObject("CmdKayitOl.Image")));
            this.CmdKayitOl.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitOl.LargeImage")));
            this.CmdKayitOl.Name = "CmdKayitOl";
            this.CmdKayitOl.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKayitOl.SmallImage")));
            this.CmdKayitOl.Text = "Kayıt Ol";
            this.CmdKayitOl.Click += new System.EventHandler(this.CmdKayitOl_Click);
            // 
            // CmdHakkinda
            // 
            this.CmdHakkinda.Image = ((System.Drawing.Image)(resources.GetObject("CmdHakkinda.Image")));
            this.CmdHakkinda.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdHakkinda.LargeImage")));
            this.CmdHakkinda.Name = "CmdHakkinda";
            this.CmdHakkinda.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdHakkinda.SmallImage")));
            this.CmdHakkinda.Text = "Hakkında";
            this.CmdHakkinda.Click += new System.EventHandler(this.CmdHakkinda_Click);
            // 
            // CmdKullanimKlavuzu
            // 
            this.CmdKullanimKlavuzu.Image = ((System.Drawing.Image)(resources.GetObject("CmdKullanimKlavuzu.Image")));
            this.CmdKullanimKlavuzu.LargeImage = ((System.Drawing.Image)(resources.GetObject("CmdKullanimKlavuzu.LargeImage")));
            this.CmdKullanimKlavuzu.Name = "CmdKullanimKlavuzu";
            this.CmdKullanimKlavuzu.SmallImage = ((System.Drawing.Image)(resources.GetObject("CmdKullanimKlavuzu.SmallImage")));
            this.CmdKullanimKlavuzu.Text = "Kullanım Klavuzu";
            this.CmdKullanimKlavuzu.Click += new System.EventHandler(this.CmdKullanimKlavuzu_Click);
            // 
            // ribbonDescriptionMenuItem1
            // 
            this.ribbonDescriptionMenuItem1.DescriptionBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ribbonDescriptionMenuItem1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonDescriptionMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.Image")));
            this.ribbonDescriptionMenuItem1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.LargeImage")));
            this.ribbonDescriptionMenuItem1.Name = "ribbonDescriptionMenuItem1";
            this.ribbonDescriptionMenuItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.SmallImage")));
            this.ribbonDescriptionMenuItem1.Text = "ribbonDescriptionMenuItem1";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
            this.ribbonButton3.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.LargeImage")));
            this.ribbonButton3.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.SmallImage")));
            this.ribbonButton3.Text = "Ekle";
            this.ribbonButton3.ToolTip = "Optik Form Ekle";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 333);
            this.Controls.Add(this.lstIstatistikSorular);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.stbSoru);
            this.Controls.Add(this.RbnMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmMain";
            this.Text = "QuariDor - Anket Okuma Sistemi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.stbSoru.ResumeLayout(false);
            this.stbSoru.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnket)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
