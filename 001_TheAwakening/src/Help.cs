/*
 * Runs a help panel: on start it fills a clickable list of help topic names, loads the first
 * topic's page prefab from Resources, translates its texts and wires any tutorial video buttons to
 * open an external video. Topic clicks arrive through MHEventSystem as string events and go to
 * PageSelected, which swaps the single live page instance under the content grid. A toggle
 * switches the list between all topics and the current ones. When the current list is empty, the
 * topics come from a GliphExtras component on the open main menu panel. The static isOpen flag is
 * set at the end of Start and cleared on close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;
using static GUIManager;

public class Help : Panel
{
    /// <summary>
    /// Items are topic name strings, which PageSelected also uses as the prefab name under
    /// UI/HelpContent.
    /// </summary>
    DynamicUIList<string> helpTopics;
    GameObject pageRoot;
    /// <summary>
    /// The one page shown at a time; its name is set to its topic so that reselecting the same
    /// topic can be detected.
    /// </summary>
    GameObject pageInstance;
    Text pageSubject;
    public static bool isOpen;

    /// <summary>
    /// Name of the tutorial button last clicked; OpenPage reads it to choose which video to open.
    /// </summary>
    string selectedTutorialVideo;
    /// <summary>
    /// A page button is wired to OpenPage only if its name is in this list, and each name here has
    /// a matching case in OpenPage.
    /// </summary>
    List<string> tutorialVideos = new List<string>
        {
            "NewGameTutorial",
            "VillageTutorial",
            "ExpeditionsTutorial",
            "FightTutorial",
            "NonFightTutorial",
            "EventsTutorial",
            "ResearchTutorial",
            "CraftingTutorial",
            "LevellingTutorial"
        };

    public override void Start()
    {
        base.Start();

        GameObject listContent = GameObjectUtils.FindByName(gameObject, "SubjectsList");
        GameObject listItemPrefab = Resources.Load("UI/ListItems/HelpSubjectListItem") as GameObject;

        helpTopics = new DynamicUIList<string>(this, listContent, listItemPrefab);
        helpTopics.UseItemActivationsActions(false);

        // An empty list here triggers the fallback below.
        List<string> ownedTopics = ButtonHint.GetCurrentTopicList();

        //Gliph specific extra tutorial videos.
        if (ownedTopics.Count < 1)
        {
            Panel menuPanel = GUIManager.GetIfOpen(Panels.MainMenu);
            if (menuPanel != null)
            {
                GliphExtras gliphExtras = menuPanel.GetComponent<GliphExtras>();
                if (gliphExtras != null)
                {
                    // This replaces the list reference itself, so every later use of ownedTopics
                    // in Start sees the fallback topics.
                    ownedTopics = gliphExtras.gliphData.tutorials;
                }
            }
        }

        helpTopics.Update(ownedTopics, DynamicUIItem.Mode.StringItem, false, false);

        // Registered with this panel as owner, so OnDestroy can drop it in one call.
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, PageSelected, this);

        // listContent is reused here for the Content object; the grid and label must be found
        // before PageSelected runs below, because it writes into both.
        listContent = GameObjectUtils.FindByName(gameObject, "Content");
        pageRoot = GameObjectUtils.FindByNameGetComponent<LayoutGroup>(listContent, "Grid").gameObject;
        pageSubject = GameObjectUtils.FindByNameGetComponent<Text>(listContent, "Label");

        // With topics present, the first list item gets UI focus and its page is shown; with none,
        // the page area stays empty.
        if (ownedTopics.Count > 0)
        {
            GameObject selectedItem = (helpTopics.GetObjectFor(ownedTopics[0]));
            Selectable sel = selectedItem.GetComponentInChildren<Selectable>();
            sel.Select();
            PageSelected(ownedTopics[0]);
        }

        isOpen = true;
    }

    public override void ClosePanel()
    {
        base.ClosePanel();

        isOpen = false;
    }

    /// <summary>
    /// The base handler runs first and its result is returned unchanged whichever case matches;
    /// other button names do nothing more.
    /// </summary>
    protected override bool ButtonClick(Selectable button)
    {
        bool retVal = base.ButtonClick(button);

        switch (button.name)
        {
            case "ButtonClose":
                ClosePanel();
                break;
            case "ButtonResetTutorials":
                Theodor.Reset();
                // After a tutorial reset, the challenge lesson is reopened at once if the card
                // minigame is open and no reshuffle popup is open.
                if (GUIManager.IsOpen(Panels.CardMinigame) && !GUIManager.IsOpen(Panels.ReshufflePopup))
                {
                    Theodor.Instance.Open(Theodor.Lesson.Challenge, false);
                }
                break;
            case "ButtonAllTopics":
                // The button is read as a Toggle; on shows every topic, off goes back to the owned
                // topics with the same empty-list fallback as Start.
                if ((button as Toggle).isOn)
                {
                    List<string> allTopics = ButtonHint.GetAllTopicList();
                    helpTopics.Update(allTopics, DynamicUIItem.Mode.StringItem, false, false);
                }
                else
                {
                    List<string> ownedTopics = ButtonHint.GetCurrentTopicList();

                    if (ownedTopics.Count < 1) //for gliph
                    {
                        Panel menuPanel = GUIManager.GetIfOpen(Panels.MainMenu);
                        if (menuPanel != null)
                        {
                            GliphExtras gliphExtras = menuPanel.GetComponent<GliphExtras>();
                            if (gliphExtras != null)
                            {
                                ownedTopics = gliphExtras.gliphData.tutorials;
                            }
                        }
                    }

                    helpTopics.Update(ownedTopics, DynamicUIItem.Mode.StringItem, false, false);
                }
                break;
        }

        return retVal;
    }

    /// <summary>
    /// Handler for list item clicks; events that are not string events are ignored.
    /// </summary>
    public void PageSelected(object pObject, EventArgs e)
    {
        var eString = e as HoneyEvent<string>;

        if (eString != null)
        {
            PageSelected(eString.t0);
        }
    }

    /// <summary>
    /// Clicking the topic already shown returns early; otherwise the old page is destroyed and a
    /// new one is instantiated from UI/HelpContent plus the topic name.
    /// </summary>
    public void PageSelected(string pageName)
    {
        if (pageInstance != null)
        {
            if (pageInstance.name == pageName)
            {
                return;
            }

            Destroy(pageInstance);
        }

        GameObject pageTemplate = Resources.Load("UI/HelpContent/" + pageName) as GameObject;

        pageInstance = Instantiate(pageTemplate) as GameObject;

        pageInstance.transform.SetParent(pageRoot.transform);
        // Scale is reset to one so the page keeps its prefab size after being parented under the
        // grid.
        pageInstance.transform.localScale = Vector3.one;

        // Instantiate adds a (Clone) suffix, so the name is set to the topic for the early return
        // above to match next time.
        pageInstance.name = pageName;

        pageSubject.text = Localization.Translate(pageName, pageSubject);

        // Texts in inactive children are included too; empty ones are skipped, and the others are
        // replaced by their translation, with the current text used as the key.
        Text[] componentsInChildren = pageInstance.GetComponentsInChildren<Text>(true);
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            Text text = componentsInChildren[i];

            if (text.text.Length > 0)
            {
                text.text = Localization.Translate(text.text, text.gameObject);
            }
        }

        // The same pass is repeated for TextMeshPro labels.
        TMPro.TextMeshProUGUI[] tmpComponents = pageInstance.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
        for (int i = 0; i < tmpComponents.Length; i++)
        {
            TMPro.TextMeshProUGUI text = tmpComponents[i];

            if (text.text.Length > 0)
            {
                text.text = Localization.Translate(text.text, text.gameObject);
            }
        }

        Button[] componentsInChildren2 = pageInstance.GetComponentsInChildren<Button>(true);
        for (int i = 0; i < componentsInChildren2.Length; i++)
        {
            Button button = componentsInChildren2[i];

            // Each iteration declares its own button local, so each listener records its own
            // button's name before opening the video.
            if (tutorialVideos.Contains(button.name))
            {
                button.onClick.AddListener(() =>
                {
                    selectedTutorialVideo = button.name;

                    OpenPage();
                });
            }
        }
    }

    public void OnDestroy()
    {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
    }

    /// <summary>
    /// Returns true whether or not the panel is open.
    /// </summary>
    public override bool InputHandler()
    {
        if (Status != PanelStatus.Open)
        {
            return true;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Opens the external video matching selectedTutorialVideo; a name with no case does nothing.
    /// </summary>
    public void OpenPage()
    {
        switch (selectedTutorialVideo)
        {
            case "NewGameTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=VU17TjJgsXU&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "VillageTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=EcBGXxqy_PQ&index=2&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "ExpeditionsTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=ot3nx5PbSro&index=3&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "FightTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=kIwctYlbRG4&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk&index=4");
                break;
            case "NonFightTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=BymCez79liw&index=5&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "EventsTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=oYMfQudKK10&index=6&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "ResearchTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=d27-TjJ_u7c&index=7&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk");
                break;
            case "CraftingTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=NfFVuP8CY3c&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk&index=8");
                break;
            case "LevellingTutorial":
                Application.OpenURL("https://www.youtube.com/watch?v=kQLc5toCHH0&list=PL8cNlze3fGQiUF6XFruF4v-t-hh8iCOfk&index=9");
                break;
        }
    }
}
