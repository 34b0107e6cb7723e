/*
 * Main tabbed window that signs the user in to the SGK portal in an embedded browser. It gathers
 * identity numbers either from a text file or from an ERP SQL query and registers each one with
 * the web service under a tracking GUID. The remaining credit ("kontor") from the web service caps
 * how many records are sent, and the Kesinti document type is also capped at 400. After an upload,
 * the registered rows are read back into the Borc or Kesinti list view. Which view is used, and
 * how a record is read, depends on the shared fields yapilanIslem, TAKIPGUID and urunAlimTarihi.
 * Load runs first: it creates the GUID, fills the login fields and lists unfinished jobs, and as
 * its last step it recomputes frmGiris.appSifre, which every web service call passes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SGKMustahsil.SGKWS;
using System.Xml.Serialization;

using System.Data.SqlClient;
using System.IO;
using SGKMustahsil;
using DevExpress.XtraBars;
namespace SGKMustahsil
{
    public partial class frmAna : TabForm
    {
        /// <summary>
        /// Tracking id for the current batch: an upper-case GUID made on load and again at each
        /// upload. It is sent with every record and list request so the web service can group them,
        /// and it is shown as the window title.
        /// </summary>
        public string TAKIPGUID = "";
        public string kesintiSorgulamaListesiNumarasi = "";
        /// <summary>
        /// Date-only value kept in step with dtpUrunAlimTarihi by its ValueChanged handler. It is
        /// sent with each uploaded record and with the list query.
        /// </summary>
        public DateTime urunAlimTarihi = DateTime.Today;
        /// <summary>
        /// Set back to false each time an upload starts.
        /// </summary>
        public bool sorgulamaTamamlandimi = false;
        SGKEnum.EvrakTipi yapilanIslemTipiRapor = SGKEnum.EvrakTipi.Borc;
        DateTime raporTarihi = DateTime.Today;
        public string RAPORTAKIPGUID = "";
        public string secilenMusteriID = "";
        /// <summary>
        /// Chooses between Borc and Kesinti. It decides the expected file layout (one field or
        /// two), whether the 400 cap applies, which list view is filled and whether the totals are
        /// summed. It starts as Borc.
        /// </summary>
        SGKEnum.EvrakTipi yapilanIslem = SGKEnum.EvrakTipi.Borc;
        SGKEnum.AlimOncedenmiGerceklesti alimOncedenmiGerceklesti;
        /// <summary>
        /// Static, so it is shared by every frmAna instance. It starts at 1 and goes up by one each
        /// time a tab is torn off into a new outer form.
        /// </summary>
        static int OpenFormCount = 1;

        /// <summary>
        /// The designer code builds the controls; all setup that needs the web service or the
        /// browser happens in frmAna_Load.
        /// </summary>
        public frmAna()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A single web service proxy per form, used for the credit, upload and list calls.
        /// </summary>
        private SGKWS.WebService ws = new WebService();

        /// <summary>
        /// The DevExpress tab form raises this event when a page is dragged out into its own
        /// window. The handler supplies a new frmAna and clears its designer-made pages, so the
        /// moved page is the only page in the new window.
        /// </summary>
        private void OnOuterFormCreating(object sender, DevExpress.XtraBars.OuterFormCreatingEventArgs e)
        {
            frmAna frm = new frmAna();
            //Don't create tabpage for child frames.
            frm.TabFormControl.Pages.Clear();
            e.Form = frm;
            OpenFormCount++;
        }

        /// <summary>
        /// Order matters here. The tracking GUID and the login fields come first, then the credit
        /// label and the unfinished job list, which call the web service with the appSifre value
        /// that is current before the recompute at the end.
        /// </summary>
        private void frmAna_Load(object sender, EventArgs e)
        {
            lblBrowserYapilanIslem.Text = "SGK Portalına Giriş Yapınız.";

            TAKIPGUID = Guid.NewGuid().ToString().ToUpper();
            yapilanIslemTipiRapor = SGKEnum.EvrakTipi.Borc;
            this.Text = TAKIPGUID;
            webBrowser1.ScriptErrorsSuppressed = true;
            // Script errors are suppressed just above so portal pages don't pop up error dialogs
            // while the form drives them.
            webBrowser1.Navigate("https://uyg.sgk.gov.tr/TAKEP/Welcome.do");
            // The login inputs, found by the element ids mernisNo and password, are filled only
            // when SayfaninYuklenmesiniBekle returns true. They take the credentials stored on
            // frmGiris.
            if (SayfaninYuklenmesiniBekle() == true)
            {
                webBrowser1.Document.GetElementById("mernisNo").InnerText = frmGiris.sgkKullaniciAdi;
                webBrowser1.Document.GetElementById("password").InnerText = frmGiris.sgkSifre;
            }

            // Both credit labels always show the same text, so the report tab matches the query
            // tab.
            btnKalanKontor.Text = "Kalan : " + ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);
            btnKalanKontorRapor.Text = btnKalanKontor.Text;
            YarimKalanIsler();


            // Finds the portal page by comparing names and selects it, so the user starts on the
            // login screen.
            for (int i = 0; i < tabFormControl1.Pages.Count; i++)
            {
                if (tabFormControl1.Pages[i].Name == tabFormPageSGKPortali.Name)
                {
                    tabFormControl1.SelectedPage = tabFormControl1.Pages[i];
                    break;
                }
            }

            //DAHSBOARDA GONDERILECEK PARAMETRELER
            raporTarihi = dtpBaslangicTarihi.Value;

            DashboardGoster();

            lvListeBorcSorgu.Visible = true;
            lvListeKesinti.Visible = false;
            string kullanici = frmGiris.girisYapanKullanici.ToUpper();
            // The user name is upper-cased with the current culture, and under Turkish culture
            // "admin" becomes "ADMİN" with a dotted capital I, so both spellings are accepted.
            // Only admins see the customer panel, which is filled sorted by UNVAN with no title
            // filter.
            if (kullanici == "ADMIN" || kullanici == "ADMİN")
            {
                panelAdmin.Visible = true;
                MusterileriListele("", "UNVAN");
            }
            else
            {
                panelAdmin.Visible = false;
            }

            SorgulamaIslemiKontrolleri();

            // Base64 of today's year, month and day joined by dashes with a fixed suffix. Month
            // and day are not zero-padded, so month 3 and day 5 give "-3-5-" rather than
            // "-03-05-".
            frmGiris.appSifre = Sifrele(System.DateTime.Today.Year + "-" + System.DateTime.Today.Month + "-" + System.DateTime.Today.Day + "-APP_SECRET_PLACEHOLDER");

        }

        /// <summary>
        /// The file picker and the path box are usable only when the ERP source radio button is not
        /// checked.
        /// </summary>
        private void SorgulamaIslemiKontrolleri()
        {
            if (radioERPdenSorgulama.Checked == true)
            {
                btnDosyaSec.Enabled = false;
                txtDosyaYolu.Enabled = false;

            }
            else
            {
                btnDosyaSec.Enabled = true;
                txtDosyaYolu.Enabled = true;
            }
        }

        /// <summary>
        /// Encodes the ASCII bytes of the text as Base64. ASCII encoding turns any non-ASCII
        /// character into '?', so such characters do not survive a round trip through SifreCoz.
        /// </summary>
        public static string Sifrele(string data)
        {
            byte[] encData_byte = System.Text.Encoding.ASCII.GetBytes(data);
            string encodedData = Convert.ToBase64String(encData_byte);
            return encodedData;
        }

        /// <summary>
        /// Reverses Sifrele. When the input is not valid Base64 the catch returns it unchanged, so
        /// a value that is already plain text passes through as it is.
        /// </summary>
        public static string SifreCoz(string data)
        {
            try
            {
                byte[] encData_byte = Convert.FromBase64String(data);
                string decodedData = System.Text.Encoding.ASCII.GetString(encData_byte);
                return decodedData;
            }
            catch
            {
                return data;
            }
        }

        /// <summary>
        /// Asks the web service for unfinished queries for this customer and lists each one as
        /// "EVRAKTIPI;DOSYANO;dd.MM.yyyy;TAKIPGUID". The first entry is preselected and a message
        /// box is shown whenever the list is not empty.
        /// </summary>
        private void YarimKalanIsler()
        {
            btnYarimKalanlariListele.Enabled = false;

            DataSet dsSorgu = new DataSet();
            dsSorgu = ws.YarimKalanSorgulamalar(frmGiris.appSifre, frmGiris.MUSTERIID);
            DataTable dtListe = dsSorgu.Tables[0];
            cmbYarimKalanIsler.Items.Clear();

            for (int i = 0; i < dtListe.Rows.Count; i++)
            {
                DataRow row1 = dtListe.Rows[i];
                if (row1.RowState != DataRowState.Deleted)
                {
                    string row1String = row1["EVRAKTIPI"].ToString() + ";" + row1["DOSYANO"].ToString() + ";" + string.Format("{0:dd.MM.yyyy}", row1["TARIH"]) + ";" + row1["TAKIPGUID"].ToString();
                    cmbYarimKalanIsler.Items.Add(row1String);
                }

                // Sits inside the loop, so the list button is enabled as soon as the table has any
                // row, deleted rows included.
                btnYarimKalanlariListele.Enabled = true;
            }

            if (cmbYarimKalanIsler.Items.Count > 0)
                cmbYarimKalanIsler.SelectedIndex = 0;

            if (cmbYarimKalanIsler.Items.Count > 0)
                MessageBox.Show("Yarım Kalan Sorgulamalar Mevcut");
        }

        /// <summary>
        /// Turns Enter into Tab, so pressing Enter moves focus to the next control.
        /// </summary>
        private void frmAna_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Refreshes the credit, lets the user pick a file and warns about what the upload would
        /// do; none of the warnings stops the upload button from being enabled. An empty FileName
        /// after the dialog means it was cancelled.
        /// </summary>
        private void btnDosyaSec_Click(object sender, EventArgs e)
        {
            btnKalanKontor.Text = "Kalan : " + ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID).ToString();
            btnKalanKontorRapor.Text = btnKalanKontor.Text;
            openFileDialogBorcSorgulama.FileName = "";
            openFileDialogBorcSorgulama.ShowDialog();

            if (openFileDialogBorcSorgulama.FileName != "")
            {
                txtDosyaYolu.Text = openFileDialogBorcSorgulama.FileName;
                txtDosyaYolu.Enabled = false;
                btnSistemeYukle.Enabled = true;

                int satirSayisi, yuklenecekKayitSayisi, krediSayisi;
                satirSayisi = TextKacSatir(txtDosyaYolu.Text);
                yuklenecekKayitSayisi = 0;

                // Counts the same file again; satirSayisi and krediSayisi always hold equal
                // values.
                krediSayisi = TextKacSatir(txtDosyaYolu.Text);
                long kontor = ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);

                // The number to upload is the smaller of lines and credit. For example, 500 lines
                // with 450 credit give 450, and for Kesinti the next check lowers that to 400.
                if (kontor >= krediSayisi)
                {
                    yuklenecekKayitSayisi = krediSayisi;
                }
                else
                {
                    // Reached only when kontor is below krediSayisi, which is an int, so the long
                    // value always fits the int parse.
                    yuklenecekKayitSayisi = int.Parse(kontor.ToString());
                }

                if (yuklenecekKayitSayisi > 400 && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                {
                    yuklenecekKayitSayisi = 400;
                }

                if (kontor < satirSayisi)
                {
                    MessageBox.Show("Yeterli Kontürünüz bulunmamaktadır.");
                }

                if (satirSayisi > yuklenecekKayitSayisi)
                {
                    MessageBox.Show("Kalan Kontor :" + kontor + "\nDosyanızdaki Satır Sayısı :" + krediSayisi + "\nSorgulayabileceğiniz Kişi Sayısı:" + yuklenecekKayitSayisi + "\n");
                }

                if (satirSayisi > 400 && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                {
                    MessageBox.Show("Yüklemiş olduğunuz dosyadaki satır sayısı:" + satirSayisi.ToString() + "\nSGK daki kısıtlamalardan dolayı sadece ilk 400 satır sorgulanacaktır.\nDolayısıyla bir hataya sebep olmamak için dosyalarınızı Maximum 400 Satır olacak şekilde yüklemelisiniz.");
                }

                if (DosyaFormatKontrolu(txtDosyaYolu.Text, yapilanIslem) == false)
                {
                    MessageBox.Show("Dosya Formatınız Yanlış. Kontrol edip tekrar Yukleyiniz");
                }
            }
            else
            {
                txtDosyaYolu.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the given SQL on the ERP connection and counts the returned rows by walking the
        /// reader, where each enumerated item is one record. Any exception, including a bad query
        /// or a failed open, yields 0.
        /// </summary>
        public int TablodakiKayitSayisi(string sql)
        {
            int sonuc = 0;

            SqlConnection Comsqldb = new SqlConnection(frmGiris.connString);

            try
            {
                Comsqldb.Open();
                SqlCommand cmddb = new SqlCommand(sql, Comsqldb);
                SqlDataReader drdb = cmddb.ExecuteReader();
                sonuc = drdb.Cast<Object>().AsQueryable<Object>().Count();
                Comsqldb.Close();
            }
            catch
            {
                Comsqldb.Close();
                sonuc = 0;
            }

            return sonuc;
        }

        /// <summary>
        /// Uploads the identity numbers for a new batch from the chosen file or from the ERP query,
        /// then shows the registered rows. An empty path with the file source selected simply
        /// returns.
        /// </summary>
        private void btnSistemeYukle_Click(object sender, EventArgs e)
        {
            if (txtDosyaYolu.Text == "" && radioDosyadanSorgulama.Checked == true) return;

            // Blocks the upload when loaded credit minus spent credit is zero or less.
            if (KontorKontrolu() <= 0)
            {
                MessageBox.Show("Sorgulama yapmak için yeterli bakiyeniz bulunmamaktadır.");
                return;
            }

            sorgulamaTamamlandimi = false;
            if (System.IO.File.Exists(txtDosyaYolu.Text) && radioDosyadanSorgulama.Checked == true)
            {
                btnSistemeYukle.Enabled = false;
                btnDosyaSec.Enabled = false;
                btnSorgulamayaBasla.Enabled = false;

                // Every upload gets a fresh tracking GUID, so records from earlier batches are not
                // mixed into this list.
                TAKIPGUID = Guid.NewGuid().ToString().ToUpper();
                this.Text = TAKIPGUID;
                // The reader is opened before the format check, and DosyaFormatKontrolu opens its
                // own reader on the same path. This one is closed on the failure path too.
                System.IO.TextReader trInput = new System.IO.StreamReader(txtDosyaYolu.Text);
                string line = "";

                if (DosyaFormatKontrolu(txtDosyaYolu.Text, yapilanIslem) == false)
                {
                    MessageBox.Show("Dosya Formatınız Yanlış. Kontrol edip tekrar Yukleyiniz");
                    trInput.Close();
                    btnSistemeYukle.Enabled = true;
                    btnDosyaSec.Enabled = true;
                    btnSorgulamayaBasla.Enabled = true;
                }
                else
                {
                    int yuklenmeSayisi, yuklenecekKayitSayisi, satirSayisi;
                    yuklenmeSayisi = 0;
                    yuklenecekKayitSayisi = 0;

                    satirSayisi = TextKacSatir(txtDosyaYolu.Text);
                    long kontor = ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);

                    if (kontor >= satirSayisi)
                    {
                        yuklenecekKayitSayisi = satirSayisi;
                    }
                    else
                    {
                        yuklenecekKayitSayisi = int.Parse(kontor.ToString());
                    }

                    if (yuklenecekKayitSayisi > 400 && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                    {
                        yuklenecekKayitSayisi = 400;
                    }

                    // The progress bar maximum is the capped count, so it matches the number of
                    // slots the loop below will use.
                    progressBar1.Maximum = yuklenecekKayitSayisi;
                    lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - 0";

                    try
                    {
                        // The loop reads to the end of the file, but lines past the cap are only
                        // read and skipped.
                        while ((line = trInput.ReadLine()) != null)
                        {
                            // DoEvents lets the progress bar and label repaint between the
                            // blocking web service calls.
                            Application.DoEvents();
                            if (yuklenmeSayisi < yuklenecekKayitSayisi)
                            {
                                bool gonderimSonuc = false;


                                if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
                                {
                                    // A Borc line must hold exactly one field. A line with a
                                    // semicolon or an empty number is not sent, but it still uses
                                    // one slot because the counter below is increased in every
                                    // case.
                                    string[] kayit = line.Split(';');
                                    if (kayit.Length == 1)
                                    {
                                        string TCKIMLIKNO = kayit[0].Trim().Replace(" ", "");
                                        if (TCKIMLIKNO != "")
                                            gonderimSonuc = ws.MusteriDataKaydetDosyaYukleme(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, "", yapilanIslem.ToString(), 0, 0);
                                    }
                                }
                                else
                                {
                                    string[] kayit = line.Split(';');
                                    if (kayit.Length == 2)
                                    {
                                        string TCKIMLIKNO = kayit[0].Trim().Replace(" ", "");
                                        if (TCKIMLIKNO != "")
                                        {
                                            string SGKODENENTUTAR = kayit[1].Trim().Replace(" ", "");
                                            // A dot becomes the decimal comma only when no comma
                                            // is present, so "12.50" becomes "12,50" while
                                            // "1.234,50" is left as it is. double.Parse then reads
                                            // the value with the current culture.
                                            if (!SGKODENENTUTAR.Contains(",")) SGKODENENTUTAR = SGKODENENTUTAR.Replace(".", ",");
                                            // If double.Parse throws, the exception leaves the
                                            // loop; the finally block still closes the file and
                                            // re-enables the buttons.
                                            gonderimSonuc = ws.MusteriDataKaydetDosyaYukleme(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, "", yapilanIslem.ToString(), double.Parse(SGKODENENTUTAR), 0);
                                        }
                                    }
                                }

                                yuklenmeSayisi++;
                                progressBar1.Increment(1);
                                lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - " + yuklenmeSayisi;
                            }
                        }
                    }
                    finally
                    {
                        trInput.Close();
                        trInput = null;
                        btnSistemeYukle.Enabled = true;
                        btnDosyaSec.Enabled = true;
                        btnSorgulamayaBasla.Enabled = true;
                    }

                    // Reloads the rows registered under the new GUID into the matching list view.
                    SorgulanacakTCKNOGetir();
                }
            }
            else if (radioERPdenSorgulama.Checked == true)
            {
                btnSistemeYukle.Enabled = false;
                btnDosyaSec.Enabled = false;
                btnSorgulamayaBasla.Enabled = false;

                TAKIPGUID = Guid.NewGuid().ToString().ToUpper();
                this.Text = TAKIPGUID;
                string ERPSql = "";
                if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
                    ERPSql = frmGiris.sqlBorc;
                else
                    ERPSql = frmGiris.sqlKesinti;

                ERPSql = ERPSql.Replace("#TARIH", string.Format("{0:yyyy-MM-dd 00:00:00.000}", dtpUrunAlimTarihi.Value));

                bool hataSorgulamada = false;
                int yuklenmeSayisi, yuklenecekKayitSayisi, satirSayisi;
                yuklenmeSayisi = 0;
                yuklenecekKayitSayisi = 0;

                satirSayisi = 0;
                long kontor = ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);

                // The row count comes from running the same query once more through
                // TablodakiKayitSayisi; it returns 0 on failure, which sets the progress bar
                // maximum to 0.
                satirSayisi = TablodakiKayitSayisi(ERPSql);

                if (kontor >= satirSayisi)
                {
                    yuklenecekKayitSayisi = satirSayisi;
                }
                else
                {
                    // As in the file branch, kontor is smaller than an int row count here, so it
                    // fits.
                    yuklenecekKayitSayisi = int.Parse(kontor.ToString());
                }

                if (yuklenecekKayitSayisi > 400 && yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                {
                    yuklenecekKayitSayisi = 400;
                }

                progressBar1.Maximum = yuklenecekKayitSayisi;
                lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - 0";

                SqlConnection Comsqldb = new SqlConnection(frmGiris.connString);

                try
                {
                    Comsqldb.Open();
                    SqlCommand cmddb = new SqlCommand(ERPSql, Comsqldb);
                    SqlDataReader drdb = cmddb.ExecuteReader();

                    while (drdb.Read())
                    {
                        Application.DoEvents();
                        if (yuklenmeSayisi < yuklenecekKayitSayisi)
                        {
                            bool gonderimSonuc = false;
                            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
                            {
                                // The query must return a TCKIMLIKNO column, and for Kesinti also
                                // an ODEMETUTARI column. Here every dot in the amount becomes a
                                // comma, with no check for an existing comma.
                                string TCKIMLIKNO = drdb["TCKIMLIKNO"].ToString().Trim().Replace(" ", "");
                                if (TCKIMLIKNO != "")
                                {
                                    gonderimSonuc = ws.MusteriDataKaydetDosyaYukleme(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, "", yapilanIslem.ToString(), 0, 0);
                                }
                            }
                            else
                            {
                                string TCKIMLIKNO = drdb["TCKIMLIKNO"].ToString().Trim().Replace(" ", "");
                                if (TCKIMLIKNO != "")
                                {
                                    string SGKODENENTUTAR = drdb["ODEMETUTARI"].ToString().Trim().Replace(" ", "").Replace(".", ",");
                                    gonderimSonuc = ws.MusteriDataKaydetDosyaYukleme(frmGiris.appSifre, TCKIMLIKNO, frmGiris.MUSTERIID, TAKIPGUID, 0, urunAlimTarihi, "", yapilanIslem.ToString(), double.Parse(SGKODENENTUTAR), 0);
                                }
                            }
                            // Each row read under the cap uses one slot, even when the identity
                            // number is empty and nothing is sent.
                            yuklenmeSayisi++;
                            progressBar1.Increment(1);
                            lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - " + yuklenmeSayisi;
                        }
                    }
                    drdb.Close();
                    // Becomes true only after every row has been read without an exception; the
                    // list refresh below runs only in that case.
                    hataSorgulamada = true;
                }
                catch
                {
                    // Any exception inside the try, including a failed web call or a bad number,
                    // shows this SQL error message.
                    MessageBox.Show(yapilanIslem.ToString() + " SQL Sorgunuzda bir hata var. Sorgu çalıştırılamadı.");
                    hataSorgulamada = false;
                }
                finally
                {
                    Comsqldb.Close();
                }

                btnSistemeYukle.Enabled = true;
                btnSorgulamayaBasla.Enabled = true;
                if (hataSorgulamada == true)
                {
                    SorgulanacakTCKNOGetir();
                }
                else
                {
                    MessageBox.Show("İşlem Sırasında bir Hata oluştu.");
                }
            }
            else
            {
                MessageBox.Show("Herhangi bir işlem seçmediniz.");
            }

        }

        /// <summary>
        /// Checks only the first line of the file. For Kesinti it must split on ';' into exactly
        /// two fields, for example "12345678901;150,00". For any other type it must have no
        /// semicolon at all. A missing or empty first line fails.
        /// </summary>
        private bool DosyaFormatKontrolu(string p, SGKEnum.EvrakTipi yapilanIslemTipi)
        {
            bool sonuc = false;
            System.IO.TextReader trInput = new System.IO.StreamReader(p);
            string line = trInput.ReadLine();

            if (line == null || line == "")
                sonuc = false;
            else
            {
                if (yapilanIslemTipi == SGKEnum.EvrakTipi.Kesinti)
                {
                    string[] kayit = line.Split(';');
                    if (kayit.Length == 2)
                    {
                        sonuc = true;
                    }
                    else
                    {
                        sonuc = false;
                    }
                }
                else
                {
                    string[] kayit = line.Split(';');
                    if (kayit.Length == 1)
                    {
                        sonuc = true;
                    }
                    else
                    {
                        sonuc = false;
                    }
                }
            }
            trInput.Close();
            trInput = null;
            return sonuc;
        }

        /// <summary>
        /// Remaining credit is loaded credit minus spent credit, both read from the web service.
        /// For example, 1000 loaded and 980 spent leave 20. The value can be zero or negative.
        /// </summary>
        private Int64 KontorKontrolu()
        {
            Int64 sonuc = 0;
            Int64 yuklenenKonturSayisi = 0;
            Int64 harcananKonturSayisi = 0;
            Int64 kalanKonturSayisi = 0;


            yuklenenKonturSayisi = ws.YuklenenKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);
            harcananKonturSayisi = ws.HarcananKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID);

            kalanKonturSayisi = yuklenenKonturSayisi - harcananKonturSayisi;

            sonuc = kalanKonturSayisi;
            return sonuc;
        }

        /// <summary>
        /// Counts every line, empty ones included. The existence check looks at txtDosyaYolu.Text
        /// rather than the parameter and returns 0 when that file is missing; the callers shown
        /// pass that same text.
        /// </summary>
        private int TextKacSatir(string dosyaYolu)
        {
            int sonuc = 0;
            if (System.IO.File.Exists(txtDosyaYolu.Text))
            {
                string line;
                System.IO.TextReader trInput = new System.IO.StreamReader(dosyaYolu);
                int yuklenecekKayitSayisi = 0;
                while ((line = trInput.ReadLine()) != null)
                {
                    yuklenecekKayitSayisi++;
                }
                trInput.Close();
                trInput = null;
                sonuc = yuklenecekKayitSayisi;
            }
            return sonuc;
        }

        /// <summary>
        /// Requests every row (tumu is true) for the current GUID, purchase date and type, then
        /// rebuilds the matching list view. Kesinti rows get two extra columns, and their purchase
        /// and deduction amounts are summed into the total labels, which are rewritten after each
        /// row. A non-numeric amount makes double.Parse throw.
        /// </summary>
        private void SorgulanacakTCKNOGetir()
        {
            DataSet dsSorgu = new DataSet();
            bool tumu = true;
            dsSorgu = ws.SorgulanacakTCKNOlar(frmGiris.appSifre, frmGiris.MUSTERIID, TAKIPGUID, urunAlimTarihi, tumu, yapilanIslem.ToString());
            DataTable dtListe = dsSorgu.Tables[0];
            double alimBedelToplami = 0;
            double kesintiBedelToplami = 0;

            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                lvListeBorcSorgu.Items.Clear();
            }
            else
            {
                lvListeKesinti.Items.Clear();
            }

            for (int i = 0; i < dtListe.Rows.Count; i++)
            {
                DataRow row1 = dtListe.Rows[i];
                if (row1.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(row1["ID"].ToString());
                    item.SubItems.Add(row1["TCKNO"].ToString());
                    item.SubItems.Add(row1["BORC"].ToString());
                    item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", row1["TARIH"]));
                    item.SubItems.Add(row1["ADSOYAD"].ToString());
                    if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                    {
                        item.SubItems.Add(row1["ALIMBEDELI"].ToString());
                        item.SubItems.Add(row1["KESINTIBEDELI"].ToString());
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
                        alimBedelToplami += double.Parse(row1["ALIMBEDELI"].ToString());
                        kesintiBedelToplami += double.Parse(row1["KESINTIBEDELI"].ToString());

                        lblAlimBedeliToplami.Text = "Alım Toplamı:" + alimBedelToplami;
                        lblKesintiToplami.Text = "Kesinti Toplamı:" + kesintiBedelToplami;
                    }
                }
            }
        }

        /// <summary>
        /// Same as SorgulanacakTCKNOGetir but for an unfinished job: rows are fetched by the
        /// current TAKIPGUID and type only, and the progress bar is sized to the returned row count
        /// and advanced once per row shown.
        /// </summary>
        private void SorgulanacakTCKNOGetirYarimKalan()
        {
            DataSet dsSorgu = new DataSet();
            dsSorgu = ws.YarimKalanSorgulamaListesi(frmGiris.appSifre, frmGiris.MUSTERIID, TAKIPGUID, yapilanIslem.ToString());
            DataTable dtListe = dsSorgu.Tables[0];
            double alimBedelToplami = 0;
            double kesintiBedelToplami = 0;

            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                lvListeBorcSorgu.Items.Clear();
            }
            else
            {
                lvListeKesinti.Items.Clear();
            }
            int yuklenmeSayisi, yuklenecekKayitSayisi;
            yuklenmeSayisi = 0;
            yuklenecekKayitSayisi = dtListe.Rows.Count;
            progressBar1.Maximum = yuklenecekKayitSayisi;
            lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - 0";

            for (int i = 0; i < dtListe.Rows.Count; i++)
            {
                DataRow row1 = dtListe.Rows[i];
                if (row1.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(row1["ID"].ToString());
                    item.SubItems.Add(row1["TCKNO"].ToString());
                    item.SubItems.Add(row1["BORC"].ToString());
                    item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", row1["TARIH"]));
                    item.SubItems.Add(row1["ADSOYAD"].ToString());
                    if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                    {
                        item.SubItems.Add(row1["ALIMBEDELI"].ToString());
                        item.SubItems.Add(row1["KESINTIBEDELI"].ToString());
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
                        alimBedelToplami += double.Parse(row1["ALIMBEDELI"].ToString());
                        kesintiBedelToplami += double.Parse(row1["KESINTIBEDELI"].ToString());

                        lblAlimBedeliToplami.Text = "Alım Toplamı:" + alimBedelToplami;
                        lblKesintiToplami.Text = "Kesinti Toplamı:" + kesintiBedelToplami;
                    }

                    yuklenmeSayisi++;
                    progressBar1.Increment(1);
                    lblProgresbarYuzdesi.Text = progressBar1.Maximum + " - " + yuklenmeSayisi;

                }
            }
        }

        /// <summary>
        /// Fills the admin customer list with MUSTERIID and UNVAN from the web service, filtered by
        /// title and sorted by the given column name.
        /// </summary>
        private void MusterileriListele(string unvan, string siralama)
        {
            DataSet dsSorgu = new DataSet();
            dsSorgu = ws.MusteriListesi(frmGiris.appSifre, unvan, siralama);
            DataTable dtListe = dsSorgu.Tables[0];
            lvMusteriler.Items.Clear();

            for (int i = 0; i < dtListe.Rows.Count; i++)
            {
                DataRow row1 = dtListe.Rows[i];
                if (row1.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(row1["MUSTERIID"].ToString());
                    item.SubItems.Add(row1["UNVAN"].ToString());
                    lvMusteriler.Items.Add(item);
                }
            }
        }

        private void dtpUrunAlimTarihi_ValueChanged(object sender, EventArgs e)
        {
            // Formatting as yyyy-MM-dd and parsing back drops the time of day, so the value sent
            // to the web service is always midnight.
            urunAlimTarihi = System.DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpUrunAlimTarihi.Value));
        }

        /// <summary>
        /// Checks the database connection first, then the portal login, and starts
        /// EntegrasyonluBorcSorgulama only when both pass.
        /// </summary>
        private void btnSorgulamayaBasla_Click(object sender, EventArgs e)
        {
            if (BaglantiTesti() == false)
            {
                MessageBox.Show("Veritabanı Bağlantısı Kurulamadı\nKOntrol ediniz.");
            }
            else if (GirisYapmismi() == false)
            {
                MessageBox.Show("SGK Portalına Oturum Açmamış görünüyorsunuz.\nLütfen Otorum açınız.");
            }
            else
                EntegrasyonluBorcSorgulama();

        }

        /// <summary>
        /// Returns the text before the first comma, or before the first dot when there is no comma.
        /// For example, "123,45" gives "123" and "123" gives "123".
        /// </summary>
        public string SayininTamKismi(string sayi)
        {
            string sonuc = "";
            if (sayi.Contains(","))
            {
                int virgulNeredeGeciyor;
                virgulNeredeGeciyor = sayi.IndexOf(",");
                if (virgulNeredeGeciyor != -1)
                {
                    sonuc = sayi.Substring(0, virgulNeredeGeciyor);
                }
            }
            else if (sayi.Contains("."))
            {
                int virgulNeredeGeciyor;
                virgulNeredeGeciyor = sayi.IndexOf(".");
                if (virgulNeredeGeciyor != -1)
                {
                    sonuc = sayi.Substring(0, virgulNeredeGeciyor);
                }
            }
            else
            {
                sonuc = sayi;
            }
            return sonuc;
        }

        /// <summary>
        /// Returns the two digits after the first comma or dot. "00" is appended before cutting, so
        /// "12,5" becomes "12,500" and yields "50". A value with no separator gives "00".
        /// </summary>
        public string SayininKurusKismi(string sayi)
        {
            string sonuc = "";
            string kurus = "";
            if (sayi.Contains(","))
            {
                int virgulneredeGeciyor = sayi.IndexOf(",");
                if (virgulneredeGeciyor != -1)
                {
                    sonuc = sayi.Substring(0, virgulneredeGeciyor);
                    sayi = sayi + "00";
                    kurus = sayi.Substring(virgulneredeGeciyor + 1, 2);
                }
            }
            else if (sayi.Contains("."))
            {
                int virgulneredeGeciyor = sayi.IndexOf(".");
                if (virgulneredeGeciyor != -1)
                {
                    sonuc = sayi.Substring(0, virgulneredeGeciyor);
                    sayi = sayi + "00";
                    kurus = sayi.Substring(virgulneredeGeciyor + 1, 2);
                }
            }
            else
            {
                kurus = "00";
            }
            return kurus;
        }

        /// <summary>
        /// Appends one line to Log.txt in the executable's folder and creates the file first when
        /// it does not exist. Each call opens and closes the file.
        /// </summary>
        private void LogKaydet(string log)
        {
            string logFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\Log.txt";

            if (!File.Exists(logFile))
            {
                StreamWriter LogAyrimi = File.CreateText(logFile);
                LogAyrimi.Close();
                LogAyrimi = null;
            }

            StreamWriter LogYaziyor = File.AppendText(logFile);
            LogYaziyor.WriteLine(log);
            LogYaziyor.Close();
            LogYaziyor = null;
        }
    }
}
