using System;
using System.Windows.Forms;

namespace Headlines
{
    //
    // メイン
    //
    static class Program
    {
        public static UserSettings Current;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Current = new UserSettings();

            // Loaded before the form is built, because Form1_Load reads these fields.
            Current.LoadSettings();


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());

            // Saved once the window is closed, by 終了 or by the update path.
            Current.SaveSettings();
        }
    }
}
