/*
 * Draws and runs an in-game IMGUI settings window for the name replacements. Update polls the
 * hotkey and flips _visible; OnGUI, when visible, applies the scale matrix, builds styles once,
 * handles title-bar dragging, paints the frame, then draws the tab row, the selected tab's body
 * and the footer buttons. Tab bodies edit either NameDatabase overrides (the name rows) or Plugin
 * config entries (toggles, outlet names, scale, length), and write only when a value actually
 * changes. Footer buttons push the edits into NameDatabase and LiveApply, or save or reload them,
 * and leave a one-line status message.
 */
using System;
using BepInEx.Configuration;
using Il2CppInterop.Runtime.Attributes;
using UnityEngine;

namespace GDSRealWorldOverhaul;

/// <summary>
/// In-game settings window. The configured hotkey opens/closes it (fully draggable). Edits to name rows, the
/// pick-and-choose toggles and the review/outlet name apply the moment you hit "Apply Now" - even mid-save. Uses the
/// legacy Input class (UnityEngine.Input).
/// </summary>
public class OverhaulGUI : MonoBehaviour
{
    /// <summary>
    /// Il2CppInterop needs this pointer constructor for a managed type injected into the IL2CPP
    /// runtime; it wraps the existing native object.
    /// </summary>
    public OverhaulGUI(IntPtr ptr) : base(ptr) { }

    /// <summary>
    /// Whether OnGUI draws anything; flipped by the hotkey, cleared by the X button and seeded from
    /// config in Awake.
    /// </summary>
    private bool _visible;
    /// <summary>
    /// Set after the first hotkey failure so the warning is logged once rather than every frame.
    /// </summary>
    private bool _inputWarned;
    /// <summary>
    /// Window rectangle in unscaled GUI units; HandleDrag moves its x and y, while width and height
    /// stay fixed.
    /// </summary>
    private Rect _win = new(60, 60, 780, 570);
    /// <summary>
    /// Index into TabNames and the case chosen in OnGUI's switch.
    /// </summary>
    private int _tab;
    private bool _dragging;
    private Vector2 _dragOff;
    /// <summary>
    /// Scroll positions indexed by tab number, so each tab keeps its own position when you switch
    /// away and back.
    /// </summary>
    private Vector2[] _scroll = new Vector2[9];
    /// <summary>
    /// Message from the last footer action, shown under the buttons until another action replaces
    /// it.
    /// </summary>
    private string _status = "";

    // ------------------------------------------------------------------
    // Layout option helpers

    private static readonly GUILayoutOption[] None = Array.Empty<GUILayoutOption>();

    /// <summary>
    /// HideFromIl2Cpp keeps these helpers out of the IL2CPP type registration, which members with
    /// managed array or generic signatures need; W and WH build a fresh option array on each call.
    /// </summary>
    [HideFromIl2Cpp]
    private static GUILayoutOption[] W(float w) => new[] { GUILayout.Width(w) };
    [HideFromIl2Cpp]
    private static GUILayoutOption[] WH(float w, float h) => new[] { GUILayout.Width(w), GUILayout.Height(h) };
    [HideFromIl2Cpp]
    private static GUILayoutOption[] Grow() => new[] { GUILayout.ExpandWidth(true) };

    /// <summary>
    /// Textures are created here once; styles wait for OnGUI because GUI.skin may only be read
    /// during OnGUI.
    /// </summary>
    public void Awake()
    {
        _visible = Plugin.CfgGuiStartsVisible.Value;
        _texBg = Solid(new Color(0.086f, 0.094f, 0.118f, 1f));
        _texBar = Solid(new Color(0.161f, 0.271f, 0.443f, 1f));
        _texRow = Solid(new Color(0.133f, 0.145f, 0.180f, 1f));
    }

