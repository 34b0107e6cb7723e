/*
 * Drives the program end to end through its real sign-in and main window, checking each job by
 * what the user sees afterwards: list columns, button and label texts, browser page contents, ERP
 * rows and exported files. Each test starts from AnaFormAc, which resets data and signs in,
 * presses buttons with Tikla and reads private fields with Al. Message boxes and file dialogs are
 * answered by Ortam's timer while the click is still running, so the texts they showed are checked
 * afterwards through Mesajlar, in the order they appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SGKMustahsil.SGKWS;
using Xunit;
using static SGKMustahsil.Tests.Ortam;

namespace SGKMustahsil.Tests
{
    /// <summary>One test for each of the program's jobs, through frmGiris and frmAna as the program joins them.</summary>
    [Collection("Program")]
    public class IsTestleri
    {
        [Fact]
        public void Giris_bos_ve_yanlis_sifreyi_reddeder_dogrusu_ana_pencereyi_acar()
        {
            // AnaFormAc disposes every open form first, so GirisYap's lookup of the last open
            // frmAna returns null both for the empty and for the wrong password.
            Assert.Null(AnaFormAc("demo", ""));
            Assert.Null(GirisYap("demo", "yanlis"));
            Assert.Contains("Kullanıcı adı veya şifre hatalı.", Mesajlar);

            // After a correct sign-in the portal tab is selected, and its browser is on the
            // portal's welcome page with the identity number and password fields already filled
            // in.
            frmAna ana = GirisYap("demo", "123456");
            Assert.Same(Al<DevExpress.XtraBars.TabFormPage>(ana, "tabFormPageSGKPortali"), ana.TabFormControl.SelectedPage);
            WebBrowser tarayici = Al<WebBrowser>(ana, "webBrowser1");
            Assert.Equal("https://uyg.sgk.gov.tr/TAKEP/Welcome.do", tarayici.Url.ToString());
            Assert.Equal("11111111110", tarayici.Document.GetElementById("mernisNo").InnerText);
            Assert.Equal("takep123", tarayici.Document.GetElementById("password").InnerText);
            // AnaFormAc wiped all credits, so both counters read zero.
            Assert.Equal("Kalan : 0", Al<Button>(ana, "btnKalanKontor").Text);
            Assert.Equal("Yüklenen Kontor: 0", Al<Button>(ana, "btnRaporYuklenenKontorSayisi").Text);
            // Ac selects the panel's page first; on a hidden page Visible would be false for any
            // control, and the check would pass whatever the user's rights.
            Assert.False(Ac<Panel>(ana, "panelAdmin").Visible);
        }
    
        [Fact]
        public void Borc_sorgulamasi_borcu_portaldan_okur_ERPye_yazar_ve_kontor_harcar()
        {
            frmAna ana = AnaFormAc();
            // Five credits for customer 1001; two numbers are queried, so two are spent and three
            // remain.
            WebService.KontorYukle("1001", 5);
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901", "45678901234"));
            // Querying needs a portal session, so the page's sign-in element is clicked first.
            PortalaGiris(ana);
            Tikla(ana, "btnSorgulamayaBasla");

            ListView liste = Al<ListView>(ana, "lvListeBorcSorgu");
            Assert.Equal(new[] { "12345678901", "45678901234" }, Satirlar(liste, 1));
            // The portal debt file gives 1234.56 for the first number, shown here with a decimal
            // comma; the second number has no entry there and shows 0.
            Assert.Equal(new[] { "1234,56", "0" }, Satirlar(liste, 2));
            Assert.Equal(new[] { "Ahmet Yılmaz", "Mehmet Kaya" }, Satirlar(liste, 4));
            // The debt reaches the ERP customer row M001, while M003's SGKBORC stays empty;
            // ErpDegeri turns a null or DBNull result into "".
            Assert.Equal("1234.56", ErpDegeri("SELECT SGKBORC FROM CARI WHERE MUSTERIKODU = 'M001'"));
            Assert.Equal("", ErpDegeri("SELECT SGKBORC FROM CARI WHERE MUSTERIKODU = 'M003'"));
            Assert.Equal("Kalan : 3", Al<Button>(ana, "btnKalanKontor").Text);
            Assert.Equal("Sorgulama Tamamlandı.", Al<Label>(ana, "lblMesaj").Text);

            // The static update statement now names a missing table; Single demands exactly one
            // message in total, so it also shows that the first run raised no dialog.
            frmGiris.sqlCariUpdate = "UPDATE OLMAYAN SET SGKBORC = #BORC";
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901"));
            Tikla(ana, "btnSorgulamayaBasla");
            Assert.StartsWith("SQL Sorgunuzda bir hata var. Sorgu çalıştırılamadı.", Mesajlar.Single());
        }
    
        [Fact]
        public void Kesinti_yuzde_ikiyi_borcla_sinirlar_200000_ve_ustune_girmez()
        {
            frmAna ana = AnaFormAc();
            // Gives the third number a 15000 debt, so that only its 250000 amount can keep it off
            // the list.
            File.AppendAllText(Path.Combine(Klasor, "SGKBorclar.txt"), "45678901234;15000\n");
            WebService.KontorYukle("1001", 10);
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            // Worked: 2% of 1500.50 is 30.01, below the 1234.56 debt, so it stays; 2% of 100000 is
            // 2000, cut to the 500 debt; the 250000 line is at or above 200000 and is not listed;
            // 30.01 + 500 = 530.01.
            DosyadanYukle(ana, Dosya("kesinti.txt", "12345678901;1500,50", "23456789012;100000", "45678901234;250000"));
            PortalaGiris(ana);
            Tikla(ana, "btnSorgulamayaBasla");

            ListView liste = Al<ListView>(ana, "lvListeKesinti");
            Assert.Equal(new[] { "12345678901", "23456789012" }, Satirlar(liste, 1));
            Assert.Equal(new[] { "1500,5", "100000" }, Satirlar(liste, 5));
            Assert.Equal(new[] { "30,01", "500" }, Satirlar(liste, 6));
            Assert.Equal("Kesinti Toplamı:530,01", Al<Label>(ana, "lblKesintiToplami").Text);
            // The portal page's deduction table holds one header row plus the two deductions, with
            // a decimal point in the amounts.
            HtmlElementCollection portaldakiler = Al<WebBrowser>(ana, "webBrowser1").Document.GetElementById("kesintiListesi").GetElementsByTagName("tr");
            Assert.Equal(3, portaldakiler.Count);
            Assert.Equal("12345678901 1500.50 30.01", portaldakiler[1].InnerText);
            Assert.Equal("23456789012 100000.00 500", portaldakiler[2].InnerText);
            Assert.Equal("30.01", ErpDegeri("SELECT KESINTITUTARI FROM KESINTI WHERE TCKIMLIKNO = '12345678901'"));
            Assert.Equal("500", ErpDegeri("SELECT KESINTITUTARI FROM KESINTI WHERE TCKIMLIKNO = '23456789012'"));
            // Only the two listed deductions reach the ERP KESINTI table.
            Assert.Equal("2", ErpDegeri("SELECT COUNT(*) FROM KESINTI"));
            // Ten credits less the three lines of the file leaves seven.
            Assert.Equal("Kalan : 7", Al<Button>(ana, "btnKalanKontor").Text);
        }
    
        [Fact]
        public void Admin_musteri_listesini_UNVAN_sirasiyla_gorur()
        {
            // Signs in as ADMIN with the default password.
            frmAna ana = AnaFormAc("ADMIN");
            Assert.True(Ac<Panel>(ana, "panelAdmin").Visible);
            ListView musteriler = Al<ListView>(ana, "lvMusteriler");
            // Sorted by title, customer 1002 comes before 1001.
            Assert.Equal(new[] { "1002", "1001" }, Satirlar(musteriler, 0));
            Assert.Equal(new[] { "Bereket Hububat A.Ş.", "Yılmaz Tarım Ürünleri Ltd. Şti." }, Satirlar(musteriler, 1));
        }

        [Fact]
        public void Dosya_secimi_kontorden_fazla_satiri_bildirir()
        {
            frmAna ana = AnaFormAc();
            // DosyaAdi is the path the timer types into the open dialog that btnDosyaSec shows.
            DosyaAdi = Dosya("iki.txt", "12345678901", "23456789012");
            Tikla(ana, "btnDosyaSec");
            Assert.Equal(DosyaAdi, Al<TextBox>(ana, "txtDosyaYolu").Text);
            // With no credits the program refuses, then reports 0 credits, 2 lines and 0 numbers
            // that can be queried.
            Assert.Equal(new[] { "Yeterli Kontürünüz bulunmamaktadır.", "Kalan Kontor :0\nDosyanızdaki Satır Sayısı :2\nSorgulayabileceğiniz Kişi Sayısı:0\n" }, Mesajlar);
        }

        [Fact]
        public void Dosyadan_yukleme_kontor_yokken_durur_varken_kontor_kadar_TC_kaydeder()
        {
            frmAna ana = AnaFormAc();
            string dosya = Dosya("borc.txt", "12345678901", "23456789012");
            // Without credits, loading stops with a message and the list stays empty.
            DosyadanYukle(ana, dosya);
            Assert.Equal(new[] { "Sorgulama yapmak için yeterli bakiyeniz bulunmamaktadır." }, Mesajlar);
            Assert.Empty(Al<ListView>(ana, "lvListeBorcSorgu").Items);

            // With one credit only the first of the two numbers is taken, and the service keeps
            // one unfinished query keyed by the window's title.
            WebService.KontorYukle("1001", 1);
            DosyadanYukle(ana, dosya);
            Assert.Equal(new[] { "12345678901" }, Satirlar(Al<ListView>(ana, "lvListeBorcSorgu"), 1));
            Assert.Equal(1, new WebService().YarimKalanSorgulamaListesi("", "1001", ana.Text, "Borc").Tables[0].Rows.Count);

            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            // A dot is accepted as the decimal mark; the list shows 1500,5 with a comma and no
            // trailing zero.
            DosyadanYukle(ana, Dosya("kesinti.txt", "12345678901;1500.50"));
            Assert.Equal(new[] { "1500,5" }, Satirlar(Al<ListView>(ana, "lvListeKesinti"), 5));
            // A non-numeric amount lets FormatException escape PerformClick to the test, yet the
            // load button is enabled afterwards.
            Assert.Throws<FormatException>(() => DosyadanYukle(ana, Dosya("kesinti.txt", "12345678901;tutar")));
            Assert.True(Al<Button>(ana, "btnSistemeYukle").Enabled);
        }

        [Fact]
        public void ERPden_yukleme_gunun_alimlarini_listeler_SQL_hatasini_bildirir()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 5);
            // With ERP as the source, btnSistemeYukle reads the day's purchases from the ERP
            // database instead of a file.
            Al<RadioButton>(ana, "radioERPdenSorgulama").Checked = true;
            Tikla(ana, "btnSistemeYukle");
            Assert.Equal(new[] { "12345678901", "45678901234" }, Satirlar(Al<ListView>(ana, "lvListeBorcSorgu"), 1));
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            Tikla(ana, "btnSistemeYukle");
            ListView liste = Al<ListView>(ana, "lvListeKesinti");
            // In deduction mode the same two sellers are listed with purchase amounts 1500,5 and
            // 2400.
            Assert.Equal(new[] { "12345678901", "45678901234" }, Satirlar(liste, 1));
            Assert.Equal(new[] { "1500,5", "2400" }, Satirlar(liste, 5));

            // The deduction query now names a missing column; the SQL message and the general
            // error message follow in that order, and they are the test's only dialogs.
            frmGiris.sqlKesinti = "SELECT OLMAYAN FROM ALIM";
            Tikla(ana, "btnSistemeYukle");
            Assert.Equal(new[] { "Kesinti SQL Sorgunuzda bir hata var. Sorgu çalıştırılamadı.", "İşlem Sırasında bir Hata oluştu." }, Mesajlar);
            Assert.True(Al<Button>(ana, "btnSistemeYukle").Enabled);
        }

        [Fact]
        public void Borc_ve_Kesinti_secimi_kendi_listesini_ve_toplamlarini_gosterir()
        {
            frmAna ana = AnaFormAc();
            // Ac opens the page holding the radio buttons, so Visible reflects each control's own
            // state.
            Ac<RadioButton>(ana, "radioKesinti").Checked = true;
            Assert.True(Al<ListView>(ana, "lvListeKesinti").Visible);
            Assert.False(Al<ListView>(ana, "lvListeBorcSorgu").Visible);
            Assert.True(Al<Label>(ana, "lblKesintiToplami").Visible);
            Al<RadioButton>(ana, "radioBorc").Checked = true;
            Assert.True(Al<ListView>(ana, "lvListeBorcSorgu").Visible);
            Assert.False(Al<ListView>(ana, "lvListeKesinti").Visible);
            // In debt mode the purchase total label is hidden.
            Assert.False(Al<Label>(ana, "lblAlimBedeliToplami").Visible);
        }

        [Fact]
        public void Liste_xls_csv_txt_olarak_yazilir_csv_ve_txt_var_olan_dosyanin_ustune_yazmaz()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 1);
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901"));
            string bugun = DateTime.Today.ToString("dd.MM.yyyy");
            // Exports left by earlier runs are removed, so the refusal to overwrite is tested from
            // a clean start.
            foreach (string uzanti in new[] { "xls", "csv", "txt" })
                File.Delete(DosyaAdi = Path.Combine(Klasor, "liste." + uzanti));

            DosyaAdi = Path.Combine(Klasor, "liste.xls");
            Tikla(ana, "btnExcel");
            // The Excel export is tab-separated with a leading tab on each line; the row holds ID
            // 1, the number, debt 0 because no portal query ran, today's date and an empty name.
            Assert.Equal(new[] { "\tID\tTC Kimlik No\tBorç\tTarih\tAd Soyad", "\t1\t12345678901\t0\t" + bugun + "\t" }, File.ReadAllLines(DosyaAdi));
            DosyaAdi = Path.Combine(Klasor, "liste.csv");
            Tikla(ana, "btnCSV");
            // The CSV export uses semicolons and ends with an empty line.
            Assert.Equal(new[] { "ID;TC Kimlik No;Borç;Tarih;Ad Soyad", "1;12345678901;0;" + bugun + ";", "" }, File.ReadAllLines(DosyaAdi));
            Assert.Equal(2, Mesajlar.Count(m => m == "İşlem Tamamlandı"));

            // A second CSV export onto the file now present, and a txt export onto a file holding
            // "eski", must both be refused and leave the file untouched.
            Tikla(ana, "btnCSV");
            DosyaAdi = Dosya("liste.txt", "eski");
            Tikla(ana, "btnTxt");
            Assert.Equal(2, Mesajlar.Count(m => m == "Önceki dosya halen yerinde bulunduğundan işlem iptal edilmiştir."));
            Assert.Equal(new[] { "eski" }, File.ReadAllLines(DosyaAdi));
        }

        [Fact]
        public void Yarim_kalan_takip_acilista_listelenir_secilince_TCleri_gelir()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 2);
            // Two numbers are loaded and never queried; the window title is kept as the key of
            // this unfinished work.
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901", "23456789012"));
            string takip = ana.Text;

            // Signing in again without AnaFormAc keeps the service data, so the new window
            // announces the unfinished query and preselects it as type;;date;key.
            frmAna yeni = GirisYap("demo", "123456");
            Assert.Contains("Yarım Kalan Sorgulamalar Mevcut", Mesajlar);
            Assert.Equal("Borc;;" + DateTime.Today.ToString("dd.MM.yyyy") + ";" + takip, Al<ComboBox>(yeni, "cmbYarimKalanIsler").Text);
            // Listing it makes the key the new window's title, reloads both numbers and enables
            // querying.
            Tikla(yeni, "btnYarimKalanlariListele");
            Assert.Equal(takip, yeni.Text);
            Assert.Equal(new[] { "12345678901", "23456789012" }, Satirlar(Al<ListView>(yeni, "lvListeBorcSorgu"), 1));
            Assert.True(Al<Button>(yeni, "btnSorgulamayaBasla").Enabled);
        }

        [Fact]
        public void Sifre_kurallara_uyunca_degisir_ve_yenisiyle_giris_yapilir()
        {
            frmAna ana = AnaFormAc();
            // Fills the three password boxes and presses the change button.
            Action<string, string, string> degistir = (eski, yeni, tekrar) =>
            {
                Al<TextBox>(ana, "txtEskiSifre").Text = eski;
                Al<TextBox>(ana, "txtYeniSifre").Text = yeni;
                Al<TextBox>(ana, "txtYeniSifreTekrar2").Text = tekrar;
                Tikla(ana, "btnSifreDegistir");
            };
            // A wrong old password, a mismatched repeat and an empty new password all end without
            // any dialog.
            degistir("yanlis", "yenisifre", "yenisifre");
            degistir("123456", "yenisifre", "baskasifre");
            degistir("123456", "", "");
            Assert.Empty(Mesajlar);
            // A four-letter password gets the six-character minimum message.
            degistir("123456", "kisa", "kisa");
            Assert.Equal(new[] { "Yeni Şifreniz Minimum 6 karakter olmalıdır" }, Mesajlar);
            degistir("123456", "yenisifre", "yenisifre");
            Assert.Equal("Şifreniz değiştirildi.", Mesajlar.Last());
            Assert.Equal("", Al<TextBox>(ana, "txtYeniSifre").Text);

            // The old password is refused and no new frmAna opens, so GirisYap returns the first
            // window, which is still open.
            Assert.Same(ana, GirisYap("demo", "123456"));
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", Mesajlar.Last());
            Assert.NotSame(ana, GirisYap("demo", "yenisifre"));
        }

        [Fact]
        public void Rapor_baslangic_tarihinden_dosyalari_listeler_ve_secileni_toplamlariyla_gosterir()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 5);
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            // Deductions of 1000 and 600,5 make the expected purchase total 1600,5.
            DosyadanYukle(ana, Dosya("kesinti.txt", "12345678901;1000", "23456789012;600,5"));
            Al<RadioButton>(ana, "radioRaporKesinti").Checked = true;
            Tikla(ana, "btnRaporla");
            // The report's file list offers this upload as type;;date;key.
            Assert.Equal("Kesinti;;" + DateTime.Today.ToString("dd.MM.yyyy") + ";" + ana.Text, Al<ComboBox>(ana, "cmbDosyaNumaralari").Text);
            Tikla(ana, "btnRaporGoster");
            Assert.Equal(new[] { "12345678901", "23456789012" }, Satirlar(Al<ListView>(ana, "lvListeRaporKesinti"), 1));
            Assert.Equal("Alım Toplamı:1600,5", Al<Label>(ana, "lblRaporAlimToplami").Text);

            // With the start date set to tomorrow, no upload falls in range and the list is empty.
            Al<DateTimePicker>(ana, "dtpBaslangicTarihi").Value = DateTime.Today.AddDays(1);
            Tikla(ana, "btnRaporla");
            Assert.Empty(Al<ComboBox>(ana, "cmbDosyaNumaralari").Items);
        }

        [Fact]
        public void Rapor_istenince_yalniz_borcu_olanlari_gosterir()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 5);
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901"));
            Al<RadioButton>(ana, "radioBorc").Checked = true;
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901", "23456789012"));
            // A record for 23456789012 with a debt of 500 is saved straight through the service.
            Al<WebService>(ana, "ws").MusteriDataKaydet("", "23456789012", "1001", ana.Text, 500, DateTime.Today, "Ayşe Demir", "10001", "Borc", 0, 0);
            Tikla(ana, "btnRaporla");
            Tikla(ana, "btnRaporGoster");
            // Without the filter, the debt report lists both numbers of the debt upload.
            Assert.Equal(2, Al<ListView>(ana, "lvListeRaporBorc").Items.Count);
            // With only-debt checked, the report keeps just the number that was saved with a debt.
            Al<CheckBox>(ana, "chkSadeceBorcuOlaniRaporla").Checked = true;
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            Tikla(ana, "btnRaporGoster");
            Assert.Equal(new[] { "23456789012" }, Satirlar(Al<ListView>(ana, "lvListeRaporBorc"), 1));
        }

        [Fact]
        public void Kontor_panosu_yuklenen_harcanan_ve_kalani_gosterir()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 10);
            WebService ws = Al<WebService>(ana, "ws");
            // These two movements spend 2 credits on debt queries and 1 on deduction queries.
            ws.CariHareketKaydetKontor("", "1001", 1, 2, DateTime.Today, "Borc", "KONTUR", 0, "A");
            ws.CariHareketKaydetKontor("", "1001", 1, 1, DateTime.Today, "Kesinti", "KONTUR", 0, "B");
            DateTimePicker tarih = Al<DateTimePicker>(ana, "dtpBaslangicTarihi");
            // DateTimePicker starts at the current time, so assigning today's date is a change;
            // the credit buttons are read right after it.
            tarih.Value = DateTime.Today;
            // Worked: 10 loaded this month, 2 + 1 = 3 spent, 10 - 3 = 7 left.
            Assert.Equal("Yüklenen Kontor Aylık: 10", Al<Button>(ana, "btnRaporYuklenenKontorSayisiAylikSeciliTariheGore").Text);
            Assert.Equal("Harcanan Kontor Sayısı: 3", Al<Button>(ana, "btnRaporHarcananKontorSayisi").Text);
            Assert.Equal("Borç Sorgu Harcanan Kontor Aylık: 2", Al<Button>(ana, "btnRaporBorcSorguHarcananKontorAylik").Text);
            Assert.Equal("Kesinti Harcanan Kontor Yıllık: 1", Al<Button>(ana, "btnRaporKesintiSorgulamaHarcananKontorYillik").Text);
            Assert.Equal("Kalan : 7", Al<Button>(ana, "btnKalanKontorRapor").Text);

            // A year back none of these movements is in range, so both yearly counts are 0.
            tarih.Value = DateTime.Today.AddYears(-1);
            Assert.Equal("Yüklenen Kontor Yıllık: 0", Al<Button>(ana, "btnRaporYuklenenKontorSayisYillikSeciliTarih").Text);
            Assert.Equal("Harcanan Kontor Sayısı Yıllık: 0", Al<Button>(ana, "btnRaporHarcananKontorSayisiYillik").Text);

            // Five more credits; hovering over the remainder button refreshes it to 10 - 3 + 5 =
            // 12.
            WebService.KontorYukle("1001", 5);
            Cagir(Al<Button>(ana, "btnKalanKontor"), "OnMouseHover", EventArgs.Empty);
            Assert.Equal("Kalan : 12", Al<Button>(ana, "btnKalanKontor").Text);
        }

        [Fact]
        public void Disari_surulen_sayfa_yeni_pencerede_acilir()
        {
            frmAna ana = AnaFormAc();
            // The third page is dropped far outside the window by raising its mouse-up directly.
            DevExpress.XtraBars.TabFormPage sayfa = ana.TabFormControl.Pages[2];
            int pencereSayisi = Al<int>(ana, "OpenFormCount");
            Cagir(sayfa, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -5000, -5000, 0));
            // OpenForms lists the newest window last.
            frmAna yeni = Application.OpenForms.OfType<frmAna>().Last();
            Assert.NotSame(ana, yeni);
            // The new window holds only that page, selected, and the page's content is reparented
            // to it; the original keeps three pages and counts one more open window.
            Assert.Equal(new[] { sayfa }, yeni.TabFormControl.Pages);
            Assert.Same(sayfa, yeni.TabFormControl.SelectedPage);
            Assert.Same(yeni, sayfa.ContentContainer.Parent);
            Assert.Equal(3, ana.TabFormControl.Pages.Count);
            Assert.Equal(pencereSayisi + 1, Al<int>(ana, "OpenFormCount"));
        }

        /// <summary>
        /// Xlib call that hands keyboard focus to an X window.
        /// </summary>
        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr ekran, IntPtr pencere, int geriDonus, IntPtr zaman);

        [Fact]
        public void Enter_sonraki_alana_gecer()
        {
            frmAna ana = AnaFormAc();
            Ac<TextBox>(ana, "txtEskiSifre").Focus();
            // No window manager runs under Xvfb: give the form the keyboard focus that one would give it.
            object pencere = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { ana.Handle });
            // Reads the library's X display handle and the form's outer X window through its
            // internal types.
            XSetInputFocus(Al<IntPtr>(null, "DisplayHandle", typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")), (IntPtr)pencere.GetType().GetProperty("WholeWindow").GetValue(pencere), 2, IntPtr.Zero);
            // The key press and the focus check run from timer ticks inside Application.Run, so
            // the message loop handles the focus change between them.
            Timer zamanlayici = new Timer { Interval = 200 };
            int adim = 0;
            Control odak = null;
            zamanlayici.Tick += (s, e) =>
            {
                // The first tick presses Enter on the form; the second records the active control
                // and ends the loop.
                if (++adim == 1)
                    Cagir(ana, "OnKeyDown", new KeyEventArgs(Keys.Return));
                else
                {
                    odak = ana.ActiveControl;
                    zamanlayici.Stop();
                    Application.ExitThread();
                }
            };
            zamanlayici.Start();
            Application.Run();
            // Enter must move focus from the old password box to the new password box.
            Assert.Same(Al<TextBox>(ana, "txtYeniSifre"), odak);
        }
    }
}
