/*
 * Draws an IMGUI debug overlay whose corner button cycles through three states: hidden, a grid of
 * test and cheat controls, and a full-screen paged log console. Unity log messages reach
 * LogCallback and are appended to one shared string under a lock. Warnings and errors tint the
 * corner button yellow or red, and non-Log entries that pass a filter rewrite a per-session file
 * in Documents storage. The console splits that string into pages of 100 rows, follows the newest
 * page only while the reader is already on the last one, and can clear, copy, save or mail the
 * log. The helper grid places every control by a running index passed by reference through the
 * Draw* helpers, which edit the app model, reload configs and scenes, call network actions or open
 * slide pop-ups. Log capture starts in OnStart and stops in OnReleaseResources.
 */
using System;
using System.IO;
using FootbalTycoon.Configs;
using FootbalTycoon.Domain;
using FootbalTycoon.Enums;
using FootbalTycoon.Network;
using FootbalTycoon.Services;
using FootbalTycoon.UI.Components;
using FootbalTycoon.UI.Game;
using FootbalTycoon.UI.Game.Components;
using FootbalTycoon.UI.Game.Components.Windows.FundsWindow;
using FootbalTycoon.UI.Game.Components.Windows.LeagueWindow;
using FootbalTycoon.UI.Game.Components.Windows.SlidesWindow;
using FootbalTycoon.UI.Game.Components.Windows.TeamWindow;
using FootbalTycoon.UI.Game.Components.Windows.TransferMarketWindow;
using FootbalTycoon.UI.Loading;
using FootbalTycoon.UI.Tutorial;
using MeliorGames;
using MeliorGames.Core;
using MeliorGames.Data;
using MeliorGames.Data.Serialization;
using MeliorGames.Localisation;
using MeliorGames.UI;
using UnityEngine;

namespace FootbalTycoon.UI.Debugs
{
    /// <summary>
    /// Unity calls OnGUI on this singleton for every GUI event, so the drawing, click handling and
    /// blocker calls below repeat many times per frame. Anything that must survive between calls,
    /// such as text-field contents, the scroll position or the page index, lives in fields.
    /// </summary>
    [CustomInitializedMono]
    public class DebugPanel : MonoSingleton<DebugPanel>
    {
        /// <summary>
        /// Width in pixels at which inner button fonts get size 12. GetInnerButtonsStyle scales by
        /// Screen.width divided by this, so a 600-pixel-wide screen gets size 24.
        /// </summary>
        private const int kReferenceScreenWidth = 300;

        /// <summary>
        /// OnGUI advances the state by adding 1 to its integer value, so the declared order
        /// Deactivate, ShowHelpers, Activate is the order the corner button steps through. Activate
        /// must stay last for the wrap-around check (value 2 or more) to hold.
        /// </summary>
        public enum DebugPanelState
        {
            Deactivate,
            ShowHelpers,
            Activate
        }

        /// <summary>
        /// Only one page exists, so _currentPage keeps its default Console and the tab bar in OnGUI
        /// has a single button.
        /// </summary>
        private enum DebugPanelPage
        {
            Console
        }

        /// <summary>
        /// The setter keeps the UI blocker paired with the console: it is shown when entering
        /// Activate and hidden when leaving it, and setting the same value again changes nothing
        /// there. ShowHelpers gets its blocker from OnGUI instead.
        /// </summary>
        public DebugPanelState State
        {
            get { return _state; }
            set
            {
                if (_state == DebugPanelState.Activate && value != DebugPanelState.Activate)
                {
                    UIManager.HideBlocker();
                }

                if (_state != DebugPanelState.Activate && value == DebugPanelState.Activate)
                {
                    UIManager.ShowBlocker();
                }

                _state = value;
                // Any state change asks DrawConsole to jump to the last page, so opening the
                // console shows the newest entries even if the user paged back earlier.
                _needMoveToEnd = true;

                // A held helper object is kept active only while the helper grid is shown; with
                // none held, this step is skipped.
                if (null != _nguiDebug)
                {
                    _nguiDebug.SetActive(_state == DebugPanelState.ShowHelpers);
                }
            }
        }

        /// <summary>
        /// Hooks log capture once the singleton starts; messages logged before this point never
        /// reach _debugLog.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            // logMessageReceivedThreaded may invoke LogCallback on threads other than the main
            // thread. Everything the callback touches (_debugLog, the cached button style and the
            // log file) is therefore written from those threads as well; _debugLog and the log
            // file are written under _logLock.
            Application.logMessageReceivedThreaded += LogCallback;
        }

        /// <summary>
        /// Unsubscribes the same handler added in OnStart, so a released panel no longer receives
        /// log messages or writes the log file.
        /// </summary>
        protected override void OnReleaseResources()
        {
            base.OnReleaseResources();

            Application.logMessageReceivedThreaded -= LogCallback;
        }

