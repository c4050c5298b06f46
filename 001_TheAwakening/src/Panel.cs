using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;
#if UNITY_EDITOR
using System;
#endif

public class Panel : MonoBehaviour
{
    private List<DelayedCallWithData> afterStartCall;
    public delegate void DelayedCallWithData(object var = null);
    private List<object> afterStartCallParam;

    public enum PanelStatus
    {
        PreStart = 0,
        Opening,
        Open,
        Closing,
        Closed
    }

    public string panelName = string.Empty;
    protected Animator animator;
    protected float animLength;
    protected int animationHash;
    protected bool useAttachedPositionUpdate = false;
    public GroupBase attachedToOwner = null;
    public bool blocksMapInput = true;
    public Vector3 attachedToWorldPosition;

    public GUIManager.UILayer layer;
    public GUIManager.Panels panelType = GUIManager.Panels.None;

    protected Dictionary<string, Selectable> screenButtons;
    protected List<DynamicUIListBase> dynamicLists = new List<DynamicUIListBase>();

    public bool immediateDeathInitialized = false;

    public List<DelayedCallWithData> afterClosed;

    public bool clearNavbar;

    public Vector3 lastPosition;

    public AutomaticNavigation automaticNavigation;

    protected Dictionary<KeyCode, List<Selectable>> mapping;

    public string GetName() { return panelName; }
    
    PanelStatus status = PanelStatus.PreStart;

    public PanelStatus Status
    {
        get
        {
            return status;
        }
        set
        {
            status = value;
        }
    }

    public virtual void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public virtual void Start()
    {
        GUIManager.UILayer layer = GUIManager.GetLayer(gameObject.tag);

        Selectable[] selectables = GetComponentsInChildren<Button>(true);
        foreach (Button button in selectables)
        {
            Button tempButton = button;
            tempButton.onClick.AddListener(() =>
            {
                if (SaveManager.Busy())
                    return;

                if (this.Status == PanelStatus.Closing || this.Status == PanelStatus.Closed)
                    return;

                ButtonClick(tempButton);
            });

            if (screenButtons == null)
                screenButtons = new Dictionary<string, Selectable>();

            screenButtons[button.name] = button;


            if (layer != GUIManager.UILayer.LayerMarkers && layer != GUIManager.UILayer.LayerResources)
            {
                ButtonMapping[] mappings = button.GetComponents<ButtonMapping>();

                if (mappings != null && mappings.Length > 0)
                {
                    if (mapping == null)
                        mapping = new Dictionary<KeyCode, List<Selectable>>();
                    foreach (ButtonMapping mapp in mappings)
                    {
                        if (mapping.ContainsKey(mapp.keyCode))
                            mapping[mapp.keyCode].Add(button);
                        else
                        {
                            mapping[mapp.keyCode] = new List<Selectable>();
                            mapping[mapp.keyCode].Add(button);
                        }
                    }
                }
            }
        }

        if (layer != GUIManager.UILayer.LayerMarkers && layer != GUIManager.UILayer.LayerResources)
        {
            selectables = GetComponentsInChildren<Toggle>(true);
            foreach (Toggle toggle in selectables)
            {
                Toggle temptoggle = toggle;
                temptoggle.onValueChanged.AddListener((a) =>
                {
                    if (SaveManager.Busy())
                        return;

                    if (this.Status == PanelStatus.Closing || this.Status == PanelStatus.Closed)
                        return;
                    ButtonClick(temptoggle);
                });

                if (screenButtons == null)
                    screenButtons = new Dictionary<string, Selectable>();

                screenButtons[toggle.name] = toggle;

                ButtonMapping mapp = toggle.GetComponent<ButtonMapping>();

                if (mapp != null)
                {
                    if (mapping == null)
                        mapping = new Dictionary<KeyCode, List<Selectable>>();
                    if (mapping.ContainsKey(mapp.keyCode))
                        mapping[mapp.keyCode].Add(toggle);
                    else
                    {
                        mapping[mapp.keyCode] = new List<Selectable>();
                        mapping[mapp.keyCode].Add(toggle);
                    }
                }
            }
            Text[] texts = GetComponentsInChildren<Text>(true);
            foreach (Text t in texts)
            {
                if (t.text.Length > 0)
                {
                    t.text = Localization.Translate(t.text, t.gameObject);
                }
            }
            TMPro.TextMeshProUGUI[] textsMeshs = GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
            foreach (TMPro.TextMeshProUGUI t in textsMeshs)
            {
                if (t.text.Length > 0)
                {
                    t.text = Localization.Translate(t.text);
                }
                TtALoader.TtALoader.LoadFont(t);
            }
        }

        StartOpening();

        if (afterStartCall != null)
        {
            for (int i = 0; i < afterStartCall.Count; i++)
            {
                afterStartCall[i](afterStartCallParam[i]);
            }
        }
    }

