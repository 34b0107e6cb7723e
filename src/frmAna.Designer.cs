namespace SGKMustahsil
{
    partial class frmAna
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabFormControl1 = new DevExpress.XtraBars.TabFormControl();
            this.tabFormPageSGKPortali = new DevExpress.XtraBars.TabFormPage();
            this.tabFormContentContainer1 = new DevExpress.XtraBars.TabFormContentContainer();
            this.tabFormPageSorgulama = new DevExpress.XtraBars.TabFormPage();
            this.tabFormContentContainer2 = new DevExpress.XtraBars.TabFormContentContainer();
            this.tabFormPageRaporlar = new DevExpress.XtraBars.TabFormPage();
            this.tabFormContentContainer3 = new DevExpress.XtraBars.TabFormContentContainer();
            this.tabFormPageAyarlar = new DevExpress.XtraBars.TabFormPage();
            this.tabFormContentContainer4 = new DevExpress.XtraBars.TabFormContentContainer();
            this.webBrowser1 = new SGKMustahsil.WebBrowser();
            this.lblBrowserYapilanIslem = new System.Windows.Forms.Label();
            this.grpIslemTipi = new System.Windows.Forms.GroupBox();
            this.radioBorc = new System.Windows.Forms.RadioButton();
            this.radioKesinti = new System.Windows.Forms.RadioButton();
            this.grpKaynak = new System.Windows.Forms.GroupBox();
            this.radioDosyadanSorgulama = new System.Windows.Forms.RadioButton();
            this.radioERPdenSorgulama = new System.Windows.Forms.RadioButton();
            this.lblUrunAlimTarihi = new System.Windows.Forms.Label();
            this.dtpUrunAlimTarihi = new System.Windows.Forms.DateTimePicker();
            this.btnKalanKontor = new System.Windows.Forms.Button();
            this.lblDosyaYolu = new System.Windows.Forms.Label();
            this.txtDosyaYolu = new System.Windows.Forms.TextBox();
            this.btnDosyaSec = new System.Windows.Forms.Button();
            this.btnSistemeYukle = new System.Windows.Forms.Button();
            this.btnSorgulamayaBasla = new System.Windows.Forms.Button();
            this.lblYarimKalanIsler = new System.Windows.Forms.Label();
            this.cmbYarimKalanIsler = new System.Windows.Forms.ComboBox();
            this.btnYarimKalanlariListele = new System.Windows.Forms.Button();
            this.btnTekrarYarimlariSorgula = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgresbarYuzdesi = new System.Windows.Forms.Label();
            this.lblMesaj = new System.Windows.Forms.Label();
            this.lvListeBorcSorgu = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lvListeKesinti = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.lblAlimBedeliToplami = new System.Windows.Forms.Label();
            this.lblKesintiToplami = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnCSV = new System.Windows.Forms.Button();
            this.btnTxt = new System.Windows.Forms.Button();
            this.lblBaslangicTarihi = new System.Windows.Forms.Label();
            this.dtpBaslangicTarihi = new System.Windows.Forms.DateTimePicker();
            this.radioRaporBorcSorgulama = new System.Windows.Forms.RadioButton();
            this.radioRaporKesinti = new System.Windows.Forms.RadioButton();
            this.btnRaporla = new System.Windows.Forms.Button();
            this.btnKalanKontorRapor = new System.Windows.Forms.Button();
            this.cmbDosyaNumaralari = new System.Windows.Forms.ComboBox();
            this.btnRaporGoster = new System.Windows.Forms.Button();
            this.chkSadeceBorcuOlaniRaporla = new System.Windows.Forms.CheckBox();
            this.btnRaporYuklenenKontorSayisi = new System.Windows.Forms.Button();
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore = new System.Windows.Forms.Button();
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih = new System.Windows.Forms.Button();
            this.btnRaporHarcananKontorSayisi = new System.Windows.Forms.Button();
            this.btnRaporHarcananKontorSayisiAylik = new System.Windows.Forms.Button();
            this.btnRaporHarcananKontorSayisiYillik = new System.Windows.Forms.Button();
            this.btnRaporBorcSorguHarcananKontorAylik = new System.Windows.Forms.Button();
            this.btnRaporBorcSorguHarcananKontorYillik = new System.Windows.Forms.Button();
            this.btnRaporKesintiSorgulamaHarcananKontorAylik = new System.Windows.Forms.Button();
            this.btnRaporKesintiSorgulamaHarcananKontorYillik = new System.Windows.Forms.Button();
            this.lvListeRaporBorc = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.lvListeRaporKesinti = new System.Windows.Forms.ListView();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.lblRaporAlimToplami = new System.Windows.Forms.Label();
            this.lblRaporKesintiToplami = new System.Windows.Forms.Label();
            this.btnRaporExcel = new System.Windows.Forms.Button();
            this.btnRaporCSV = new System.Windows.Forms.Button();
            this.btnRaporTXT = new System.Windows.Forms.Button();
            this.lblEskiSifre = new System.Windows.Forms.Label();
            this.txtEskiSifre = new System.Windows.Forms.TextBox();
            this.lblYeniSifre = new System.Windows.Forms.Label();
            this.txtYeniSifre = new System.Windows.Forms.TextBox();
            this.lblYeniSifreTekrar = new System.Windows.Forms.Label();
            this.txtYeniSifreTekrar2 = new System.Windows.Forms.TextBox();
            this.btnSifreDegistir = new System.Windows.Forms.Button();
            this.panelAdmin = new System.Windows.Forms.Panel();
            this.lvMusteriler = new System.Windows.Forms.ListView();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialogBorcSorgulama = new System.Windows.Forms.OpenFileDialog();
            this.tabFormContentContainer1.SuspendLayout();
            this.tabFormContentContainer2.SuspendLayout();
            this.tabFormContentContainer3.SuspendLayout();
            this.tabFormContentContainer4.SuspendLayout();
            this.grpIslemTipi.SuspendLayout();
            this.grpKaynak.SuspendLayout();
            this.panelAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFormControl1
            // 
            this.tabFormControl1.Pages.Add(this.tabFormPageSGKPortali);
            this.tabFormControl1.Pages.Add(this.tabFormPageSorgulama);
            this.tabFormControl1.Pages.Add(this.tabFormPageRaporlar);
            this.tabFormControl1.Pages.Add(this.tabFormPageAyarlar);
            this.tabFormControl1.Name = "tabFormControl1";
            this.tabFormControl1.SelectedPage = this.tabFormPageSGKPortali;
            this.tabFormControl1.TabIndex = 0;
            this.tabFormControl1.Click += new System.EventHandler(this.tabFormControl1_Click);
            this.tabFormControl1.OuterFormCreating += new DevExpress.XtraBars.OuterFormCreatingEventHandler(this.OnOuterFormCreating);
            // 
            // tabFormPageSGKPortali
            // 
            this.tabFormPageSGKPortali.ContentContainer = this.tabFormContentContainer1;
            this.tabFormPageSGKPortali.Name = "tabFormPageSGKPortali";
            this.tabFormPageSGKPortali.Text = "SGK Portalı";
            // 
            // tabFormPageSorgulama
            // 
            this.tabFormPageSorgulama.ContentContainer = this.tabFormContentContainer2;
            this.tabFormPageSorgulama.Name = "tabFormPageSorgulama";
            this.tabFormPageSorgulama.Text = "Sorgulama";
            // 
            // tabFormPageRaporlar
            // 
            this.tabFormPageRaporlar.ContentContainer = this.tabFormContentContainer3;
            this.tabFormPageRaporlar.Name = "tabFormPageRaporlar";
            this.tabFormPageRaporlar.Text = "Raporlar";
            // 
            // tabFormPageAyarlar
            // 
            this.tabFormPageAyarlar.ContentContainer = this.tabFormContentContainer4;
            this.tabFormPageAyarlar.Name = "tabFormPageAyarlar";
            this.tabFormPageAyarlar.Text = "Ayarlar";
            // 
            // tabFormContentContainer1
            // 
            this.tabFormContentContainer1.Controls.Add(this.webBrowser1);
            this.tabFormContentContainer1.Controls.Add(this.lblBrowserYapilanIslem);
            this.tabFormContentContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFormContentContainer1.Name = "tabFormContentContainer1";
            // 
            // tabFormContentContainer2
            // 
            this.tabFormContentContainer2.Controls.Add(this.grpIslemTipi);
            this.tabFormContentContainer2.Controls.Add(this.grpKaynak);
            this.tabFormContentContainer2.Controls.Add(this.lblUrunAlimTarihi);
            this.tabFormContentContainer2.Controls.Add(this.dtpUrunAlimTarihi);
            this.tabFormContentContainer2.Controls.Add(this.btnKalanKontor);
            this.tabFormContentContainer2.Controls.Add(this.lblDosyaYolu);
            this.tabFormContentContainer2.Controls.Add(this.txtDosyaYolu);
            this.tabFormContentContainer2.Controls.Add(this.btnDosyaSec);
            this.tabFormContentContainer2.Controls.Add(this.btnSistemeYukle);
            this.tabFormContentContainer2.Controls.Add(this.btnSorgulamayaBasla);
            this.tabFormContentContainer2.Controls.Add(this.lblYarimKalanIsler);
            this.tabFormContentContainer2.Controls.Add(this.cmbYarimKalanIsler);
            this.tabFormContentContainer2.Controls.Add(this.btnYarimKalanlariListele);
            this.tabFormContentContainer2.Controls.Add(this.btnTekrarYarimlariSorgula);
            this.tabFormContentContainer2.Controls.Add(this.progressBar1);
            this.tabFormContentContainer2.Controls.Add(this.lblProgresbarYuzdesi);
            this.tabFormContentContainer2.Controls.Add(this.lblMesaj);
            this.tabFormContentContainer2.Controls.Add(this.lvListeBorcSorgu);
            this.tabFormContentContainer2.Controls.Add(this.lvListeKesinti);
            this.tabFormContentContainer2.Controls.Add(this.lblAlimBedeliToplami);
            this.tabFormContentContainer2.Controls.Add(this.lblKesintiToplami);
            this.tabFormContentContainer2.Controls.Add(this.btnExcel);
            this.tabFormContentContainer2.Controls.Add(this.btnCSV);
            this.tabFormContentContainer2.Controls.Add(this.btnTxt);
            this.tabFormContentContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFormContentContainer2.Name = "tabFormContentContainer2";
            // 
            // tabFormContentContainer3
            // 
            this.tabFormContentContainer3.Controls.Add(this.lblBaslangicTarihi);
            this.tabFormContentContainer3.Controls.Add(this.dtpBaslangicTarihi);
            this.tabFormContentContainer3.Controls.Add(this.radioRaporBorcSorgulama);
            this.tabFormContentContainer3.Controls.Add(this.radioRaporKesinti);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporla);
            this.tabFormContentContainer3.Controls.Add(this.btnKalanKontorRapor);
            this.tabFormContentContainer3.Controls.Add(this.cmbDosyaNumaralari);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporGoster);
            this.tabFormContentContainer3.Controls.Add(this.chkSadeceBorcuOlaniRaporla);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporYuklenenKontorSayisi);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporYuklenenKontorSayisYillikSeciliTarih);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporHarcananKontorSayisi);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporHarcananKontorSayisiAylik);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporHarcananKontorSayisiYillik);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporBorcSorguHarcananKontorAylik);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporBorcSorguHarcananKontorYillik);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporKesintiSorgulamaHarcananKontorAylik);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporKesintiSorgulamaHarcananKontorYillik);
            this.tabFormContentContainer3.Controls.Add(this.lvListeRaporBorc);
            this.tabFormContentContainer3.Controls.Add(this.lvListeRaporKesinti);
            this.tabFormContentContainer3.Controls.Add(this.lblRaporAlimToplami);
            this.tabFormContentContainer3.Controls.Add(this.lblRaporKesintiToplami);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporExcel);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporCSV);
            this.tabFormContentContainer3.Controls.Add(this.btnRaporTXT);
            this.tabFormContentContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFormContentContainer3.Name = "tabFormContentContainer3";
            // 
            // tabFormContentContainer4
            // 
            this.tabFormContentContainer4.Controls.Add(this.lblEskiSifre);
            this.tabFormContentContainer4.Controls.Add(this.txtEskiSifre);
            this.tabFormContentContainer4.Controls.Add(this.lblYeniSifre);
            this.tabFormContentContainer4.Controls.Add(this.txtYeniSifre);
            this.tabFormContentContainer4.Controls.Add(this.lblYeniSifreTekrar);
            this.tabFormContentContainer4.Controls.Add(this.txtYeniSifreTekrar2);
            this.tabFormContentContainer4.Controls.Add(this.btnSifreDegistir);
            this.tabFormContentContainer4.Controls.Add(this.panelAdmin);
            this.tabFormContentContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFormContentContainer4.Name = "tabFormContentContainer4";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // lblBrowserYapilanIslem
            // 
            this.lblBrowserYapilanIslem.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBrowserYapilanIslem.Name = "lblBrowserYapilanIslem";
            this.lblBrowserYapilanIslem.Size = new System.Drawing.Size(1100, 24);
            this.lblBrowserYapilanIslem.TabIndex = 1;
            this.lblBrowserYapilanIslem.Text = "";
            // 
            // grpIslemTipi
            // 
            this.grpIslemTipi.Controls.Add(this.radioBorc);
            this.grpIslemTipi.Controls.Add(this.radioKesinti);
            this.grpIslemTipi.Location = new System.Drawing.Point(10, 5);
            this.grpIslemTipi.Name = "grpIslemTipi";
            this.grpIslemTipi.Size = new System.Drawing.Size(250, 45);
            this.grpIslemTipi.TabIndex = 0;
            this.grpIslemTipi.Text = "İşlem";
            // 
            // radioBorc
            // 
            this.radioBorc.AutoSize = true;
            this.radioBorc.Checked = true;
            this.radioBorc.Location = new System.Drawing.Point(10, 18);
            this.radioBorc.Name = "radioBorc";
            this.radioBorc.TabIndex = 0;
            this.radioBorc.Text = "Borç Sorgulama";
            this.radioBorc.CheckedChanged += new System.EventHandler(this.radioBorc_CheckedChanged);
            // 
            // radioKesinti
            // 
            this.radioKesinti.AutoSize = true;
            this.radioKesinti.Location = new System.Drawing.Point(140, 18);
            this.radioKesinti.Name = "radioKesinti";
            this.radioKesinti.TabIndex = 1;
            this.radioKesinti.Text = "Kesinti";
            this.radioKesinti.CheckedChanged += new System.EventHandler(this.radioKesinti_CheckedChanged);
            // 
            // grpKaynak
            // 
            this.grpKaynak.Controls.Add(this.radioDosyadanSorgulama);
            this.grpKaynak.Controls.Add(this.radioERPdenSorgulama);
            this.grpKaynak.Location = new System.Drawing.Point(270, 5);
            this.grpKaynak.Name = "grpKaynak";
            this.grpKaynak.Size = new System.Drawing.Size(280, 45);
            this.grpKaynak.TabIndex = 1;
            this.grpKaynak.Text = "Kaynak";
            // 
            // radioDosyadanSorgulama
            // 
            this.radioDosyadanSorgulama.AutoSize = true;
            this.radioDosyadanSorgulama.Checked = true;
            this.radioDosyadanSorgulama.Location = new System.Drawing.Point(10, 18);
            this.radioDosyadanSorgulama.Name = "radioDosyadanSorgulama";
            this.radioDosyadanSorgulama.TabIndex = 0;
            this.radioDosyadanSorgulama.Text = "Dosyadan";
            // 
            // radioERPdenSorgulama
            // 
            this.radioERPdenSorgulama.AutoSize = true;
            this.radioERPdenSorgulama.Location = new System.Drawing.Point(140, 18);
            this.radioERPdenSorgulama.Name = "radioERPdenSorgulama";
            this.radioERPdenSorgulama.TabIndex = 1;
            this.radioERPdenSorgulama.Text = "ERP'den";
            // 
            // lblUrunAlimTarihi
            // 
            this.lblUrunAlimTarihi.AutoSize = true;
            this.lblUrunAlimTarihi.Location = new System.Drawing.Point(565, 22);
            this.lblUrunAlimTarihi.Name = "lblUrunAlimTarihi";
            this.lblUrunAlimTarihi.TabIndex = 2;
            this.lblUrunAlimTarihi.Text = "Ürün Alım Tarihi";
            // 
            // dtpUrunAlimTarihi
            // 
            this.dtpUrunAlimTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUrunAlimTarihi.Location = new System.Drawing.Point(670, 18);
            this.dtpUrunAlimTarihi.Name = "dtpUrunAlimTarihi";
            this.dtpUrunAlimTarihi.Size = new System.Drawing.Size(120, 20);
            this.dtpUrunAlimTarihi.TabIndex = 3;
            this.dtpUrunAlimTarihi.ValueChanged += new System.EventHandler(this.dtpUrunAlimTarihi_ValueChanged);
            // 
            // btnKalanKontor
            // 
            this.btnKalanKontor.Location = new System.Drawing.Point(820, 14);
            this.btnKalanKontor.Name = "btnKalanKontor";
            this.btnKalanKontor.Size = new System.Drawing.Size(160, 28);
            this.btnKalanKontor.TabIndex = 4;
            this.btnKalanKontor.Text = "Kalan :";
            this.btnKalanKontor.MouseHover += new System.EventHandler(this.btnKalanKontor_MouseHover);
            // 
            // lblDosyaYolu
            // 
            this.lblDosyaYolu.AutoSize = true;
            this.lblDosyaYolu.Location = new System.Drawing.Point(10, 65);
            this.lblDosyaYolu.Name = "lblDosyaYolu";
            this.lblDosyaYolu.TabIndex = 5;
            this.lblDosyaYolu.Text = "Dosya";
            // 
            // txtDosyaYolu
            // 
            this.txtDosyaYolu.Location = new System.Drawing.Point(60, 62);
            this.txtDosyaYolu.Name = "txtDosyaYolu";
            this.txtDosyaYolu.Size = new System.Drawing.Size(400, 20);
            this.txtDosyaYolu.TabIndex = 6;
            // 
            // btnDosyaSec
            // 
            this.btnDosyaSec.Location = new System.Drawing.Point(470, 59);
            this.btnDosyaSec.Name = "btnDosyaSec";
            this.btnDosyaSec.Size = new System.Drawing.Size(90, 26);
            this.btnDosyaSec.TabIndex = 7;
            this.btnDosyaSec.Text = "Dosya Seç";
            this.btnDosyaSec.Click += new System.EventHandler(this.btnDosyaSec_Click);
            // 
            // btnSistemeYukle
            // 
            this.btnSistemeYukle.Location = new System.Drawing.Point(570, 59);
            this.btnSistemeYukle.Name = "btnSistemeYukle";
            this.btnSistemeYukle.Size = new System.Drawing.Size(120, 26);
            this.btnSistemeYukle.TabIndex = 8;
            this.btnSistemeYukle.Text = "Sisteme Yükle";
            this.btnSistemeYukle.Click += new System.EventHandler(this.btnSistemeYukle_Click);
            // 
            // btnSorgulamayaBasla
            // 
            this.btnSorgulamayaBasla.Location = new System.Drawing.Point(700, 59);
            this.btnSorgulamayaBasla.Name = "btnSorgulamayaBasla";
            this.btnSorgulamayaBasla.Size = new System.Drawing.Size(150, 26);
            this.btnSorgulamayaBasla.TabIndex = 9;
            this.btnSorgulamayaBasla.Text = "Sorgulamaya Başla";
            this.btnSorgulamayaBasla.Click += new System.EventHandler(this.btnSorgulamayaBasla_Click);
            // 
            // lblYarimKalanIsler
            // 
            this.lblYarimKalanIsler.AutoSize = true;
            this.lblYarimKalanIsler.Location = new System.Drawing.Point(10, 99);
            this.lblYarimKalanIsler.Name = "lblYarimKalanIsler";
            this.lblYarimKalanIsler.TabIndex = 10;
            this.lblYarimKalanIsler.Text = "Yarım Kalanlar";
            // 
            // cmbYarimKalanIsler
            // 
            this.cmbYarimKalanIsler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYarimKalanIsler.Location = new System.Drawing.Point(110, 95);
            this.cmbYarimKalanIsler.Name = "cmbYarimKalanIsler";
            this.cmbYarimKalanIsler.Size = new System.Drawing.Size(450, 21);
            this.cmbYarimKalanIsler.TabIndex = 11;
            // 
            // btnYarimKalanlariListele
            // 
            this.btnYarimKalanlariListele.Location = new System.Drawing.Point(570, 93);
            this.btnYarimKalanlariListele.Name = "btnYarimKalanlariListele";
            this.btnYarimKalanlariListele.Size = new System.Drawing.Size(120, 26);
            this.btnYarimKalanlariListele.TabIndex = 12;
            this.btnYarimKalanlariListele.Text = "Listele";
            this.btnYarimKalanlariListele.Click += new System.EventHandler(this.btnYarimKalanlariListele_Click);
            // 
            // btnTekrarYarimlariSorgula
            // 
            this.btnTekrarYarimlariSorgula.Location = new System.Drawing.Point(700, 93);
            this.btnTekrarYarimlariSorgula.Name = "btnTekrarYarimlariSorgula";
            this.btnTekrarYarimlariSorgula.Size = new System.Drawing.Size(150, 26);
            this.btnTekrarYarimlariSorgula.TabIndex = 13;
            this.btnTekrarYarimlariSorgula.Text = "Yarım Kalanları Yenile";
            this.btnTekrarYarimlariSorgula.Click += new System.EventHandler(this.btnTekrarYarimlariSorgula_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 130);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(550, 20);
            this.progressBar1.TabIndex = 14;
            // 
            // lblProgresbarYuzdesi
            // 
            this.lblProgresbarYuzdesi.AutoSize = true;
            this.lblProgresbarYuzdesi.Location = new System.Drawing.Point(570, 133);
            this.lblProgresbarYuzdesi.Name = "lblProgresbarYuzdesi";
            this.lblProgresbarYuzdesi.TabIndex = 15;
            this.lblProgresbarYuzdesi.Text = "";
            // 
            // lblMesaj
            // 
            this.lblMesaj.AutoSize = true;
            this.lblMesaj.Location = new System.Drawing.Point(700, 133);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.TabIndex = 16;
            this.lblMesaj.Text = "";
            // 
            // lvListeBorcSorgu
            // 
            this.lvListeBorcSorgu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvListeBorcSorgu.FullRowSelect = true;
            this.lvListeBorcSorgu.Location = new System.Drawing.Point(10, 160);
            this.lvListeBorcSorgu.Name = "lvListeBorcSorgu";
            this.lvListeBorcSorgu.Size = new System.Drawing.Size(1060, 420);
            this.lvListeBorcSorgu.TabIndex = 17;
            this.lvListeBorcSorgu.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TC Kimlik No";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Borç";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tarih";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Ad Soyad";
            this.columnHeader5.Width = 200;
            // 
            // lvListeKesinti
            // 
            this.lvListeKesinti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvListeKesinti.FullRowSelect = true;
            this.lvListeKesinti.Location = new System.Drawing.Point(10, 160);
            this.lvListeKesinti.Name = "lvListeKesinti";
            this.lvListeKesinti.Size = new System.Drawing.Size(1060, 420);
            this.lvListeKesinti.TabIndex = 18;
            this.lvListeKesinti.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ID";
            this.columnHeader6.Width = 50;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "TC Kimlik No";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Borç";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Tarih";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Ad Soyad";
            this.columnHeader10.Width = 200;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Alım Bedeli";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Kesinti Bedeli";
            this.columnHeader12.Width = 100;
            // 
            // lblAlimBedeliToplami
            // 
            this.lblAlimBedeliToplami.AutoSize = true;
            this.lblAlimBedeliToplami.Location = new System.Drawing.Point(10, 595);
            this.lblAlimBedeliToplami.Name = "lblAlimBedeliToplami";
            this.lblAlimBedeliToplami.TabIndex = 19;
            this.lblAlimBedeliToplami.Text = "Alım Toplamı:";
            this.lblAlimBedeliToplami.Visible = false;
            // 
            // lblKesintiToplami
            // 
            this.lblKesintiToplami.AutoSize = true;
            this.lblKesintiToplami.Location = new System.Drawing.Point(250, 595);
            this.lblKesintiToplami.Name = "lblKesintiToplami";
            this.lblKesintiToplami.TabIndex = 20;
            this.lblKesintiToplami.Text = "Kesinti Toplamı:";
            this.lblKesintiToplami.Visible = false;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(770, 590);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(95, 26);
            this.btnExcel.TabIndex = 21;
            this.btnExcel.Text = "Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnCSV
            // 
            this.btnCSV.Location = new System.Drawing.Point(872, 590);
            this.btnCSV.Name = "btnCSV";
            this.btnCSV.Size = new System.Drawing.Size(95, 26);
            this.btnCSV.TabIndex = 22;
            this.btnCSV.Text = "CSV";
            this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
            // 
            // btnTxt
            // 
            this.btnTxt.Location = new System.Drawing.Point(975, 590);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(95, 26);
            this.btnTxt.TabIndex = 23;
            this.btnTxt.Text = "TXT";
            this.btnTxt.Click += new System.EventHandler(this.btnTxt_Click);
            // 
            // lblBaslangicTarihi
            // 
            this.lblBaslangicTarihi.AutoSize = true;
            this.lblBaslangicTarihi.Location = new System.Drawing.Point(10, 14);
            this.lblBaslangicTarihi.Name = "lblBaslangicTarihi";
            this.lblBaslangicTarihi.TabIndex = 0;
            this.lblBaslangicTarihi.Text = "Başlangıç Tarihi";
            // 
            // dtpBaslangicTarihi
            // 
            this.dtpBaslangicTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBaslangicTarihi.Location = new System.Drawing.Point(110, 10);
            this.dtpBaslangicTarihi.Name = "dtpBaslangicTarihi";
            this.dtpBaslangicTarihi.Size = new System.Drawing.Size(120, 20);
            this.dtpBaslangicTarihi.TabIndex = 1;
            this.dtpBaslangicTarihi.ValueChanged += new System.EventHandler(this.dtpBaslangicTarihi_ValueChanged);
            // 
            // radioRaporBorcSorgulama
            // 
            this.radioRaporBorcSorgulama.AutoSize = true;
            this.radioRaporBorcSorgulama.Checked = true;
            this.radioRaporBorcSorgulama.Location = new System.Drawing.Point(250, 12);
            this.radioRaporBorcSorgulama.Name = "radioRaporBorcSorgulama";
            this.radioRaporBorcSorgulama.TabIndex = 2;
            this.radioRaporBorcSorgulama.Text = "Borç Sorgulama";
            // 
            // radioRaporKesinti
            // 
            this.radioRaporKesinti.AutoSize = true;
            this.radioRaporKesinti.Location = new System.Drawing.Point(380, 12);
            this.radioRaporKesinti.Name = "radioRaporKesinti";
            this.radioRaporKesinti.TabIndex = 3;
            this.radioRaporKesinti.Text = "Kesinti";
            // 
            // btnRaporla
            // 
            this.btnRaporla.Location = new System.Drawing.Point(500, 8);
            this.btnRaporla.Name = "btnRaporla";
            this.btnRaporla.Size = new System.Drawing.Size(100, 26);
            this.btnRaporla.TabIndex = 4;
            this.btnRaporla.Text = "Raporla";
            this.btnRaporla.Click += new System.EventHandler(this.btnRaporla_Click);
            // 
            // btnKalanKontorRapor
            // 
            this.btnKalanKontorRapor.Location = new System.Drawing.Point(820, 8);
            this.btnKalanKontorRapor.Name = "btnKalanKontorRapor";
            this.btnKalanKontorRapor.Size = new System.Drawing.Size(160, 28);
            this.btnKalanKontorRapor.TabIndex = 5;
            this.btnKalanKontorRapor.Text = "Kalan :";
            this.btnKalanKontorRapor.MouseHover += new System.EventHandler(this.btnKalanKontor_MouseHover);
            // 
            // cmbDosyaNumaralari
            // 
            this.cmbDosyaNumaralari.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDosyaNumaralari.Location = new System.Drawing.Point(10, 45);
            this.cmbDosyaNumaralari.Name = "cmbDosyaNumaralari";
            this.cmbDosyaNumaralari.Size = new System.Drawing.Size(480, 21);
            this.cmbDosyaNumaralari.TabIndex = 6;
            // 
            // btnRaporGoster
            // 
            this.btnRaporGoster.Enabled = false;
            this.btnRaporGoster.Location = new System.Drawing.Point(500, 42);
            this.btnRaporGoster.Name = "btnRaporGoster";
            this.btnRaporGoster.Size = new System.Drawing.Size(100, 26);
            this.btnRaporGoster.TabIndex = 7;
            this.btnRaporGoster.Text = "Göster";
            this.btnRaporGoster.Click += new System.EventHandler(this.btnRaporGoster_Click);
            // 
            // chkSadeceBorcuOlaniRaporla
            // 
            this.chkSadeceBorcuOlaniRaporla.AutoSize = true;
            this.chkSadeceBorcuOlaniRaporla.Location = new System.Drawing.Point(620, 46);
            this.chkSadeceBorcuOlaniRaporla.Name = "chkSadeceBorcuOlaniRaporla";
            this.chkSadeceBorcuOlaniRaporla.TabIndex = 8;
            this.chkSadeceBorcuOlaniRaporla.Text = "Sadece Borcu Olanlar";
            // 
            // btnRaporYuklenenKontorSayisi
            // 
            this.btnRaporYuklenenKontorSayisi.Location = new System.Drawing.Point(10, 78);
            this.btnRaporYuklenenKontorSayisi.Name = "btnRaporYuklenenKontorSayisi";
            this.btnRaporYuklenenKontorSayisi.Size = new System.Drawing.Size(345, 26);
            this.btnRaporYuklenenKontorSayisi.TabIndex = 9;
            this.btnRaporYuklenenKontorSayisi.Text = "";
            // 
            // btnRaporYuklenenKontorSayisiAylikSeciliTariheGore
            // 
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.Location = new System.Drawing.Point(365, 78);
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.Name = "btnRaporYuklenenKontorSayisiAylikSeciliTariheGore";
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.Size = new System.Drawing.Size(345, 26);
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.TabIndex = 10;
            this.btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.Text = "";
            // 
            // btnRaporYuklenenKontorSayisYillikSeciliTarih
            // 
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih.Location = new System.Drawing.Point(720, 78);
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih.Name = "btnRaporYuklenenKontorSayisYillikSeciliTarih";
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih.Size = new System.Drawing.Size(345, 26);
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih.TabIndex = 11;
            this.btnRaporYuklenenKontorSayisYillikSeciliTarih.Text = "";
            // 
            // btnRaporHarcananKontorSayisi
            // 
            this.btnRaporHarcananKontorSayisi.Location = new System.Drawing.Point(10, 108);
            this.btnRaporHarcananKontorSayisi.Name = "btnRaporHarcananKontorSayisi";
            this.btnRaporHarcananKontorSayisi.Size = new System.Drawing.Size(345, 26);
            this.btnRaporHarcananKontorSayisi.TabIndex = 12;
            this.btnRaporHarcananKontorSayisi.Text = "";
            // 
            // btnRaporHarcananKontorSayisiAylik
            // 
            this.btnRaporHarcananKontorSayisiAylik.Location = new System.Drawing.Point(365, 108);
            this.btnRaporHarcananKontorSayisiAylik.Name = "btnRaporHarcananKontorSayisiAylik";
            this.btnRaporHarcananKontorSayisiAylik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporHarcananKontorSayisiAylik.TabIndex = 13;
            this.btnRaporHarcananKontorSayisiAylik.Text = "";
            // 
            // btnRaporHarcananKontorSayisiYillik
            // 
            this.btnRaporHarcananKontorSayisiYillik.Location = new System.Drawing.Point(720, 108);
            this.btnRaporHarcananKontorSayisiYillik.Name = "btnRaporHarcananKontorSayisiYillik";
            this.btnRaporHarcananKontorSayisiYillik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporHarcananKontorSayisiYillik.TabIndex = 14;
            this.btnRaporHarcananKontorSayisiYillik.Text = "";
            // 
            // btnRaporBorcSorguHarcananKontorAylik
            // 
            this.btnRaporBorcSorguHarcananKontorAylik.Location = new System.Drawing.Point(10, 138);
            this.btnRaporBorcSorguHarcananKontorAylik.Name = "btnRaporBorcSorguHarcananKontorAylik";
            this.btnRaporBorcSorguHarcananKontorAylik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporBorcSorguHarcananKontorAylik.TabIndex = 15;
            this.btnRaporBorcSorguHarcananKontorAylik.Text = "";
            // 
            // btnRaporBorcSorguHarcananKontorYillik
            // 
            this.btnRaporBorcSorguHarcananKontorYillik.Location = new System.Drawing.Point(365, 138);
            this.btnRaporBorcSorguHarcananKontorYillik.Name = "btnRaporBorcSorguHarcananKontorYillik";
            this.btnRaporBorcSorguHarcananKontorYillik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporBorcSorguHarcananKontorYillik.TabIndex = 16;
            this.btnRaporBorcSorguHarcananKontorYillik.Text = "";
            // 
            // btnRaporKesintiSorgulamaHarcananKontorAylik
            // 
            this.btnRaporKesintiSorgulamaHarcananKontorAylik.Location = new System.Drawing.Point(720, 138);
            this.btnRaporKesintiSorgulamaHarcananKontorAylik.Name = "btnRaporKesintiSorgulamaHarcananKontorAylik";
            this.btnRaporKesintiSorgulamaHarcananKontorAylik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporKesintiSorgulamaHarcananKontorAylik.TabIndex = 17;
            this.btnRaporKesintiSorgulamaHarcananKontorAylik.Text = "";
            // 
            // btnRaporKesintiSorgulamaHarcananKontorYillik
            // 
            this.btnRaporKesintiSorgulamaHarcananKontorYillik.Location = new System.Drawing.Point(10, 168);
            this.btnRaporKesintiSorgulamaHarcananKontorYillik.Name = "btnRaporKesintiSorgulamaHarcananKontorYillik";
            this.btnRaporKesintiSorgulamaHarcananKontorYillik.Size = new System.Drawing.Size(345, 26);
            this.btnRaporKesintiSorgulamaHarcananKontorYillik.TabIndex = 18;
            this.btnRaporKesintiSorgulamaHarcananKontorYillik.Text = "";
            // 
            // lvListeRaporBorc
            // 
            this.lvListeRaporBorc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.lvListeRaporBorc.FullRowSelect = true;
            this.lvListeRaporBorc.Location = new System.Drawing.Point(10, 200);
            this.lvListeRaporBorc.Name = "lvListeRaporBorc";
            this.lvListeRaporBorc.Size = new System.Drawing.Size(1060, 380);
            this.lvListeRaporBorc.TabIndex = 19;
            this.lvListeRaporBorc.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "ID";
            this.columnHeader13.Width = 50;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "TC Kimlik No";
            this.columnHeader14.Width = 120;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Borç";
            this.columnHeader15.Width = 100;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tarih";
            this.columnHeader16.Width = 90;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Ad Soyad";
            this.columnHeader17.Width = 200;
            // 
            // lvListeRaporKesinti
            // 
            this.lvListeRaporKesinti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24});
            this.lvListeRaporKesinti.FullRowSelect = true;
            this.lvListeRaporKesinti.Location = new System.Drawing.Point(10, 200);
            this.lvListeRaporKesinti.Name = "lvListeRaporKesinti";
            this.lvListeRaporKesinti.Size = new System.Drawing.Size(1060, 380);
            this.lvListeRaporKesinti.TabIndex = 20;
            this.lvListeRaporKesinti.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "ID";
            this.columnHeader18.Width = 50;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "TC Kimlik No";
            this.columnHeader19.Width = 120;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Borç";
            this.columnHeader20.Width = 100;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Tarih";
            this.columnHeader21.Width = 90;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Ad Soyad";
            this.columnHeader22.Width = 200;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Alım Bedeli";
            this.columnHeader23.Width = 100;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Kesinti Bedeli";
            this.columnHeader24.Width = 100;
            // 
            // lblRaporAlimToplami
            // 
            this.lblRaporAlimToplami.AutoSize = true;
            this.lblRaporAlimToplami.Location = new System.Drawing.Point(10, 595);
            this.lblRaporAlimToplami.Name = "lblRaporAlimToplami";
            this.lblRaporAlimToplami.TabIndex = 21;
            this.lblRaporAlimToplami.Text = "Alım Toplamı:";
            // 
            // lblRaporKesintiToplami
            // 
            this.lblRaporKesintiToplami.AutoSize = true;
            this.lblRaporKesintiToplami.Location = new System.Drawing.Point(250, 595);
            this.lblRaporKesintiToplami.Name = "lblRaporKesintiToplami";
            this.lblRaporKesintiToplami.TabIndex = 22;
            this.lblRaporKesintiToplami.Text = "Kesinti Toplamı:";
            // 
            // btnRaporExcel
            // 
            this.btnRaporExcel.Location = new System.Drawing.Point(770, 590);
            this.btnRaporExcel.Name = "btnRaporExcel";
            this.btnRaporExcel.Size = new System.Drawing.Size(95, 26);
            this.btnRaporExcel.TabIndex = 23;
            this.btnRaporExcel.Text = "Excel";
            this.btnRaporExcel.Click += new System.EventHandler(this.btnRaporExcel_Click);
            // 
            // btnRaporCSV
            // 
            this.btnRaporCSV.Location = new System.Drawing.Point(872, 590);
            this.btnRaporCSV.Name = "btnRaporCSV";
            this.btnRaporCSV.Size = new System.Drawing.Size(95, 26);
            this.btnRaporCSV.TabIndex = 24;
            this.btnRaporCSV.Text = "CSV";
            this.btnRaporCSV.Click += new System.EventHandler(this.btnRaporCSV_Click);
            // 
            // btnRaporTXT
            // 
            this.btnRaporTXT.Location = new System.Drawing.Point(975, 590);
            this.btnRaporTXT.Name = "btnRaporTXT";
            this.btnRaporTXT.Size = new System.Drawing.Size(95, 26);
            this.btnRaporTXT.TabIndex = 25;
            this.btnRaporTXT.Text = "TXT";
            this.btnRaporTXT.Click += new System.EventHandler(this.btnRaporTXT_Click);
            // 
            // lblEskiSifre
            // 
            this.lblEskiSifre.AutoSize = true;
            this.lblEskiSifre.Location = new System.Drawing.Point(10, 15);
            this.lblEskiSifre.Name = "lblEskiSifre";
            this.lblEskiSifre.TabIndex = 0;
            this.lblEskiSifre.Text = "Eski Şifre";
            // 
            // txtEskiSifre
            // 
            this.txtEskiSifre.Location = new System.Drawing.Point(130, 12);
            this.txtEskiSifre.Name = "txtEskiSifre";
            this.txtEskiSifre.PasswordChar = '*';
            this.txtEskiSifre.Size = new System.Drawing.Size(160, 20);
            this.txtEskiSifre.TabIndex = 1;
            // 
            // lblYeniSifre
            // 
            this.lblYeniSifre.AutoSize = true;
            this.lblYeniSifre.Location = new System.Drawing.Point(10, 45);
            this.lblYeniSifre.Name = "lblYeniSifre";
            this.lblYeniSifre.TabIndex = 2;
            this.lblYeniSifre.Text = "Yeni Şifre";
            // 
            // txtYeniSifre
            // 
            this.txtYeniSifre.Location = new System.Drawing.Point(130, 42);
            this.txtYeniSifre.Name = "txtYeniSifre";
            this.txtYeniSifre.PasswordChar = '*';
            this.txtYeniSifre.Size = new System.Drawing.Size(160, 20);
            this.txtYeniSifre.TabIndex = 3;
            // 
            // lblYeniSifreTekrar
            // 
            this.lblYeniSifreTekrar.AutoSize = true;
            this.lblYeniSifreTekrar.Location = new System.Drawing.Point(10, 75);
            this.lblYeniSifreTekrar.Name = "lblYeniSifreTekrar";
            this.lblYeniSifreTekrar.TabIndex = 4;
            this.lblYeniSifreTekrar.Text = "Yeni Şifre (Tekrar)";
            // 
            // txtYeniSifreTekrar2
            // 
            this.txtYeniSifreTekrar2.Location = new System.Drawing.Point(130, 72);
            this.txtYeniSifreTekrar2.Name = "txtYeniSifreTekrar2";
            this.txtYeniSifreTekrar2.PasswordChar = '*';
            this.txtYeniSifreTekrar2.Size = new System.Drawing.Size(160, 20);
            this.txtYeniSifreTekrar2.TabIndex = 5;
            // 
            // btnSifreDegistir
            // 
            this.btnSifreDegistir.Location = new System.Drawing.Point(130, 102);
            this.btnSifreDegistir.Name = "btnSifreDegistir";
            this.btnSifreDegistir.Size = new System.Drawing.Size(160, 26);
            this.btnSifreDegistir.TabIndex = 6;
            this.btnSifreDegistir.Text = "Şifre Değiştir";
            this.btnSifreDegistir.Click += new System.EventHandler(this.btnSifreDegistir_Click);
            // 
            // panelAdmin
            // 
            this.panelAdmin.Controls.Add(this.lvMusteriler);
            this.panelAdmin.Location = new System.Drawing.Point(320, 12);
            this.panelAdmin.Name = "panelAdmin";
            this.panelAdmin.Size = new System.Drawing.Size(750, 570);
            this.panelAdmin.TabIndex = 7;
            // 
            // lvMusteriler
            // 
            this.lvMusteriler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader26});
            this.lvMusteriler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMusteriler.FullRowSelect = true;
            this.lvMusteriler.Name = "lvMusteriler";
            this.lvMusteriler.TabIndex = 0;
            this.lvMusteriler.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Müşteri ID";
            this.columnHeader25.Width = 100;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Ünvan";
            this.columnHeader26.Width = 400;
            // 
            // openFileDialogBorcSorgulama
            // 
            this.openFileDialogBorcSorgulama.Filter = "Metin Dosyası (*.txt)|*.txt|Tüm Dosyalar (*.*)|*.*";
            // 
            // frmAna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.tabFormContentContainer1);
            this.Controls.Add(this.tabFormContentContainer2);
            this.Controls.Add(this.tabFormContentContainer3);
            this.Controls.Add(this.tabFormContentContainer4);
            this.Controls.Add(this.tabFormControl1);
            this.KeyPreview = true;
            this.Name = "frmAna";
            this.TabFormControl = this.tabFormControl1;
            this.Text = "SGK Müstahsil";
            this.Load += new System.EventHandler(this.frmAna_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAna_KeyDown);
            this.tabFormContentContainer1.ResumeLayout(false);
            this.tabFormContentContainer1.PerformLayout();
            this.tabFormContentContainer2.ResumeLayout(false);
            this.tabFormContentContainer2.PerformLayout();
            this.tabFormContentContainer3.ResumeLayout(false);
            this.tabFormContentContainer3.PerformLayout();
            this.tabFormContentContainer4.ResumeLayout(false);
            this.tabFormContentContainer4.PerformLayout();
            this.grpIslemTipi.ResumeLayout(false);
            this.grpIslemTipi.PerformLayout();
            this.grpKaynak.ResumeLayout(false);
            this.grpKaynak.PerformLayout();
            this.panelAdmin.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.TabFormControl tabFormControl1;
        private DevExpress.XtraBars.TabFormPage tabFormPageSGKPortali;
        private DevExpress.XtraBars.TabFormContentContainer tabFormContentContainer1;
        private DevExpress.XtraBars.TabFormPage tabFormPageSorgulama;
        private DevExpress.XtraBars.TabFormContentContainer tabFormContentContainer2;
        private DevExpress.XtraBars.TabFormPage tabFormPageRaporlar;
        private DevExpress.XtraBars.TabFormContentContainer tabFormContentContainer3;
        private DevExpress.XtraBars.TabFormPage tabFormPageAyarlar;
        private DevExpress.XtraBars.TabFormContentContainer tabFormContentContainer4;
        private SGKMustahsil.WebBrowser webBrowser1;
        private System.Windows.Forms.Label lblBrowserYapilanIslem;
        private System.Windows.Forms.GroupBox grpIslemTipi;
        private System.Windows.Forms.RadioButton radioBorc;
        private System.Windows.Forms.RadioButton radioKesinti;
        private System.Windows.Forms.GroupBox grpKaynak;
        private System.Windows.Forms.RadioButton radioDosyadanSorgulama;
        private System.Windows.Forms.RadioButton radioERPdenSorgulama;
        private System.Windows.Forms.Label lblUrunAlimTarihi;
        private System.Windows.Forms.DateTimePicker dtpUrunAlimTarihi;
        private System.Windows.Forms.Button btnKalanKontor;
        private System.Windows.Forms.Label lblDosyaYolu;
        private System.Windows.Forms.TextBox txtDosyaYolu;
        private System.Windows.Forms.Button btnDosyaSec;
        private System.Windows.Forms.Button btnSistemeYukle;
        private System.Windows.Forms.Button btnSorgulamayaBasla;
        private System.Windows.Forms.Label lblYarimKalanIsler;
        private System.Windows.Forms.ComboBox cmbYarimKalanIsler;
        private System.Windows.Forms.Button btnYarimKalanlariListele;
        private System.Windows.Forms.Button btnTekrarYarimlariSorgula;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblProgresbarYuzdesi;
        private System.Windows.Forms.Label lblMesaj;
        private System.Windows.Forms.ListView lvListeBorcSorgu;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView lvListeKesinti;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Label lblAlimBedeliToplami;
        private System.Windows.Forms.Label lblKesintiToplami;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnCSV;
        private System.Windows.Forms.Button btnTxt;
        private System.Windows.Forms.Label lblBaslangicTarihi;
        private System.Windows.Forms.DateTimePicker dtpBaslangicTarihi;
        private System.Windows.Forms.RadioButton radioRaporBorcSorgulama;
        private System.Windows.Forms.RadioButton radioRaporKesinti;
        private System.Windows.Forms.Button btnRaporla;
        private System.Windows.Forms.Button btnKalanKontorRapor;
        private System.Windows.Forms.ComboBox cmbDosyaNumaralari;
        private System.Windows.Forms.Button btnRaporGoster;
        private System.Windows.Forms.CheckBox chkSadeceBorcuOlaniRaporla;
        private System.Windows.Forms.Button btnRaporYuklenenKontorSayisi;
        private System.Windows.Forms.Button btnRaporYuklenenKontorSayisiAylikSeciliTariheGore;
        private System.Windows.Forms.Button btnRaporYuklenenKontorSayisYillikSeciliTarih;
        private System.Windows.Forms.Button btnRaporHarcananKontorSayisi;
        private System.Windows.Forms.Button btnRaporHarcananKontorSayisiAylik;
        private System.Windows.Forms.Button btnRaporHarcananKontorSayisiYillik;
        private System.Windows.Forms.Button btnRaporBorcSorguHarcananKontorAylik;
        private System.Windows.Forms.Button btnRaporBorcSorguHarcananKontorYillik;
        private System.Windows.Forms.Button btnRaporKesintiSorgulamaHarcananKontorAylik;
        private System.Windows.Forms.Button btnRaporKesintiSorgulamaHarcananKontorYillik;
        private System.Windows.Forms.ListView lvListeRaporBorc;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ListView lvListeRaporKesinti;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.Label lblRaporAlimToplami;
        private System.Windows.Forms.Label lblRaporKesintiToplami;
        private System.Windows.Forms.Button btnRaporExcel;
        private System.Windows.Forms.Button btnRaporCSV;
        private System.Windows.Forms.Button btnRaporTXT;
        private System.Windows.Forms.Label lblEskiSifre;
        private System.Windows.Forms.TextBox txtEskiSifre;
        private System.Windows.Forms.Label lblYeniSifre;
        private System.Windows.Forms.TextBox txtYeniSifre;
        private System.Windows.Forms.Label lblYeniSifreTekrar;
        private System.Windows.Forms.TextBox txtYeniSifreTekrar2;
        private System.Windows.Forms.Button btnSifreDegistir;
        private System.Windows.Forms.Panel panelAdmin;
        private System.Windows.Forms.ListView lvMusteriler;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.OpenFileDialog openFileDialogBorcSorgulama;
    }
}