        /// <summary>
        /// Creates the corner button style on first use and keeps it, because ButtonColor tints
        /// this one instance and LogCallback may tint it between frames; rebuilding it per call
        /// would drop the tint. It reads GUI.skin, so its first call must happen inside OnGUI,
        /// which is where it is called.
        /// </summary>
        private GUIStyle GetMainButtonStyle()
        {
            if (null == _buttonStyle)
            {
                _buttonStyle = new GUIStyle(GUI.skin.button);
            }

            return _buttonStyle;
        }

        /// <summary>
        /// Builds a new style on every call, with white text in all four states and a font scaled
        /// to screen width. It is called once per drawn helper control, so nothing it returns is
        /// shared or tinted.
        /// </summary>
        private GUIStyle GetInnerButtonsStyle()
        {
            var buttonStyle = new GUIStyle(GUI.skin.button);

            buttonStyle.normal.textColor = Color.white;
            buttonStyle.active.textColor = Color.white;
            buttonStyle.focused.textColor = Color.white;
            buttonStyle.hover.textColor = Color.white;
            // Example: Screen.width 1080 gives 12 × 1080 / 300 = 43.2, cast down to 43.
            buttonStyle.fontSize = (int)(12.0f * (Screen.width / (float)kReferenceScreenWidth));

            return buttonStyle;
        }

        /// <summary>
        /// Reads and writes the text color of the cached corner style. Until OnGUI first creates
        /// that style, the getter reports white and the setter does nothing, so warnings or errors
        /// logged before the first GUI pass leave no tint. The setter covers all four visual states
        /// so the color holds while the button is pressed or hovered.
        /// </summary>
        private Color ButtonColor
        {
            get { return _buttonStyle == null ? Color.white : _buttonStyle.normal.textColor; }
            set
            {
                if (_buttonStyle != null)
                {
                    _buttonStyle.normal.textColor = value;
                    _buttonStyle.active.textColor = value;
                    _buttonStyle.focused.textColor = value;
                    _buttonStyle.hover.textColor = value;
                }
            }
        }

        /// <summary>
        /// Draws the corner button in every state, then the helper grid in ShowHelpers or the
        /// console in Activate; in Deactivate only the corner button is drawn.
        /// </summary>
        private void OnGUI()
        {
            // The corner button sits at the left edge with its top at 73% of screen height and
            // measures 10% by 6% of screen height. On a 1920-pixel-tall screen that is a 192 ×
            // 115.2 rectangle starting at y 1401.6.
            float buttonSizePercent = 0.05f;
            if (GUI.Button(
                new Rect(
                    0,
                    Screen.height - Screen.height * 0.27f,
                    Screen.height * buttonSizePercent * 2.0f,
                    Screen.height * buttonSizePercent * 1.2f
                ),
                "...",
                GetMainButtonStyle()))
            {
                // Steps to the next state by integer: Deactivate goes to ShowHelpers and
                // ShowHelpers to Activate. From Activate the increment yields 3, which has no enum
                // name; the setter still hides the blocker because it is leaving Activate.
                DebugPanelState state = State;
                State = (DebugPanelState)((int)(state + 1));
                // The old state, not the new one, decides the wrap: only when it was Activate (2)
                // is the state forced back to Deactivate, which completes the three-step cycle.
                if ((int)state >= 2)
                {
                    State = DebugPanelState.Deactivate;
                    UIManager.HideBlocker();
                }
            }

            // The setter only manages the blocker around Activate, so helper mode requests it on
            // every GUI call while the grid is visible. It is next hidden when the console closes.
            if (State == DebugPanelState.ShowHelpers)
            {
                DrawHelpers();
                UIManager.ShowBlocker();
            }

            // Everything below draws the console, so drawing stops here in the other two states.
            if (State != DebugPanelState.Activate)
            {
                return;
            }

            int width = Screen.width;
            int height = Screen.height;

            // The box leaves a 50-pixel margin at the sides and 40 at the top. The tab area inside
            // it starts 20 pixels lower and holds the page buttons.
            GUI.Box(new Rect(50, 40, width - 100, height - 50), "Debug Panel");
            GUILayout.BeginArea(new Rect(60, 60, width - 120, height - 200));
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("Console"))
            {
                _currentPage = DebugPanelPage.Console;
            }

            GUILayout.EndHorizontal();
            GUILayout.EndArea();

