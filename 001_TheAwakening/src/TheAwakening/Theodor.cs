/*
 * Shows tutorial lessons as a sequence of UI pages under one root object and records which lessons
 * the player has finished. Open looks up a lesson's row in the GoogleFu Theodor table by its name.
 * The row's file list names prefabs under Resources/UI/HelpContent. OpenGraphic swaps the current
 * page prefab in, and PopulateGameObject localizes its texts and wires its buttons back to
 * OpenGraphic and Close. Game code can also turn pages through THEODOR_EVENT, matched against a
 * state code built from the lesson letter and the page number. SetRoot has to run first, because
 * showing and closing pages both work on root's children.
 */
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;
using UnityEngine;
using UnityEngine.UI;

namespace TheAwakening
{
    public class Theodor : Singleton<Theodor>
    {
        /// <summary>
        /// Parent for the page being shown; every page change removes all of its children first.
        /// </summary>
        private GameObject root;
        private Lesson lesson;
        /// <summary>
        /// Table row of the open lesson. Null means no lesson is shown, which lets Open start a new
        /// one and makes the state checks return false.
        /// </summary>
        private TheodorRow row;
        /// <summary>
        /// Zero-based index of the shown page in row._files.
        /// </summary>
        private int curent = 0;
        /// <summary>
        /// Sum of event amounts received for the current page; it is reset to zero each time a page
        /// opens.
        /// </summary>
        private float eventBuffor = 0f;
        /// <summary>
        /// Nothing in this class changes it, so event-driven paging and resuming at the last seen
        /// page stay on.
        /// </summary>
        private bool autoplay = true;
        /// <summary>
        /// File names of pages already shown. The list is shared across lessons and kept only in
        /// memory, unlike the finished lessons stored in the player profile.
        /// </summary>
        private List<string> visitedTutors = new List<string>();
        /// <summary>
        /// Page count of the open lesson, used for the "n/count" label and to disable the forward
        /// buttons.
        /// </summary>
        private int count = 1;

        /// <summary>
        /// Registers TheodorEvent for THEODOR_EVENT, with this instance as owner.
        /// </summary>
        public void SetRoot(GameObject go)
        {
            root = go;
            go.transform.SetParent(root.transform);
            go.transform.localPosition = Vector3.zero;
            MHEventSystem.RegisterListener(MHEvent.Name.THEODOR_EVENT, TheodorEvent, this);
        }

        /// <summary>
        /// Events act only when autoplay is on and their string equals the current state code from
        /// CurentStateIs. A string-and-float event adds the absolute amount to eventBuffor and
        /// advances one page once the sum reaches 1; for example, amounts 0.4, -0.3 and 0.5 sum to
        /// 1.2 and move from page index 3 to 4. A string-only event steps back one page, and on the
        /// first page OpenGraphic ignores the resulting -1.
        /// </summary>
        void TheodorEvent(object obj, System.EventArgs e)
        {
            if (autoplay)
            {
                HoneyEvent<string, float> he = e as HoneyEvent<string, float>;
                if (he != null) if (IsState(he.t0))
                    {
                        eventBuffor += Mathf.Abs(he.t1);
                        if (eventBuffor >= 1f)
                            OpenGraphic(curent + 1);
                    }
                HoneyEvent<string> her = e as HoneyEvent<string>;
                if (her != null) if (IsState(her.t0))
                        OpenGraphic(curent - 1);
            }
        }

        /// <summary>
        /// Lessons are stored by enum name. The profile list is created on first use, so Contains
        /// never runs on null.
        /// </summary>
        public bool IsFinished(Lesson lesson)
        {
            if (PlayerProfile.GetInstance().visitedTheodors == null)
            {
                PlayerProfile.GetInstance().visitedTheodors = new List<string>();
            }
            return PlayerProfile.GetInstance().visitedTheodors.Contains(lesson.ToString());
        }

        /// <summary>
        /// Clears both the finished lessons in the profile and the pages seen this session, so
        /// every lesson can show again from its first page.
        /// </summary>
        public static void Reset()
        {
            PlayerProfile.GetInstance().visitedTheodors = new List<string>();
            Instance.visitedTutors = new List<string>();
        }

