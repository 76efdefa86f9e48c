/*
 * Holds the program's settings as ints and mirrors them in a per-user registry key. The
 * constructor opens or creates the key and sets defaults, LoadSettings overwrites them from stored
 * values, and SaveSettings writes them all back. Category and auto-start flags use 1 for on and 0
 * for off.
 */
using Microsoft.Win32;

namespace Headlines
{
    //
    // 共用変数
    //
    class UserSettings
    {
        //使用する音声合成エンジン
        public int ReaderMode;
        //自動開始
        public int AutoStart;

        /// <summary>
        /// 0 until Form1_Load has run once; stored under 初期起動.
        /// </summary>
        public int firstRun;

        //自動の時
        public int DomesticEnabled;       // 国内
        public int WorldEnabled;          // 海外
        public int EconomyEnabled;        // 経済
        public int EntertainmentEnabled;  // エンターテインメント
        public int SportsEnabled;         // スポーツ
        public int ComputerEnabled;       // コンピュータ
        public int ScienceEnabled;        // サイエンス
        public int LocalEnabled;          // 地域

        //
        // レジストリの読み込みと書き込み
        //
        Microsoft.Win32.RegistryKey regkey;

        //
        // 初期化
        //
        public UserSettings()
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, returning it
            // writable, so SaveSettings needs no second open.
            regkey = Registry.CurrentUser.CreateSubKey(@"Software\ExampleSoft\RenraVik");

            // Mode 1 selects a speech engine, the second entry of the reader combo box.
            ReaderMode = 1;
            AutoStart  = 0;

            DomesticEnabled = 1;       // 国内
            WorldEnabled = 1;          // 海外
            EconomyEnabled = 1;        // 経済
            EntertainmentEnabled = 1;  // エンターテインメント
            SportsEnabled = 1;         // スポーツ
            ComputerEnabled = 1;       // コンピュータ
            ScienceEnabled  = 1;       // サイエンス
            LocalEnabled = 1;          // 地域

            firstRun = 0;
        }

        //
        // レジストリへ情報書き込み
        //
        public void SaveSettings() 
        {
            // An int argument is stored as a DWORD value, which the (int) casts in LoadSettings
            // read back.
            regkey.SetValue("音声合成", ReaderMode);
            regkey.SetValue("自動開始", AutoStart);

            //自動の時
            regkey.SetValue("国内",         DomesticEnabled);       // 国内
            regkey.SetValue("海外",         WorldEnabled);          // 海外
            regkey.SetValue("経済",         EconomyEnabled);        // 経済
            regkey.SetValue("エンターテインメント", EntertainmentEnabled); // エンターテインメント
            regkey.SetValue("スポーツ",       SportsEnabled);         // スポーツ
            regkey.SetValue("コンピュータ",     ComputerEnabled);       // コンピュータ
            regkey.SetValue("サイエンス",      ScienceEnabled);        // サイエンス
            regkey.SetValue("地域",         LocalEnabled);          // 地域

            regkey.SetValue("初期起動",  firstRun);
        }

        //
        // レジストリから情報取得
        //
        public void LoadSettings()
        {
            // Each default matches the constructor's, so a missing value keeps the default; a
            // value stored as another type, such as a string, makes the (int) cast throw
            // InvalidCastException.
            ReaderMode = (int)regkey.GetValue("音声合成", 1);
            AutoStart = (int)regkey.GetValue("自動開始", 0);

            DomesticEnabled = (int)regkey.GetValue("国内", 1);                   // 国内
            WorldEnabled = (int)regkey.GetValue("海外", 1);                      // 海外
            EconomyEnabled = (int)regkey.GetValue("経済", 1);                    // 経済
            EntertainmentEnabled = (int)regkey.GetValue("エンターテインメント", 1); // エンターテインメント
            SportsEnabled = (int)regkey.GetValue("スポーツ", 1);                  // スポーツ
            ComputerEnabled = (int)regkey.GetValue("コンピュータ", 1);             // コンピュータ
            ScienceEnabled = (int)regkey.GetValue("サイエンス", 1);               // サイエンス
            LocalEnabled = (int)regkey.GetValue("地域", 1);                      // 地域

            firstRun = (int)regkey.GetValue("初期起動", 0);

        }
    }
}
