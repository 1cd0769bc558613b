/*
 * Main launcher window. On load it sizes itself from the saved settings, limited to the screen,
 * and fills flowLayoutPanel1 with gadget plugins before showing the active 団体. Two fields hold the
 * shared state: mmActive団体 and mm健診年度. Both are copied into an mmPluginParameter each time a
 * gadget, a plugin button or the 検索その他 drop-down opens something. App buttons pass their Tag to
 * ExecApp, and plugin buttons load the DLL their Tag names. A 30-second timer runs the USB check,
 * and the window size is kept in settings on ResizeEnd and saved on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Norrevo.Misc;
using mm50simple;
using mm50simple.拡張;
using Norrevo.Multimarker.mm50UserSetting;
using rz30appUc;
using Norrevo.Multimarker.mm50Plugins;
using Norrevo.Multimarker.mm50Tables;
using static Norrevo.Multimarker.mm50Tables.mm50table;

namespace mm50app
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The active 団体 passed to every opened app and plugin. It is replaced only when the switch
        /// dialog returns a different id or the 団体管理 plugin reports Status 1.
        /// </summary>
        internal mm団体 mmActive団体 = null;
        /// <summary>
        /// default(DateTime) means no year is chosen. Otherwise it is April 1 of the chosen year,
        /// e.g. 2023 becomes 2023-04-01.
        /// </summary>
        internal DateTime mm健診年度 = default(DateTime);

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Text = rz製品情報.製品名;
            this.Icon = 実行環境.AppIcon;
            uc団体情報1.BackColor = this.BackColor;
            btそのまま集計.BackColor = Color.FromArgb(0xDD, 0xd9, 0xc4);

            // サイズを決める
            Size b = System.Windows.Forms.Screen.GetWorkingArea(this).Size;
            // Clamps the saved size between the minimum and the working area. For example, a saved
            // width of 1200 on a 1024-wide screen gives 1024, and a saved width of 600 gives 780.
            this.Width = Math.Max(780, Math.Min(mm50app.Properties.Settings.Default.formWidth, b.Width));
            this.Height = Math.Max(680, Math.Min(mm50app.Properties.Settings.Default.formHeight, b.Height));
            // Gadgets are loaded before xShow, so if showing the year combo raises onChange, the
            // handler finds lstGadgetPlugins already filled.
            xLoadPanels();
            xShow(mmActive団体);

            // disableにして、二台目キー対応
            bt団体管理.Enabled = mmHaspKey.isLicenceNetwork ? false : true;

            // KDBは存在を見て出す
            btKdbApp.Visible = mmKdbApp.GetEnable();
        }

        /// <summary>
        /// 団体を切り替える
        /// </summary>
        /// <param name="dn"></param>
        private void xShow(mm団体 dn)
        {
            // DoEvents inside xShowStatus lets this message paint before the two controls redraw
            // synchronously.
            xShowStatus("画面を書き変えています");
            uc団体情報1.doShow(dn);
            ucCombo健診年度1.doShow(dn);
            xShowStatus("");
            // Records the field rather than dn, so callers assign mmActive団体 before calling; every
            // caller here does.
            mm設定管理R.選択団体 = mmActive団体;
        }

        // 団体切り替えボタン
        private void uc団体情報1_onClick設定(object sender)
        {
            try
            {
                mm団体 団体original = this.mmActive団体;
                // 切り替えを行う
                Form団体切り替え f = new Form団体切り替え();
                f.mmActive団体 = 団体original;

                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    mm団体 団体new = f.mmActive団体;
                    // Ids are compared, so picking the same 団体 again changes nothing and skips the
                    // reopen and redraw.
                    if (団体original.id != 団体new.id)
                    {
                        xShowStatus("団体を切り替えています……");
                        mmActive団体 = 団体new;
                        // The new 団体 is opened before xShow redraws the header and year combo for
                        // it.
                        mm50Sv団体管理.mm50団体管理.doOpen(団体new);
                        xShow(mmActive団体);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The default button is No, so pressing Enter keeps the app open. Cancelling also
            // means FormClosed does not run, so settings are not saved.
            if (MessageBox.Show("終了しますか？", "終了", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Does nothing while no 団体 is active.
        /// </summary>
        internal void doReShow()
        {
            if (mmActive団体 != null)
            {
                xShow(mmActive団体);
            }
        }

        private void xShowStatus(string msg)
        {
            labelStatus.Text = msg;
            // Pumps pending messages so the label repaints at once; other queued events may run
            // here too.
            Application.DoEvents();
        }

        private void uc団体情報1_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Runs every 30 seconds from startup. Each failing check shows its own message box.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                mm50UsbCheck.doCheck();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Tag holds the app key (集計, そのまま集計, 学習教材, KDB分析), and the same key is used as the
        /// error box caption.
        /// </summary>
        private void btAppExec_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            string appExec = (string)bt.Tag;

            try
            {
                // 判定をしていないとstatus管理の独自情報が作られない、、、つらい

                if (appExec == "集計" || appExec == "検索")
                {
                    // 集計 is refused until judgement has been run for the 団体.
                    if (!団体拡張機能.is判定済み(mmActive団体))
                    {
                        throw new ApplicationException("判定が実施されていないようです。団体管理画面で判定を行ってください。");
                    }
                }
                else if (appExec == "KDB分析")
                {
                    // KDB分析 needs an insurer number; an empty one stops the launch with a message.
                    if (mmActive団体.保険者番号.Equals(""))
                    {
                        throw new ApplicationException("保険者番号が入力されていません。団体管理の「団体名などを変更します」画面で入力してください。");
                    }
                }

                xShowStatus("画面を開いています……");
                ExecApp.doExec(appExec, mmActive団体, mm50remote.ServerName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, appExec, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success or error, so the status label is always cleared.
                xShowStatus("");
            }
        }

        /// <summary>
        /// 0 from the combo means "no year". When no 団体 is active, neither the field nor the
        /// gadgets change.
        /// </summary>
        private void ucCombo健診年度1_onChange(object sender, int mm健診年度)
        {
            Debug.WriteLine("# 健診年度 onChange " +  mm健診年度);
            if (mmActive団体 != null)
            {
                if (mm健診年度 == 0)
                {
                    this.mm健診年度 = default(DateTime);
                }
                else
                {
                    this.mm健診年度 = new DateTime(mm健診年度, 4, 1);
                }

                foreach (var mp in lstGadgetPlugins)
                {
                    mmGadgetBase v = mp.Gadget;
                    // Gadgets receive the raw year integer; plugins opened later receive the
                    // DateTime field.
                    v.doShow(this.mmActive団体, mm健診年度);
                }
            }
        }

        private void ucCombo健診年度1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the original color in Tag, then moves each channel 20 toward the middle: channels
        /// above 200 get darker, others lighter. For example, PaleGoldenrod (238,232,170) becomes
        /// (218,212,190).
        /// </summary>
        private void gadget_MouseEnter(object sender, EventArgs e)
        {
            UserControl uctr = (UserControl)sender;
            uctr.Tag = uctr.BackColor;
            uctr.BackColor = Color.FromArgb(
                uctr.BackColor.R > 200 ? uctr.BackColor.R - 20 : uctr.BackColor.R + 20,
                uctr.BackColor.G > 200 ? uctr.BackColor.G - 20 : uctr.BackColor.G + 20,
                uctr.BackColor.B > 200 ? uctr.BackColor.B - 20 : uctr.BackColor.B + 20);
            uctr.Cursor = Cursors.Hand;
        }

        private void gadget_MouseLeave(object sender, EventArgs e)
        {
            // Relies on MouseEnter having stored the color in Tag; both handlers are attached
            // together, and only to clickable gadgets.
            UserControl uctr = (UserControl)sender;
            uctr.BackColor = (Color)uctr.Tag;
            uctr.Cursor = Cursors.Default;
        }

        private void gadget_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the gadget itself, which carries its plugin. The plugin is
                // initialised again on every click.
                mmGadgetFromPlugin g = (mmGadgetFromPlugin)sender;
                mmPluginBase plg = g.mmPlugin;
                mmPluginParameter prm = new mmPluginParameter
                {
                    団体 = this.mmActive団体,
                    健診年度 = this.mm健診年度,
                    親フォーム = this,
                };
                plg.doInit();      // Templateと違って必須always実行してください
                plg.doShow(prm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void pictソフトについて_Click(object sender, EventArgs e)
        {
            Form設定 f = new Form設定();
            f.ShowDialog(this);
        }

        private void bt団体管理_Click(object sender, EventArgs e)
        {
            try
            {
                mm50Sv団体管理.mmPlugin plg = new mm50Sv団体管理.mmPlugin();
                // No year is passed to 団体管理, whatever the combo shows.
                mmPluginParameter prm = new mmPluginParameter
                {
                    団体 = this.mmActive団体,
                    健診年度 = default(DateTime),
                    親フォーム = this,
                };
                plg.doInit();      // Templateと違って必須alwaysです
                plg.doShow(prm);
                // 団体を切り替えなければならない

                if (plg.Status == 1)
                {
                    // Status 1 means the plugin chose another 団体; any other status leaves the
                    // current one and the display as they were.
                    this.mmActive団体 = plg.mmActive団体;
                    this.doReShow();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "団体管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt再描画_Click(object sender, EventArgs e)
        {
            // Redraws the current 団体 without reloading the gadgets.
            doReShow();
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // 202305 ヘルプはtop.htmlに変更
                mm外部ファイル実行.doExecApp("top.html", "", "ヘルプ", "ヘルプ");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            // Only updates the in-memory settings; FormMain_FormClosed writes them to disk.
            Properties.Settings.Default.formHeight = this.Height;
            Properties.Settings.Default.formWidth = this.Width;
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Gadgets in display order; the year combo handler iterates this list to refresh each one.
        /// </summary>
        private List<mmパネル管理.mmPanelInfo> lstGadgetPlugins = new List<mmパネル管理.mmPanelInfo>();
        //
        // ガジェットプラグイン
        //
        private void xLoadPanels()
        {
            Dictionary<string, mmパネル管理.mmPanelInfo> lstPanels;

            // Keyed by DLL file name, which is what lstGadgetID is matched against.
            lstPanels = mmパネル管理.getGadgets(実行環境.フォルダ.AppFolderPath);

            // ひとひとつを追加、、
            List<string> lstGadgetID = new List<string> {
                "mm50PlgGgtCount.dll" ,
                "mm50PlgGgt階層化.dll" ,
                "mm50PlgGgtCkd.dll" ,
                "mm50PlgGgt脳心血管.dll" ,
                "mm50PlgGgtPleaseCheckup.dll",
                "mm50PlgGgtBookmark.dll",
                "mm50PlgGgt取込日.dll",
                "mm50PlgGgtCharts.dll",
            };

            // Order follows lstGadgetID, not the dictionary. Names not found are skipped silently.
            // Panels with an error message show it in the status bar and are skipped, and each
            // message replaces the one before.
            this.lstGadgetPlugins = new List<mmパネル管理.mmPanelInfo>();
            foreach (string id in lstGadgetID)
            {
                if (lstPanels.ContainsKey(id))
                {
                    mmパネル管理.mmPanelInfo panel = lstPanels[id];
                    if (panel.errorMessage != "")
                    {
                        xShowStatus(panel.errorMessage);
                        continue;
                    }
                    this.lstGadgetPlugins.Add(panel);
                }
            }

            foreach (var p in this.lstGadgetPlugins)
            {
                mmGadgetFromPlugin v = p.Gadget;
                // The gadget is added before doInit. The color depends on the count after adding:
                // the first gadget (count 1) gets PaleGoldenrod, the second LightGoldenrodYellow,
                // and so on.
                this.flowLayoutPanel1.Controls.Add(v);
                v.doInit();
                // 新規追加としては2022/8/1公開の「モデル脳心血管」が初めてのクリック作動gadgetでした
                v.BackColor = (this.flowLayoutPanel1.Controls.Count % 2 == 0) ? Color.LightGoldenrodYellow : Color.PaleGoldenrod;
                // Hover and click handlers are attached only to gadgets that report themselves
                // clickable.
                if (v.mmClickAble)
                {
                    v.MouseLeave += new System.EventHandler(gadget_MouseLeave);
                    v.MouseEnter += new System.EventHandler(gadget_MouseEnter);
                    v.Click += new System.EventHandler(gadget_Click);
                }
            }
        }

        /// <summary>
        /// プラグインを単体で起動する
        /// </summary>
        /// <param name="plgName"></param>
        private void doShowPlugin(string plgName)
        {
            // いろいろなプラグインを起動する
            mmPluginBase plugin = mmPluginUtils.doLoadPlugin(実行環境.フォルダ.AppFolderPath + @"\" + plgName + ".dll");
            // The plugin was loaded from the app folder by file name, e.g. Tag mm50PlgGgtHg gives
            // AppFolderPath\mm50PlgGgtHg.dll. It receives the current 団体 and year.
            mmPluginParameter prm = new mmPluginParameter
            {
                団体 = this.mmActive団体,
                健診年度 = this.mm健診年度,
                親フォーム = this,
            };
            plugin.doInit();      // Templateと違って必須alwaysです
            plugin.doShow(prm);
        }
        private void btShowPlugin_Click(object sender, EventArgs e)
        {
            try
            {
                Button bt = sender as Button;
                // The Tag holds the plugin DLL base name without .dll. Load and show errors are
                // reported by the catch below.
                string plgName = (string)bt.Tag;
                doShowPlugin(plgName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt検索その他_Click(object sender, EventArgs e)
        {
            try
            {
                // FormPanels is never shown itself; it only supplies panel検索その他 and the context
                // that panel's actions use.
                FormPanels fp = new FormPanels();
                fp.mmActive団体 = this.mmActive団体;
                fp.mm健診年度 = this.mm健診年度;
                fp.mm親フォーム = this;
                
                // Hosting the panel moves it into the drop-down, so fp must stay alive until the
                // drop-down closes.
                ToolStripControlHost hst = new ToolStripControlHost(fp.panel検索その他);
                ToolStripDropDown dd = new ToolStripDropDown();
                dd.Items.Add(hst);
                // Closing the drop-down disposes both it and fp, so each click builds a fresh
                // pair.
                dd.Closed += (s, a) => { dd.Dispose(); fp.Dispose(); };
                dd.BackColor = 実行環境.色設定.rz20テーマ色(1);
                dd.Font = this.Font;
                // Opens at the mouse pointer's screen position, next to the button that was just
                // clicked.
                dd.Show(System.Windows.Forms.Cursor.Position);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
