/*
 * Speaks text through one of two engines, or copies it to the clipboard, as
 * Program.Current.ReaderMode selects. Initialize prefers a native engine called through P/Invoke
 * and falls back to a SAPI SpVoice with a Japanese voice. ReaderUseFlag and sapiUseFlag record
 * which engine is live, and Speak2, StopSpeech and Shutdown act only on the flagged one. Speak2
 * rewrites some words into kana readings first. Settings must be loaded before Initialize or
 * Speak2 runs, as both read ReaderMode.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Resources;
using System.IO.IsolatedStorage;
using System.Speech.Synthesis;
using SpeechLib;

namespace Headlines
{
    //
    // 音声合成クラス作成
    //
    class VoiceReader
    {
        //
        // 音声関数
        //
        SpeechSynthesizer  mSpeechSynth;
        /// <summary>
        /// COM voice for the SAPI path; Shutdown sets it to null and the next Initialize creates a
        /// new one.
        /// </summary>
        SpVoice mSpeech;

        public int Priority;

        /// <summary>
        /// True only after the native Init call returned true; Shutdown clears it.
        /// </summary>
        bool ReaderUseFlag;
        /// <summary>
        /// True once a SpVoice was created, even if choosing the Japanese voice then failed.
        /// </summary>
        bool sapiUseFlag;
        object speechLockObj;

        /// <summary>
        /// currentState is compared with these: it is -1 before initialization, takes the value
        /// from GetReader on the native path, and is StateSapi (10) on the SAPI path.
        /// </summary>
        public int StateReading   = 1;
        public int StatePaused    = 2;
        public int StateStopped   = 3;
        public int StateSuspended = 4;
        public int StateFinished  = 5;
        public int StateCancelled = 6;
        public int StateWaiting   = 7;
        public int StateSapi      = 10;

        public int currentState = -1;

        //
        // ヤムトーカーのみの関数
        // 
        [DllImport("YamTalker.dll", EntryPoint = "Init", CharSet = CharSet.Auto)]
        public static extern bool Init(string str);

        [DllImport("YamTalker.dll", EntryPoint = "Release", CharSet = CharSet.Auto)]
        public static extern void Release();

        [DllImport("YamTalker.dll", EntryPoint = "ReadMessage", CharSet = CharSet.Auto)]
        public static extern void ReadMessage(string str);

        [DllImport("YamTalker.dll", EntryPoint = "StopMessage", CharSet = CharSet.Auto)]
        public static extern void StopMessage();

        [DllImport("YamTalker.dll", EntryPoint = "GetReader", CharSet = CharSet.Auto)]
        public static extern int GetReader();

        //
        // 音声合成しているという状態の確認
        //
        public bool IsReading()
        {
            // On the native path only the reading and paused states count; on the SAPI path the
            // flag alone decides, so an idle SAPI voice still reports true. currentState is
            // assigned only in Initialize in this class.
            if (ReaderUseFlag == true)
            {
                if (currentState == StateReading)
                {
                    return true;
                }
                else if (currentState == StatePaused)
                {
                    return true;
                }

                return false;
            }

            return sapiUseFlag;
        }

        //
        // 初期化
        //
        public void Initialize()
        {
            // 音声を使用しないのなら抜ける
            if (Program.Current.ReaderMode != 1)
            {
                // Modes 0 and 2 need no engine, so any loaded one is released; Speak2 still
                // handles those modes without one.
                Shutdown();
                return;
            }

            // すでに初期化するなら抜ける
            if (ReaderUseFlag == true)
            {
                // Only the native engine returns early here; on the SAPI path every call stops,
                // releases and rebuilds the voice, which b_Start_Click triggers before each fetch.
                return;
            }

            speechLockObj = new Object();

            //
            // まず停止して
            //
            StopSpeech();
            // Stop comes first because StopSpeech acts only while the flags are still set.
            Shutdown();

            //
            // ヤムトーカー
            //
            try
            {
                currentState = -1;
                // If the DLL is missing or the call throws, the exception is swallowed and
                // ReaderUseFlag stays false from Shutdown, so SAPI is tried next.
                ReaderUseFlag = Init("YAMCHKTALK");
                currentState = GetReader();
            }
            catch
            {
            }

            //
            // ヤムトーカーが見つかったら抜ける
            //
            if (ReaderUseFlag == true)
            {
                return;
            }

            //
            // SAPI
            //
            try
            {
                mSpeechSynth = new SpeechSynthesizer();
                mSpeech = new SpVoiceClass();

                // Set before the voice search, so a failure while enumerating voices still leaves
                // SAPI in use with its default voice.
                sapiUseFlag = true;

                currentState = StateSapi;

                //
                // Finds all the SAPI5 voices and places the "ja-JP" one in the ISpeechVoice object.
                //
                ISpeechObjectTokens objVoices = mSpeech.GetVoices(String.Empty, String.Empty);
                for (int i = 0; i < objVoices.Count; i++)
                {
                    SpObjectToken voice = objVoices.Item(i);
                    // A voice whose token Id contains ja-JP is chosen; with several, the last one
                    // wins, and with none the default voice stays.
                    if (voice.Id.IndexOf("ja-JP") >= 0)
                    {
                        mSpeech.Voice = voice;
                    }
                }

                //
                // Communicate back to the form.
                //
                Application.DoEvents();
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.ToString());
            }
        }

        //
        // リジューム(SAPI専用)
        //
        public void Resume2()
        {
            // Acts on SAPI only; the native engine has no resume call here.
            if (sapiUseFlag == true)
            {
                try
                {
                    mSpeech.Resume();
                }
                catch (Exception err)
                {
                    Debug.WriteLine(err.ToString());
                 }
            }
        }

        //
        // 音声合成設定で喋る内容の確認
        //
        public bool IsActiveState()
        {
            if (currentState == StateReading)
            {
                return true;
            }
            if (currentState == StatePaused)
            {
                return true;
            }
            // SAPI always counts as active, since its state stays StateSapi.
            if (currentState == StateSapi)
            {
                return true;
            }

            return false;
        }

        //
        // 待機状態チェック
        //
        public bool IsIdleState()
        {
            // Only native states can be idle; StateSapi never is.
            if (currentState == StateWaiting)
            {
                return true;
            }
            if (currentState == StateFinished)
            {
                return true;
            }

            return false;
        }

        //
        // 読み方の変換
        //
        public String ApplyPronunciations(string str)
        {
            // Replacements run in order, each on the result of the one before, and are
            // case-sensitive; for example "未読メール" becomes "みどくメール".
            str = str.Replace("APOP", "エーポップ");
            str = str.Replace("操作音", "そうさおん");
            str = str.Replace("未読", "みどく");
            str = str.Replace("既読", "きどく");
            str = str.Replace("完全", "かんぜん");
            str = str.Replace("アドレス帳", "あどれすちょう");
            str = str.Replace("他の方にも", "たのかたにも");
            str = str.Replace("URL", "ユーアールエル");
            str = str.Replace("上のフォルダ", "うえのフォルダ");
            str = str.Replace("My Documents", "マイドキュメント");
            str = str.Replace("My Pictures", "マイピクチャ");
            str = str.Replace("My Music", "マイミュージック");
            str = str.Replace("My Video", "マイビデオ");
            str = str.Replace("送信者", "そうしんしゃ");

            return str;
        }

        //
        // 分割読みエンジン
        //
        public void Speak2(string str)
        {
            // 何もしない設定なら抜ける
            if (Program.Current.ReaderMode == 0)
            {
                return;
            }

            // クリップボードを使うなら
            if (Program.Current.ReaderMode == 2)
            {
                try{
                    // The clipboard receives the raw text, before the pronunciation rewrite below;
                    // a failure, such as the clipboard being held by another process, is ignored.
                    Clipboard.SetDataObject(str);
                }catch(Exception){}

                return;
            }

            //
            // 使えないなら抜ける
            //
            if (ReaderUseFlag == false && sapiUseFlag == false)
            {
                // Reached in mode 1 or any other unknown mode; with no engine loaded the text is
                // dropped.
                return;
            }

            //
            // 変換処理すう
            //
            str = ApplyPronunciations(str);

            //
            // SAPIが有効なら
            //
            if (sapiUseFlag == true)
            {
                // Async means the call returns immediately. Purge cuts off any text still being
                // spoken. IsNotXML keeps SAPI from parsing the text as markup, so characters such
                // as "<" or "&" in a headline are spoken as they stand.
                const SpeechVoiceSpeakFlags speakFlags = SpeechVoiceSpeakFlags.SVSFlagsAsync | SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak | SpeechVoiceSpeakFlags.SVSFIsNotXML;

                try
                {
                    mSpeech.Speak(str, speakFlags);
                }
                catch (Exception err)
                {
                    Debug.WriteLine(err.ToString());
                }
            }

            // Initialize clears both flags and returns once the native engine succeeds, so at most
            // one of these two branches runs.
            if (ReaderUseFlag == true)
            {
                try
                {
                    ReadMessage(str);
                }
                catch
                {
                }
            }
        }

        //
        // 終了処理
        //
        public void Shutdown()
        {
            if (ReaderUseFlag == true)
            {
                try
                {
                    Release();
                }
                catch
                {
                }
            }

            if (sapiUseFlag == true)
            {
                try
                {
                    mSpeech.Pause();
                    mSpeech = null;
                }
                catch
                {
                }
            }

            // Both flags are cleared even when a release call threw, so each engine counts as gone
            // either way.
            sapiUseFlag = false;
            ReaderUseFlag = false;
        }

        //
        // 停止命令
        //
        public void StopSpeech()
        {
            // 読み上げ終了命令
            if (ReaderUseFlag == true)
            {
                try
                {
                    StopMessage();
                }
                catch
                {
                }
            }

            // 読み上げ終了命令
            if (sapiUseFlag == true)
            {
                try
                {
                    const SpeechVoiceSpeakFlags speakFlags = SpeechVoiceSpeakFlags.SVSFlagsAsync | SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak | SpeechVoiceSpeakFlags.SVSFIsXML;
                    // Speaking an empty string with the purge flag drops whatever is queued or
                    // playing, and the async flag means no waiting.
                    mSpeech.Speak("", speakFlags);
                }
                catch
                {
                }
            }
        }
    }
}