    public Selectable GetButton(string name)
    {
        if (screenButtons != null && screenButtons.ContainsKey(name))
            return screenButtons[name];
        return null;
    }

    public Toggle GetSellectableAsToggle(string name)
    {
        if (screenButtons != null && screenButtons.ContainsKey(name))
            return screenButtons[name] as Toggle;
        return null;
    }

    public IEnumerator WaitForScreenToOpen()
    {
        int tries = 10;
        while (Status < PanelStatus.Opening )
        {
            tries--;
            yield return new WaitForSeconds(0.3f);
        }
    }

    public virtual void GainFocusToTopScreen()
    {
    }

    public virtual void AfterStart(DelayedCallWithData function, bool alwaysCall = false, object data = null)
    {
        if (Status < PanelStatus.Open)
        {
            if (afterStartCall == null)
                afterStartCall = new List<DelayedCallWithData>();
            afterStartCall.Add(function);
            if (afterStartCallParam == null)
                afterStartCallParam = new List<object>();
            afterStartCallParam.Add(data);
        }
        else if (alwaysCall || (afterStartCall == null || !afterStartCall.Contains(function)))
        {
            function(data);
        }
    }

    public virtual void AfterClosed(DelayedCallWithData function)
    {
        if (Status < PanelStatus.Closed)
        {
            if (afterClosed == null)
                afterClosed = new List<DelayedCallWithData>();
            afterClosed.Add(function);
        }
        else if (afterClosed == null || !afterClosed.Contains(function))
        {
            function(this);
        }
    }

    public void SetDynamicList(DynamicUIListBase b)
    {
        dynamicLists.Add(b);
    }
    
    protected virtual void LateUpdate()
    {
        if (useAttachedPositionUpdate)
        {
            if (attachedToOwner != null)
            {
                HoneyFramework.Actor main = attachedToOwner.GetMainActor();
                if (main != null)
                    attachedToWorldPosition = main.transform.position;
                else
                    attachedToWorldPosition = HexCoordinates.HexToWorld3D(attachedToOwner.GetPosition());
                attachedToWorldPosition.y += 1;
            }

            lastPosition = attachedToWorldPosition;
            GUIManager.MovePanelToPosition(this, attachedToWorldPosition);

        }
    }

    public virtual void SetAttachement(GroupBase owner, bool useUpdate)
    {
        if (useUpdate)
        {
            useAttachedPositionUpdate = true;
            attachedToOwner = owner;
        }
        else
            SetAttachement( World.GetWorldPositionFromHexPosition(owner.GetPosition()));
    }

    public virtual void SetAttachement(Vector3i position)
    {
        Vector3 positionV = HexCoordinates.HexToWorld3D(position);
        SetAttachement(positionV);
    }

    public virtual void SetAttachement(Vector3 position)
    {
        useAttachedPositionUpdate = true;
        attachedToOwner = null;
        position.y += 1;
        attachedToWorldPosition = position;
    }

    protected virtual void StartOpening()
    {
        Status = PanelStatus.Opening;

        if (animator == null || !HaveOpenParam(animator))
        {
            Status = PanelStatus.Open;
            GliphExtras ge = gameObject.GetComponent<GliphExtras>();
            if (ge != null)
            {
                ge.OnPointerEnter(null);
            }
            return;
        }
        animator.SetBool("Open", true);
        StartCoroutine(CheckAnimationState());
    }

    private bool HaveOpenParam(Animator anim)
    {
        AnimatorControllerParameter[] param = anim.parameters;

        foreach (AnimatorControllerParameter p in param)
        {
            if (p.type == AnimatorControllerParameterType.Bool && p.name == "Open")
            {
                return true;
            }
        }

        return false;
    }

