/*
 * Resets the program's files and data before each test, runs a local SQL server process for the
 * ERP database, signs in through frmGiris, and keeps a timer that answers every message box and
 * file dialog. The timer fires inside the modal loop a dialog runs, so a click that opens a dialog
 * returns once the timer has recorded or filled it. All of this state is static, which is why both
 * test classes share one collection and run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SGKMustahsil;
using SGKMustahsil.SGKWS;
using Xunit;

namespace SGKMustahsil.Tests
{
    /// <summary>
    /// The collection fixture's Dispose runs after the collection's last test and stops the server
    /// process.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramKoleksiyonu : ICollectionFixture<ProgramKoleksiyonu>, IDisposable
    {
        public void Dispose()
        {
            Ortam.ErpDurdur();
        }
    }

    /// <summary>Each test's fresh data, the ERP stand-in, the sign-in, and a timer that answers the dialogs.</summary>
    public static class Ortam
    {
        /// <summary>
        /// Lets reflection reach private and public, instance and static members.
        /// </summary>
        const BindingFlags Gizli = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Klasor = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Texts of the message boxes shown, in order; cleared by AnaFormAc.
        /// </summary>
        public static readonly List<string> Mesajlar = new List<string>();
        public static string DosyaAdi = "";
        /// <summary>
        /// Forms already answered, so each dialog is handled once.
        /// </summary>
        static readonly HashSet<Form> islenenler = new HashSet<Form>();
        static Timer zamanlayici;
        static string erpBaglantisi;
        static Process erp;
        static readonly string erpVeritabani = Path.Combine(Klasor, "test-erp.db");

        /// <summary>
        /// Portal debts as number;amount lines.
        /// </summary>
        public const string Borclar = "12345678901;1234.56\n23456789012;500\n";

        /// <summary>Fresh web service file, portal debts and ERP database; no credits; then frmGiris signs in.</summary>
        public static frmAna AnaFormAc(string kullanici = "demo", string sifre = "123456")
        {
            // ToList copies the list because disposing removes forms from OpenForms; closing them
            // all also makes GirisYap return null when sign-in fails.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Mesajlar.Clear();
            File.Copy(Path.Combine(Klasor, "SGKWS.seed.xml"), Path.Combine(Klasor, "SGKWS.xml"), true);
            File.WriteAllText(Path.Combine(Klasor, "SGKBorclar.txt"), Borclar);
            KontorlariSil();
            ErpBaslat();
            // Pools are cleared before the database file is deleted, so no pooled connection from
            // the previous test is reused.
            SqlConnection.ClearAllPools();
            File.Delete(erpVeritabani);
            // Created once and left running for all tests.
            if (zamanlayici == null)
            {
                zamanlayici = new Timer { Interval = 50 };
                zamanlayici.Tick += DiyaloglariCevapla;
                zamanlayici.Start();
            }
            return GirisYap(kullanici, sifre);
        }

        public static frmAna GirisYap(string kullanici, string sifre)
        {
            frmGiris giris = new frmGiris();
            giris.Show();
            // Set after Show and before the click, so sign-in runs against this run's server.
            frmGiris.connString = erpBaglantisi;
            Al<TextBox>(giris, "txtKullaniciAdi").Text = kullanici;
            Al<TextBox>(giris, "txtSifre").Text = sifre;
            Al<Button>(giris, "btnGiris").PerformClick();
            // Null when no frmAna is open, or an older window that is still open when sign-in
            // fails.
            return Application.OpenForms.OfType<frmAna>().LastOrDefault();
        }

        static void ErpBaslat()
        {
            if (erpBaglantisi != null)
                return;
            // Binding port 0 lets the system pick a free port, which is released for the server to
            // take.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            string kok = Klasor;
            // Walks up from the output folder to the one that holds stubs.
            while (!Directory.Exists(Path.Combine(kok, "stubs")))
                kok = Path.GetDirectoryName(kok.TrimEnd('/'));
            erp = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(kok, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll") + "\" " + port + " \"" + erpVeritabani + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Up to 100 tries 100 ms apart, about ten seconds, until the server accepts a
            // connection; it carries on either way.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            erpBaglantisi = "Data Source=127.0.0.1," + port + ";Initial Catalog=ERP;User ID=sa;Password=erp;Connect Timeout=5";
        }

        public static void ErpDurdur()
        {
            erp?.Kill();
        }

        public static string ErpDegeri(string sql)
        {
            using (SqlConnection baglanti = new SqlConnection(erpBaglantisi))
            {
                baglanti.Open();
                // Convert.ToString turns a null or DBNull result into "".
                return Convert.ToString(new SqlCommand(sql, baglanti).ExecuteScalar());
            }
        }

        static void DiyaloglariCevapla(object sender, EventArgs e)
        {
            // Hidden forms are forgotten, so a form that is shown again gets answered again.
            islenenler.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!islenenler.Add(f))
                    continue;
                // A message box form has msgbox_text; a file dialog's form has owner, which points
                // to its FileDialog.
                FieldInfo metin = f.GetType().GetField("msgbox_text", Gizli);
                FieldInfo sahip = f.GetType().GetField("owner", Gizli);
                if (metin != null)
                {
                    Mesajlar.Add((string)metin.GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (sahip != null)
                {
                    object diyalog = sahip.GetValue(f);
                    // These fields are declared on FileDialog rather than the runtime type, so
                    // that type is passed explicitly.
                    Al<ComboBox>(diyalog, "fileNameComboBox", typeof(FileDialog)).Text = DosyaAdi;
                    // BeginInvoke presses Open or Save after this tick returns.
                    f.BeginInvoke((Action)Al<Button>(diyalog, "openSaveButton", typeof(FileDialog)).PerformClick);
                }
            }
        }

        public static T Al<T>(object nesne, string ad, Type tip = null)
        {
            // GetField on the runtime type misses private fields declared on base classes; tip
            // names the declaring type, and nesne is null for static fields.
            return (T)(tip ?? nesne.GetType()).GetField(ad, Gizli).GetValue(nesne);
        }

        public static object Cagir(object nesne, string ad, params object[] parametreler)
        {
            return nesne.GetType().GetMethod(ad, Gizli).Invoke(nesne, parametreler);
        }

        /// <summary>Opens the page that holds the control, as a person would.</summary>
        public static T Ac<T>(object form, string ad) where T : Control
        {
            T kontrol = Al<T>(form, ad);
            DevExpress.XtraBars.TabForm tabForm = form as DevExpress.XtraBars.TabForm;
            if (tabForm != null)
                tabForm.TabFormControl.SelectedPage = tabForm.TabFormControl.Pages.FirstOrDefault(p => p.ContentContainer.Contains(kontrol));
            return kontrol;
        }

        public static void Tikla(object form, string buton)
        {
            // PerformClick does nothing on a button that cannot be selected, so its page is opened
            // first.
            Ac<Button>(form, buton).PerformClick();
        }

        /// <summary>
        /// Clears the loaded credits of every customer.
        /// </summary>
        public static void KontorlariSil()
        {
            ((DataTable)typeof(WebService).GetField("yuklenenKontorler", Gizli).GetValue(null)).Rows.Clear();
        }

        public static void PortalaGiris(frmAna ana)
        {
            Al<WebBrowser>(ana, "webBrowser1").Document.GetElementById("girisYap").InvokeMember("click");
        }

        public static void DosyadanYukle(frmAna ana, string dosya)
        {
            Al<TextBox>(ana, "txtDosyaYolu").Text = dosya;
            // Sets the path directly, so no file dialog is shown.
            Tikla(ana, "btnSistemeYukle");
        }

        public static string Dosya(string ad, params string[] satirlar)
        {
            string yol = Path.Combine(Klasor, ad);
            // Overwrites any existing file; each line ends with a newline.
            File.WriteAllLines(yol, satirlar);
            return yol;
        }

        public static string[] Satirlar(ListView liste, int sutun)
        {
            return liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[sutun].Text).ToArray();
        }
    }
}