        /// <summary>
        /// Add does not check for an existing entry, so a lesson may be listed more than once;
        /// callers here only test membership.
        /// </summary>
        public void MarkFinished(Lesson lesson)
        {
            if (PlayerProfile.GetInstance().visitedTheodors == null)
            {
                PlayerProfile.GetInstance().visitedTheodors = new List<string>();
            }
            PlayerProfile.GetInstance().visitedTheodors.Add(lesson.ToString());
        }

        /// <summary>
        /// Names must equal the _name values of the table rows, because Open and CurentLessonIs
        /// compare against lesson.ToString(). Each value also maps to a state-code letter in
        /// CurentStateIs.
        /// </summary>
        public enum Lesson {
            MapNavigation,
            Gather1,
            Gather2,
            Craft1,
            Craft2,
            Craft3,
            Craft4,
            HelpAndEndTurn,
            EquipCharacter,
            Challenge,
            Healing,
            Research,
            Supplies,
            Inventory,
            GroupInfo,
            Reshuffle
        }

        /// <summary>
        /// Nothing happens if another lesson is open and overridePrevious is false, if the lesson
        /// is already finished, if the world is not WORLD_READY, or if no row has this name.
        /// </summary>
        public void Open(Lesson lesson, bool overridePrevious = false)
        {
            string name = lesson.ToString();

            if (PlayerProfile.GetInstance().visitedTheodors == null)
            {
                PlayerProfile.GetInstance().visitedTheodors = new List<string>();
            }

            if (!overridePrevious && row != null) return;
            if (PlayerProfile.GetInstance().visitedTheodors.Contains(name)) return;
            if (World.GetInstance().status != World.Status.WORLD_READY) return;

            row = GoogleFu.Theodor.Instance.Rows.Find(o => o._name == name);
            if (row == null) return;

            this.lesson = lesson;
            count = row._files.Count;

            // With autoplay, the loop finds the first page not yet shown and reopens the page
            // before it, which is the last page seen. With files a, b and c, where a and b were
            // seen, i is 2 and page index 1 (b) opens. With nothing seen, page 0 opens; with all
            // seen, the last page opens.
            if (autoplay)
            {
                for (int i = 0; i < count; i++)
                {
                    if (!visitedTutors.Contains(row._files[i]))
                    {
                        if (i > 0)
                            OpenGraphic(i-1);
                        else
                            OpenGraphic(0);
                        return;
                    }
                }
                OpenGraphic(count-1);
            }
            else
                OpenGraphic(0);
        }

        /// <summary>
        /// Clearing row is what lets the next Open call through without overridePrevious. Without a
        /// root, nothing changes.
        /// </summary>
        public void Close()
        {
            if (root != null)
            {
                GameObjectUtils.RemoveChildren(root.transform);
                row = null;
            }
        }

        /// <summary>
        /// Same as Close, but only when the open lesson is the given one.
        /// </summary>
        public void CloseIf(Lesson lesson)
        {
            if (root != null && CurentLessonIs(lesson))
            {
                GameObjectUtils.RemoveChildren(root.transform);
                row = null;
            }
        }

        /// <summary>
        /// A negative index is ignored. An index past the last page ends the lesson: it is recorded
        /// as finished in the profile and the page is removed. For example, an advancing event on
        /// the last of 3 pages calls OpenGraphic(3).
        /// </summary>
        void OpenGraphic(int index)
        {
            if (index < 0) return;
            if (row._files.Count < index + 1)
            {
                PlayerProfile.GetInstance().visitedTheodors.Add(lesson.ToString());
                Close();
                return;
            }

            eventBuffor = 0f;
            curent = index;
            string name = row._files[curent];
            if (!visitedTutors.Contains(name))
            visitedTutors.Add(name);

            // The old page is removed before the new prefab is instantiated, so root holds one
            // page at a time.
            GameObjectUtils.RemoveChildren(root.transform);
            GameObject ui = Resources.Load<GameObject>("UI/HelpContent/" + name);
            if (ui == null)
            {
                Debug.LogError("Missing tutorial : " + name);
            }
            GameObject go = GameObject.Instantiate<GameObject>(ui);
            // Passing false for worldPositionStays keeps the prefab's own local layout relative to
            // root.
            go.transform.SetParent(root.transform, false);
            PopulateGameObject(go);

            // "A8" is the eighth page of MapNavigation under CurentStateIs. Reaching it records
            // that lesson as finished while the page stays open.
            if (CurentStateIs("A8"))
            {
                PlayerProfile.GetInstance().visitedTheodors.Add(Lesson.MapNavigation.ToString());
            }
        }

