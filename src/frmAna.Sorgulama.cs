/*
 * Drives an embedded WebBrowser through the SGK TAKEP portal to query producer debt and, in the
 * Kesinti mode, to enter deductions for each TC number in the active ListView.
 * EntegrasyonluBorcSorgulama is the single driver: it opens the query page and prepares a period
 * file ("dönem dosyası") through DosyaTanimlamaIslemleriBaslangici. It then reads each customer
 * from SQL Server, types the customer into the page, and scrapes the debt with BorcOku. Results go
 * to the local database through SQLCalistir and to the ws service. The methods share form state:
 * yapilanIslem, alimOncedenmiGerceklesti, kesintiSorgulamaListesiNumarasi and
 * sorgulamaTamamlandimi. Almost every step first calls SayfaninYuklenmesiniBekle, which pumps the
 * message loop until the page is Complete, so all of this runs on the UI thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient ;

namespace SGKMustahsil
{
    public partial class frmAna : DevExpress.XtraBars.TabForm
    {
        #region Sorgulama
        /// <summary>
        /// Runs the whole query batch for the list chosen by yapilanIslem: Borç uses
        /// lvListeBorcSorgu and Kesinti uses lvListeKesinti. For each item it reads the customer
        /// rows from SQL, queries the portal and stores the scraped debt, and for Kesinti it also
        /// computes and writes the deduction. At the end the list is rebuilt from the service
        /// results.
        /// </summary>
        private void EntegrasyonluBorcSorgulama()
        {
            // The batch runs at most once while sorgulamaTamamlandimi is false; the flag is set to
            // true at the end of a completed run, so a later call does nothing until something
            // resets it.
            if (!sorgulamaTamamlandimi)
            {
                    // KontorKontrolu must report a positive credit balance, otherwise the user
                    // only sees the insufficient-balance message and nothing is queried.
                    if (KontorKontrolu() > 0)
                    {
                        #region SGK İşlemlerinin Bulunduğu Sanal Tabev Seçimi
                        // Finds the tab page whose Name matches tabFormPageSGKPortali and selects
                        // it, so the browser is visible while it is automated.
                        for (int i = 0; i < this.tabFormControl1.Pages.Count; i++)
                        {
                            if (this.tabFormControl1.Pages[i].Name == this.tabFormPageSGKPortali.Name)
                            {
                                this.tabFormControl1.SelectedPage = this.tabFormControl1.Pages[i];
                                break;
                            }
                        }
                        #endregion

                        #region Sorgulma Sayfası Açma ve SGK Portalına Giriş
                        this.lblBrowserYapilanIslem.Text = "Sorgulama Ekranı Açıldı";
                        // The start button is disabled while the query page is being opened and
                        // enabled again once navigation has been issued.
                        this.btnSorgulamayaBasla.Enabled = false;
                        #region ALIM ONCEDEN GERCEKLESTI
                        // Only Kesinti recomputes alimOncedenmiGerceklesti: a purchase dated today
                        // gives Hayir and any other date gives Evet. In Borç mode the field keeps
                        // whatever value it already had.
                        if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                        {
                            if (urunAlimTarihi == DateTime.Today) alimOncedenmiGerceklesti = SGKEnum.AlimOncedenmiGerceklesti.Hayir;
                            else alimOncedenmiGerceklesti = SGKEnum.AlimOncedenmiGerceklesti.Evet;
                        }
                        #endregion
                        if (SayfaninYuklenmesiniBekle())
                        {
                            // Script errors are suppressed so portal script errors do not raise
                            // dialogs that would block the automation.
                            webBrowser1.ScriptErrorsSuppressed = true;
                            webBrowser1.Navigate("https://uyg.sgk.gov.tr/TAKEP/GooKesintiIcinUreticiSorgulaAction.do");//SORGULAMA
                            this.btnSorgulamayaBasla.Enabled = true;
                        }

                        // For Borç the period file is prepared once, before the per-customer loop.
                        // Kesinti prepares it again for each list item further down.
                        if (SayfaninYuklenmesiniBekle() && yapilanIslem == SGKEnum.EvrakTipi.Borc)//BORÇ sorgulaması ise
                        {
                            DosyaTanimlamaIslemleriBaslangici();
                        }
                        #endregion
                        SayfaninYuklenmesiniBekle();

                        #region GENEL SORGULAMAK İÇİN DEGİŞKENLER
                        ListView dongudekiListView;
                        if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
                        {
                            dongudekiListView = lvListeBorcSorgu;

                        }
                        else
                        {
                            dongudekiListView = lvListeKesinti;
                        }
                        #endregion

                        // Each ListView item is one TC number, read from SubItems[1]. The loop
                        // ends early on an HTTP 500 page or when no period file number could be
                        // obtained.
                        for (int i = 0; i < dongudekiListView.Items.Count; i++)//Listeyi dönsün
                        {

                            // Dismisses any leftover portal dialog from the previous item before
                            // starting the next one.
                            butonKapat();

                            #region Kesinti İşlemlerinde Sayfa Yeniden Okutulmuyor ise Sayfayı Refresh yap
                            if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                            {
                                // In Kesinti mode the page is refreshed before each item so the
                                // period file steps start from a freshly loaded page.
                                webBrowser1.Refresh(WebBrowserRefreshOption.Normal);
                            }
                            #endregion

                            #region HTTP 500 Kontrolü
                            // When the portal shows an HTTP 500 page, the whole batch stops. The
                            // rows already processed remain recorded, so the batch can be resumed
                            // later.
                            if (Http500Kontrol())
                            {
                                MessageBox.Show("SGK Sisteminde bir Hata oluştu");
                                this.lblBrowserYapilanIslem.Text = "SGK Sisteminde bir Hata oluştu. Yarım Kalan İşlemlerden SGK Portalı düzeldiği zaman devam edebilirsiniz.";
                                break;
                            }
                            #endregion

                            #region Kesinti DosyaTanimlama
                            if (SayfaninYuklenmesiniBekle() && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)//KESİNTİ işlemi ise
                                DosyaTanimlamaIslemleriBaslangici();
                            // DonemDosyasiIslemleriEskidenSatirAcilmismi sets
                            // kesintiSorgulamaListesiNumarasi to "" when it gives up. The check
                            // applies in both modes, because Borç set the number before the loop.
                            if (kesintiSorgulamaListesiNumarasi == "") break;//Dönem dosyası açılamadı
                            #endregion

                            SayfaninYuklenmesiniBekle();

                            #region TC Kimlik No'ya Gore Borç Sorgulama ya da Kesinti işlemi Yapma Bölümü
                            string TCKNO = dongudekiListView.Items[i].SubItems[1].Text;
                            LogKaydet(TCKNO + " başladı");
                            // A new connection is opened per list item and closed both after
                            // reading and in the finally block.
                            SqlConnection conn = new SqlConnection(frmGiris.connString);
                            try
                            {
                                conn.Open();
                                // The configured customer query must contain the #TCKIMLIKNO
                                // placeholder. The TC number is inserted with single quotes
                                // doubled, so a quote inside the value stays inside the SQL string
                                // literal.
                                string cariSQL = frmGiris.sqlCari.Replace("#TCKIMLIKNO", TCKNO.Replace("'", "''"));
                                SqlCommand komut = new SqlCommand(cariSQL, conn);
                                SqlDataReader okuyucu = komut.ExecuteReader();

                                // Every row returned for the TC number is processed in turn, and
                                // DoEvents keeps the form responsive between rows.
                                while (okuyucu.Read())
                                {
                                    Application.DoEvents();
                                    string MUSTERIKODU = okuyucu["MUSTERIKODU"].ToString();//hiç bir zaman null gelmez. bu yüzden dolduruyorum
                                    // Spaces are stripped from the identity and tax numbers before
                                    // they are shown or sent, so values stored with padding still
                                    // match.
                                    string TCKIMLIKNO = okuyucu["TCKIMLIKNO"].ToString().Replace(" ", "");
                                    string VERGINUMARASI = okuyucu["VERGINUMARASI"].ToString().Replace(" ", "");
                                    String MUSTERIADSOYADUNVAN = okuyucu["ADSOYAD"].ToString();//hiç bir zaman null gelmez. bu yüzden dolduruyorum
                                    // When a record has only a tax number, that number is used as
                                    // the TC number. From here on TCKIMLIKNO holds whichever
                                    // identifier exists.
                                    if (VERGINUMARASI != "" && TCKIMLIKNO == "") TCKIMLIKNO = VERGINUMARASI;//eğer tckno kaydı gözükmezse vergi numarası gelir. Vergi numarası olan kişilerinde çalışmasını sağlıyoruz bu sayede.

                                    lblMesaj.Text = i + " " + "TCKNO: " + TCKIMLIKNO;
                                    lblBrowserYapilanIslem.Text = "TCKNO: " + TCKIMLIKNO + " Ad Soyad:" + MUSTERIADSOYADUNVAN + " için " + yapilanIslem + " işlemi yapılıyor";

                                    #region Borç Sorgulama ve Kesinti İşlemi
                                    // A row with neither identifier skips the portal and service
                                    // steps entirely but still reaches the credit step below.
                                    if (VERGINUMARASI != "" || TCKIMLIKNO != "")
                                    {
                                        #region Sorgulama Kodlarına Göre Radio Button Secme
                                        #region ALIM ONCEDEN GERCEKLESTI
                                        // Whatever mode and AlimOncedenmiGerceklesti value apply,
                                        // every branch of this chain calls
                                        // donemDosyasiIslemleriBirinciRadioButonuSec, so the first
                                        // radio button is selected for each row.
                                        if (alimOncedenmiGerceklesti == SGKEnum.AlimOncedenmiGerceklesti.Evet && yapilanIslem == SGKEnum.EvrakTipi.Borc)//Alim öncedene gerçekleştiyse
                                        {
                                            donemDosyasiIslemleriBirinciRadioButonuSec();
                                        }
                                        if (alimOncedenmiGerceklesti == SGKEnum.AlimOncedenmiGerceklesti.Hayir && yapilanIslem == SGKEnum.EvrakTipi.Borc)
                                        {
                                            donemDosyasiIslemleriBirinciRadioButonuSec();
                                        }
                                        else if (alimOncedenmiGerceklesti == SGKEnum.AlimOncedenmiGerceklesti.Hayir && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                                        {
                                            donemDosyasiIslemleriBirinciRadioButonuSec();
                                        }
                                        else
                                            donemDosyasiIslemleriBirinciRadioButonuSec();
                                        #endregion
                                        #endregion

                                        #region Müşteri Borç Kaydı Varmı?
                                        ws.MustahsilBorcKaydiVarmiMusteriData(frmGiris.appSifre, TCKIMLIKNO, urunAlimTarihi);
                                        #endregion

                                        bool tckimlikBaglantiOlustu = true;
                                        // Counts failed service saves for this customer row. The
                                        // three-attempt limit in the retry loops below reads this
                                        // shared counter, and it starts again at zero for every
                                        // row.
                                        int kayitDenemeSayisi = 0;
                                        #region Müşterinin TcKimlik Numarası Kutucuğuna Yazar
                                        // If writing the customer to the page does not succeed,
                                        // the else branch at the end records this customer with a
                                        // debt of 0.
                                        if (tckimlikBaglantiOlustu && mustahsilBilgisiniSayfayaYaz(MUSTERIKODU, TCKIMLIKNO, VERGINUMARASI))// burada yazılan Müşterinin tc Kimlik numara kutucuğuna bilgi yazıyor ve butona tıkladıktan sonra sonuca bir bakıyor ve dönüyor
                                        {

                                            #region Borç Alanında Okanan Tutar
                                            // BorcOku returns the text between the red font tag
                                            // and "&nbsp;TL", or "" when it cannot be found.
                                            string okunanBorc = BorcOku();
                                            LogKaydet(okunanBorc + " olarak okundu.");
                                            if (okunanBorc != "")
                                            {
                                                // Thousands separators are dropped, leaving the
                                                // comma as the decimal mark. For example "1.234,56"
                                                // becomes "1234,56".
                                                okunanBorc = okunanBorc.Replace(".", "");
                                                LogKaydet(okunanBorc + " okunan borçtan . karakteri temizlendi.");
                                                // Sayimi parses with the current culture. Text it
                                                // rejects goes to the else branch, which records the
                                                // customer with a debt of 0.
                                                if (Sayimi(okunanBorc))//Pis dataların yazılmasını engelledim
                                                {

                                                    LogKaydet(okunanBorc + " Sayımı kontrolü yapıldıktan sonra");


                                                    #region MUSTERI BORC Spinin Calistirilir
                                                    // Fills the #TCKIMLIKNO, #MUSTERIKODU and #BORC
                                                    // placeholders of the configured update statement.
                                                    // The debt is quoted with a dot decimal, so
                                                    // "1234,56" is written as '1234.56'.
                                                    String musterisorgulamasontuUpdate = frmGiris.sqlCariUpdate.Replace("#TCKIMLIKNO", TCKIMLIKNO.Replace("'", "''")).Replace("#MUSTERIKODU", MUSTERIKODU.Replace("'", "''")).Replace("#BORC", "'" + okunanBorc.Replace(",", ".") + "'");
                                                    SQLCalistir(musterisorgulamasontuUpdate);
                                                    LogKaydet(musterisorgulamasontuUpdate);
                                                    #endregion

                                                    // Pauses the UI thread for one second after the
                                                    // database update before continuing with the portal.
                                                    System.Threading.Thread.Sleep(1000);

                                                    #region Kesinti İşlemleri
                                                    if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                                                    {
                                                        #region Kesinti Bedeli Hesaplama ve Müşterinin Kesinti Kutucuklarına Yazar
                                                        // The purchase amount comes from the service, keyed
                                                        // by TC number, customer ID and TAKIPGUID, not from
                                                        // the page.
                                                        double v_alimBedeli = ws.DosyadakiUrunAlimBedeli(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID);//alım bedelini appden aldık.

                                                        // The deduction is 2% of the purchase amount. For
                                                        // example a purchase of 50000 gives 1000.
                                                        double v_kesintiBedeli = ((v_alimBedeli * 2) / 100);//Alım bedelin yüzde ikisi olan değer

                                                        double v_borc = double.Parse(okunanBorc.Replace(".", ",")); //okunan borc tutarı 
                                                        LogKaydet(v_borc + " okunan borç . karakter ile değiştirildi.");

                                                        // The deduction is capped at the debt. With a
                                                        // purchase of 50000 and a scraped debt of 600, the
                                                        // deduction is 600 instead of 1000.
                                                        if (v_borc < v_kesintiBedeli) v_kesintiBedeli = v_borc;//Eğer borç, Kesinti bedeli'nden az ise o borç kadarlık kesinti olsun sorun çıkartmasın

                                                        LogKaydet(v_kesintiBedeli + " kesinti bedeli olarak hesaplandı.");

                                                        // Only purchases below 200000 are written to the
                                                        // page. At or above that amount, neither the page
                                                        // entry, the service record nor the KesintiIsle call
                                                        // happens for this row.
                                                        if (v_alimBedeli < 200000)
                                                        {
                                                            // The purchase amount is split into whole and kuruş
                                                            // parts by the helper methods, and the deduction is
                                                            // passed with a comma decimal separator.
                                                            KesintiTutariniYaz(SayininTamKismi(v_alimBedeli.ToString()), SayininKurusKismi(v_alimBedeli.ToString()), v_kesintiBedeli.ToString().Replace(".", ","));
                                                            // Calls the page's refreshList script so the entered
                                                            // deduction appears in the portal list before the
                                                            // result is saved.
                                                            webBrowser1.Document.InvokeScript("refreshList");
                                                            if (SayfaninYuklenmesiniBekle())
                                                            {
                                                                // Saves the scraped debt, purchase amount, deduction
                                                                // and period file number to the service for this
                                                                // customer.
                                                                ws.MusteriDataKaydet(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, double.Parse(okunanBorc.Replace(".", ",")), urunAlimTarihi, MUSTERIADSOYADUNVAN, kesintiSorgulamaListesiNumarasi, yapilanIslem.ToString(), v_alimBedeli, v_kesintiBedeli);

                                                                #region Ayrıca Kesinti bilgisini, Müşterinin dekont girebilmesi için KESİNTİSORGULAMA tablosuna yazar
                                                                // The configured statement runs only when it is
                                                                // non-empty and differs from the literal template
                                                                // text shown here.
                                                                if (frmGiris.sqlKesintiExec != "")
                                                                    if (frmGiris.sqlKesintiExec != "EXEC KesintiIsle @MUSTERIKODU='#MUSTERIKODU' @TCKIMLIKNO = '#TCKIMLIKNO', @ODEMETUTARI = #ODEMETUTARI, @KESINTITUTARI=#KESINTITUTARI , @TARIH='#TARIH';")
                                                                    {
                                                                        // Substitutes the customer code, TC number, payment
                                                                        // amount, deduction and date placeholders. The
                                                                        // amounts use a dot decimal and the date uses
                                                                        // yyyy-MM-dd, so 5 Aug 2014 becomes 2014-08-05.
                                                                        string sql = frmGiris.sqlKesintiExec.Replace("#MUSTERIKODU", MUSTERIKODU.Replace("'", "''"));
                                                                        sql = sql.Replace("#TCKIMLIKNO", "'" + TCKIMLIKNO.Replace("'", "''") + "'");
                                                                        sql = sql.Replace("#ODEMETUTARI", "'" + v_alimBedeli.ToString().Replace(",", "."));
                                                                        sql = sql.Replace("#KESINTITUTARI", "'" + v_kesintiBedeli.ToString().Replace(",", "."));
                                                                        sql = sql.Replace("#TARIH", string.Format("{0:yyyy-MM-dd}", urunAlimTarihi));
                                                                        SQLCalistir(sql);
                                                                    }
                                                                #endregion
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        // Borç mode saves the debt with zero amounts and
                                                        // retries on any exception. kayitDenemeSayisi goes
                                                        // 1, 2, 3 on failures, and at 3 a message is shown
                                                        // and the loop is left without a saved result.
                                                        while (true)
                                                        {
                                                            try
                                                            {
                                                                LogKaydet(okunanBorc + "Borç olarak servise gonderildi.1.");
                                                                ws.MusteriDataKaydet(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, double.Parse(okunanBorc.Replace(".", ",")), urunAlimTarihi, MUSTERIADSOYADUNVAN, kesintiSorgulamaListesiNumarasi, yapilanIslem.ToString(), 0, 0);
                                                                break;
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                if (++kayitDenemeSayisi >= 3)
                                                                {
                                                                    MessageBox.Show(TCKIMLIKNO + " için sorgulama sonucu servise kaydedilemedi.\n" + ex.Message);
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // The scraped text was not a number: the page dialog
                                                    // is closed and the customer is recorded with a debt
                                                    // of 0, using the same three-attempt retry.
                                                    butonKapat();

                                                    System.Threading.Thread.Sleep(1000);
                                                    while (true)
                                                    {
                                                        try
                                                        {
                                                            LogKaydet(okunanBorc + "Borç olarak servise gonderildi.2.");
                                                            ws.MusteriDataKaydet(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, MUSTERIADSOYADUNVAN, kesintiSorgulamaListesiNumarasi, yapilanIslem.ToString(), 0, 0);
                                                            break;
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            if (++kayitDenemeSayisi >= 3)
                                                            {
                                                                MessageBox.Show(TCKIMLIKNO + " için sorgulama sonucu servise kaydedilemedi.\n" + ex.Message);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The debt field was empty or missing: the customer
                                                // is recorded with a debt of 0, using the same retry
                                                // rule.
                                                butonKapat();//hata verebilir. eger kesinti boyle bir tc numarasi yoksa, Borç alanı boş geliyorki bu da bir hata.

                                                System.Threading.Thread.Sleep(1000);
                                                while (true)
                                                {
                                                    try
                                                    {
                                                        LogKaydet(okunanBorc + "Borç olarak servise gonderildi.3.");
                                                        ws.MusteriDataKaydet(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, MUSTERIADSOYADUNVAN, kesintiSorgulamaListesiNumarasi, yapilanIslem.ToString(), 0, 0);
                                                        break;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        if (++kayitDenemeSayisi >= 3)
                                                        {
                                                            MessageBox.Show(TCKIMLIKNO + " için sorgulama sonucu servise kaydedilemedi.\n" + ex.Message);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            #endregion
                                        }
                                        else
                                        {
                                            // The customer could not be written to the page: the
                                            // customer is recorded with a debt of 0, using the
                                            // same retry rule.
                                            butonKapat();//hata verebilir. eger kesinti boyle bir tc numarasi yoksa, Borç alanı boş geliyorki bu da bir hata.

                                            System.Threading.Thread.Sleep(1000);
                                            while (true)
                                            {
                                                try
                                                {
                                                    LogKaydet("Borç 0 olarak servise gonderildi.4.");
                                                    ws.MusteriDataKaydet(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, MUSTERIADSOYADUNVAN, kesintiSorgulamaListesiNumarasi, yapilanIslem.ToString(), 0, 0);
                                                    break;
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (++kayitDenemeSayisi >= 3)
                                                    {
                                                        MessageBox.Show(TCKIMLIKNO + " için sorgulama sonucu servise kaydedilemedi.\n" + ex.Message);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    #endregion

                                    #region Kontur Değerini 1 yapar
                                    // One credit unit is recorded per customer row, but only when
                                    // a period file number exists.
                                    int KONTUR = 1;
                                    if (KONTUR > 0)//Kontur Düşüren yer burasıdır.
                                    {
                                        if (kesintiSorgulamaListesiNumarasi != "")//bunu sorgulamaya özel yaptım. Eğer Listede kesinti sorgulandığı ise ilgili yere bir hareket yazar kalan kontur sayısını tutabilmek için
                                        {
                                            // Unlike the save loops above, this loop swallows
                                            // every exception and tries again until the service
                                            // call returns, so it repeats for as long as the
                                            // service keeps failing.
                                            while (true)
                                            {
                                                try
                                                {
                                                    LogKaydet("Kontur kaydetti...");
                                                    ws.CariHareketKaydetKontor(frmGiris.appSifre, frmGiris.MUSTERIID, 1, KONTUR, DateTime.Today, yapilanIslem.ToString(), "KONTUR", 0, TAKIPGUID);
                                                    break;
                                                }
                                                catch (Exception)
                                                {

                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                // The reader and connection are closed here on the normal path;
                                // the finally block closes the connection again on every path.
                                okuyucu.Close();
                                conn.Close();

                                butonKapat();
                            }
                            catch (SqlException)
                            {
                                MessageBox.Show(TCKNO + " için Cari SQL Sorgunuzda bir hata var. Sorgu çalıştırılamadı.");
                            }
                            finally
                            {
                                conn.Close();
                            }                            
                            #endregion
                        }

                        butonKapat();

                        lblMesaj.Text = "Sorgulama Tamamlandı.";
                        lblBrowserYapilanIslem.Text = "İşlemleriniz Tamamlandı.....";
                        // Rebuilds the active list from the service's stored results, so the final
                        // view shows the saved debts rather than the original input.
                        SorgulanmisTCKNOGetir();
                        sorgulamaTamamlandimi = true;
                        // Refreshes both remaining-credit buttons from the service after the
                        // batch.
                        btnKalanKontor.Text = "Kalan : " + ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);
                        btnKalanKontorRapor.Text = btnKalanKontor.Text;
                    }
                    else
                    {
                        MessageBox.Show("Sorgulama yapmak için yeterli bakiyeniz bulunmamaktadır.");
                    }

            }
        }
        #region EntegrasyonluBorcSorgulama Fonksiyonları

        /// <summary>
        /// Infers the login state from the browser's current URL: the login action page and the
        /// query page count as logged in, while the welcome page and any other address count as not
        /// logged in.
        /// </summary>
        private bool GirisYapmismi()
        {
            bool girisYapildimi = false;
            if (webBrowser1.Url.ToString() != "" && webBrowser1.Url.ToString() != null)
            {
                if (webBrowser1.Url.ToString() == "https://uyg.sgk.gov.tr/TAKEP/Welcome.do")
                {
                    girisYapildimi = false;
                }
                else if (webBrowser1.Url.ToString() == "https://uyg.sgk.gov.tr/TAKEP/LoginAction.do")
                {
                    girisYapildimi = true;
                }
                else if (webBrowser1.Url.ToString() == "https://uyg.sgk.gov.tr/TAKEP/GooKesintiIcinUreticiSorgulaAction.do")
                {
                    girisYapildimi = true;
                }
                else
                    girisYapildimi = false;
            }
            return girisYapildimi;
        }

        /// <summary>
        /// Detects a portal error page by searching the whole document text for "HTTP 500". Callers
        /// use it to stop the batch or skip period file setup.
        /// </summary>
        private bool Http500Kontrol()
        {
            bool VAR = false;
            if (webBrowser1.DocumentText.Contains("HTTP 500"))//SGK Sistemleri Hata Verdiği Zaman
            {
                VAR = true;
            }
            return VAR;
        }

        /// <summary>
        /// Replaces the active ListView contents with the rows the service reports as already
        /// queried for this customer ID, TAKIPGUID and purchase date. Column order is ID, TC
        /// number, debt, date and name, plus purchase and deduction amounts in Kesinti mode.
        /// </summary>
        private void SorgulanmisTCKNOGetir()
        {
            DataSet ds = new DataSet();
            ds = ws.SorgulanmisTCKNOlar(frmGiris.appSifre, frmGiris.MUSTERIID, TAKIPGUID, urunAlimTarihi);
            DataTable dt = ds.Tables[0];
            ListViewItem item;

            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                lvListeBorcSorgu.Items.Clear();
            }
            else
            {
                lvListeKesinti.Items.Clear();
            }

            #region Alım ve Kesinti Data Değerlerini Toplamak İçin ListView'i doldurma
            double v_alimToplam = 0, v_kesintiToplam = 0;

            // Rows marked Deleted are skipped. When the service returns no rows, the list is left
            // empty and the total labels keep their earlier text.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dataRow = dt.Rows[i];

                if (dataRow.RowState != DataRowState.Deleted)
                {
                    item = new ListViewItem(dataRow["ID"].ToString());
                    item.SubItems.Add(dataRow["TCKNO"].ToString());
                    item.SubItems.Add(dataRow["BORC"].ToString());
                    item.SubItems.Add(String.Format("{0:dd.MM.yyyy}", dataRow["TARIH"]));
                    item.SubItems.Add(dataRow["ADSOYAD"].ToString());
                    if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                    {
                        item.SubItems.Add(dataRow["ALIMBEDELI"].ToString());
                        item.SubItems.Add(dataRow["KESINTIBEDELI"].ToString());

                    }

                    if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
                    {
                        lvListeBorcSorgu.Items.Add(item);

                    }
                    else
                    {
                        lvListeKesinti.Items.Add(item);
                    }

                    if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                    {
                        // The totals accumulate row by row and the labels are rewritten on each
                        // row, so after the loop they show the sum of all rows. The values are
                        // parsed with the current culture.
                        v_alimToplam += double.Parse(dataRow["ALIMBEDELI"].ToString());
                        v_kesintiToplam += double.Parse(dataRow["KESINTIBEDELI"].ToString());
                        lblAlimBedeliToplami.Text = "Alım Toplamı:" + v_alimToplam.ToString();
                        lblKesintiToplami.Text = "Kesinti Toplamı:" + v_kesintiToplam.ToString();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Prepares the period file in three ordered steps: open the file dialog, set the month and
        /// year fields, then select or create the file. Nothing is done while an HTTP 500 page is
        /// shown.
        /// </summary>
        private void DosyaTanimlamaIslemleriBaslangici()
        {
            if (!Http500Kontrol())
            {
                donemDosyasiIslemleriSorgulamaSayfasiniAc();
                donemDosyasiIslemleriDonemleriCombolaraYaz();
                donemDosyasiIslemleriEskidenSatirAcilmismi();
            }
        }

        /// <summary>
        /// Clicks every button named jqi_state0_buttonTAMAM, which is the OK button of the page's
        /// prompt dialog. When no dialog is open, the method does nothing.
        /// </summary>
        private void butonKapat()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                HtmlElementCollection col = webBrowser1.Document.GetElementsByTagName("button");
                foreach (HtmlElement btn in col)
                {
                    if (btn.GetAttribute("name").Equals("jqi_state0_buttonTAMAM"))
                    {
                        btn.InvokeMember("click");
                    }
                }
            }
        }

        /// <summary>
        /// Executes one non-query statement on a new connection with a 7200-second timeout. It
        /// returns true on success. On any exception it shows the message and returns false rather
        /// than throwing.
        /// </summary>
        public bool SQLCalistir(string sql)
        {
            bool calisti = false;
            SqlConnection baglanti = new SqlConnection(frmGiris.connString);
            try
            {
                baglanti.Open();
                SqlCommand komut = new SqlCommand(sql, baglanti);
                komut.CommandTimeout = 7200;
                komut.ExecuteNonQuery();
                baglanti.Close();
                calisti = true;
            }
            catch (Exception ex)
            {
                baglanti.Close();
                calisti = false;
                MessageBox.Show("SQL Sorgunuzda bir hata var. Sorgu çalıştırılamadı.\n" + ex.Message);
            }
            return calisti;

        }

        /// <summary>
        /// Checks that the SQL Server connection can be opened and closed. In test mode ("E") it
        /// returns true without connecting.
        /// </summary>
        public bool BaglantiTesti()
        {
            bool sonuc = false;
            if (frmGiris.testMode == "E") return true;//Test Modunda ise Sql Server ile Bağlantı Testi Yapmaz
            SqlConnection baglanti = new SqlConnection(frmGiris.connString);
            try
            {
                baglanti.Open();
                baglanti.Close();
                sonuc = true;
            }
            catch (Exception)
            {
                baglanti.Close();
                sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Returns whether the text parses as a double under the current culture, and logs the
        /// parse error when it does not.
        /// </summary>
        private bool Sayimi(string borcu)
        {
            LogKaydet(borcu + " sayımı kontolü yap.");

            bool SAYIMI = false;
            try
            {
                double.Parse(borcu);
                SAYIMI = true;
            }
            catch (Exception ex)
            {
                SAYIMI = false;
                LogKaydet(borcu + " sayımı kontolü hatası. " + ex.Message);
            }
            return SAYIMI;
        }

        /// <summary>
        /// Sayfanın yuklenmesini bekler.
        /// Sayfa yüklendiğine daire döngünün dönmesini durdurur ve işlem yapılır ya da döngü devam eder
        /// </summary>
        public bool SayfaninYuklenmesiniBekle()
        {
            // The method has no path that returns false: it either returns true once the page is
            // Complete or keeps waiting.
            bool SUCCESS = false;//SAYFA YUKLENMEDI MI? 
            yuklenmeyiBekle:
            WebBrowserReadyState readyState = WebBrowserReadyState.Uninitialized;
            int MaxWaitTime = 100000;
            int waitCounter = 0;

            // Phase one waits, up to about 100000 iterations, for the browser to leave the
            // Complete state (Uninitialized, Loading or Interactive). This lets a navigation that
            // was just started begin before phase two looks for Complete.
            while (true)
            {
                readyState = webBrowser1.ReadyState;
                Application.DoEvents();
                if (waitCounter > MaxWaitTime || readyState == WebBrowserReadyState.Uninitialized || readyState == WebBrowserReadyState.Loading || readyState == WebBrowserReadyState.Interactive)
                {
                    break;
                }
                waitCounter += 1;
            };


            waitCounter = 0;
            // Phase two waits with no iteration limit until ReadyState is Complete, pumping
            // messages so the browser can progress.
            while (true)
            {
                readyState = webBrowser1.ReadyState;
                Application.DoEvents();
                if (readyState == WebBrowserReadyState.Complete)
                {
                    break;
                }
                waitCounter += 1;
            };
            // Because phase two only exits on Complete, this jump back to phase one is not
            // reached.
            if (readyState != WebBrowserReadyState.Complete)
            {
                goto yuklenmeyiBekle;
            }
            SUCCESS = true;
            return SUCCESS;
        }

        /// <summary>
        /// Presses the page's TC search through its tcAraButtonPressed script, waits for the
        /// result, and scrapes the debt amount from the body HTML.
        /// </summary>
        public string BorcOku()
        {
            LogKaydet("Borç Okuma alanına girildi.");

            SayfaninYuklenmesiniBekle();
            webBrowser1.Document.InvokeScript("tcAraButtonPressed");
            SayfaninYuklenmesiniBekle();

            string okunan = "";
            if (SayfaninYuklenmesiniBekle())
            {
                try
                {
                    string html = webBrowser1.Document.Body.OuterHtml;

                    LogKaydet("*********************");
                    LogKaydet(html);
                    // Newlines are turned into spaces so the tag and the amount can be found on
                    // one line of text.
                    while (html.IndexOf(System.Environment.NewLine) > -1)
                    {
                        html = html.Replace(System.Environment.NewLine, " ");// fixing this issue
                    }
                    LogKaydet("*********************");

                    String aramaKodu = "<font color=\"red\">";
                    // Two spellings of the red font tag are tried, quoted lower-case first. If
                    // neither is present, baslangic stays -1 and the IndexOf below throws, which
                    // the catch turns into "".
                    int baslangic = html.IndexOf(aramaKodu);
                    if (baslangic == -1)
                    {
                        aramaKodu = "<FONT color=red>";
                        baslangic = html.IndexOf(aramaKodu);
                    }

                    int bitis = html.IndexOf("&nbsp;TL", baslangic);
                    // Takes the text between the tag and "&nbsp;TL" and trims it. For example
                    // <font color="red"> 1.234,56&nbsp;TL gives "1.234,56".
                    okunan = html.Substring(baslangic + aramaKodu.Length, bitis - baslangic - aramaKodu.Length).Trim();
                }
                catch
                {
                    okunan = "";
                }
            }
            else
                okunan = "";

            return okunan;
        }

        /// <summary>
        /// Compares the path of the completed document with the browser's own path; neither outcome
        /// does any further work.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsolutePath != (sender as WebBrowser).Url.AbsolutePath)
            {
                return;
            }
        }

        /// <summary>
        /// Counts the TR elements inside the element with the given ID. It returns 0 when there is
        /// no document and throws ArgumentException when the ID is not found.
        /// </summary>
        private int GetTableRowCount(string tableID)
        {
            int rowCount = 0;

            if (webBrowser1.Document != null)
            {
                //---get a reference to the table---
                HtmlElement tabControl = webBrowser1.Document.GetElementById(tableID);
                if (tabControl != null)
                {
                    //---if the document is XHTML, the table and
                    // the rows will be in lower case---
                    foreach (HtmlElement row in tabControl.GetElementsByTagName("TR"))
                    { rowCount += 1; }
                }
                else
                {
                    throw new ArgumentException("No TABLE with an ID of " + tableID + " exists.");
                }
            }
            return rowCount;
        }

        /// <summary>
        /// Runs the page's acikDosyaSayisiniKontrolEt script, which is the first step of period
        /// file setup.
        /// </summary>
        public void donemDosyasiIslemleriSorgulamaSayfasiniAc()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                webBrowser1.Document.InvokeScript("acikDosyaSayisiniKontrolEt");
            }
        }
        /// <summary>
        /// Writes the purchase month and year from dtpUrunAlimTarihi into the page's ay and yil
        /// fields. Any exception, such as a field not yet present, jumps back and tries again with
        /// no attempt limit.
        /// </summary>
        private void donemDosyasiIslemleriDonemleriCombolaraYaz()
        {
        combolarYuklenmesiniBekle:
            if (SayfaninYuklenmesiniBekle())
            {
                try
                {
                    // On an HTTP 500 page the browser is fully refreshed and the fields are left
                    // unset.
                    if (Http500Kontrol())
                    {
                        MessageBox.Show("SGK Portalında bir sorun oluştu.");
                        webBrowser1.Refresh(WebBrowserRefreshOption.Completely);
                        return;
                    }
                    webBrowser1.Document.GetElementById("ay").SetAttribute("value", dtpUrunAlimTarihi.Value.Month.ToString());
                    webBrowser1.Document.GetElementById("yil").SetAttribute("value", dtpUrunAlimTarihi.Value.Year.ToString());
                }
                catch (Exception)
                {
                    goto combolarYuklenmesiniBekle;
                }
            }
        }

        /// <summary>
        /// Makes sure a period file is open and stores its number in
        /// kesintiSorgulamaListesiNumarasi. After three passes it sets the number to "", which
        /// stops the caller's loop.
        /// </summary>
        private void donemDosyasiIslemleriEskidenSatirAcilmismi()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                int denemeSayisi = 0;
            donemDosyalariListesiniGetir:
                if (++denemeSayisi > 3)
                {
                    MessageBox.Show("SGK Portalında dönem dosyası açılamadı.\nSistem düzeldiğinde yarım kalan işlemlerden devam edebilirsiniz.");
                    kesintiSorgulamaListesiNumarasi = "";
                    return;
                }
                HtmlElement donemDosyasiKayitlariTablosu = webBrowser1.Document.GetElementById("users2");// Dönem Dosyası Tablosunu Bulur. Bu tablonun bir row'unda en az 1 tane row vardır. O da bizim dönem dosyalarının question boxlardır.
                // A missing table, or one with only a header row, means no file exists yet. A new
                // file is created and the table is read again on the next pass.
                if (donemDosyasiKayitlariTablosu == null || donemDosyasiKayitlariTablosu.GetElementsByTagName("tr").Count < 2)
                {
                    donemDosyasiIslemleriYeniDosyaOlustur();
                    SayfaninYuklenmesiniBekle();
                    if (Http500Kontrol())
                    {
                        MessageBox.Show("SGK Sisteminde bir Hata oluştu.\nİşlem Durdurulacaktır.Sistem düzeldiğinde yarım kalan işlemlerden devam edebilirsiniz.");
                        webBrowser1.Refresh(WebBrowserRefreshOption.Completely);
                        kesintiSorgulamaListesiNumarasi = "";
                        return;
                    }
                    goto donemDosyalariListesiniGetir;
                }
                HtmlElementCollection rowDonemDosyasiTablosu = donemDosyasiKayitlariTablosu.GetElementsByTagName("tr"); //tr taglarını getirir

                string Yil, Ay;
                string sorgulanacakDonemDosyasiAy;
                Yil = dtpUrunAlimTarihi.Value.Year.ToString();
                Ay = dtpUrunAlimTarihi.Value.Month.ToString();
                if (Ay.Length == 1) Ay = "0" + Ay;
                // The period text is year/month with a two-digit month. For example a date of 5
                // Aug 2014 gives "2014/08".
                sorgulanacakDonemDosyasiAy = Yil + "/" + Ay;//   2014/08
                if (rowDonemDosyasiTablosu.Count > 1)// Rowlarda row varsa row sayısı 1 second row'daki ilk Question box tıklar.
                {
                    HtmlElement donemDosyasiRow = rowDonemDosyasiTablosu[1];
                    HtmlElementCollection kutuColumn = donemDosyasiRow.GetElementsByTagName("td"); //tüm td taglarını bulur
                    HtmlElement donemListesiQuestionBox = kutuColumn[0];// Seçilebilir Olan Dönem Dosyaları Question Boxları

                    // The first data row is reused only if it contains the period, "Açık" and the
                    // exact date (05.08.2014 in that example). Otherwise a new file is created and
                    // its row is selected.
                    if (donemDosyasiRow.InnerText.Contains(sorgulanacakDonemDosyasiAy) && donemDosyasiRow.InnerText.Contains("Açık") && donemDosyasiRow.InnerText.Contains(String.Format("{0:dd.MM.yyyy}", dtpUrunAlimTarihi.Value)))
                    {
                        donemListesiQuestionBox.InvokeMember("click");//tıklar
                        SayfaninYuklenmesiniBekle();
                        // The second cell of the row holds the file number. The query code uses
                        // this number as the key for the period file.
                        kesintiSorgulamaListesiNumarasi = kutuColumn[1].OuterText;// Kesinti tablosunda en önemli sütun. Sorgulanan doğru dönem dosyasından bu numaraya göre kesinti tablosundan çekeriz
                        donemDosyasiIslemleriSecilenDosyayiAc();
                    }
                    else
                    {
                        donemDosyasiIslemleriYeniDosyaOlustur();
                        donemDosyasiIslemleriSatiriTikla();
                        SayfaninYuklenmesiniBekle();
                        donemDosyasiIslemleriSecilenDosyayiAc();
                    }

                }
                // A number that is empty or shorter than 5 characters counts as not opened, so
                // another pass is made. Each pass uses up one of the three attempts.
                if (kesintiSorgulamaListesiNumarasi == "" || kesintiSorgulamaListesiNumarasi.Length < 5) goto donemDosyalariListesiniGetir;


            }
        }

        /// <summary>
        /// Clicks every button whose id is yeniDosyaOlustur to ask the portal for a new period
        /// file.
        /// </summary>
        private void donemDosyasiIslemleriYeniDosyaOlustur()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                HtmlElementCollection col = webBrowser1.Document.GetElementsByTagName("button");// Tüm Buttonları döndürür.
                foreach (HtmlElement btn in col)
                {
                    if (btn.GetAttribute("id").Equals("yeniDosyaOlustur"))// ID'sine göre bulur 
                    {
                        btn.InvokeMember("click");//Tıklar
                    }
                }
            }
        }
        /// <summary>
        /// Selects the first data row of the users2 table: its second cell becomes the period file
        /// number and its first cell is clicked. It does nothing when the table is missing or has
        /// no data row.
        /// </summary>
        private void donemDosyasiIslemleriSatiriTikla()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                HtmlElement donemDosyasiKayitlariTablosu = webBrowser1.Document.GetElementById("users2");// Dönem Dosyası Tablosunu Bulur. Bu tablonun bir row'unda en az 1 tane row vardır. O da bizim dönem dosyalarının question boxlardır.
                if (donemDosyasiKayitlariTablosu == null) return;
                HtmlElementCollection rowDonemDosyasiTablosu = donemDosyasiKayitlariTablosu.GetElementsByTagName("tr"); //tr taglarını getirir
                if (rowDonemDosyasiTablosu.Count > 1)// Rowlarda row varsa row sayısı 1 second row'daki ilk Question box tıklar.
                {
                    HtmlElement donemDosyasiRow = rowDonemDosyasiTablosu[1];
                    HtmlElementCollection kutuColumn = donemDosyasiRow.GetElementsByTagName("td"); //tüm td taglarını bulur
                    HtmlElement donemListesiQuestionBox = kutuColumn[0];
                    kesintiSorgulamaListesiNumarasi = kutuColumn[1].OuterText;
                    donemListesiQuestionBox.InvokeMember("click");
                }
            }
        }

        /// <summary>
        /// Walks every row of users2 and clicks the row's first cell when that cell's text starts
        /// with "1". Only the first cell of each row is examined.
        /// </summary>
        private void donemDosyasiIslemleriSatiriTikla_orj()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                HtmlElement donemDosyasiKayitlariTablosu = webBrowser1.Document.GetElementById("users2");// Dönem Dosyası Tablosunu Bulur. Bu tablonun bir row'unda en az 1 tane row vardır. O da bizim dönem dosyalarının question boxlardır.
                HtmlElementCollection rowDonemDosyasiTablosu = donemDosyasiKayitlariTablosu.GetElementsByTagName("tr"); //tr taglarını getirir

                foreach (HtmlElement row in rowDonemDosyasiTablosu)// Row dönen döngü
                {
                    int columnSira = 0; //column için sıra tutar.

                    foreach (HtmlElement column in row.GetElementsByTagName("td"))//Row içindeki Column dönen döngü
                    {
                        columnSira += 1;
                        string columnYazisi = column.InnerText;
                        string Yil, Ay;
                        string sorgulanacakDonemDosyasiAy;
                        Yil = dtpUrunAlimTarihi.Value.Year.ToString();
                        Ay = dtpUrunAlimTarihi.Value.Month.ToString();
                        if (Ay.Length == 1) Ay = "0" + Ay;
                        sorgulanacakDonemDosyasiAy = Yil + "/" + Ay;//   2014/08

                        if (columnSira == 1)// İstenilen dönem dosyasının 1. sütununu okutur. 1. sütunda dönem dosyalarının question box'ı vardır. Bu yüzden 1. sırayı okutuyorum
                        {
                            if (column.InnerText[0].ToString() == "1") column.InvokeMember("click");//tıklar
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicks every button whose id is secilenDosyayiAc to open the selected period file.
        /// </summary>
        private void donemDosyasiIslemleriSecilenDosyayiAc()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                HtmlElementCollection col = webBrowser1.Document.GetElementsByTagName("button");
                foreach (HtmlElement btn in col)
                {
                    if (btn.GetAttribute("id").Equals("secilenDosyayiAc"))
                    {
                        btn.InvokeMember("click");//tıklar
                    }
                }
            }
        }

        /// <summary>
        /// Calls the named page script with name and address as its two arguments, and only when a
        /// document is loaded.
        /// </summary>
        private void InvokeTestMethod(string name, string address, string JSMethodName)
        {
            if (webBrowser1.Document != null)
            {
                object[] objs = new object[2];
                objs[0] = name;
                objs[1] = address;
                webBrowser1.Document.InvokeScript(JSMethodName, objs);
            }
        }
        #endregion
        #endregion
    }
}
