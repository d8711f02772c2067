/*
 * Draws a toggleable technology window for a freshly built Kingdom, listing each category's
 * technologies whose status is Known as buttons. Clicking one queues it as that category's next
 * pick, with at most three picks queued across all categories, and clicking a pick's own button
 * removes it. stech holds one pick label per category, nTech holds the queued labels, and viewPos
 * holds one scroll position per category, all sized in Start.
 */
using UnityEngine;

public class GuiCamera : MonoBehaviour
{
    public GUISkin guiSkin;
    public GUISkin guiAlt;

    public bool techButton;

    private Kingdom kd;

    public Rect rectWin = new Rect(10f, 10f, 360f, 540f);

    public System.Collections.ArrayList viewPos = new System.Collections.ArrayList();
    private Vector2 winscrollPos = Vector2.zero;

    private System.Collections.Generic.List<string> stech = new System.Collections.Generic.List<string>();
    private System.Collections.Generic.List<string> nTech = new System.Collections.Generic.List<string>();

    void Start()
    {

        kd = new Kingdom();
        for (int i = 0; i < kd.Tech.Count; i++)
        {
            stech.Add(string.Empty);
            viewPos.Add(Vector2.zero);
        }
    }

    void Update()
    {
    }

    void OnGUI()
    {
        // Nothing is drawn until Start has built the kingdom and the per-category lists.
        if (kd == null || viewPos.Count == 0)
            return;

        GUI.skin = guiSkin;

        techButton = GUILayout.Toggle(techButton, "Technology");

        if (techButton)
        {
            rectWin = GUILayout.Window(0, rectWin, WinTechContent, "Technology List");
        }

    }

    private void WinTechContent(int windowID)
    {
        winscrollPos = GUILayout.BeginScrollView(winscrollPos, GUILayout.Width(360f), GUILayout.Height(540f));
        GUILayout.BeginVertical(GUI.skin.GetStyle("box"));
        for (int i = 0; i < kd.Tech.Count; i++)
        {
            GUILayout.Label(kd.Tech[i].pCategory.ToString());

            if (stech[i].Length > 0)
            {
                if (GUILayout.Button(stech[i], guiAlt.button))
                {
                    // Stepping j back after RemoveAt keeps the next entry from being skipped.
                    for (int j = 0; j < nTech.Count; j++)
                    {
                        if (nTech[j] == stech[i])
                        {
                            nTech.RemoveAt(j--);
                        }
                    }
                    stech[i] = string.Empty;
                }
            }

            // viewPos is an untyped ArrayList, so each position is unboxed and stored back every
            // frame.
            viewPos[i] = GUILayout.BeginScrollView((Vector2)viewPos[i], GUILayout.Width(340f), GUILayout.Height(180f));

            for (int j = 0; j < kd.Tech[i].plTech.Count; j++)
            {
                if (kd.Tech[i].plTech[j].pStatus == Technology.TechStatus.Known)
                {
                    if (GUILayout.Button(Utility.SplitPadName(kd.Tech[i].plTech[j].pName, kd.Tech[i].plTech[j].pCost, 40)))
                    {
                        // The category's previous pick is dropped first, so replacing it works
                        // even when three picks are already queued. With no earlier pick and three
                        // already queued, the click does nothing.
                        for (int d = 0; d < nTech.Count; d++)
                        {
                            if (nTech[d] == stech[i])
                            {
                                nTech.RemoveAt(d--);
                            }
                        }

                        if (nTech.Count < 3)
                        {
                            stech[i] = "Next: " + kd.Tech[i].plTech[j].pName;
                            nTech.Add(stech[i]);
                        }
                    }
                }

            }

            GUILayout.EndScrollView();

        }

        GUILayout.EndVertical();
        GUILayout.EndScrollView();
    }

}