        /// <summary>
        /// Each page is a fresh instance, so listeners added here do not pile up across page
        /// changes.
        /// </summary>
        void PopulateGameObject(GameObject go)
        {
            // Includes inactive children. The Text named Page shows the one-based position; for
            // example, curent 2 with 5 pages gives "3/5". Every other Text and TextMeshPro text is
            // used as a localization key and replaced by its translation.
            Text[] texts = go.GetComponentsInChildren<Text>(true);
            foreach (var text in texts)
                if (text.name == "Page")
                    text.text = (curent + 1) + "/" + count;
                else
                    text.text = Localization.Translate(text.text);

            TMPro.TextMeshProUGUI[] mheTexts = go.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
            foreach (var text in mheTexts)
                text.text = Localization.Translate(text.text);

            // Buttons are recognized by object name, and Toggles are hidden. Close records the
            // lesson as finished before closing. Previous and Back are disabled on the first page,
            // Next and Continue on the last. The delegates read curent when clicked, not when
            // attached.
            Selectable[] buttons = go.GetComponentsInChildren<Selectable>(true);
            foreach (var button in buttons)
            {
                if (button.name == "Toggle")
                {
                    Toggle t = button as Toggle;
                    t.gameObject.SetActive(false);
                }
                else
                {
                    Button b = button as Button;
                    if (button.name == "ButtonClose")
                        b.onClick.AddListener(delegate
                        {
                            PlayerProfile.GetInstance().visitedTheodors.Add(this.lesson.ToString());
                            this.Close();
                        });
                    else if (button.name == "ButtonPrevious")
                    {
                        b.interactable = this.curent > 0;
                        b.onClick.AddListener(delegate { this.OpenGraphic(this.curent - 1); });
                    }
                    else if (button.name == "ButtonNext")
                    {
                        b.interactable = this.curent < this.count -1;
                        b.onClick.AddListener(delegate { this.OpenGraphic(this.curent + 1); });
                    }
                    else if (button.name == "ButtonContinue")
                    {
                        b.interactable = this.curent < this.count - 1;
                        b.onClick.AddListener(delegate { this.OpenGraphic(this.curent + 1); });
                    }
                        
                    else if (button.name == "ButtonBack")
                    {
                       b.interactable = this.curent > 0;
                       b.onClick.AddListener(delegate { this.OpenGraphic(this.curent - 1); });
                    }
                        
                }
            }
        }

        /// <summary>
        /// Static shortcut used by TheodorEvent; it goes through the singleton Instance.
        /// </summary>
        public static bool IsState(string value)
        {
            return Theodor.Instance.CurentStateIs(value);
        }

        /// <summary>
        /// Compares the open row's name with the lesson name; returns false when nothing is open.
        /// </summary>
        public bool CurentLessonIs(Lesson lesson)
        {
            if (row == null) return false;
            if (row._name == lesson.ToString()) return true;
            return false;
        }

        public bool CurentStateIs(string value)
        {
            if (row == null) return false;

            string prefix = string.Empty;
            switch (this.lesson)
            {
                case Lesson.MapNavigation:
                    prefix = "A";
                    break;
                case Lesson.Gather1:
                    prefix = "B";
                    break;
                case Lesson.Gather2:
                    prefix = "C";
                    break;
                case Lesson.Craft1:
                    prefix = "D";
                    break;
                case Lesson.Craft2:
                    prefix = "E";
                    break;
                case Lesson.Craft3:
                    prefix = "F";
                    break;
                case Lesson.Craft4:
                    prefix = "G";
                    break;
                case Lesson.HelpAndEndTurn:
                    prefix = "H";
                    break;
                case Lesson.EquipCharacter:
                    prefix = "I";
                    break;
                case Lesson.Challenge:
                    prefix = "L";
                    break;
                case Lesson.Healing:
                    prefix = "M";
                    break;
                case Lesson.Research:
                    prefix = "N";
                    break;
                case Lesson.Supplies:
                    prefix = "O";
                    break;
                case Lesson.Inventory:
                    prefix = "P";
                    break;
                case Lesson.GroupInfo:
                    prefix = "Q";
                    break;
                case Lesson.Reshuffle:
                    prefix = "R";
                    break;
                default:
                    break;
            }
            return prefix + (curent + 1) == value;
        }
    }
}
