/*
 * Drives form entry on a page hosted in the webBrowser1 control, and exports or reports the rows
 * shown in the form's list views. The radio-button helpers and KesintiTutariniYaz set DOM values
 * and fire element events, calling SayfaninYuklenmesiniBekle between steps and letting its boolean
 * result gate the work. Three exporters write a ListView to a tab-separated .xls file or to
 * semicolon-separated .csv and .txt files, chosen by button handlers from yapilanIslem or
 * yapilanIslemTipiRapor. The report side fills cmbDosyaNumaralari with semicolon-joined entries
 * that are later split back by index, loads rows from ws into the report lists with totals, and
 * refreshes counter labels when the report date changes. Shared fields such as yapilanIslem,
 * TAKIPGUID, RAPORTAKIPGUID, urunAlimTarihi and raporTarihi carry choices between handlers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.IO;

namespace SGKMustahsil
{
    public partial class frmAna : DevExpress.XtraBars.TabForm
    {
        /// <summary>
        /// Selects the "Alim Gerceklesecek" answer in three steps. It first clicks whichever
        /// "answer" input has that value, then enables, checks and clicks the input at index 0, and
        /// finally copies the same text into the alimZamani element. Nothing runs when the first
        /// SayfaninYuklenmesiniBekle call returns false.
        /// </summary>
        private void donemDosyasiIslemleriBirinciRadioButonuSec()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                // GetElementsByName narrows the input collection to the "answer" group, and break
                // stops after the first match so only one radio is clicked by this loop.
                foreach (HtmlElement element in webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer"))
                {
                    if (element.GetAttribute("value") == "Alim Gerceklesecek")
                    {
                        element.Focus();
                        element.SetAttribute("checked", "true");
                        element.InvokeMember("click");
                        break;
                    }
                }
                // Index 0 is used whether or not the loop matched, so at least one "answer" input
                // must exist on the page for the indexer to succeed.
                webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[0].Enabled = true;
                webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[0].SetAttribute("checked", "true");
                webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[0].InvokeMember("click");


                // alimZamani receives the same text as the chosen radio's value, keeping that
                // field in step with the selection.
                webBrowser1.Document.GetElementById("alimZamani").SetAttribute("value", "Alim Gerceklesecek");
                SayfaninYuklenmesiniBekle();
            }


        }


        /// <summary>
        /// For Kesinti work, selects the "Alim Gerceklesti" answer the same way the first helper
        /// does, but through index 1, and writes "Alim Gerceklesti" into alimZamani. For any other
        /// yapilanIslem it hands over to donemDosyasiIslemleriBirinciRadioButonuSec. Everything is
        /// skipped when the first wait check returns false.
        /// </summary>
        private void donemDosyasiIslemleriIkinciRadioButonuSec()
        {
            if (SayfaninYuklenmesiniBekle())
            {
                if (yapilanIslem == SGKEnum.EvrakTipi.Kesinti)
                {
                    foreach (HtmlElement element in webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer"))
                    {
                        if (element.GetAttribute("value") == "Alim Gerceklesti")
                        {
                            element.Focus();
                            // Here click is invoked before checked is set, the reverse of the
                            // order used in the first helper.
                            element.InvokeMember("click");
                            element.SetAttribute("checked", "true");
                            break;
                        }
                    }
                    // Index 1 requires the page to render at least two "answer" inputs.
                    webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[1].Enabled = true;
                    webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[1].InvokeMember("click");
                    webBrowser1.Document.GetElementsByTagName("input").GetElementsByName("answer")[1].SetAttribute("checked", "true");
                    
                    
                    webBrowser1.Document.GetElementById("alimZamani").SetAttribute("value", "Alim Gerceklesti");
                    
                    SayfaninYuklenmesiniBekle();
                }
                else
                {
                    // The fallback repeats its own wait check, so on this path
                    // SayfaninYuklenmesiniBekle runs twice before any DOM access.
                    donemDosyasiIslemleriBirinciRadioButonuSec();
                }
            }
        }
        
        /// <summary>
        /// Enters an amount split into a whole part (tamKismi) and a kuruş part (kurusKismi), then
        /// runs the page scripts hesaplaYaz and kesintiKaydet. It returns true only when the second
        /// wait check succeeds and both scripts have been invoked. butonKapat runs on every return
        /// path, including the false ones. Both part strings must be non-null, because Replace is
        /// called on them before any check.
        /// </summary>
        public bool KesintiTutariniYaz(string tamKismi, string kurusKismi, string kesintiTutari)
        {
      
            bool hesaplama = false;
            // Spaces are stripped from both parts, so a value like "1 250" becomes "1250" before
            // it is typed and joined.
            tamKismi = tamKismi.Replace(" ", "");
            kurusKismi = kurusKismi.Replace(" ", "");
      
            if (SayfaninYuklenmesiniBekle())
            {
                // The kuruş field is filled in one assignment, before the whole part is typed key
                // by key.
                webBrowser1.Document.GetElementById("urunAlimBedeliKrs").Focus();
                webBrowser1.Document.GetElementById("urunAlimBedeliKrs").InnerText = kurusKismi;
                SayfaninYuklenmesiniBekle();
                // The whole part is typed one prefix at a time. For "125" the loop runs i = 0..3
                // and sets "", "1", "12" and then "125", firing onkeyup and onkeypress after each,
                // so the page's key handlers see every intermediate value. The <= bound is what
                // makes the last prefix the full string.
                for (int i = 0; i <= tamKismi.Length; i++)
                {
                    webBrowser1.Document.GetElementById("urunAlimBedeliTam").Focus();
                    webBrowser1.Document.GetElementById("urunAlimBedeliTam").InvokeMember("onfocus");
                    webBrowser1.Document.GetElementById("urunAlimBedeliTam").InnerText = tamKismi.Substring(0, i);
                    webBrowser1.Document.GetElementById("urunAlimBedeliTam").InvokeMember("onkeyup");
                    webBrowser1.Document.GetElementById("urunAlimBedeliTam").InvokeMember("onkeypress");
                   
                    
                }
                // onblur after the last prefix lets the page react to the finished value before
                // the calculation script runs.
                webBrowser1.Document.GetElementById("urunAlimBedeliTam").InvokeMember("onblur");
                if (SayfaninYuklenmesiniBekle())
                {
                    SayfaninYuklenmesiniBekle();
                    webBrowser1.Document.InvokeScript("hesaplaYaz");
                    SayfaninYuklenmesiniBekle();
                    // kesintiKaydet receives a single argument of the form whole.kuruş. For
                    // example, "125" and "50" become "125.50".
                    string[] tutar = new string[1];
                    tutar[0] = tamKismi + "." + kurusKismi;
                    webBrowser1.Document.InvokeScript("kesintiKaydet", tutar);
                    SayfaninYuklenmesiniBekle();
                    hesaplama = true;

                    
                   
                }
                // A 100 ms pause follows whether or not the scripts ran.
                System.Threading.Thread.Sleep(100);
                
               
            }
            else
            {
                hesaplama = false;
                             
            }
            butonKapat();
            return hesaplama;
        }
        /// <summary>
        /// Writes an identity number into the mernisno field and urunAlimTarihi into odemeTarihi.
        /// tcKimlikNo is preferred, and vergiNumarasi is used only when tcKimlikNo is empty. The
        /// method returns false when both are empty, or when any DOM access throws, such as
        /// GetElementById returning null for an absent id. If tcKimlikNo is null, the != "" test
        /// passes, Replace throws, and the catch turns that into false.
        /// </summary>
        public bool mustahsilBilgisiniSayfayaYaz(string musteriKodu, string tcKimlikNo, string vergiNumarasi)
        {
            bool bilgiTamam = false;
            try
            {
                if (tcKimlikNo != "")
                {
                    webBrowser1.Document.GetElementById("mernisno").InnerText = tcKimlikNo.Replace(" ", "");
                    // The dd.MM.yyyy format writes day and month zero-padded with a four-digit
                    // year.
                    webBrowser1.Document.GetElementById("odemeTarihi").InnerText = string.Format("{0:dd.MM.yyyy}", urunAlimTarihi);
                }
                else if (vergiNumarasi != "")
                {
                    webBrowser1.Document.GetElementById("mernisno").InnerText = vergiNumarasi.Replace(" ", "");
                    webBrowser1.Document.GetElementById("odemeTarihi").InnerText = string.Format("{0:dd.MM.yyyy}", urunAlimTarihi);
                }
                else
                {
                    return false;
                }
                bilgiTamam = true;
            }
            catch (Exception)
            {

                bilgiTamam = false;
            }
            return bilgiTamam;
        }

        /// <summary>
        /// FileName is cleared before ShowDialog so that an empty name afterwards means the dialog
        /// was cancelled. When a file is chosen, the path box is locked, a fresh upper-case GUID
        /// becomes both TAKIPGUID and the window title, and btnSistemeYukle is enabled. On cancel,
        /// the path box is re-enabled and TAKIPGUID keeps its old value.
        /// </summary>
        private void BtnDosyaSec_Click(object sender, EventArgs e)
        {
            openFileDialogBorcSorgulama.FileName = "";
            openFileDialogBorcSorgulama.ShowDialog();
            if (openFileDialogBorcSorgulama.FileName != "")
            {
                txtDosyaYolu.Text = openFileDialogBorcSorgulama.FileName;
                txtDosyaYolu.Enabled = false;
                TAKIPGUID = System.Guid.NewGuid().ToString().ToUpper();
                this.Text = TAKIPGUID;
                btnSistemeYukle.Enabled = true;
            }
            else
            {
                txtDosyaYolu.Enabled = true;
            }
        }

        /// <summary>
        /// Exports the borç list when yapilanIslem is Borc and the kesinti list otherwise. The two
        /// radio handlers below set that field together with which list is visible.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                exceleAktarExcelKuruluOlmayanMakina(lvListeBorcSorgu);
                
            }
            else
            {
                exceleAktarExcelKuruluOlmayanMakina(lvListeKesinti);
            }
            
            
        }
        /// <summary>
        /// Asks for a .xls path and passes it to Export2ExcelListView. That method writes
        /// tab-separated text, not a binary workbook. Nothing is written if the dialog is
        /// cancelled.
        /// </summary>
        public void exceleAktarExcelKuruluOlmayanMakina(ListView lvList)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel Dosyası (*.xls)|*.xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileName != "")
                {
                    Export2ExcelListView(lvList, sfd.FileName);

                }
            }

        }
        /// <summary>
        /// Asks for a .csv path and passes it to Export2ExcelListViewCSV, which writes
        /// semicolon-separated lines and refuses to overwrite an existing file.
        /// </summary>
        public void CSVAktarExcelKuruluOlmayanMakina(ListView lvList)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV Dosyası (*.csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileName != "")
                {
                    Export2ExcelListViewCSV(lvList, sfd.FileName);

                }
            }

        }
        /// <summary>
        /// Asks for a .txt path. The writer it calls produces the same semicolon-separated content
        /// as the CSV path.
        /// </summary>
        public void TXTAktarExcelKuruluOlmayanMakina(ListView lvList)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "TXT Dosyası (*.txt)|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileName != "")
                {
                    Export2ExcelListViewTXT(lvList, sfd.FileName);

                }
            }

        }

        /// <summary>
        /// Writes a header row of column titles and then one line per item, with each cell preceded
        /// by a tab, so every line starts with an empty leading field. Unlike the CSV and TXT
        /// writers, it overwrites an existing file. Failures while opening or writing are shown in
        /// a message box rather than thrown to the caller.
        /// </summary>
        public void Export2ExcelListView(ListView lvList, string dosyaAdi)
        {
            try
            {                
                // Passing false truncates any existing file. AutoFlush pushes each Write to disk
                // immediately.
                StreamWriter sw = new StreamWriter(dosyaAdi.Trim(), false, Encoding.Default);
                sw.AutoFlush = true;                
                for (int i = 0; i < lvList.Columns.Count; i++)
                {
                    // A column title that throws is skipped silently, which leaves the header one
                    // cell shorter.
                    try
                    {
                        string kolonYaz = "\t" + lvList.Columns[i].Text;
                        sw.Write(kolonYaz);
                    }
                    catch (Exception)
                    {

                    }

                }
                
                // The header ends with a bare \n, while data lines end with WriteLine's default
                // newline.
                sw.Write("\n");
                // row counts from 1 to Items.Count, but orow is the zero-based index actually used
                // for lookup. With 3 items, orow takes the values 0, 1 and 2.
                for (int row = 1, orow = 0; row <= lvList.Items.Count; row++, orow++)
                {                    
                    string l = "";
                    
                    for (int i = 0; i < lvList.Columns.Count; i++)
                    {
                        // An item with fewer subitems than columns throws for the missing indexes,
                        // and those trailing cells are dropped from the line instead of being
                        // written empty.
                        try
                        {
                            l += "\t" + lvList.Items[orow].SubItems[i].Text;
                        }

                        catch (Exception)
                        {
                        }
                    }
                    sw.WriteLine(l);                    
                }
                sw.Close();
                // The success message appears only if the file exists after it has been closed.
                FileInfo fInfo = new FileInfo(dosyaAdi.Trim());
                if (fInfo.Exists)
                {
                    MessageBox.Show("İşlem Tamamlandı", "Excel e Dosya Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Excel Olusturma Hatası");
            }
        }

        /// <summary>
        /// Uses the same row walk as the tab writer, but puts ; between cells with no leading
        /// separator. It refuses to run when the target file already exists and shows a message
        /// instead. Because SaveFileDialog asks for overwrite confirmation by default, a user who
        /// confirms overwriting an existing file still ends up at that refusal.
        /// </summary>
        public void Export2ExcelListViewCSV(ListView lvList, string dosyaAdi)
        {
            FileInfo fInfoo = new FileInfo(dosyaAdi.Trim());
            if (!fInfoo.Exists)
            {
                try
                {


                    StreamWriter sw = new StreamWriter(dosyaAdi.Trim(), false, Encoding.Default);
                    sw.AutoFlush = true;
                    string kolonlar = "";
                    for (int i = 0; i < lvList.Columns.Count; i++)
                    {
                        try
                        {

                            // The first cell is assigned and later cells are appended with a ;
                            // prefix. For example, columns A, B and C give "A;B;C".
                            if (i == 0)
                            {
                                kolonlar = lvList.Columns[i].Text;
                            }
                            else
                            {
                                kolonlar += ";" + lvList.Columns[i].Text;
                            }
                        }
                        catch (Exception)
                        {

                        }

                    }
                    sw.Write(kolonlar);
                    sw.Write("\r\n");
                    // Same loop shape as the tab writer: orow is the zero-based item index, and
                    // row only bounds the count.
                    for (int row = 1, orow = 0; row <= lvList.Items.Count; row++, orow++)
                    {

                        string l = "";
                        for (int i = 0; i < lvList.Columns.Count; i++)
                        {
                            try
                            {
                                // Each line is rebuilt from scratch per item, and subitem 0 starts
                                // it without a separator.
                                if (i == 0)
                                {
                                    l = lvList.Items[orow].SubItems[i].Text;
                                }
                                else
                                {
                                    l += ";" + lvList.Items[orow].SubItems[i].Text;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        sw.WriteLine(l);

                    }
                    // A trailing blank line is written after the last data row.
                    sw.Write("\r\n");
                    sw.Close();
                    FileInfo fInfo = new FileInfo(dosyaAdi.Trim());
                    if (fInfo.Exists)
                    {
                        MessageBox.Show("İşlem Tamamlandı", "Excel e Dosya Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Excel Olusturma Hatası");
                }
            }
            else
            {
                MessageBox.Show("Önceki dosya halen yerinde bulunduğundan işlem iptal edilmiştir.");

            }
        }

        /// <summary>
        /// Produces exactly the same semicolon-separated content, existence check and messages as
        /// Export2ExcelListViewCSV. Only the dialog filter that leads here differs.
        /// </summary>
        public void Export2ExcelListViewTXT(ListView lvList, string dosyaAdi)
        {
            FileInfo fInfoo = new FileInfo(dosyaAdi.Trim());
            if (!fInfoo.Exists)
            {
                try
                {


                    StreamWriter sw = new StreamWriter(dosyaAdi.Trim(), false, Encoding.Default);
                    sw.AutoFlush = true;
                    string kolonlar = "";
                    for (int i = 0; i < lvList.Columns.Count; i++)
                    {
                        try
                        {

                            // Header cells are joined with ; just as in the CSV writer, with no
                            // leading separator.
                            if (i == 0)
                            {
                                kolonlar = lvList.Columns[i].Text;
                            }
                            else
                            {
                                kolonlar += ";" + lvList.Columns[i].Text;
                            }
                        }
                        catch (Exception)
                        {

                        }

                    }
                    sw.Write(kolonlar);
                    sw.Write("\r\n");
                    for (int row = 1, orow = 0; row <= lvList.Items.Count; row++, orow++)
                    {

                        string l = "";
                        for (int i = 0; i < lvList.Columns.Count; i++)
                        {
                            try
                            {
                                if (i == 0)
                                {
                                    l = lvList.Items[orow].SubItems[i].Text;
                                }
                                else
                                {
                                    l += ";" + lvList.Items[orow].SubItems[i].Text;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        sw.WriteLine(l);
                    }
                    // As in the CSV writer, an extra line break follows the final row.
                    sw.Write("\r\n");
                    sw.Close();
                    FileInfo fInfo = new FileInfo(dosyaAdi.Trim());
                    if (fInfo.Exists)
                    {
                        MessageBox.Show("İşlem Tamamlandı", "Excel e Dosya Oluşturma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Excel Olusturma Hatası");
                }
            }
            else
            {
                MessageBox.Show("Önceki dosya halen yerinde bulunduğundan işlem iptal edilmiştir.");

            }
        }

        /// <summary>
        /// Picks the borç or kesinti list by yapilanIslem, matching the .xls button.
        /// </summary>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                CSVAktarExcelKuruluOlmayanMakina(lvListeBorcSorgu);
            }
            else
            {
                CSVAktarExcelKuruluOlmayanMakina(lvListeKesinti);
            }

        }

        /// <summary>
        /// Same list choice as the other export buttons, but for the .txt writer.
        /// </summary>
        private void btnTxt_Click(object sender, EventArgs e)
        {
            if (yapilanIslem == SGKEnum.EvrakTipi.Borc)
            {
                TXTAktarExcelKuruluOlmayanMakina(lvListeBorcSorgu);
            }
            else
            {
                TXTAktarExcelKuruluOlmayanMakina(lvListeKesinti);
            }
        }

        /// <summary>
        /// Calls ws.KalanKonturSayisi on every hover, so each hover makes a fresh query. The
        /// resulting text is also copied to the report tab's button.
        /// </summary>
        private void btnKalanKontor_MouseHover(object sender, EventArgs e)
        {
            btnKalanKontor.Text = "Kalan : " + ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID).ToString();
            btnKalanKontorRapor.Text = btnKalanKontor.Text;
        }

        /// <summary>
        /// CheckedChanged fires on every change of Checked, not only when this radio becomes
        /// checked. Each run sets Borc mode, shows only the borç list and hides both total labels.
        /// </summary>
        private void radioBorc_CheckedChanged(object sender, EventArgs e)
        {
            yapilanIslem = SGKEnum.EvrakTipi.Borc;
            lblAlimBedeliToplami.Visible = false;
            lblKesintiToplami.Visible = false;
            lvListeBorcSorgu.Visible = true;
            lvListeKesinti.Visible = false;
        }

        /// <summary>
        /// Sets Kesinti mode, which the export buttons and the second radio helper read. It also
        /// shows the kesinti list and its two total labels.
        /// </summary>
        private void radioKesinti_CheckedChanged(object sender, EventArgs e)
        {
            yapilanIslem = SGKEnum.EvrakTipi.Kesinti;
            lblAlimBedeliToplami.Visible = true;
            lblKesintiToplami.Visible = true;
            lvListeBorcSorgu.Visible = false;
            lvListeKesinti.Visible = true;
        }

        private void btnTekrarYarimlariSorgula_Click(object sender, EventArgs e)
        {
            YarimKalanIsler();
        }

        /// <summary>
        /// Restores an unfinished job from the selected combo entry. The entry must hold at least
        /// four ;-separated fields: type, list number, date and tracking GUID. A first field of
        /// exactly "Borc" checks the borç radio, and any other value checks the kesinti one. A
        /// SelectedIndex of -1 with a non-empty list makes the indexer throw.
        /// </summary>
        private void btnYarimKalanlariListele_Click(object sender, EventArgs e)
        {
            if (cmbYarimKalanIsler.Items.Count > 0)
            {
                string secim = cmbYarimKalanIsler.Items[cmbYarimKalanIsler.SelectedIndex].ToString();

                string[] bol = secim.Split(';');
                kesintiSorgulamaListesiNumarasi = bol[1];
                if (bol[0] == "Borc")
                    radioBorc.Checked = true;
                else
                    radioKesinti.Checked = true;
                // bol[2] is already a string, so the {0:yyyy-MM-dd} format leaves it unchanged.
                // DateTime.Parse then reads it with the current culture.
                urunAlimTarihi = DateTime.Parse(string.Format("{0:yyyy-MM-dd}", bol[2]));
                dtpUrunAlimTarihi.Value = urunAlimTarihi;
                // The stored GUID becomes TAKIPGUID and the window title, just as a fresh one does
                // in BtnDosyaSec_Click.
                TAKIPGUID = bol[3];
                this.Text = TAKIPGUID;
                // sorgulamaTamamlandimi is reset before SorgulanacakTCKNOGetirYarimKalan runs and
                // before the start button is enabled.
                sorgulamaTamamlandimi = false;
                SorgulanacakTCKNOGetirYarimKalan();
                btnSorgulamayaBasla.Enabled = true;
               
            }
            else
            {

            }
        }

        /// <summary>
        /// Checks the change request step by step. An empty old password gets focus. A value that
        /// differs from SifreCoz applied to ws.SifreNe's result is selected. Empty new fields are
        /// cleared. Matching new values shorter than 6 characters trigger a message. Only after all
        /// checks pass is ws.SifreDegistir called, and only its true result clears the fields and
        /// confirms. Mismatched new values fall through with no message.
        /// </summary>
        private void btnSifreDegistir_Click(object sender, EventArgs e)
        {
            bool tamam = false;
            if (txtEskiSifre.Text == "")
            {
                txtEskiSifre.Focus();
            }
            else
            {
                string eskiSifre = SifreCoz(ws.SifreNe(frmGiris.appSifre, frmGiris.MUSTERIID));
                if (txtEskiSifre.Text != eskiSifre)
                {
                    txtEskiSifre.SelectAll();
                }
                else
                {
                    if (txtYeniSifre.Text == "" || txtYeniSifreTekrar2.Text == "")
                    {
                        txtYeniSifre.Text = "";
                        txtYeniSifreTekrar2.Text = "";
                        txtYeniSifre.Focus();
                    }
                    else
                    {
                        if (txtYeniSifre.Text == txtYeniSifreTekrar2.Text)
                        {
                            // Length counts chars, so "abcde" (5) is rejected and "abcdef" (6)
                            // passes.
                            if (txtYeniSifre.Text.Length < 6)
                            {
                                MessageBox.Show("Yeni Şifreniz Minimum 6 karakter olmalıdır");
                                txtYeniSifre.Focus();
                            }
                            else
                            {
                                tamam = ws.SifreDegistir(frmGiris.appSifre, frmGiris.MUSTERIID, txtEskiSifre.Text, txtYeniSifre.Text, txtYeniSifreTekrar2.Text);
                            }

                        }
                    }

                }
            }
            if (tamam)
            {
                MessageBox.Show("Şifreniz değiştirildi.");
                txtEskiSifre.Text = "";
                txtYeniSifre.Text = "";
                txtYeniSifreTekrar2.Text = "";
            }


        }

        /// <summary>
        /// Fixes yapilanIslemTipiRapor from the report radio and raporTarihi from the start date,
        /// then reloads the file list for that type and date.
        /// </summary>
        private void btnRaporla_Click(object sender, EventArgs e)
        {
            if (radioRaporBorcSorgulama.Checked)
                yapilanIslemTipiRapor = SGKEnum.EvrakTipi.Borc;
            else
                yapilanIslemTipiRapor = SGKEnum.EvrakTipi.Kesinti;
            raporTarihi = dtpBaslangicTarihi.Value;
            RaporDosyaNumaralariniDoldur();
        }
        /// <summary>
        /// Fills cmbDosyaNumaralari with entries of the form
        /// EVRAKTIPI;DOSYANO;dd.MM.yyyy;TAKIPGUID, the layout that btnRaporGoster_Click splits by
        /// index. btnRaporGoster stays disabled when table 0 has no rows and is enabled inside the
        /// loop once any row is seen. Only Tables[0] is read, so the returned DataSet must contain
        /// at least one table.
        /// </summary>
        private void RaporDosyaNumaralariniDoldur()
        {
            btnRaporGoster.Enabled = false;
            DataSet ds = new DataSet();
            ds = ws.RaporDosyaNumaralari(frmGiris.appSifre, frmGiris.MUSTERIID, dtpBaslangicTarihi.Value, yapilanIslemTipiRapor.ToString());
            DataTable dt = ds.Tables[0];
            cmbDosyaNumaralari.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The dd.MM.yyyy format applies only when TARIH holds a DateTime. Other values
                    // are printed as their default text.
                    string item = dr["EVRAKTIPI"].ToString() + ";" + dr["DOSYANO"].ToString() + ";" + string.Format("{0:dd.MM.yyyy}", dr["TARIH"]) + ";" + dr["TAKIPGUID"].ToString();
                    cmbDosyaNumaralari.Items.Add(item);
                }
                btnRaporGoster.Enabled = true;
            }
            if (cmbDosyaNumaralari.Items.Count > 0)
                cmbDosyaNumaralari.SelectedIndex = 0;
        }

        /// <summary>
        /// Splits the selected entry: bol[1] goes to kesintiSorgulamaListesiNumarasi, bol[0] picks
        /// the report radio, and bol[3] becomes RAPORTAKIPGUID. The date field is not read here.
        /// RaporListele lays out rows by yapilanIslemTipiRapor, which was fixed earlier in
        /// btnRaporla_Click, but it reads its filter flag from the radio set here.
        /// </summary>
        private void btnRaporGoster_Click(object sender, EventArgs e)
        {
            if (cmbDosyaNumaralari.Text != "")
            {
                if (cmbDosyaNumaralari.Items.Count > 0)
                {
                    string secim = cmbDosyaNumaralari.Items[cmbDosyaNumaralari.SelectedIndex].ToString();

                    string[] bol = secim.Split(';');
                    kesintiSorgulamaListesiNumarasi = bol[1];
                    if (bol[0] == "Borc") radioRaporBorcSorgulama.Checked = true;
                    else radioRaporKesinti.Checked = true;
                    RAPORTAKIPGUID = bol[3];
                    sorgulamaTamamlandimi = false;
                    RaporListele();
                    btnSorgulamayaBasla.Enabled = true;
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Loads rows for RAPORTAKIPGUID and raporTarihi into the borç or kesinti report list,
        /// chosen by yapilanIslemTipiRapor. For kesinti, it sums ALIMBEDELI and KESINTIBEDELI into
        /// the two total labels. The filter flag is the inverse of chkSadeceBorcuOlaniRaporla when
        /// the borç radio is checked, and stays true otherwise.
        /// </summary>
        private void RaporListele()
        {
            DataSet ds = new DataSet();
            bool sadeceKullanilmamisEvraklar = true;
            if (radioRaporBorcSorgulama.Checked)
            {
                if (chkSadeceBorcuOlaniRaporla.Checked)
                { sadeceKullanilmamisEvraklar = false; }
                else
                { sadeceKullanilmamisEvraklar = true; }
            }
            ds = ws.SorgulanacakTCKNOlar(frmGiris.appSifre, frmGiris.MUSTERIID, RAPORTAKIPGUID, raporTarihi, sadeceKullanilmamisEvraklar, yapilanIslemTipiRapor.ToString());
            DataTable dt = ds.Tables[0];
            if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Borc)
            {
                lvListeRaporBorc.Items.Clear();
                lvListeRaporBorc.Visible = true;
                lvListeRaporKesinti.Visible = false;
            }
            else
            {
                lvListeRaporKesinti.Items.Clear();
                lvListeRaporBorc.Visible = false;
                lvListeRaporKesinti.Visible = true;
            }
            // Totals use double.Parse under the current culture. Any ALIMBEDELI or KESINTIBEDELI
            // that is not numeric text makes the method throw partway through, after earlier rows
            // have already been added.
            double alimBedeliToplami = 0;
            double kesintiToplami = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Each item holds ID, TCKNO, BORC, the formatted date and ADSOYAD, plus the
                    // two amounts for kesinti. The exporters write these subitems in that order.
                    ListViewItem item = new ListViewItem(dr["ID"].ToString());
                    item.SubItems.Add(dr["TCKNO"].ToString());
                    item.SubItems.Add(dr["BORC"].ToString());
                    item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", dr["TARIH"]));
                    item.SubItems.Add(dr["ADSOYAD"].ToString());
                    if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Kesinti)
                    {
                        item.SubItems.Add(dr["ALIMBEDELI"].ToString());
                        item.SubItems.Add(dr["KESINTIBEDELI"].ToString());
                    }
                    if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Borc)
                    {
                        lvListeRaporBorc.Items.Add(item);
                    }
                    else
                    {
                        lvListeRaporKesinti.Items.Add(item);
                    }
                    if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Kesinti)
                    {
                        alimBedeliToplami += double.Parse(dr["ALIMBEDELI"].ToString());
                        kesintiToplami += double.Parse(dr["KESINTIBEDELI"].ToString());
                        // The labels are rewritten after each row, so with no kesinti rows they
                        // keep whatever text they had before.
                        lblRaporAlimToplami.Text = "Alım Toplamı:" + alimBedeliToplami.ToString();
                        lblRaporKesintiToplami.Text = "Kesinti Toplamı:" + kesintiToplami.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Chooses by yapilanIslemTipiRapor rather than the radio, so it exports the list type last
        /// fixed by btnRaporla_Click.
        /// </summary>
        private void btnRaporExcel_Click(object sender, EventArgs e)
        {
            if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Borc)
            {
                exceleAktarExcelKuruluOlmayanMakina(lvListeRaporBorc);
            }
            else
            {
                exceleAktarExcelKuruluOlmayanMakina(lvListeRaporKesinti);

            }
        }

        private void btnRaporCSV_Click(object sender, EventArgs e)
        {
            if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Borc)
            {
                CSVAktarExcelKuruluOlmayanMakina(lvListeRaporBorc);
            }
            else
            {
                CSVAktarExcelKuruluOlmayanMakina(lvListeRaporKesinti);
            }
        }

        /// <summary>
        /// Same type choice as the .xls report button, routed to the .txt writer.
        /// </summary>
        private void btnRaporTXT_Click(object sender, EventArgs e)
        {
            if (yapilanIslemTipiRapor == SGKEnum.EvrakTipi.Borc)
            {
                TXTAktarExcelKuruluOlmayanMakina(lvListeRaporBorc);
            }
            else
            {
                TXTAktarExcelKuruluOlmayanMakina(lvListeRaporKesinti);
            }
        }

        /// <summary>
        /// Every date change updates raporTarihi and refreshes all dashboard counters, which means
        /// many ws calls per change.
        /// </summary>
        private void dtpBaslangicTarihi_ValueChanged(object sender, EventArgs e)
        {
            raporTarihi = dtpBaslangicTarihi.Value;
            DashboardGoster();
        }
        /// <summary>
        /// Fills each counter button with a label and a ws count. Totals take no period, monthly
        /// counters take raporTarihi's month and year, and yearly counters take its year. The two
        /// per-type monthly calls pass no date at all, unlike the other monthly counters.
        /// </summary>
        private void DashboardGoster()
        {
            btnRaporBorcSorguHarcananKontorAylik.Text = "Borç Sorgu Harcanan Kontor Aylık: " + ws.HarcananKonturSayisiEvrakTipineGore(frmGiris.appSifre, frmGiris.MUSTERIID, SGKEnum.EvrakTipi.Borc.ToString()).ToString();
            btnRaporBorcSorguHarcananKontorYillik.Text = "Borç Sorgu Harcanan Kontor Yıllık: " + ws.HarcananKonturSayisiEvrakTipineGoreYillik(frmGiris.appSifre, frmGiris.MUSTERIID, SGKEnum.EvrakTipi.Borc.ToString(), raporTarihi.Year).ToString();

            btnRaporHarcananKontorSayisi.Text = "Harcanan Kontor Sayısı: " + ws.HarcananKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID).ToString();
            btnRaporHarcananKontorSayisiAylik.Text = "Harcanan Kontor Sayısı Aylık: " + ws.HarcananKonturSayisiAylik(frmGiris.appSifre, frmGiris.MUSTERIID, raporTarihi.Month, raporTarihi.Year).ToString();
            btnRaporHarcananKontorSayisiYillik.Text = "Harcanan Kontor Sayısı Yıllık: " + ws.HarcananKonturSayisiYillik(frmGiris.appSifre, frmGiris.MUSTERIID, raporTarihi.Year).ToString();

            btnRaporKesintiSorgulamaHarcananKontorAylik.Text = "Kesinti Harcanan Kontor Aylık : " + ws.HarcananKonturSayisiEvrakTipineGore(frmGiris.appSifre, frmGiris.MUSTERIID, SGKEnum.EvrakTipi.Kesinti.ToString()).ToString();
            btnRaporKesintiSorgulamaHarcananKontorYillik.Text = "Kesinti Harcanan Kontor Yıllık: " + ws.HarcananKonturSayisiEvrakTipineGoreYillik(frmGiris.appSifre, frmGiris.MUSTERIID, SGKEnum.EvrakTipi.Kesinti.ToString(), raporTarihi.Year).ToString();

            btnRaporYuklenenKontorSayisi.Text = "Yüklenen Kontor: " + ws.YuklenenKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID).ToString();
            btnRaporYuklenenKontorSayisiAylikSeciliTariheGore.Text = "Yüklenen Kontor Aylık: " + ws.YuklenenKonturSayisiAylik(frmGiris.appSifre, frmGiris.MUSTERIID, raporTarihi.Month, raporTarihi.Year).ToString();
            btnRaporYuklenenKontorSayisYillikSeciliTarih.Text = "Yüklenen Kontor Yıllık: " + ws.YuklenenKonturSayisiYillik(frmGiris.appSifre, frmGiris.MUSTERIID, raporTarihi.Year).ToString();
            // Also refreshes the remaining-count text shared by the main button and the report
            // button.
            btnKalanKontor.Text = "Kalan : " + ws.KalanKonturSayisi(frmGiris.appSifre, frmGiris.MUSTERIID).ToString();
            btnKalanKontorRapor.Text = btnKalanKontor.Text;

        }

     
        private void tabFormControl1_Click(object sender, EventArgs e)
        {

        }


    }
}