            // Dispatches on the selected page. DrawConsole receives the screen size so its own
            // area and side buttons are placed relative to it.
            switch (_currentPage)
            {
                case DebugPanelPage.Console:
                    DrawConsole(width, height);
                    break;
            }
        }

        /// <summary>
        /// Receives each Unity log message, appends it to _debugLog, updates the corner button tint
        /// and, for non-Log entries kept in the log, saves the file. Its last step decides whether
        /// the console should keep following new messages.
        /// </summary>
        private void LogCallback(string condition, string stackTrace, LogType type)
        {
            // Taken before the message is added, because the message may start a new page.
            var isOnLastPage = _page == SplitByCountRows(_debugLog, kMaxCountLogSymbols).Length - 1;

            // Plain Log entries are stored as the type name, a colon and the message on its own
            // line, without the stack trace. They do not change the tint or write the file.
            if (type == LogType.Log)
            {
                lock (_logLock)
                {
                    _debugLog += type + ":\n" + condition + "\n";
                }
            }
            else
            {
                // Messages containing this serialization-layout text are left out of the log and
                // the file. They still tint the corner button below, because the color checks run
                // whatever canSave is.
                var canSave = !condition.Contains("A script behaviour has a different serialization layout when loading.");

                if (canSave)
                {
                    lock (_logLock)
                    {
                        _debugLog += type + ":\n" + condition + "\n" + stackTrace + "\n";
                    }
                }

                // Red takes precedence: a warning turns the button yellow only if it is not red
                // already, so a later warning cannot hide an earlier error. Only the Clear button
                // sets it back to white.
                if (type == LogType.Warning && ButtonColor != Color.red)
                {
                    ButtonColor = Color.yellow;
                }

                // Error, Assert and Exception entries all fall here and turn the button red.
                if (type != LogType.Log && type != LogType.Warning)
                {
                    ButtonColor = Color.red;
                }

                // Each kept non-Log entry rewrites the whole session file, so the file on disk is
                // current as of the latest kept warning or error.
                if (canSave)
                {
                    SaveLogs();
                }
            }

            // If the reader was on the last page before this message arrived, the console jumps to
            // the (possibly new) last page on its next draw. Otherwise the page they chose is left
            // alone.
            _needMoveToEnd = isOnLastPage;
        }

        /// <summary>
        /// Splits text at each newline and groups the rows into pages of splitCountRows rows,
        /// rejoined with newlines; the result has at least one page. Example with 100 rows per
        /// page: 250 rows give ceil(2.5) = 3 pages holding rows 0–99, 100–199 and 200–249.
        /// </summary>
        private string[] SplitByCountRows(string strValue, int splitCountRows)
        {
            var rows = strValue.Split('\n');
            var countPage = (int)Mathf.Ceil(rows.Length / (float)splitCountRows);
            // An empty string splits into one empty row and already yields one page. The Max keeps
            // the count at one or more so DrawConsole can always index page 0.
            countPage = Mathf.Max(1, countPage);
            var result = new string[countPage];
            for (int i = 0; i < countPage; i++)
            {
                // The count argument is the smaller of a full page and the rows left, so the last
                // page may be shorter. Each logged entry ends with a newline, which leaves an
                // empty final row that counts toward the page size.
                result[i] = string.Join("\n", rows, i * splitCountRows, Mathf.Min(splitCountRows, rows.Length - i * splitCountRows));
            }
            return result;
        }


        /// <summary>
        /// Used both as the number of rows per console page and as the base for the side-button
        /// size in DrawConsole.
        /// </summary>
        private const int kMaxCountLogSymbols = 100;

        /// <summary>
        /// Draws the current log page in a scroll view, with the Previous, Next, Clear and Send
        /// mail buttons at fixed offsets from the bottom-right corner. It re-splits the whole log
        /// on every call, so page boundaries always reflect the current text.
        /// </summary>
        private void DrawConsole(float width, float height)
        {
            GUILayout.BeginArea(new Rect(60, 80, width - 120, height - 100));
            // The scroll position is kept in _scroll so it survives between GUI calls; changing
            // pages does not reset it.
            _scroll = GUILayout.BeginScrollView(_scroll);
            var splitedRows = SplitByCountRows(_debugLog, kMaxCountLogSymbols);
            // A pending jump from the State setter or LogCallback is consumed here once, moving to
            // the last page.
            if (_needMoveToEnd)
            {
                _needMoveToEnd = false;
                _page = splitedRows.Length - 1;
            }
            // Clear can shrink the log to one page while _page still points further on. Clamping
            // keeps the index valid before it picks the label text.
            _page = Mathf.Clamp(_page, 0, splitedRows.Length - 1);
            GUILayout.Label(splitedRows[_page]);
            GUILayout.EndScrollView();
            GUILayout.EndArea();

            // Side buttons are 80 by 60 pixels, derived from the rows-per-page constant.
            var btnWidth = kMaxCountLogSymbols * 0.8f;
            var btnHeight = kMaxCountLogSymbols * 0.6f;
            // The condition short-circuits, so on the first page the Previous button is not drawn
            // at all; the same holds for Next on the last page.
            if (_page > 0 && GUI.Button(new Rect(width - 160, height - 340, btnWidth, btnHeight), "Previous"))
            {
                _page--;
            }

            if (_page < splitedRows.Length - 1 && GUI.Button(new Rect(width - 160, height - 240, btnWidth, btnHeight), "Next"))
            {
                _page++;
            }

            // Clear empties the in-memory log under the lock and restores the white tint. The
            // session file on disk keeps its content until the next save overwrites it.
            if (GUI.Button(new Rect(width - 160, height - 150, btnWidth, btnHeight), "Clear"))
            {
                ButtonColor = Color.white;

                lock (_logLock)
                {
                    _debugLog = string.Empty;
                }
            }

            // Send mail copies the full log to the clipboard, rewrites the session file, then
            // opens the default mail handler with the log as the message body.
            if (GUI.Button(new Rect(width - 160, height - 70, btnWidth, btnHeight), "Send mail"))
            {
                // A throwaway TextEditor is the IMGUI route to the system clipboard: selecting all
                // its text and calling Copy places the log there.
                var txtEditor = new TextEditor
                {
                    text = _debugLog
                };

                txtEditor.SelectAll();
                txtEditor.Copy();

                SaveLogs();

                // EscapeURL encodes spaces as '+' and a literal plus as %2B, so replacing '+' with
                // %20 changes only the spaces, which mail clients would otherwise show as plus
                // signs. The clipboard copy above holds the same text.
                var url = string.Format("mailto:?subject=Logs&body={0}", WWW.EscapeURL(_debugLog).Replace("+", "%20"));
                Application.OpenURL(url);
            }
        }

        /// <summary>
        /// Writes the whole current log to one file per session in Documents storage, creating the
        /// folder first if needed. It is public and is called both from LogCallback, possibly off
        /// the main thread, and from the Send mail button.
        /// </summary>
        public void SaveLogs()
        {
            var path = UpdatedAppModel.GetPath(StorageType.Documents);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The file name is built from _sessionTime, which is fixed when the panel is created,
            // so every save in one session overwrites the same file. Slashes in the date and
            // colons in the time become underscores because they are not allowed in file names on
            // common platforms.
            path = Path.Combine(path, string.Format("log{0}__({1}).txt", _sessionTime.ToShortDateString().Replace("/", "_"), _sessionTime.ToShortTimeString().Replace(":", "_")));

            // Holding the lock while writing stops two threads from writing the file at once and
            // makes appends in LogCallback wait until the write finishes.
            lock (_logLock)
            {
                using (var streamWriter = File.CreateText(path))
                {
                    streamWriter.Write(_debugLog);
                }
            }

            // Records where the file went; this runs after the lock is released.
            MonoLog.Log(MonoLogChannel.Configs, "Saving log " + path);
        }

        /// <summary>
        /// Index of the console page being shown; DrawConsole clamps it into range before each use.
        /// </summary>
        private int _page;

        /// <summary>
        /// Captured once when the panel object is created and used only to name the log file.
        /// </summary>
        private readonly DateTime _sessionTime = DateTime.Now;
        /// <summary>
        /// The accumulated log text; LogCallback appends to it and Clear empties it, both under
        /// _logLock.
        /// </summary>
        private string _debugLog = string.Empty;
        /// <summary>
        /// Lock shared by the log appends, Clear and SaveLogs.
        /// </summary>
        private readonly object _logLock = new object();
        private DebugPanelState _state;
        private DebugPanelPage _currentPage;
        private Vector2 _scroll;

        /// <summary>
        /// IMGUI text fields return their edited text on each call, so these fields keep what the
        /// user typed between GUI calls. The helper grid draws them with DrawLabel and uses them
        /// when a button is pressed.
        /// </summary>
        private string _setFundsString = "0";
        private string _setFansString = "0";
        private string _setUserNameString = "userName";
        private GameObject _nguiDebug;

        /// <summary>
        /// Set by the State setter and LogCallback, and consumed by DrawConsole to jump to the last
        /// page.
        /// </summary>
        private bool _needMoveToEnd;
        /// <summary>
        /// Lazily created corner button style that also carries the warning or error tint.
        /// </summary>
        private GUIStyle _buttonStyle;

        /// <summary>
        /// Places a helper button in a grid filled bottom-up in columns of ten: slot i goes to
        /// column floor(i / 10) and row i mod 10, counted from the screen bottom. Buttons are 7.5%
        /// of screen height tall and 15% wide, with a 10-pixel gap both ways. Example on a
        /// 1000-pixel-tall screen: slot 12 lands in column 1 at x 160 and row 3 at y 1000 - 225 -
        /// 10 - 30 = 735.
        /// </summary>
        private bool DrawButton(string message, int i)
        {
            float buttonSizePercent = 0.05f;
            float buttonHeight = Screen.height * buttonSizePercent * 1.5f;
            float buttonWidth = Screen.height * buttonSizePercent * 3.0f;

            float buttonY0 = 10.0f;
            float row0 = Screen.height * 0.01f;


            //buttons in row
            float buttonX0 = Mathf.Floor(i / 10.0f) * buttonWidth + buttonY0 * Mathf.Floor(i / 10.0f);
            // Turns the slot into a 1-based row within its column, so even row 0 sits one button
            // height plus one gap above the bottom margin.
            i -= (Mathf.FloorToInt(i / 10.0f) * 10);
            i++;


            return GUI.Button
            (
                new Rect
                (
                    buttonX0,
                    Screen.height - buttonHeight * i - row0 - buttonY0 * i,
                    buttonWidth,
                    buttonHeight
                ),
                message,
                GetInnerButtonsStyle()
            );
        }

        private bool DrawHalfSizedButton(string message, int i)
        {
            float buttonSizePercent = 0.05f;
            float buttonHeight = Screen.height * buttonSizePercent * 2.0f;
            float buttonRealHeight = Screen.height * buttonSizePercent * 1.4f;
            float buttonWidth = Screen.height * buttonSizePercent * 4.0f;

            float buttonY0 = 10.0f;
            float row0 = Screen.height * 0.3f;


            //buttons in row
            float buttonX0 = Mathf.Floor(i / 6.0f) * buttonWidth + buttonY0 * Mathf.Floor(i / 6.0f);
            i -= (Mathf.FloorToInt(i / 6.0f) * 6);
            i++;


            return GUI.Button
            (
                new Rect
                (
                    buttonX0,
                    Screen.height - buttonHeight * i - row0 - buttonY0 * i,
                    buttonWidth,
                    buttonRealHeight
                ),
                message,
                GetInnerButtonsStyle()
            );
        }

        /// <summary>
        /// Draws an editable text field in the same grid slot that a DrawButton call with that
        /// index would use. The field is shorter (3.5% of screen height) and is pushed down by 6.5%
        /// of screen height, so it sits toward the lower part of the slot.
        /// </summary>
        private string DrawLabel(string message, int i)
        {
            float buttonSizePercent = 0.05f;
            float buttonHeight = Screen.height * buttonSizePercent * 1.5f;
            float labelHeight = Screen.height * buttonSizePercent * 0.7f;
            float buttonWidth = Screen.height * buttonSizePercent * 3.0f;

            float buttonY0 = 10.0f;
            float row0 = Screen.height * 0.01f;

            //buttons in row
            float labelX0 = Mathf.Floor(i / 10.0f) * buttonWidth + buttonY0 * Mathf.Floor(i / 10.0f);
            i -= (Mathf.FloorToInt(i / 10.0f) * 10);
            i++;

            // Returns the text as edited during this call; callers must store it or the edit is
            // lost on the next call.
            return GUI.TextField
            (
                new Rect
                (
                    labelX0,
                    Screen.height - buttonHeight * i - row0 - buttonY0 * i + Screen.height * buttonSizePercent * 1.3f,
                    buttonWidth,
                    labelHeight
                ),
                message
            );
        }

        /// <summary>
        /// Draws every helper control in a fixed order, and each control takes the next slot
        /// number, so reordering or inserting a control moves every control after it on screen.
        /// Actions run inside the same GUI call in which their button reports a click.
        /// </summary>
        private void DrawHelpers()
        {
            int index = 0;

            // The funds and fans helpers each take two slots whatever their text holds, so the
            // controls after them keep their positions while the user types.
            DrawFundsButtons(ref index);

            DrawFansButtons(ref index);

            // Flips the debug flag and marks the app model changed, as every model-editing helper
            // here does.
            if (DrawButton("Toggle T. fitness", index++))
            {
                UpdatedAppModel.Instance.DebugData.FreezeFitnessDrop = !UpdatedAppModel.Instance.DebugData.FreezeFitnessDrop;
                UpdatedAppModel.Instance.SetChanged();
            }

            if (DrawButton("Toggle UberTap", index++))
            {
                // Switches the tap coefficient between 1 and 1000: exactly 1 becomes 1000, and any
                // other value, including 1000, becomes 1.
                UpdatedAppModel.Instance.DebugData.TapCoefficient = UpdatedAppModel.Instance.DebugData.TapCoefficient != 1 ? 1 : 1000;
                UpdatedAppModel.Instance.SetChanged();
            }

            DrawModelSaveLoadButtons(ref index);

            // Builds a fresh sponsors table from the active sponsors and current fans, then marks
            // both the sponsors part and the whole model changed.
            if (DrawButton("Reroll sponsors", index++))
            {
                UpdatedAppModel.Instance.Sponsors.SponsorsTable = SponsorsService.GetSponsorsTable(UpdatedAppModel.Instance.Sponsors.ActiveSponsors, UpdatedAppModel.Instance.Fans);
                UpdatedAppModel.Instance.Sponsors.SetChanged();
                UpdatedAppModel.Instance.SetChanged();
            }

            if (DrawButton("Age players", index++))
            {
                foreach (Player p in UpdatedAppModel.Instance.Team.TeamPlayers)
                {
                    // Subtracting 365 days makes each player about one year older; across a leap
                    // day the shift is one day short of a calendar year.
                    p.BirthDate = p.BirthDate.Subtract(new TimeSpan(365, 0, 0, 0));
                    p.SetChanged();
                }

                UpdatedAppModel.Instance.SetChanged();
            }

            // Opens the review page address taken from the current review config.
            if (DrawButton("rate us test", index++))
            {
                Application.OpenURL(AppConfig.Review.AndroidAppReviewPageUrl);
            }

            // Replaces each AppConfig entry with the result of loading it by name from its remote
            // source; texts use the source for the current language. All loads come before any
            // save, and every entry is then saved into StreamingAssets before the scene changes.
            if (DrawButton("Load configs", index++))
            {
                AppConfig.Ads = UnityConfig<AdConfig, JSonSerializationPolicy>.Load(UnityConfig<AdConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/AdConfig.json");
                AppConfig.Notifications = UnityConfig<NotificationsConfig, JSonSerializationPolicy>.Load(UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/NotificationsConfig.json");
                AppConfig.Texts = UnityConfig<TextsConfig, JSonSerializationPolicy>.Load(UnityConfig<TextsConfig, JSonSerializationPolicy>.GetName(), TextsConfig.UrlByLanguageType[MonoSingleton<LocalisationController>.Instance.LocalisationData.LanguageType]);
                AppConfig.InApp = UnityConfig<InAppConfig, JSonSerializationPolicy>.Load(UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/InAppConfig.json");
                AppConfig.Sponsors = UnityConfig<SponsorsConfig, JSonSerializationPolicy>.Load(UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/SponsorsConfig.json");
                AppConfig.News = UnityConfig<NewsConfig, JSonSerializationPolicy>.Load(UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/NewsConfig.json");
                AppConfig.Players = UnityConfig<PlayersConfig, JSonSerializationPolicy>.Load(UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/PlayersConfig.json");
                AppConfig.Team = UnityConfig<TeamConfig, JSonSerializationPolicy>.Load(UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/TeamConfig.json");
                AppConfig.Colors = UnityConfig<ColorsConfig, JSonSerializationPolicy>.Load(UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/ColorsConfig.json");
                // This color is set after loading and before saving, so the value written to the
                // colors file is this one rather than the downloaded one.
                AppConfig.Colors.NormalTeamInfoColor = new Color32(212, 200, 175, 255);
                AppConfig.Match = UnityConfig<MatchConfig, JSonSerializationPolicy>.Load(UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/MatchConfig.json");
                AppConfig.General = UnityConfig<GeneralConfig, JSonSerializationPolicy>.Load(UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/GeneralConfig.json");
                AppConfig.Fans = UnityConfig<FansConfig, JSonSerializationPolicy>.Load(UnityConfig<FansConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FansConfig.json");
                AppConfig.Leagues = UnityConfig<LeaguesConfig, JSonSerializationPolicy>.Load(UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/LeaguesConfig.json");
                AppConfig.Cup = UnityConfig<CupConfig, JSonSerializationPolicy>.Load(UnityConfig<CupConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/CupConfig.json");
                AppConfig.StadiumFacilities = UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.Load(UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/StadiumFacilitiesConfig.json");
                AppConfig.Practice = UnityConfig<PracticeConfig, JSonSerializationPolicy>.Load(UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/PracticeConfig.json");
                AppConfig.FundRaiser = UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.Load(UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FundRaiserConfig.json");
                AppConfig.Flurry = UnityConfig<FlurryConfig, JSonSerializationPolicy>.Load(UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/FlurryConfig.json");
                AppConfig.Review = UnityConfig<ReviewConfig, JSonSerializationPolicy>.Load(UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName(), "https://configs.example/ReviewConfig.json");


                AppConfig.Ads.Save(StorageType.StreamingAssets, UnityConfig<AdConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Notifications.Save(StorageType.StreamingAssets, UnityConfig<NotificationsConfig, JSonSerializationPolicy>.GetName());
                // Texts are saved under a name built from TextsConfig.FILE_NAME_FORMAT and the
                // current language, while the other configs use their UnityConfig GetName.
                AppConfig.Texts.Save(StorageType.StreamingAssets, string.Format(TextsConfig.FILE_NAME_FORMAT, MonoSingleton<LocalisationController>.Instance.LocalisationData.LanguageType));
                AppConfig.InApp.Save(StorageType.StreamingAssets, UnityConfig<InAppConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Sponsors.Save(StorageType.StreamingAssets, UnityConfig<SponsorsConfig, JSonSerializationPolicy>.GetName());
                AppConfig.News.Save(StorageType.StreamingAssets, UnityConfig<NewsConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Players.Save(StorageType.StreamingAssets, UnityConfig<PlayersConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Team.Save(StorageType.StreamingAssets, UnityConfig<TeamConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Colors.Save(StorageType.StreamingAssets, UnityConfig<ColorsConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Match.Save(StorageType.StreamingAssets, UnityConfig<MatchConfig, JSonSerializationPolicy>.GetName());
                AppConfig.General.Save(StorageType.StreamingAssets, UnityConfig<GeneralConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Fans.Save(StorageType.StreamingAssets, UnityConfig<FansConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Leagues.Save(StorageType.StreamingAssets, UnityConfig<LeaguesConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Cup.Save(StorageType.StreamingAssets, UnityConfig<CupConfig, JSonSerializationPolicy>.GetName());
                AppConfig.StadiumFacilities.Save(StorageType.StreamingAssets, UnityConfig<StadiumFacilitiesConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Practice.Save(StorageType.StreamingAssets, UnityConfig<PracticeConfig, JSonSerializationPolicy>.GetName());
                AppConfig.FundRaiser.Save(StorageType.StreamingAssets, UnityConfig<FundRaiserConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Flurry.Save(StorageType.StreamingAssets, UnityConfig<FlurryConfig, JSonSerializationPolicy>.GetName());
                AppConfig.Review.Save(StorageType.StreamingAssets, UnityConfig<ReviewConfig, JSonSerializationPolicy>.GetName());
                // Returns to the loading screen scene only after all configs are saved.
                UIManager.Load(typeof(LoadingScreenSceneController));
            }

            // Resets tutorial progress, then reloads the game scene so the reset takes effect in a
            // freshly loaded scene.
            if (DrawButton("Reset tutorial", index++))
            {
                MonoSingleton<TutorialManager>.Instance.ResetTutorial();
                UIManager.Load(typeof(GameSceneController));
            }

            if (DrawButton("Loading Screen", index++))
            {
                UIManager.Load(typeof(LoadingScreenSceneController));
            }

            // This panel does nothing with any result of these three network calls.
            if (DrawButton("Upload", index++))
            {
                MonoSingleton<NetworkController>.Instance.UploadProgress();
            }

            if (DrawButton("Download", index++))
            {
                MonoSingleton<NetworkController>.Instance.DownloadProgress();
            }

            if (DrawButton("TimeStamp", index++))
            {
                MonoSingleton<NetworkController>.Instance.GetTimeStamp();
            }

            // Every slide button builds a slides-window model from the same inputs (current user,
            // team and a random team player) and varies only the slide, the division and the
            // activation. Some attach a Closed handler that opens a follow-up window.
            if (DrawButton("Slide1", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide1,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                );
            }

            // After Slide2 closes, the slides window's Result picks the follow-up: true opens the
            // transfer market and false opens the team window.
            if (DrawButton("Slide2", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide2,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += popUpWindowController =>
                {
                    // The handler receives the base controller and casts it back to read Result;
                    // the cast relies on the closed window being the slides window created above.
                    var slidesWindowController = popUpWindowController as SlidesWindowController;
                    if (slidesWindowController.Result)
                    {
                        MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TransferMarketWindowController>(
                            TransferMarketWindowModel.CreateTransferMarketWindowModel(
                                MonoSingleton<AppController>.Instance.Model.TransferMarket
                            )
                        );
                    }
                    else
                    {
                        MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TeamWindowController>(
                            TeamWindowModel.CreateTeamWindowModel(
                                UpdatedAppModel.Instance.User,
                                MonoSingleton<AppController>.Instance.Model.Team,
                                false
                            )
                        );
                    }
                };
            }

            if (DrawButton("Slide3", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide3,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                );
            }

            if (DrawButton("Slide4", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide4,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                );
            }

            // The three Slide5 buttons differ only in activation: the first two open the team
            // window on close and the third opens the funds window.
            if (DrawButton("Slide5_1", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide5,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TeamWindowController>(
                        TeamWindowModel.CreateTeamWindowModel(UpdatedAppModel.Instance.User, MonoSingleton<AppController>.Instance.Model.Team, false)
                    );
                };
            }

            if (DrawButton("Slide5_2", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide5,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation2
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TeamWindowController>(
                        TeamWindowModel.CreateTeamWindowModel(UpdatedAppModel.Instance.User, MonoSingleton<AppController>.Instance.Model.Team, false)
                    );
                };
            }

            if (DrawButton("Slide5_3", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide5,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation3
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<FundsWindowController>(
                        FundsWindowModel.CreateFundsWindowModel(
                            MonoSingleton<AppController>.Instance.Model.User,
                            MonoSingleton<AppController>.Instance.Model.Fans,
                            MonoSingleton<AppController>.Instance.Model.Sponsors,
                            MonoSingleton<AppController>.Instance.Model.Team,
                            MonoSingleton<AppController>.Instance.Model.Offers,
                            MonoSingleton<AppController>.Instance.Model.Loans,
                            MonoSingleton<AppController>.Instance.Model.Investments,
                            MonoSingleton<AppController>.Instance.Model.Championships.Championship
                        )
                    );
                };
            }

            if (DrawButton("Slide6", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide6,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                );
            }

            // After Slide7 closes, the team window opens with its third argument true and the
            // fittest player passed along.
            if (DrawButton("Slide7", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide7,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    // Folds the team list, keeping the player with the highest CurrentFitness. The
                    // comparison is strict, so among equal values the earlier player stays.
                    Player best = LinqTools.Enumerable.Aggregate(
                        UpdatedAppModel.Instance.Team.TeamPlayers,
                        (Player curMax, Player x) => curMax == null || x.CurrentFitness > curMax.CurrentFitness ? x : curMax
                    );

                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TeamWindowController>(
                        TeamWindowModel.CreateTeamWindowModel(UpdatedAppModel.Instance.User, UpdatedAppModel.Instance.Team, true, best)
                    );
                };
            }

            if (DrawButton("Slide8", index++))
            {
                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide8,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<TransferMarketWindowController>(
                        TransferMarketWindowModel.CreateTransferMarketWindowModel(
                            MonoSingleton<AppController>.Instance.Model.TransferMarket
                        )
                    );
                };
            }

            // Each Slide9 button switches the music to the slide theme before opening and restores
            // the game theme when the pop-up closes. The Slide9 buttons differ only in the
            // division passed to the model.
            if (DrawButton("Slide9D", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9c2", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.C2,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9c", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.C,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9b2", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.B2,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9b", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.B,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9a2", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.A2,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9a", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.A,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9national", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.National,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            if (DrawButton("Slide9premier", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide9,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.Premier,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }

            // After Slide10 closes, the league window opens with the current championship, then
            // the game music resumes.
            if (DrawButton("Slide10", index++))
            {
                MonoSingleton<SoundManager>.Instance.FadeMusic(MusicTheme.Slide, 0.5f, 0.3f);

                MonoSingleton<PopUpController>.Instance.CreatePopUpWithModel<SlidesWindowController>(
                    SlidesWindowModel.CreateSlidesWindowModel(
                        NonFunctioningSlide.Slide10,
                        UpdatedAppModel.Instance.User,
                        UpdatedAppModel.Instance.Team,
                        UpdatedAppModel.Instance.Team.GetRandomPlayer(),
                        DivisionType.D,
                        FiveSlideActivation.Activation1
                    )
                ).Closed += controller =>
                {
                    // The championship is passed with an as-cast, so a championship that is not a
                    // League arrives as null.
                    MonoSingleton<PopUpController>.Instance.CreateOverlayWindowWithModel<LeagueWindowController>(
                        LeagueWindowModel.CreateLeagueWindowModel(
                            MonoSingleton<AppController>.Instance.Model.Championships.Championship as League,
                            MonoSingleton<AppController>.Instance.Model.Team,
                            MonoSingleton<AppController>.Instance.Model.Trophies,
                            3
                        )
                    );

                    MonoSingleton<SoundManager>.Instance.PlayMusic(MusicTheme.Game);
                };
            }
        }

        /// <summary>
        /// Uses three slots: a name field, a save button and a load button. The name typed in the
        /// field is the file name under Documents storage for both actions.
        /// </summary>
        private void DrawModelSaveLoadButtons(ref int index)
        {
            _setUserNameString = DrawLabel(_setUserNameString, index++);

            if (DrawButton("Save user", index++))
            {
                UpdatedAppModel.Instance.User.Save(StorageType.Documents, _setUserNameString);
            }

            if (DrawButton("Load user", index++))
            {
                // Loading replaces the user in the app model, clears the main controller's model
                // and assigns the profile through its Model property. It then marks the app model
                // changed and restarts from the loading screen.
                var userProfile = UnityConfig<UserProfile, JSonSerializationPolicy>.Load(StorageType.Documents, _setUserNameString);
                UpdatedAppModel.Instance.User = userProfile;
                MonoSingleton<MainSingletonController>.Instance.Model = null;
                MonoSingleton<MainSingletonController>.Instance.Model.User = userProfile;
                UpdatedAppModel.Instance.SetChanged();
                UIManager.Load(typeof(LoadingScreenSceneController));
            }
        }

        /// <summary>
        /// Uses two slots: a text field with the fan count, then either a Set fans button when the
        /// text parses or a text field showing invalidNumber, whose edits are discarded.
        /// </summary>
        private void DrawFansButtons(ref int index)
        {
            _setFansString = DrawLabel(_setFansString, index++);
            int fans;
            // int.TryParse rejects empty text, non-digits and values outside the int range, so
            // 3000000000 shows invalidNumber; negative values such as -5 parse and can be set.
            if (int.TryParse(_setFansString, out fans))
            {
                if (DrawButton("Set fans", index++))
                {
                    UpdatedAppModel.Instance.Fans.Amount = fans;
                    UpdatedAppModel.Instance.Fans.SetChanged();
                    UpdatedAppModel.Instance.SetChanged();
                }
            }
            else
            {
                // Drawing the notice in the slot the button would use keeps the slot count at two
                // for both outcomes.
                DrawLabel("invalidNumber", index++);
            }
        }

        /// <summary>
        /// Follows the same two-slot pattern as the fans helper, but the money value is parsed as a
        /// long, so amounts beyond the int range are accepted.
        /// </summary>
        private void DrawFundsButtons(ref int index)
        {
            _setFundsString = DrawLabel(_setFundsString, index++);
            long value;
            if (long.TryParse(_setFundsString, out value))
            {
                if (DrawButton("Set funds", index++))
                {
                    UpdatedAppModel.Instance.User.Money = value;
                    UpdatedAppModel.Instance.User.SetChanged();
                    UpdatedAppModel.Instance.SetChanged();
                }
            }
            else
            {
                DrawLabel("invalidNumber", index++);
            }
        }
    }
}