    [HideFromIl2Cpp]
    private static Texture2D Solid(Color c)
    {
        // A 1x1 texture of one colour, which GUI.DrawTexture and style backgrounds stretch to any
        // size.
        Texture2D t = new(1, 1);
        t.SetPixel(0, 0, c);
        t.Apply();
        // HideAndDontSave keeps the texture out of scene saving and out of unused-asset unloading,
        // so it lasts as long as the window.
        t.hideFlags = HideFlags.HideAndDontSave;
        return t;
    }

    public void Update()
    {
        try
        {
            // Legacy Input can throw when that input backend is unavailable; the catch turns this
            // into a single warning, leaving the window reachable only through the starts-visible
            // setting.
            if (Input.GetKeyDown(Plugin.GuiKey)) _visible = !_visible;
        }
        catch (Exception e)
        {
            if (!_inputWarned)
            {
                _inputWarned = true;
                Plugin.Logger.LogWarning($"Hotkey polling unavailable ({e.Message}). Set 'GUI starts visible' to true in the config to use the window.");
            }
        }
    }

    [HideFromIl2Cpp]
    private void BuildStyles()
    {
        // Called on every OnGUI pass but builds only once; each style copies the active skin's
        // style and overrides font size or alignment.
        if (_stylesReady) return;
        GUISkin skin = GUI.skin;
        _stTitle = new GUIStyle(skin.label) { fontSize = 14, fontStyle = FontStyle.Bold };
        _stHead = new GUIStyle(skin.label) { fontSize = 13, fontStyle = FontStyle.Bold };
        _stNote = new GUIStyle(skin.label) { fontSize = 11 };
        _stLabel = new GUIStyle(skin.label) { fontSize = 12 };
        _stField = new GUIStyle(skin.textField) { fontSize = 12 };
        _stBtn = new GUIStyle(skin.button) { fontSize = 12 };
        _stTab = new GUIStyle(skin.button) { fontSize = 11 };
        _stToggle = new GUIStyle(skin.button) { fontSize = 12, alignment = TextAnchor.MiddleLeft };
        // Row styles alternate in DrawRowsInner: even rows get the _texRow background, odd rows a
        // plain default style.
        _stRowA = new GUIStyle();
        _stRowA.normal.background = _texRow;
        _stRowB = new GUIStyle();
        _stylesReady = true;
    }

