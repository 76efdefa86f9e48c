/*
 * Fetches headline lists for the checked categories from a news web service, shows one randomly
 * chosen headline with a summary cut from its article page, and hands the text to VoiceReader for
 * speech or the clipboard. b_Start_Click rebuilds mNewsCategory, clears and refills mNewsHeadline
 * through ReadXmlData, then starts headlineTimer. Each tick removes one headline through
 * GetNewsData and getNewsContent, and an empty pool starts a new fetch. Form1_Load must run before
 * any fetch because it creates mVoiceReader, and it may start the run itself through
 * intervalWaitTimer. Every checkbox and the combo box write their state straight into
 * Program.Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;

namespace Headlines
{
    public partial class MainForm : Form
    {
        //
        // yahooニュース取得用のURL
        //
        string NewsUrl = @"http://news.yahooapis.jp/NewsWebService/V1/heading?" +
                         @"appid=YOUR_APP_ID&category=";
        //
        // 本文で使うクラスなど
        //
        VoiceReader mVoiceReader;

        /// <summary>
        /// Service keys of the checked categories, in the order ControlCategory adds them; each key
        /// is both appended to NewsUrl and passed to categoryLabel.
        /// </summary>
        List<string> mNewsCategory;

        /// <summary>
        /// One parsed headline. Category holds the display label from categoryLabel, not the URL
        /// key.
        /// </summary>
        struct Headline
        {
            public String Category;   // カテゴリ
            public String Title;      // ヘッドライン
            public String Url;        // 詳細がみれるURL
        };

        /// <summary>
        /// Pool of headlines not yet shown: ReadXmlData appends, GetNewsData removes one per
        /// display, and b_Start_Click clears it before each fetch.
        /// </summary>
        List<Headline> mNewsHeadline;

        //
        // 初期化
        //
        public MainForm()
        {
            InitializeComponent();

            mNewsCategory = new List<string>();
            mNewsHeadline = new List<Headline>();

            // This runs before Form1_Load restores the checkboxes, which all start unchecked, so
            // the list built here is empty; b_Start_Click rebuilds it before it is used.
            ControlCategory();
        }

        //
        // チェックボックスの状態を読み込む
        //
        void ControlCategory()
        {
            // Clearing first makes an unchecked box drop its key; the order of the tests below
            // sets the fetch order, domestic first and local last.
            mNewsCategory.Clear();

            if (chk_domestic.Checked == true)
            {
                mNewsCategory.Add("domestic");
            }

            if (chk_world.Checked == true)
            {
                mNewsCategory.Add("world");
            }

            if (chk_economy.Checked == true)
            {
                mNewsCategory.Add("economy");
            }

            if (chk_entertainment.Checked == true)
            {
                mNewsCategory.Add("entertainment");
            }

            if (chk_sports.Checked == true)
            {
                mNewsCategory.Add("sports");
            }


            if (chk_computer.Checked == true)
            {
                mNewsCategory.Add("computer");
            }

            if (chk_science.Checked == true)
            {
                mNewsCategory.Add("science");
            }


            if (chk_local.Checked == true)
            {
                mNewsCategory.Add("local");
            }
        }

        //
        // カテゴリの文字変換
        //
        String categoryLabel(string key)
        {
            // Maps each key from ControlCategory to the text shown before "ニュース"; any other key
            // yields an empty string, so the display would begin with "ニュース" alone.
            if (key == "domestic")
            {
                return "国内";
            }

            if (key == "world")
            {
                return "海外";
            }

            if (key == "economy")
            {
                return "経済";
            }

            if (key == "entertainment")
            {
                return "エンターテインメント";
            }

            if (key == "sports")
            {
                return "スポーツ";
            }

            if (key == "computer")
            {
                return "コンピュータ";
            }

            if (key == "science")
            {
                return "サイエンス";
            }

            if (key == "local")
            {
                return "地域";
            }

            return "";
        }


        private void TxtReader_Tick(object sender, EventArgs e)
        {
        }

        //
        // XMLの中身を読む
        //
        bool ReadXmlData(string xml, string category)
        {
            // Results go into mNewsHeadline rather than being returned; each Url element is paired
            // with the nearest Title before it.
            Headline news = new Headline();
            String strTitle = "";
            XmlTextReader reader = null;

            try
            {
                // Given a string, XmlTextReader treats it as a URL and downloads it here on the UI
                // thread; DTDs are skipped rather than processed.
                reader = new XmlTextReader(xml);
                reader.DtdProcessing = DtdProcessing.Ignore;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.XmlDeclaration:
                            break;

                        case XmlNodeType.Element:

                            if (reader.Name == "Title")
                            {
                                strTitle = reader.ReadString();
                            }

                            // A Url closes one item. ReadString on Title leaves the reader on its
                            // end tag, so this test cannot match in the same pass. Resetting
                            // strTitle gives a Url without its own Title an empty title instead of
                            // the previous one. Headline is a struct, so Add stores a copy and
                            // news can be reused.
                            if (reader.Name == "Url")
                            {
                                news.Category = category;
                                news.Title = strTitle;
                                news.Url = reader.ReadString();
                                mNewsHeadline.Add(news);
                                strTitle = "";
                            }
                            break;

                        case XmlNodeType.Attribute:
                            break;

                        case XmlNodeType.Text:
                            break;

                        case XmlNodeType.EndElement:
                            break;

                        case XmlNodeType.Comment:
                            break;

                        case XmlNodeType.EntityReference:
                            break;

                        case XmlNodeType.EndEntity:
                            break;
                    }

                }
            }
            catch
            {
                // Headlines added before the failure stay in the pool; b_Start_Click does not look
                // at this result.
                return false;
            }
            finally
            {
                // Closing hands the feed's connection back; left open, the fetches of later rounds
                // wait for a free connection without end.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return true;
        }

        //
        // 画面にランダムで表示
        //
        private void headlineTimer_Tick(object sender, EventArgs e)
        {
            // The pool is empty when every fetched headline has been shown or the last fetch found
            // none; either way a new fetch starts.
            if (mNewsHeadline.Count == 0)
            {
                // This stop must come before the refill, since b_Start_Click restarts the timer and
                // calls this handler again only when something came back.
                headlineTimer.Stop();
                b_Start_Click(null, null);
                return;
            }

            //
            // ニュース表示
            //
            txt_News.Text = GetNewsData();

            //
            // 音声読み上げ
            //
            mVoiceReader.Speak2(txt_News.Text);
        }

        //
        // ランダムでニュース取得
        //
        string GetNewsData()
        {

            // Removing the chosen item means each headline is shown at most once per fetch; an
            // empty pool gives an empty string.
            string news_data = "";

            // ニュースの数が0は、何もしない
            if (mNewsHeadline.Count == 0)
            {
                return news_data;
            }

            Random random_number = new Random();
            int ran = random_number.Next(mNewsHeadline.Count);

            // ランダムの値がデータ数を超えたら
            if (ran >= mNewsHeadline.Count)
            {
                ran = mNewsHeadline.Count - 1;
            }

            // データ取得
            news_data = getNewsContent(mNewsHeadline[ran]);

            // 取得したデータは削除
            mNewsHeadline.RemoveAt(ran);

            return news_data;
        }

        //
        // ニュース内容を取得
        //
        String getNewsContent(Headline news)
        {
            // Pages that contain "ヘッドライン" give the text between the "</a></h3>\n" marker and the
            // next "<br>"; other pages give the content attribute of the description meta tag.
            // Each test is > 0, so a marker found at index 0 counts as not found.
            String content;

            // チックコードで探すとき１
            String dataFind1 = "meta name=\"description\" content=\"";

            // チックコードで探すとき２
            String dataFind2 = "ヘッドライン";

            //
            // まずWebにアクセスする
            //
            WebClient wc = new WebClient();
            Stream strm = null;
            StreamReader sr = null;

            // This is a blocking download on the UI thread. When the page can't be had, the
            // summary stays empty, as when neither marker is found.
            try
            {
                strm = wc.OpenRead(news.Url);

                // 文字コードをセットする
                Encoding enc = Encoding.GetEncoding("EUC-JP");

                // 文字コードを指定してStreamReaderを作る
                sr = new StreamReader(strm, enc);

                // 取り出した文字列をコンテンツに格納
                content = sr.ReadToEnd();
            }
            catch
            {
                content = "";
            }

            //
            // 変換
            //
            int findChar = content.IndexOf(dataFind2);

            // 見つかったとき
            if (findChar > 0)
            {
                // \n</h3>以下まで探す
                findChar = content.IndexOf("</a></h3>\n");

                // 見つかったとき
                if (findChar > 0)
                {
                    // \n</h3>が見つかった場所から１０文字目から最後まで
                    findChar = findChar + 10;
                    // The marker is 10 characters, "</a></h3>" plus the newline, so the text
                    // starts just after it; with no "<br>" after it, the rest of the page is kept.
                    content = content.Substring(findChar);

                    // BRタグが見つかった場所まで
                    findChar = content.IndexOf("<br>");

                    // 見つかったとき
                    if (findChar > 0)
                    {
                        content = content.Substring(0, findChar);
                    }
                }
                else
                {
                    // 見つからないとき
                    content = "";
                }

            }
            else
            {
                // 見つかったとき
                findChar = content.IndexOf(dataFind1);

                // 見つかったとき
                if (findChar > 0)
                {
                    // チックコードの次が始まり
                    findChar = findChar + dataFind1.Length;

                    // チックコードの次から最後まで
                    content = content.Substring(findChar);


                    // 終わる場所を探す
                    findChar = content.IndexOf("\">");

                    // 見つかったとき
                    if (findChar > 0)
                    {
                        // Example: after the marker the text reads Rain today">..., the end index
                        // is 10 and the summary is "Rain today". With no closing quote and
                        // bracket, the rest of the page is kept.
                        content = content.Substring(0, findChar);
                    }
                }
                else
                {
                    content = "";
                }

            }

            //
            // 終わり
            //
            if (sr != null)
            {
                sr.Close();
            }
            if (strm != null)
            {
                strm.Close();
            }

            // For category 経済, title T and summary S the result is "経済ニュース", CRLF, a space, T,
            // CRLF, S.
            return news.Category + "ニュース\r\n " + news.Title + "\r\n" + content;
        }


        //
        // フォーム開始
        //
        private void Form1_Load(object sender, EventArgs e)
        {
            // 音声クラス作成
            mVoiceReader = new VoiceReader();
            // Initialize reads Program.Current.ReaderMode, which Main loaded before the form was
            // created, so the engine follows the saved mode even though the combo box is set
            // later. A saved mode other than -1 to 2 makes the SelectedIndex assignment below
            // throw.
            mVoiceReader.Initialize();

            //音声合成リスト
            cmb_Reader.SelectedIndex = Program.Current.ReaderMode;

            // 自動開始
            SetCheckValue(chk_Auto, Program.Current.AutoStart);

            // チェックボックス
            SetCheckValue(chk_domestic, Program.Current.DomesticEnabled);
            // Each call that changes a box fires its CheckedChanged handler, which writes the same
            // value back to Program.Current; the chk_Auto call above disables b_Start in the same
            // way when AutoStart is 1.
            SetCheckValue(chk_world, Program.Current.WorldEnabled);
            SetCheckValue(chk_economy, Program.Current.EconomyEnabled);
            SetCheckValue(chk_entertainment, Program.Current.EntertainmentEnabled);
            SetCheckValue(chk_sports, Program.Current.SportsEnabled);
            SetCheckValue(chk_computer, Program.Current.ComputerEnabled);
            SetCheckValue(chk_science, Program.Current.ScienceEnabled);
            SetCheckValue(chk_local, Program.Current.LocalEnabled);

            // firstRun is 0 on a launch with no saved 1; answering Yes turns on AutoStart for this
            // run and, through SaveSettings at exit, for later runs.
            if (Program.Current.firstRun == 0)
            {
                if (MessageBox.Show("おまかせ設定にしますか？いいえで手動設定", "初期設定", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Program.Current.AutoStart = 1;
                }
            }

            if (Program.Current.AutoStart == 1)
            {
                // The 1000 ms interval delays the blocking fetch until Load has returned; the tick
                // handler stops the timer, so it fires once.
                intervalWaitTimer.Start();
            }

            Program.Current.firstRun = 1;
        }

        //
        // 自動開始を押した
        //
        private void chk_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // While auto mode is on, only the timers start a fetch. Unchecking re-enables the
            // button but does not stop a running headlineTimer.
            Program.Current.AutoStart = GetCheckValue(chk_Auto);

            if (Program.Current.AutoStart == 1)
            {
                b_Start.Enabled = false;
            }
            else
            {
                b_Start.Enabled = true;
            }
        }

        //
        // コンボボックスが変わったとき
        //
        private void cmb_Reader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 does nothing, 1 speaks and 2 copies to the clipboard. Speak2 reads the mode
            // on each call, but engines are loaded or released only by Initialize, which
            // b_Start_Click calls before each fetch.
            Program.Current.ReaderMode = cmb_Reader.SelectedIndex;
        }

        //
        // チェック状態
        //
        int GetCheckValue(CheckBox chk)
        {
            if (chk.Checked == true)
            {
                return 1;
            }

            return 0;
        }

        //
        // チェック状態
        //
        void SetCheckValue(CheckBox chk, int data)
        {
            // Only 1 checks the box; any other stored value, such as 2 or -1, leaves it unchecked.
            if (data == 1)
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
        }

        //
        // 開始ボタン
        //
        void b_Start_Click(object sender, EventArgs e)
        {
            mVoiceReader.Initialize();
            txt_News.Text = "データ取得中";
            // Queued before the fetches below, which hold the UI thread until every category is
            // read.
            mVoiceReader.Speak2(txt_News.Text);

            mNewsHeadline.Clear();

            // チェックボックスの状態を読み込む
            ControlCategory();

            // One request per checked key, e.g. NewsUrl followed by "sports". With no box checked
            // nothing is fetched, the pool stays empty, and each later tick of headlineTimer calls
            // this method again, once a minute.
            for (int i = 0; i < mNewsCategory.Count; i++)
            {
                // ヘッドラインを読み込み
                ReadXmlData(NewsUrl + mNewsCategory[i], categoryLabel(mNewsCategory[i]));
            }

            //
            // 画面更新
            //
            headlineTimer.Interval = 60000;
            // This 60000 ms replaces the designer's 10000 ms, so each headline stays up for a
            // minute.
            headlineTimer.Start();
            // Shows the first headline straight away instead of waiting a minute. With nothing
            // fetched, the timer tries again at its next tick.
            if (mNewsHeadline.Count > 0)
            {
                headlineTimer_Tick(null, null);
            }
        }

        //
        // 国内
        //
        private void chk_domestic_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers only save the flags; ControlCategory reads the boxes again at the
            // next fetch, so a change leaves headlines already in the pool alone.
            Program.Current.DomesticEnabled = GetCheckValue(chk_domestic);
        }

        //
        // 海外
        //
        private void chk_world_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.WorldEnabled = GetCheckValue(chk_world);
        }

        //
        // 経済
        //
        private void chk_economy_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.EconomyEnabled = GetCheckValue(chk_economy);
        }

        //
        // エンターテインメント
        //
        private void chk_entertainment_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.EntertainmentEnabled = GetCheckValue(chk_entertainment);
        }

        //
        // スポーツ
        //
        private void chk_sports_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.SportsEnabled = GetCheckValue(chk_sports);
        }

        //
        // コンピュータ
        //
        private void chk_computer_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.ComputerEnabled = GetCheckValue(chk_computer);
        }

        //
        // サイエンス
        //
        private void chk_science_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.ScienceEnabled = GetCheckValue(chk_science);
        }

        //
        // 地域
        //
        private void chk_local_CheckedChanged(object sender, EventArgs e)
        {
            Program.Current.LocalEnabled = GetCheckValue(chk_local);
        }

        //
        // 自動ボタン実行のタイマー
        //
        private void intervalWaitTimer_Tick(object sender, EventArgs e)
        {
            intervalWaitTimer.Stop();

            b_Start_Click(null, null);
        }

        //
        // 終了ボタン
        //
        private void b_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        // 更新ボタン
        //
        private void b_Update_Click(object sender, EventArgs e)
        {
            // GetCurrentDirectory is the working directory, which need not be the folder of the
            // program.
            string path = System.IO.Directory.GetCurrentDirectory() + @"\";
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = path + "CallUpHttp.exe";
                psi.Arguments = "/FILE=renravik /SERVER_PATH=renravik /APPTITLE=ヘッドラインリーダー";
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {
                // A failed start, such as a missing executable, shows the error and keeps the form
                // open.
                MessageBox.Show(ex.Message);
                return;
            }

            // Closes only when the updater process started, so Main saves the settings as on 終了.
            Close();                    //終了
        }
    }     //class MainForm
}         //namespace Headlines
