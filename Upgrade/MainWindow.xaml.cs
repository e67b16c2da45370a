/*
 * Drives the update window. On load it merges the requested language resources and shows the
 * prompt, and once the window has rendered it runs the update on a pool thread. That thread
 * downloads the package, stops the running process, extracts the package over the base directory,
 * updates the text and button, restarts the process and closes the window. The isUpradeing flag is
 * set by the thread and cleared by the button, so a click aborts the remaining steps. Closing the
 * window always ends the whole process.
 */
using Common;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace Upgrade
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared between the update thread and the button handler without locking. The thread
        /// rechecks it between steps.
        /// </summary>
        bool isUpradeing;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The language must be merged before the lookups below, otherwise Title and the tip
            // come from whichever dictionaries were merged at startup.
            LoadLanguage();
            Title = this.FindResource("l_UpdateTitle").ToString();
            upgradeText.Text = this.FindResource("l_UpdateTip").ToString();
            Utility.Log.Info(string.Format(" FilePath:{0}  Version:{1}  ProcessID:{2}  ProcessName:{3} BaseDirectory:{4}", App.FilePath, App.Version, App.ProcessID, App.ProcessName, App.BaseDirectory));
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Because this starts from ContentRendered rather than Loaded, the window is already
            // visible when the download begins.
            Upgrade();
        }

        void Upgrade()
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    isUpradeing = true;
                    // With BaseDirectory C:\App\ and Version 2.1 this gives C:\App\\Upgrade and
                    // C:\App\\Upgrade\2.1.upd.
                    string Directory = string.Format(@"{0}\Upgrade", App.BaseDirectory);
                    string newVersionFile = string.Format("{0}\\{1}.upd", Directory, App.Version);

                    if (!System.IO.Directory.Exists(Directory))
                        System.IO.Directory.CreateDirectory(Directory);

                    // A failed download only logs and ends the task, leaving the running process
                    // untouched and the window open.
                    if (!DownUpradeFile(App.FilePath, newVersionFile))
                    {
                        Utility.Log.Info("下载更新文件失败");
                        return;
                    }
                    if (!isUpradeing)
                        return;

                    Utility.Log.Info(string.Format("下载成功 [FilePath:{0},Version:{1}] ", App.FilePath, App.Version));

                    // The old process is stopped only after the package is on disk.
                    KillProcess();

                    try
                    {
                        // Pauses two seconds between stopping the process and overwriting files
                        // under BaseDirectory.
                        System.Threading.Thread.Sleep(1000 * 2);

                        if (!isUpradeing)
                            return;

                        Common.SevenZipHelper.Uncompress(newVersionFile, App.BaseDirectory, false);
                        System.IO.File.Delete(newVersionFile);
                        if (!isUpradeing)
                            return;

                        // UI elements belong to the dispatcher thread, so this pool thread changes
                        // the text and button through Invoke.
                        upgradeText.Dispatcher.Invoke(() =>
                        {
                            upgradeText.Text = this.FindResource("l_UpdateTip1").ToString();
                        });
                        button.Dispatcher.Invoke(() =>
                        {
                            button.Content = this.FindResource("l_确定").ToString();
                        });
                    }
                    catch (Exception ex)
                    {
                        // Extraction failures are logged and fall through, so the process is still
                        // restarted.
                        Utility.Log.Fatal("解压缩并重新启动,", ex);
                    }
                    Utility.Log.Info(string.Format("启动系统 [BaseDirectory:{0},ProcessName:{1}] ", App.BaseDirectory, App.ProcessName));
                    // Restarts ProcessName with its working directory set to the folder holding
                    // BaseDirectory/ProcessName. Closing afterwards triggers Window_Closed, which
                    // exits.
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = App.ProcessName;
                    p.StartInfo.CreateNoWindow = false;
                    p.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(string.Format("{0}/{1}", App.BaseDirectory, App.ProcessName));
                    p.Start();
                    Dispatcher.Invoke(() => this.Close());
                }
                catch (Exception e)
                {
                    // Any other failure, including one while starting the process, is logged and
                    // the window is closed, which also exits.
                    Utility.Log.Fatal("Upgrade,", e);
                    Dispatcher.Invoke(() => this.Close());
                }
            });
        }

        void LoadLanguage()
        {
            // With no language argument, the dictionaries merged at startup stay as they are.
            if (string.IsNullOrEmpty(App.Language))
                return;

           ResourceDictionary dict ;

            // Removes at most one dictionary: the first merged one holding at least 70 entries.
            // The loaded language file then takes its place.
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Count >= 70)
                {
                    Application.Current.Resources.MergedDictionaries.RemoveAt(i);
                    break;
                }
            }
            // For Language en-US this loads Lang\en-US.xaml as a relative component URI. The cast
            // yields null if the loaded content is not a ResourceDictionary.
            dict = Application.LoadComponent(new Uri(@"Lang\" + App.Language + ".xaml", UriKind.Relative)) as ResourceDictionary;
            Application.Current.Resources.MergedDictionaries.Add(dict);
        }
        #region 升级功能

        /// <summary>
        /// Returns true only when the download completes and the target file exists. Any exception,
        /// including one for an invalid address, is logged and reported as false.
        /// </summary>
        bool DownUpradeFile(string url, string newVersionFile)
        {
            try
            {
                using (System.Net.WebClient webClient = new System.Net.WebClient())
                {
                    webClient.DownloadFile(url, newVersionFile);
                    if (System.IO.File.Exists(newVersionFile))
                        return true;
                }
            }
            catch (Exception e)
            {
                Utility.Log.Fatal("DownUpradeFile,", e);
            }
            return false;
        }
        void KillProcess()
        {
            try
            {
                // An id of 0 means none was parsed, so nothing is killed. A process that has
                // already exited makes GetProcessById throw, and that exception is logged and
                // ignored.
                if (App.ProcessID != 0)
                {
                    var p = System.Diagnostics.Process.GetProcessById(App.ProcessID);
                    if (p != null && p.Id != 0)
                        p.Kill();
                }
            }
            catch (Exception e)
            {
                Utility.Log.Fatal("关闭进程", e);
            }
        }


        #endregion

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the flag first makes the update thread skip its remaining steps at its next
            // check. Close then leads to Window_Closed.
            isUpradeing = false;
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Environment.Exit ends the process, including an update task still running on a pool
            // thread.
            Environment.Exit(0);
        }
    }
}