    public void OnGUI()
    {
        if (!_visible) return;

        // Scaling goes through GUI.matrix, so _win stays in unscaled units; at scale 1.5 the
        // 780x570 window is drawn at 1170x855 on screen. The previous matrix is restored at the
        // end so other IMGUI drawing is not scaled.
        float scale = Plugin.CfgGuiScale.Value;
        Matrix4x4 oldMatrix = GUI.matrix;
        if (scale != 1f)
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scale, scale, 1f));

        BuildStyles();
        // Runs before any control is laid out, so a press on the title bar is consumed before
        // other controls can react to it.
        HandleDrag();

        // border + background + title bar
        Color prev = GUI.color;
        // The frame is the background texture tinted blue and drawn 2 pixels larger on every side,
        // then the untinted background on top; at the default window that is 58,58,784,574 behind
        // 60,60,780,570, leaving a 2-pixel blue border.
        GUI.color = new Color(0.337f, 0.502f, 0.761f, 1f);
        GUI.DrawTexture(new Rect(_win.x - 2, _win.y - 2, _win.width + 4, _win.height + 4), _texBg);
        GUI.color = Color.white;
        GUI.DrawTexture(_win, _texBg);
        // Title strip 28 pixels high, matching the layout row height and the drag area in
        // HandleDrag.
        GUI.DrawTexture(new Rect(_win.x, _win.y, _win.width, 28), _texBar);
        GUI.color = prev;

        // Layout inside BeginArea is relative to the window's top-left corner.
        GUILayout.BeginArea(_win);

        GUILayout.BeginHorizontal(GUILayout.Height(28));
        GUILayout.Space(8);
        GUILayout.Label("GDS Real World Overhaul v1.0.1  -  by JalvaRix (MelvaTec)", _stTitle, None);
        GUILayout.FlexibleSpace();
        // Sits at the right end of the title row, inside the strip that HandleDrag leaves out of
        // the drag area.
        if (GUILayout.Button("X", _stBtn, WH(26, 22))) _visible = false;
        GUILayout.Space(4);
        GUILayout.EndHorizontal();
        GUILayout.Space(4);

        // tabs
        GUILayout.BeginHorizontal(None);
        for (int i = 0; i < TabNames.Length; i++)
        {
            bool active = i == _tab;
            Color c = GUI.color;
            // Tints the selected tab light blue, then restores GUI.color after each button so the
            // tint does not spread to the others.
            if (active) GUI.color = new Color(0.62f, 0.86f, 1f, 1f);
            if (GUILayout.Button(TabNames[i], _stTab, None)) _tab = i;
            GUI.color = c;
        }
        GUILayout.EndHorizontal();
        GUILayout.Space(4);

        // The name-row tabs pass their own tab number as the scroll slot; tab 2 draws three
        // categories in a single scroll view.
        switch (_tab)
        {
            case 0: DrawOverview(); break;
            case 1: DrawRows(NameDatabase.CatConsoles, NameData.Consoles, 1); break;
            case 2: DrawCompanies(); break;
            case 3: DrawRows(NameDatabase.CatStaff, NameData.Staff, 3); break;
            case 4: DrawRows(NameDatabase.CatOutsourcing, NameData.Outsourcing, 4); break;
            case 5: DrawRows(NameDatabase.CatAwardTitles, NameData.AwardTitles, 5); break;
            case 6: DrawOutlets(); break;
            case 7: DrawOptions(); break;
        }

        // footer actions
        GUILayout.FlexibleSpace();
        GUILayout.BeginHorizontal(GUILayout.Height(30));
        if (GUILayout.Button("Apply Now", _stBtn, None))
        {
            // Rebuild runs before ReapplyAll here and in Reload File, so the reapply works from
            // the rebuilt names.
            NameDatabase.Rebuild();
            LiveApply.ReapplyAll();
            _status = "Applied - the running game now uses the names shown here.";
        }
        if (GUILayout.Button("Save Overrides", _stBtn, None))
        {
            // The status reports only the overrides save; the config file is written either way.
            bool saved = NameDatabase.SaveOverrides();
            Plugin.SaveConfigFile();
            _status = saved ? "Saved to RealNameOverrides.json + config file." : "Could not save the overrides file - see the BepInEx log.";
        }
        if (GUILayout.Button("Reload File", _stBtn, None))
        {
            // Rebuild and reapply run even when loading fails, which matches the status text
            // saying built-in names are used in that case.
            bool loaded = NameDatabase.LoadOverrides();
            NameDatabase.Rebuild();
            LiveApply.ReapplyAll();
            _status = loaded ? "Reloaded overrides from disk." : "Could not read the overrides file - using built-in names (see the BepInEx log).";
        }
        if (GUILayout.Button("Reset ALL Defaults", _stBtn, None))
        {
            NameDatabase.ResetToDefaults();
            LiveApply.ReapplyAll();
            _status = "Every name reset to the mod's built-in real-world defaults.";
        }
        GUILayout.EndHorizontal();
        GUILayout.Label(_status, _stNote, None);

        GUILayout.EndArea();
        GUI.matrix = oldMatrix;
    }

    private static readonly string[] TabNames =
        { "Overview", "Consoles", "Companies", "Staff", "Outsourcing", "Award Games", "Outlets", "Options" };

    private Texture2D _texBg = null!, _texBar = null!, _texRow = null!;
    private GUIStyle _stTitle = null!, _stHead = null!, _stNote = null!, _stLabel = null!, _stField = null!, _stBtn = null!, _stTab = null!, _stRowA = null!, _stRowB = null!, _stToggle = null!;
    private bool _stylesReady;

    [HideFromIl2Cpp]
    private void HandleDrag()
    {
        Event ev = Event.current;
        if (ev == null) return;
        // The drag area is the title bar minus its rightmost 34 pixels, where the X button sits.
        Rect titleBar = new(_win.x, _win.y, _win.width - 34, 28);
        if (ev.type == EventType.MouseDown && titleBar.Contains(ev.mousePosition))
        {
            _dragging = true;
            // Offset from the window corner to the cursor: pressing at 100,70 on a window at 60,60
            // stores 40,10, so the grabbed point stays under the cursor while dragging.
            _dragOff = ev.mousePosition - new Vector2(_win.x, _win.y);
            // Consumes the event so no other control reacts to the same press or drag.
            ev.Use();
        }
        else if (ev.type == EventType.MouseDrag && _dragging)
        {
            _win.x = ev.mousePosition.x - _dragOff.x;
            _win.y = ev.mousePosition.y - _dragOff.y;
            ev.Use();
        }
        else if (ev.type == EventType.MouseUp)
        {
            // Any mouse-up ends a drag, including one released outside the window.
            _dragging = false;
        }
    }

    [HideFromIl2Cpp]
    private bool ToggleRow(bool value, string label)
    {
        // A button drawn as a checkbox: a press returns the inverted value, otherwise the value
        // comes back unchanged.
        bool pressed = GUILayout.Button((value ? "[X]  " : "[   ]  ") + label, _stToggle, Grow());
        return pressed ? !value : value;
    }

    [HideFromIl2Cpp]
    private void CfgToggle(ConfigEntry<bool> entry, string label)
    {
        bool now = ToggleRow(entry.Value, label);
        // Writes the config entry only when the toggle changed, not on every repaint.
        if (now != entry.Value) entry.Value = now;
    }

    [HideFromIl2Cpp]
    private void Header(string text)
    {
        // Tints the heading and restores the previous colour so later controls are unaffected.
        Color prev = GUI.color;
        GUI.color = new Color(0.75f, 0.85f, 1f, 1f);
        GUILayout.Label(text, _stHead, None);
        GUI.color = prev;
    }

    [HideFromIl2Cpp]
    private void Note(string text)
    {
        Color prev = GUI.color;
        GUI.color = new Color(0.8f, 0.82f, 0.86f, 1f);
        GUILayout.Label(text, _stNote, None);
        GUI.color = prev;
    }

    // ---------------- tab renderers ----------------

    [HideFromIl2Cpp]
    private void DrawOverview()
    {
        _scroll[0] = GUILayout.BeginScrollView(_scroll[0], None);
        Header("What this mod does");
        Note("Every parody name in Game Dev Story becomes its real-world counterpart: consoles\n(IES -> NES, PlayStatus -> PlayStation...), platform holders (Intendro -> Nintendo...),\nall 45 hireable and secret staff (Gilly Bates -> Bill Gates, Stephen Jobson -> Steve Jobs...),\nthe 18 outsourcing contractors, the 10 award-show publishers and all 54 award-show games,\nplus the review magazine. Names are purely cosmetic - salaries, stats, unlocks, console\nrelease dates and game balance are completely untouched, and saves stay fully compatible\nwhether the mod is on or off.");
        GUILayout.Space(6);
        Header("Category switches (uncheck to keep that group's parody names)");
        // Each category switch is a config entry written as soon as it is clicked.
        CfgToggle(Plugin.CfgReplaceConsoles, "Consoles - the 25 game platforms you develop for");
        CfgToggle(Plugin.CfgReplaceCompanies, "Companies - the 6 platform holders (license screen, news)");
        CfgToggle(Plugin.CfgReplaceStaff, "Staff - all 45 hireable + secret employees");
        CfgToggle(Plugin.CfgReplaceOutsourcing, "Outsourcing - the 18 contract writers/designers/musicians");
        CfgToggle(Plugin.CfgReplaceAwardCompanies, "Award publishers - the 10 rival companies at the Global Game Awards");
        CfgToggle(Plugin.CfgReplaceAwardTitles, "Award games - the 54 rival games competing against yours");
        CfgToggle(Plugin.CfgReplaceReviewOutlets, "Review + news outlets - the magazine that scores your games");
        CfgToggle(Plugin.CfgReplaceConsoleParts, "Console parts - the joke CPU on the custom-console screen");
        CfgToggle(Plugin.CfgDeepTextSweep, "Deep Text Sweep - also fixes names inside news, fan mail + reports (recommended ON)");
        GUILayout.Space(6);
        Note("Changes take effect the moment you hit Apply Now - even in the middle of a save.");
        GUILayout.EndScrollView();
    }

    [HideFromIl2Cpp]
    private void DrawCompanies()
    {
        _scroll[2] = GUILayout.BeginScrollView(_scroll[2], None);
        Header("Platform holders (license screen, hardware news)");
        // The three categories share scroll slot 2 and call DrawRowsInner directly so they scroll
        // together.
        DrawRowsInner(NameDatabase.CatMakers, NameData.Makers);
        GUILayout.Space(8);
        Header("Award-show publishers (Global Game Awards rivals)");
        DrawRowsInner(NameDatabase.CatAwardCompanies, NameData.AwardCompanies);
        GUILayout.Space(8);
        Header("Custom-console parts");
        DrawRowsInner(NameDatabase.CatConsoleParts, NameData.CpuParts);
        GUILayout.EndScrollView();
    }

    [HideFromIl2Cpp]
    private void DrawRows(string category, NameRow[] rows, int scrollIdx)
    {
        // The scroll slot is passed in so each name tab keeps its own position.
        _scroll[scrollIdx] = GUILayout.BeginScrollView(_scroll[scrollIdx], None);
        DrawRowsInner(category, rows);
        GUILayout.EndScrollView();
    }

    [HideFromIl2Cpp]
    private void DrawRowsInner(string category, NameRow[] rows)
    {
        for (int i = 0; i < rows.Length; i++)
        {
            NameRow r = rows[i];
            // (i & 1) picks the row style: even rows striped, odd rows plain.
            GUILayout.BeginHorizontal((i & 1) == 0 ? _stRowA : _stRowB, None);
            // Rows with no English name show a placeholder; the Jp value is the key for every
            // override call below.
            GUILayout.Label(r.En ?? "(JP only)", _stLabel, W(150));
            GUILayout.Label(r.Jp, _stLabel, W(150));
            GUILayout.Label("->", _stLabel, W(24));
            // The box shows the effective name, either an override or the row's default Real; any
            // typed change is stored as an override at once, compared ordinally so a case-only
            // edit still counts.
            string effective = NameDatabase.GetEffective(category, r.Jp, r.Real);
            string edited = GUILayout.TextField(effective, _stField, Grow());
            if (!string.Equals(edited, effective, StringComparison.Ordinal))
                NameDatabase.SetOverride(category, r.Jp, edited);
            // Reset stores the default as the override rather than removing the entry.
            if (GUILayout.Button("Reset", _stBtn, W(56))) NameDatabase.SetOverride(category, r.Jp, r.Real);
            GUILayout.EndHorizontal();
        }
        GUILayout.Space(4);
        Note("Edit any box, then hit Apply Now. Every default pick is explained in README.md.");
    }

    [HideFromIl2Cpp]
    private void DrawOutlets()
    {
        _scroll[6] = GUILayout.BeginScrollView(_scroll[6], None);
        Header("Review + news outlets");
        Note("Game Dev Story's review screen is a loving parody of Famitsu's famous Cross Review:\nfour anonymous judges, scores out of 10, and a perfect 40/40 for the Hall of Fame.\nThe judges have no names in the game's data (they are anonymous by design), so this\nmod renames the outlets instead - the review header and the in-game news magazine\n(vanilla: 'Game Guy Magazine').");
        GUILayout.Space(6);
        GUILayout.BeginHorizontal(None);
        GUILayout.Label("Review header", _stLabel, W(150));
        // Outlet names edit config strings directly and are written only when the text differs.
        string rh = GUILayout.TextField(Plugin.CfgReviewHeaderName.Value, _stField, Grow());
        if (rh != Plugin.CfgReviewHeaderName.Value) Plugin.CfgReviewHeaderName.Value = rh;
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal(None);
        GUILayout.Label("News magazine", _stLabel, W(150));
        string nm = GUILayout.TextField(Plugin.CfgNewsMagazineName.Value, _stField, Grow());
        if (nm != Plugin.CfgNewsMagazineName.Value) Plugin.CfgNewsMagazineName.Value = nm;
        GUILayout.EndHorizontal();
        GUILayout.Space(6);
        CfgToggle(Plugin.CfgReplaceKairoNews, "Also rename 'Kairo News' (Kairosoft's real news ticker - off by default)");
        // The Kairo News name box appears only while its switch is on.
        if (Plugin.CfgReplaceKairoNews.Value)
        {
            GUILayout.BeginHorizontal(None);
            GUILayout.Label("Kairo News becomes", _stLabel, W(150));
            string kn = GUILayout.TextField(Plugin.CfgKairoNewsName.Value, _stField, Grow());
            if (kn != Plugin.CfgKairoNewsName.Value) Plugin.CfgKairoNewsName.Value = kn;
            GUILayout.EndHorizontal();
        }
        GUILayout.EndScrollView();
    }

    [HideFromIl2Cpp]
    private void DrawOptions()
    {
        _scroll[7] = GUILayout.BeginScrollView(_scroll[7], None);
        Header("Options");
        Note($"Window hotkey: {Plugin.CfgGuiHotkey.Value}   (change it in BepInEx/config/jalvarix.gds.realworldoverhaul.cfg)");
        GUILayout.BeginHorizontal(None);
        GUILayout.Label($"GUI scale: {Plugin.CfgGuiScale.Value:0.00}", _stLabel, W(180));
        // Scale moves in 0.05 steps clamped to 0.5..2: 1.00 minus gives 0.95, and at 2.00 the +
        // button leaves it at 2.00.
        if (GUILayout.Button("-", _stBtn, W(30))) Plugin.CfgGuiScale.Value = Mathf.Clamp(Plugin.CfgGuiScale.Value - 0.05f, 0.5f, 2f);
        if (GUILayout.Button("+", _stBtn, W(30))) Plugin.CfgGuiScale.Value = Mathf.Clamp(Plugin.CfgGuiScale.Value + 0.05f, 0.5f, 2f);
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal(None);
        int maxLen = Plugin.CfgMaxNameLength.Value;
        // 0 is shown as off; the buttons keep the value within 0..32, so at 0 the - button leaves
        // it at 0 and at 32 the + button leaves it at 32.
        GUILayout.Label($"Max name length: {(maxLen == 0 ? "off" : maxLen.ToString())}", _stLabel, W(180));
        if (GUILayout.Button("-", _stBtn, W(30))) Plugin.CfgMaxNameLength.Value = Math.Max(0, maxLen - 1);
        if (GUILayout.Button("+", _stBtn, W(30))) Plugin.CfgMaxNameLength.Value = Math.Min(32, maxLen + 1);
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
        Note("Max name length trims long real names so they can't overflow tight menus (0 = never trim).\nVanilla name slots comfortably fit about 12-18 characters; only a few defaults are longer\n(e.g. 'Sonic the Hedgehog'). If a name ever looks clipped in a list, set this to 14.");
        GUILayout.Space(4);
        CfgToggle(Plugin.CfgGuiStartsVisible, "Open this window automatically when the game starts");
        CfgToggle(Plugin.CfgLogReplacements, "Log every replacement to the BepInEx console (troubleshooting - slows loads slightly)");
        GUILayout.Space(6);
        Header("Files");
        Note($"Overrides: {NameDatabase.OverridesPath}");
        GUILayout.EndScrollView();
    }
}
