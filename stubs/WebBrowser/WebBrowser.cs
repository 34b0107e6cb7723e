// Stand-in for the browser engine behind WebBrowser (Mono's WebBrowser has no engine here):
// a control that holds the page of SGKPortali as a small element tree and shows its inputs and buttons.
// Declared in namespace SGKMustahsil so that frmAna's names bind to it before System.Windows.Forms'.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SGKMustahsil
{
    public class WebBrowser : FlowLayoutPanel
    {
        internal readonly SGKPortali portal;

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public Uri Url { get; private set; }
        public WebBrowserReadyState ReadyState { get; private set; }
        /// <summary>
        /// Only stored: no script runs here, so there are no script errors to suppress.
        /// </summary>
        public bool ScriptErrorsSuppressed { get; set; }
        public HtmlDocument Document { get; private set; }
        /// <summary>
        /// Gives the body serialized again from the element tree, including values typed into
        /// inputs, not the page source as loaded. Unlike the real property, it has no setter.
        /// </summary>
        public string DocumentText { get { return Document == null ? "" : Document.Body.OuterHtml; } }

        public WebBrowser()
        {
            AutoScroll = true;
            portal = new SGKPortali(this);
        }

        /// <summary>
        /// Loads at once and raises DocumentCompleted before returning, whereas the real control
        /// navigates asynchronously and raises the event later from the message loop. Only paths
        /// that SGKPortali knows give a page.
        /// </summary>
        public void Navigate(string url)
        {
            Url = new Uri(url);
            ReadyState = WebBrowserReadyState.Loading;
            Goster(portal.Sayfa(Url.AbsolutePath), false);
            ReadyState = WebBrowserReadyState.Complete;
            DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(Url));
        }

        /// <summary>
        /// The refresh option, which chooses cache use in the real control, is ignored; the page is
        /// simply navigated to again.
        /// </summary>
        public void Refresh(WebBrowserRefreshOption opt)
        {
            Navigate(Url.ToString());
        }

        /// <summary>Loads the page; the inputs keep what was written into them when the page only changes.</summary>
        internal void Goster(string html, bool degerleriKoru)
        {
            HtmlDocument eski = Document;
            Document = new HtmlDocument(this, html);
            if (degerleriKoru && eski != null)
                foreach (HtmlElement input in Document.GetElementsByTagName("input"))
                {
                    HtmlElement onceki = input.GetAttribute("id") == "" ? null : eski.GetElementById(input.GetAttribute("id"));
                    if (onceki != null)
                        input.ozellikler["value"] = onceki.GetAttribute("value");
                }
            SuspendLayout();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            Ciz(Document.Body);
            ResumeLayout();
        }

        private void Ciz(HtmlElement element)
        {
            foreach (object cocuk in element.cocuklar)
            {
                HtmlElement e = cocuk as HtmlElement;
                if (e == null)
                {
                    string metin = WebUtility.HtmlDecode((string)cocuk).Trim();
                    if (metin != "")
                        Controls.Add(new Label { AutoSize = true, Text = metin });
                }
                else if (e.Etiket == "input" && e.GetAttribute("type") == "radio")
                {
                    RadioButton rb = new RadioButton { AutoSize = true, Checked = e.GetAttribute("checked") != "" };
                    rb.CheckedChanged += (s, a) => { if (rb.Checked) e.ozellikler["checked"] = "true"; };
                    Controls.Add(e.Gorunum = rb);
                }
                else if (e.Etiket == "input" && e.GetAttribute("type") != "hidden")
                {
                    TextBox tb = new TextBox { Width = 130, Text = e.GetAttribute("value"), UseSystemPasswordChar = e.GetAttribute("type") == "password" };
                    tb.TextChanged += (s, a) => e.ozellikler["value"] = tb.Text;
                    Controls.Add(e.Gorunum = tb);
                }
                else if (e.GetAttribute("onclick") != "")
                {
                    Button b = new Button { AutoSize = true, Text = e.InnerText };
                    b.Click += (s, a) => BeginInvoke((Action)(() => e.InvokeMember("click")));
                    Controls.Add(e.Gorunum = b);
                }
                else
                    Ciz(e);
                if (Controls.Count > 0 && (e != null && Regex.IsMatch(e.Etiket, "^(div|tr|h3|table|br)$")))
                    SetFlowBreak(Controls[Controls.Count - 1], true);
            }
        }
    }

    public class HtmlDocument
    {
        private readonly WebBrowser tarayici;
        private readonly HtmlElement kok = new HtmlElement("html");

        internal HtmlDocument(WebBrowser tarayici, string html)
        {
            this.tarayici = tarayici;
            HtmlElement acik = kok;
            foreach (Match m in Regex.Matches(html, @"<(/?)(\w+)([^>]*)>|[^<]+"))
            {
                if (!m.Groups[2].Success)
                    acik.cocuklar.Add(m.Value);
                else if (m.Groups[1].Value == "/")
                {
                    for (HtmlElement e = acik; e != kok; e = e.Ust)
                        if (e.Etiket == m.Groups[2].Value.ToLower())
                        {
                            acik = e.Ust;
                            break;
                        }
                }
                else
                {
                    HtmlElement e = new HtmlElement(m.Groups[2].Value.ToLower()) { Ust = acik, tarayici = tarayici };
                    foreach (Match o in Regex.Matches(m.Groups[3].Value, @"(\w+)(?:=""([^""]*)"")?"))
                        e.ozellikler[o.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[2].Value);
                    acik.cocuklar.Add(e);
                    if (e.Etiket != "input" && e.Etiket != "br")
                        acik = e;
                }
            }
        }

        public HtmlElement Body
        {
            get { return kok.GetElementsByTagName("body").Cast<HtmlElement>().FirstOrDefault() ?? kok; }
        }

        public HtmlElement GetElementById(string id)
        {
            return kok.Altlar().FirstOrDefault(e => e.GetAttribute("id") == id);
        }

        public HtmlElementCollection GetElementsByTagName(string etiket)
        {
            return kok.GetElementsByTagName(etiket);
        }

        public object InvokeScript(string ad)
        {
            return InvokeScript(ad, new object[0]);
        }

        /// <summary>
        /// Runs no script: the name and arguments go to SGKPortali.Calistir, which imitates the
        /// page's functions and always returns null.
        /// </summary>
        public object InvokeScript(string ad, object[] parametreler)
        {
            return tarayici.portal.Calistir(ad, parametreler);
        }
    }

    public class HtmlElement
    {
        internal readonly string Etiket;
        internal readonly Dictionary<string, string> ozellikler = new Dictionary<string, string>();
        internal readonly List<object> cocuklar = new List<object>();
        internal HtmlElement Ust;
        internal WebBrowser tarayici;
        internal Control Gorunum;

        internal HtmlElement(string etiket)
        {
            Etiket = etiket;
        }

        internal IEnumerable<HtmlElement> Altlar()
        {
            foreach (HtmlElement e in cocuklar.OfType<HtmlElement>())
            {
                yield return e;
                foreach (HtmlElement alt in e.Altlar())
                    yield return alt;
            }
        }

        public string GetAttribute(string ad)
        {
            string deger;
            return ozellikler.TryGetValue(ad, out deger) ? deger : "";
        }

        public void SetAttribute(string ad, string deger)
        {
            ozellikler[ad] = deger;
            if (Gorunum is TextBox && ad == "value" && Gorunum.Text != deger)
                Gorunum.Text = deger;
            if (Gorunum is RadioButton && ad == "checked")
                ((RadioButton)Gorunum).Checked = true;
        }

        public string InnerText
        {
            get
            {
                if (Etiket == "input")
                    return GetAttribute("value");
                StringBuilder metin = new StringBuilder();
                foreach (object cocuk in cocuklar)
                    metin.Append(cocuk is HtmlElement ? ((HtmlElement)cocuk).InnerText + " " : WebUtility.HtmlDecode((string)cocuk));
                return metin.ToString().Trim();
            }
            set
            {
                if (Etiket == "input")
                    SetAttribute("value", value);
                else
                {
                    cocuklar.Clear();
                    cocuklar.Add(WebUtility.HtmlEncode(value));
                }
            }
        }

        public string OuterText
        {
            get { return InnerText; }
        }

        public string OuterHtml
        {
            get
            {
                StringBuilder html = new StringBuilder("<" + Etiket);
                foreach (KeyValuePair<string, string> o in ozellikler)
                    html.Append(" " + o.Key + "=\"" + WebUtility.HtmlEncode(o.Value) + "\"");
                html.Append(">");
                if (Etiket == "input" || Etiket == "br")
                    return html.ToString();
                foreach (object cocuk in cocuklar)
                    html.Append(cocuk is HtmlElement ? ((HtmlElement)cocuk).OuterHtml : (string)cocuk);
                return html.Append("</" + Etiket + ">").ToString();
            }
        }

        public bool Enabled
        {
            get { return GetAttribute("disabled") == ""; }
            set { if (value) ozellikler.Remove("disabled"); else ozellikler["disabled"] = "disabled"; }
        }

        public void Focus()
        {
            Gorunum?.Focus();
        }

        /// <summary>
        /// Only click does anything, and only when onclick has the form name(arguments). The name
        /// and the comma-split arguments, trimmed of spaces and single quotes, go to SGKPortali,
        /// where the real control raises the DOM click and runs the script. For example,
        /// onclick="dosyaSec('10001')" calls Calistir("dosyaSec", ["10001"]).
        /// </summary>
        public object InvokeMember(string ad)
        {
            Match islem = Regex.Match(GetAttribute("onclick"), @"^(\w+)\((.*)\)");
            if (ad == "click" && islem.Success)
                return tarayici.portal.Calistir(islem.Groups[1].Value, islem.Groups[2].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => (object)p.Trim(' ', '\'')).ToArray());
            return null;
        }

        public HtmlElementCollection GetElementsByTagName(string etiket)
        {
            return new HtmlElementCollection(Altlar().Where(e => e.Etiket == etiket.ToLower()));
        }
    }

    public class HtmlElementCollection : IEnumerable
    {
        private readonly List<HtmlElement> liste;

        internal HtmlElementCollection(IEnumerable<HtmlElement> elementler)
        {
            liste = elementler.ToList();
        }

        public int Count
        {
            get { return liste.Count; }
        }

        public HtmlElement this[int sira]
        {
            get { return liste[sira]; }
        }

        public HtmlElementCollection GetElementsByName(string ad)
        {
            return new HtmlElementCollection(liste.Where(e => e.GetAttribute("name") == ad));
        }

        public IEnumerator GetEnumerator()
        {
            return liste.GetEnumerator();
        }
    }
}