    protected virtual void StartClosing()
    {
        Status = PanelStatus.Closing;
        if (animator == null || !gameObject.activeSelf)
        {
            Status = PanelStatus.Closed;
            return;
        }

        animator.SetBool("Open", false);
        StartCoroutine("CheckAnimationState");
    }

    IEnumerator CheckAnimationState()
    {
        if (animator != null)
        {
            yield return null;//wait for new state to setup
            //get the info of the clip playing

            AnimatorClipInfo[] aiList = animator.GetCurrentAnimatorClipInfo(0);
            if (aiList.Length > 0)
            {
                AnimatorClipInfo  ai = aiList[aiList.Length - 1];
                yield return new WaitForSeconds(ai.clip.length);
            }
            if (immediateDeathInitialized)
                yield break;
        }

        if (immediateDeathInitialized)
            yield break;

        switch (Status)
        {
            case PanelStatus.Opening:
                Status = PanelStatus.Open;
                GliphExtras ge = gameObject.GetComponent<GliphExtras>();
                if (ge != null)
                {
                    ge.OnPointerEnter(null);
                }
                break;

            case PanelStatus.Closing:
                Status = PanelStatus.Closed;
                FinaliseClose();
                break;
        }
    }
    //Should be overwritable to process button clicks...
    //Shold return true if it's consumed by this button...
    virtual protected bool ButtonClick(Selectable button) { return false; }

    /// <summary>
    /// Starts closing the panel
    /// </summary>
    public virtual void ClosePanel()
    {
        if (Status == PanelStatus.Closing || Status == PanelStatus.Closed)
            return;

		HoneyFramework.MHEventSystem.UnRegisterListenersLinkedToObject(this);

        GliphExtras ge = gameObject.GetComponent<GliphExtras>();
        if (ge != null)
        {
            ge.OnPointerExit(null);
        }
        if (attachedToOwner != null)
        {
            attachedToOwner.RemovePanel(this);
        }
        StartClosing();
        if (Status == PanelStatus.Closed)
        {
            FinaliseClose();
        }

        if (clearNavbar)
            TopNavBar.Remove();
    }

    protected virtual void FinaliseClose()
    {
        if (immediateDeathInitialized)
            return;

        foreach (DynamicUIListBase b in dynamicLists)
        {
             b.OnDestroy();
        }
        GUIManager.ClosePanel(this);
        if (afterClosed != null)
        {
            afterClosed.ForEach(o=>o(this));
        }
    }

    public void ImmediateDeath()
    {
        FinaliseClose();
        immediateDeathInitialized = true;
    }

    public virtual void SetTopNavbar(GroupBase gb)
    {
        TopNavBar navBar = TopNavBar.Get();
        if (navBar != null)
        {
            navBar.RegisterForNavBar(NavBarNavigation);
            TopNavBar.SetPrefferedGroup(gb);
            navBar.RefreshButtons();
            clearNavbar = true;
        }
    }

    public void NavBarNavigation()
    {
        clearNavbar = false;
        ClosePanel();
    }

    public virtual bool InputHandler()
    {
        if (Status != PanelStatus.Open)
            return true;

        if (mapping != null)
        {
            ProcessMappings();
        }

        return true;
    }

    public void ClickSelectable(string name)
    {
        Selectable s = GetButton(name);

        ClickSelectable(s);
    }

    public static void ClickSelectable(Selectable sel)
    {
        if (sel != null)
        { 
            ExecuteEvents.Execute<ISubmitHandler>(sel.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
        }
    }

    public void ProcessMappings()
    {
        if (mapping == null)
            return;

        foreach (KeyValuePair<KeyCode, List<Selectable>> kvp in mapping)
        {
            if (kvp.Value != null && Input.GetKeyDown(kvp.Key))
            {
                foreach (Selectable sel in kvp.Value)
                {
                    if(!string.IsNullOrEmpty(sel.name))
                        ClickSelectable(sel.name);
                }
                return;
            }
        }
            
    }

    public void IgnoreAnimatorForOpenClose()
    {
        animator = null;
    }
}
