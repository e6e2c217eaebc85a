/*
 * Provides Unity UI helpers built on one base wrapper, UIItem, which holds a GameObject and its
 * RectTransform and adds helper components only when they are first needed. TabGroup, TurnTextUI,
 * XButton and the tip panels derive from it. Tips is a static entry point over a single BaseTips
 * instance. Tips.Init must run before ShowTips. BaseTips picks one of three content panels by data
 * type, reuses it while the type stays the same, and places itself beside a target rect.
 * TipsEventBehaviour and TipsUsedBehaviour drive showing and closing from pointer input and
 * per-frame input checks.
 */
namespace uihandler
{
  public class TabGroup : UIItem
  {
    /// <summary>
    /// Sentinel stored in selectIdx while no tab is chosen. GetSelectedTab indexes btns with it
    /// directly, so calling that method in this state throws.
    /// </summary>
    public const int SELECTED_NONE = -1;
    public string[] labelList;
    public System.Collections.Generic.List<TabBtn> btns;
    /// <summary>
    /// Receives the chosen index each time Select goes through, including forced re-selections.
    /// </summary>
    private System.Action<System.Int32> selectAct;
    private UnityEngine.Transform txtGroup;
    private UnityEngine.Transform baseTxt;
    private UnityEngine.Transform baseTab;
    /// <summary>
    /// The sprite and colour fields are overwritten on every pass of the constructor loop, so they
    /// end up holding the last child button's values. SetData copies the normal sprite and colour
    /// onto each button it clones.
    /// </summary>
    public UnityEngine.Sprite tabNormalSprite;
    public UnityEngine.Sprite tabSprite;
    public UnityEngine.Color tabNormalColor;
    public UnityEngine.Color tabColor;
    private UnityEngine.Transform baseAlert;
    private UnityEngine.Transform alertGroup;
    public int selectIdx;

    //
    // Constructors
    //
    public TabGroup (UnityEngine.Transform transformV, System.Action<System.Int32> selectAct, UnityEngine.Transform txtGroup = default(UnityEngine.Transform), UnityEngine.Transform alertGroup = default(UnityEngine.Transform)) : base (transformV)
    {
      this.selectIdx = SELECTED_NONE;

      // Tab i, label i and alert i are paired by child index. txtGroup, and alertGroup when given,
      // must hold at least as many children as the tab container. Their first children serve as
      // the templates that SetData clones.
      this.selectAct = selectAct;
      var childCount = base.transform.childCount;
      this.txtGroup = txtGroup;
      this.alertGroup = alertGroup;
      this.btns = (new System.Collections.Generic.List<TabBtn> ());
      // txtGroup is dereferenced here with no null check, so a TabGroup cannot be built without
      // one.
      this.baseTxt = txtGroup.GetChild (0);
      this.baseTab = this.transform.GetChild (0);
      if (alertGroup != null)
        this.baseAlert = alertGroup.GetChild (0);
      // Wraps every existing tab child in a TabBtn. Alert children are looked up only when an
      // alert container exists; otherwise the TabBtn receives null for its alert.
      for (var index = 0; index < childCount; ++index)
      {
        UnityEngine.Transform child = null;
        if (alertGroup != null)
          child = alertGroup.GetChild (index);
        var tabBtn = new TabBtn (this.transform.GetChild (index), txtGroup.GetChild (index), child);
        this.btns.Add (tabBtn);
        this.tabNormalSprite = tabBtn.normal;
        this.tabSprite = tabBtn.picker.sprite;
        this.tabNormalColor = tabBtn.normalColor;
        this.tabColor = tabBtn.colorPicker.color;
      }
    }

    //
    // Methods
    //
    public void SetData (System.String[] labels, System.Single spNumX = 0.0f, System.Single spNumY = 0.0f)
    {
      // Grows the button list to fit the labels, then shows one button per label and hides the
      // rest.
      this.labelList = labels;
      var length = labels.Length;
      var tabBtn1 = this.btns[0];
      // Creates only the missing buttons. With 3 existing children and 5 labels, clones are made
      // for indices 3 and 4 and nothing else.
      for (var count = this.btns.Count; count < length; ++count)
      {
        // Each clone is offset from its template by its index times the spacing. With spNumX =
        // 120, index 3 sits 360 to the right of the template. The Y offset is subtracted, so a
        // positive spNumY stacks tabs downward.
        var offsetX = spNumX * (float) count;
        var offsetY = spNumY * (float) count;
        var tabT = UnityEngine.Object.Instantiate<UnityEngine.Transform> (this.baseTab, this.transform, false);
        var child = UnityEngine.Object.Instantiate<UnityEngine.Transform> (this.baseTxt, this.txtGroup, false);
        UnityEngine.Transform alertT = null;
        if (this.alertGroup != null)
        {
          alertT = UnityEngine.Object.Instantiate<UnityEngine.Transform> (this.baseAlert, this.alertGroup, false);
          alertT.localPosition = new UnityEngine.Vector3 (this.baseAlert.localPosition.x + offsetX, this.baseAlert.localPosition.y - offsetY, 0.0f);
        }
        tabT.localPosition = new UnityEngine.Vector3 (this.baseTab.localPosition.x + offsetX, this.baseTab.localPosition.y - offsetY, 0.0f);
        child.localPosition = new UnityEngine.Vector3 (this.baseTxt.localPosition.x + offsetX, this.baseTxt.localPosition.y - offsetY, 0.0f);
        var tabBtn = new TabBtn (tabT, child, alertT);
        tabBtn.normal = this.tabNormalSprite;
        tabBtn.normalColor = this.tabNormalColor;
        this.btns.Add (tabBtn);
      }
      // Buttons beyond the label count are hidden, not destroyed, so a later call with more labels
      // reuses them before cloning any more.
      for (var index = 0; index < this.btns.Count; ++index)
      {
        var tabBtn = this.btns[index];
        if (labels.Length > index)
        {
          tabBtn.SetActive (true);
          // SelectTab reads back the index handed over here. That index is what routes a click on
          // this button to Select.
          tabBtn.SetData (this.labelList[index], new System.Action<TabBtn> (this.SelectTab), index);
        }
        else
          tabBtn.SetActive (false);
      }
    }

    public System.Boolean IsSelectedNone ()
    {
      return this.selectIdx == SELECTED_NONE;
    }

    /// <summary>
    /// Click callback given to every TabBtn. It passes must = false, so clicking the tab that is
    /// already selected does nothing.
    /// </summary>
    private void SelectTab (TabBtn btn)
    {
      this.Select (btn.idx, false);
    }

    /// <summary>
    /// Throws when nothing is selected, because the index is then SELECTED_NONE.
    /// </summary>
    public TabBtn GetSelectedTab ()
    {
      return this.btns[this.selectIdx];
    }

    /// <summary>
    /// Any idx is accepted. A value that matches no button, such as SELECTED_NONE, deselects every
    /// button but still passes that value to selectAct. With must = true the buttons and callback
    /// are refreshed even when idx is unchanged.
    /// </summary>
    public void Select (System.Int32 idx, System.Boolean must = false)
    {
      if (this.selectIdx == idx && !must)
        return;
      // The index is stored before the null check, so it changes even when no buttons exist.
      this.selectIdx = idx;
      if (this.btns == null)
        return;
      for (var index = this.btns.Count - 1; index >= 0; --index)
        this.btns[index].Select (index == idx);
      // selectAct is called without a null check, so the constructor must receive a callback.
      this.selectAct (idx);
    }

    /// <summary>
    /// Unlike Select, this does not notify selectAct of the change.
    /// </summary>
    public void ClearSelected ()
    {
      if (this.selectIdx == SELECTED_NONE)
        return;
      this.btns[this.selectIdx].Select (false);
      this.selectIdx = SELECTED_NONE;
    }

    /// <summary>
    /// The labels live under a separate container, so they have to be toggled alongside the tab
    /// transform.
    /// </summary>
    public override void SetActive (System.Boolean bl)
    {
      base.SetActive (bl);
      if (this.txtGroup == null)
        return;
      this.txtGroup.gameObject.SetActive (bl);
    }
  }
}
namespace uihandler
{
  /// <summary>
  /// Static access point for one shared tip window, used by any UI that needs a popup.
  /// </summary>
  public class Tips
  {
    private static uihandler.tips.BaseTips tips;

    //
    // Constructors
    //
    public Tips ()
    {
    }

    //
    // Static Methods
    //
    public static void Init ()
    {
      // Loads the tip prefab through the resource proxy and instantiates one copy for the whole
      // program. Calling Init again creates another copy and replaces the reference.
      var gameObject = managers.Proxies.res.Load ("Prefabs/other/tips/tips") as UnityEngine.GameObject;
      Tips.tips = new uihandler.tips.BaseTips (UnityEngine.Object.Instantiate<UnityEngine.GameObject> (gameObject).transform);
    }

    /// <summary>
    /// Tips.tips is used without a null check, so this throws if Init has not run. CloseItemTips,
    /// by contrast, tolerates that case.
    /// </summary>
    public static void ShowTips (System.Object data, UnityEngine.RectTransform rect)
    {
      Tips.tips.ShowData (data, rect);
    }

    public static void CloseItemTips ()
    {
      if (Tips.tips == null)
        return;
      Tips.tips.Close ();
    }
  }
}
namespace uihandler
{
  /// <summary>
  /// Rotates through a set of strings using two Text children. Every 3 seconds the visible line
  /// slides up and out while the next one slides in from below.
  /// </summary>
  public class TurnTextUI : UIItem
  {
    /// <summary>
    /// Index 0 is always the line currently shown at y = 0, and index 1 the incoming line. AniDone
    /// swaps their roles by reversing the list.
    /// </summary>
    private System.Collections.Generic.List<UnityEngine.UI.Text> txtList;
    private System.String[] data;
    private System.Int32 idx;
    private framework.utils.Delay delay;

    //
    // Constructors
    //
    public TurnTextUI (UnityEngine.Transform transformV) : base (transformV)
    {
      this.txtList = new System.Collections.Generic.List<UnityEngine.UI.Text> (2);
      this.txtList.Add (this.GetChild<UnityEngine.UI.Text> ("txt0"));
      this.txtList.Add (this.GetChild<UnityEngine.UI.Text> ("txt1"));
      // The Delay is driven by a MonoFrameObject added to this GameObject, so its timeouts depend
      // on that object being active.
      this.delay = new framework.utils.Delay (this.gameObject.AddComponent<framework.gui.MonoFrameObject> ());
      for (var index = 0; index < this.txtList.Count; ++index)
      {
        var uiText = this.txtList[index];
        uiText.text = System.String.Empty;
      }
    }

    //
    // Methods
    //
    public void ShowStr (System.String[] strings)
    {
      // Cancels the pending timeout and kills both texts' tweens so a new call restarts the cycle
      // cleanly. It then resets the visible line to y = 0 and the incoming one to y = -50.
      this.delay.ClearTimeOut ();
      for (var index = 0; index < this.txtList.Count; ++index)
        DG.Tweening.ShortcutExtensions.DOKill (this.txtList[index].GetComponent<UnityEngine.RectTransform> (), false);
      this.txtList[0].GetComponent<UnityEngine.RectTransform> ().anchoredPosition = new UnityEngine.Vector2 (0.0f, 0.0f);
      this.txtList[1].GetComponent<UnityEngine.RectTransform> ().anchoredPosition = new UnityEngine.Vector2 (0.0f, -50f);
      this.data = strings;
      this.idx = 0;
      // An empty array hides the ticker and leaves no timer running.
      this.gameObject.SetActive (strings.Length > 0);
      if (strings.Length == 0)
        return;
      this.txtList[0].text = strings[0];
      this.ShowTxt ();
    }

    private void ShowTxt ()
    {
      // Advances idx with wrap-around. With 3 strings the incoming line takes indices 1, 2, 0, 1
      // and so on. With one string idx wraps back to 0, so the same text keeps scrolling in over
      // itself.
      ++this.idx;
      if (this.idx > this.data.Length - 1)
        this.idx = 0;
      var labelTxt = this.data[this.idx];
      this.txtList[1].text = labelTxt;
      this.delay.SetTimeOut (new System.Action (this.DoAni), 3f);
    }

    /// <summary>
    /// Moves both lines over 1 second: the outgoing line from 0 to 50 and the incoming line from
    /// -50 to 0. The completion callback is attached only to the first tween because both share the
    /// same duration.
    /// </summary>
    private void DoAni ()
    {
      var tweener = DG.Tweening.ShortcutExtensions46.DOAnchorPosY (this.txtList[0].GetComponent<UnityEngine.RectTransform> (), 50f, 1f, false);
      DG.Tweening.TweenSettingsExtensions.OnComplete<DG.Tweening.Tweener> (tweener, new DG.Tweening.TweenCallback (this.AniDone));
      var component = this.txtList[1].GetComponent<UnityEngine.RectTransform> ();
      DG.Tweening.ShortcutExtensions46.DOAnchorPosY (component, 0.0f, 1f, false);
      this.txtList[1].gameObject.SetActive (true);
    }

    /// <summary>
    /// Parks the line that scrolled out back at y = -50, then swaps the list so the line now at y =
    /// 0 becomes index 0. It hides the parked line, and ShowTxt loads the next string into it and
    /// schedules the next cycle. DoAni shows that line again when it starts moving.
    /// </summary>
    private void AniDone ()
    {
      this.txtList[0].transform.GetComponent<UnityEngine.RectTransform> ().anchoredPosition = new UnityEngine.Vector2 (0.0f, -50f);
      this.txtList.Reverse ();
      this.txtList[1].gameObject.SetActive (false);
      this.ShowTxt ();
    }
  }
}
namespace uihandler
{
  /// <summary>
  /// Base wrapper for UI elements: it caches the GameObject and RectTransform and exposes lookup,
  /// activation, click and tip hooks for subclasses to override.
  /// </summary>
  public class UIItem : com.jallevia.events.EventDispatcher
  {
    public UnityEngine.GameObject gameObject;
    public UnityEngine.RectTransform rect;
    private framework.gui.MonoEventObject _mono;
    private framework.gui.UIInteractiveObject _mouse;
    protected uihandler.plugins.TipsUsedBehaviour _tipsUsedBehaviour;

    //
    // Constructors
    //
    public UIItem (UnityEngine.Transform transformV)
    {
      // A null transform leaves gameObject and rect unset. A subclass must call SetTransform
      // before using any member that touches them.
      if (transformV == null)
        return;
      this.SetTransform (transformV);
    }

    //
    // Properties
    //
    public UnityEngine.Transform transform
    {
      get
      {
        return this.gameObject.transform;
      }
    }

    /// <summary>
    /// On first access this reuses a MonoEventObject already on the GameObject and adds one only if
    /// none exists. The result is cached in _mono.
    /// </summary>
    protected framework.gui.MonoEventObject mono
    {
      get
      {
        if (this._mono == null)
          this._mono = this.gameObject.GetComponent<framework.gui.MonoEventObject> ();
        return this._mono ?? (this._mono = this.transform.gameObject.AddComponent<framework.gui.MonoEventObject> ());
      }
    }

    /// <summary>
    /// Same lazy get-or-add pattern as mono, but for the pointer interaction component.
    /// </summary>
    protected framework.gui.UIInteractiveObject mouse
    {
      get
      {
        if (this._mouse == null)
          this._mouse = this.gameObject.GetComponent<framework.gui.UIInteractiveObject> ();
        return this._mouse ?? (this._mouse = this.transform.gameObject.AddComponent<framework.gui.UIInteractiveObject> ());
      }
    }

    //
    // Methods
    //
    public virtual void UseClick ()
    {
      // Assigning, not adding, the delegate replaces any earlier onClick handler on that
      // component. Subclasses respond by overriding OnClickHandler.
      this.mouse.onClick = new System.Action (this.OnClickHandler);
    }

    //
    // Tips
    public virtual void UseTips ()
    {
      // Reuses an existing TipsUsedBehaviour or adds one, then points its callbacks at the virtual
      // ShowTips and CloseTips. Repeated calls only reassign the same delegates.
      if (this._tipsUsedBehaviour == null)
        this._tipsUsedBehaviour = this.gameObject.GetComponent<uihandler.plugins.TipsUsedBehaviour> ();
      if (this._tipsUsedBehaviour == null)
        this._tipsUsedBehaviour = this.gameObject.AddComponent<uihandler.plugins.TipsUsedBehaviour> ();
      this._tipsUsedBehaviour.ShowTips = new System.Action (this.ShowTips);
      this._tipsUsedBehaviour.CloseTips = new System.Action (this.CloseTips);
    }

    protected virtual void OnClickHandler ()
    {
    }

    protected virtual void ShowTips ()
    {
    }

    protected virtual void CloseTips ()
    {
    }

    protected void SetTransform (UnityEngine.Transform transformV)
    {
      // rect ends up null when the transform is not a RectTransform.
      this.gameObject = transformV.gameObject;
      this.rect = transformV.GetComponent<UnityEngine.RectTransform> ();
    }

    protected void print (System.Object obj)
    {
      UnityEngine.Debug.Log (obj.ToString ());
    }

    public T GetChild<T> (System.String childName)
    {
      // childName may be a slash-separated path such as "icon/icon". Transform.Find returns null
      // for a missing path, so a missing child throws here rather than returning null.
      return this.transform.Find (childName).GetComponent<T> ();
    }

    public UnityEngine.Transform Find (System.String childName)
    {
      return this.transform.Find (childName);
    }

    public virtual void SetActive (System.Boolean bl)
    {
      this.gameObject.SetActive (bl);
    }
  }
}
namespace uihandler.plugins
{
  /// <summary>
  /// Forwards pointer events on its GameObject to the ShowTips and CloseTips delegates that
  /// UIItem.UseTips assigns.
  /// </summary>
  public class TipsUsedBehaviour : UnityEngine.MonoBehaviour, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerEnterHandler, UnityEngine.EventSystems.IPointerExitHandler, UnityEngine.EventSystems.IEventSystemHandler
  {
    public System.Action ShowTips;
    public System.Action CloseTips;

    //
    // Methods
    //
    public void OnPointerEnter (UnityEngine.EventSystems.PointerEventData eventData)
    {
      // Only pointer entries still eligible for a click schedule the tip. Showing is deferred
      // through Core.CallLater rather than run at once.
      if (!eventData.eligibleForClick)
        return;
      framework.Core.CallLater (this.ShowTips);
    }

    public void OnPointerExit (UnityEngine.EventSystems.PointerEventData eventData)
    {
      if (this.CloseTips != null)
        this.CloseTips ();
    }

    private void Update ()
    {
      // Input.anyKey also counts held mouse buttons and touches. The tip therefore closes on the
      // first frame nothing is held, so a tip opened on pointer-down lasts only while the press
      // continues.
      if (UnityEngine.Input.anyKey || this.CloseTips == null)
        return;
      this.CloseTips ();
    }

    public void OnPointerDown (UnityEngine.EventSystems.PointerEventData eventData)
    {
      if (this.ShowTips == null)
        return;
      framework.Core.CallLater (this.ShowTips);
    }
  }
}
namespace uihandler
{
  /// <summary>
  /// Wraps a Unity Button and its label. It plays a sound and calls a replaceable handler on click.
  /// </summary>
  public class XButton : UIItem
  {
    public System.Object data;
    private UnityEngine.UI.Button button;
    private UnityEngine.UI.Text txt;
    private System.Action clickHandler;

    //
    // Constructors
    //
    public XButton (UnityEngine.Transform transformV, System.String label = null, System.Action action = null, UnityEngine.Transform txtT = default(UnityEngine.Transform)) : base (transformV)
    {
      this.clickHandler = action;
      // The transform must carry a Button component.
      this.button = transformV.GetComponent<UnityEngine.UI.Button> ();
      if (txtT == null)
      {
        // Without an explicit label transform, the label is looked up as a child named "txt", then
        // "Text". One of the two must exist, or the next line throws.
        var transform = this.button.transform.FindChild ("txt") ?? this.button.transform.FindChild ("Text");
        this.txt = transform.GetComponent<UnityEngine.UI.Text> ();
      }
      else
        this.txt = txtT.GetComponent<UnityEngine.UI.Text> ();
      // The listener is registered once here. SetAction later swaps only the handler field, so no
      // duplicate listeners build up.
      this.button.onClick.AddListener (new UnityEngine.Events.UnityAction (this.OnClick));
      if (label == null)
        return;
      this.SetLabel (label);
    }

    //
    // Methods
    //
    protected virtual void OnClick ()
    {
      // With no handler set, a click is ignored entirely, including the sound.
      if (this.clickHandler == null)
        return;
      managers.Proxies.sound.ShowSound ("点击按钮（界面内）");
      this.clickHandler ();
    }

    public void SetLabel (System.String label)
    {
      this.txt.text = label;
    }

    public void SetAction (System.Action action)
    {
      this.clickHandler = action;
    }

    /// <summary>
    /// true disables the button and grays its Image; false re-enables it and removes the gray.
    /// </summary>
    public void SetDisabel (System.Boolean bl)
    {
      this.button.interactable = !bl;
      framework.utils.Style.SetGray (this.button.GetComponent<UnityEngine.UI.Image> (), bl);
    }

    /// <summary>
    /// The label may be a transform passed in from elsewhere via txtT, so it is toggled explicitly
    /// along with the button.
    /// </summary>
    public override void SetActive (System.Boolean bl)
    {
      base.SetActive (bl);
      this.txt.gameObject.SetActive (bl);
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// Base for the panels inside the tip window. Subclasses fill nameStr, resid and quality in
  /// ShowContent, and BaseTips reads them right after that call. type lets BaseTips decide whether
  /// the current panel can be reused.
  /// </summary>
  public class BaseContent : UIItem
  {
    //
    // Fields
    //
    public BaseTips.TipsContentType type;
    public System.String nameStr;
    public System.String resid;
    public System.Int32 quality;

    //
    // Constructors
    //
    public BaseContent (UnityEngine.Transform transformV, BaseTips.TipsContentType type) : base (transformV)
    {
      this.type = type;
    }

    //
    // Methods
    //
    public virtual void ShowContent (System.Object obj)
    {
    }

    /// <summary>
    /// The title goes into mc's own Text and the value into its child "txt". A null title keeps the
    /// existing title text, and the row is always made visible.
    /// </summary>
    protected void ShowElementTxt (UnityEngine.Transform mc, System.String title, System.String content)
    {
      if (title != null)
        mc.GetComponent<UnityEngine.UI.Text> ().text = title;
      mc.Find ("txt").GetComponent<UnityEngine.UI.Text> ().text = content;
      mc.gameObject.SetActive (true);
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// The single tip window. It swaps in a content panel for the given data, shows the icon with its
  /// quality frame, and positions itself next to the element that triggered it.
  /// </summary>
  public class BaseTips : UIItem
  {
    private readonly UnityEngine.UI.Image icon;
    private readonly UnityEngine.UI.Image iconParent;
    protected readonly UnityEngine.UI.Text nameTxt;
    private UnityEngine.RectTransform tragetRect;
    private System.String currResid;
    private BaseContent content;
    private System.Int32 currQ;

    //
    // Constructors
    //
    public BaseTips (UnityEngine.Transform transformV) : base (transformV)
    {
      // Reparents the window under the animation canvas so it draws above other UI. It then adds a
      // TipsEventBehaviour whose callbacks reposition the window after layout and close it when
      // input is released.
      this.transform.SetParent (framework.Core.aniCanvas.gameObject.transform);
      var moduleGuideLayerCollider = this.gameObject.AddComponent<uihandler.tips.TipsEventBehaviour> ();
      moduleGuideLayerCollider.OnLayoutDone = new System.Action (this.OnLayoutDone);
      moduleGuideLayerCollider.CloseFunc = new System.Action (this.Close);
      this.iconParent = this.GetChild<UnityEngine.UI.Image> ("icon");
      this.icon = this.GetChild<UnityEngine.UI.Image> ("icon/icon");
      this.iconParent.gameObject.SetActive (false);
      this.nameTxt = this.GetChild<UnityEngine.UI.Text> ("icon/nameTxt");
      this.rect.localScale = new UnityEngine.Vector3 (1f, 1f, 1f);
      // Starts hidden. ShowData activates the window.
      this.SetActive (false);
    }

    //
    // Methods
    //
    public virtual void ShowData (System.Object data, UnityEngine.RectTransform tragetRect)
    {
      // The order matters: content must exist before activation, and positioning comes last
      // because SetPos reads the window's size. OnLayoutDone repositions again once layout has
      // settled a few frames later.
      this.tragetRect = tragetRect;
      this.ShowContent (data);
      this.SetActive (true);
      this.Refresh ();
    }

    private void ShowContent (System.Object data)
    {
      // Goods and UpdateItem share the item panel. Any other object, including null, falls through
      // to the text panel, which renders data.ToString() and hides the icon.
      if (data is protobufdata.Param.Goods || data is messages.down.UpdateItem)
      {
        this.UpdateContent (BaseTips.TipsContentType.itemAndGoods, "Prefabs/other/tips/contentItem");
        this.content.ShowContent (data);
        this.ShowQulity (this.content.quality);
        this.ShowRes (this.content.resid);
      }
      else if (data is protobufdata.Param.Kungfu)
      {
        this.UpdateContent (BaseTips.TipsContentType.kungfu, "Prefabs/other/tips/contentKungfu");
        this.content.ShowContent (data);
        this.ShowQulity (this.content.quality);
        this.ShowRes (this.content.resid);
      }
      else
      {
        this.UpdateContent (BaseTips.TipsContentType.text, "Prefabs/other/tips/contentText");
        this.content.ShowContent (data);
        this.ShowRes (null);
      }
      this.nameTxt.text = this.content.nameStr;
    }

    private void UpdateContent (BaseTips.TipsContentType type, System.String res)
    {
      // A panel of the same type is kept and refilled. Switching types destroys the old panel and
      // loads and instantiates the new prefab under the window.
      if (this.content != null && this.content.type == type)
        return;
      if (this.content != null)
        UnityEngine.Object.Destroy (this.content.gameObject);
      var gameObject = managers.Proxies.res.Load (res) as UnityEngine.GameObject;
      var transform = UnityEngine.Object.Instantiate<UnityEngine.GameObject> (gameObject, this.transform).transform;
      if (type == BaseTips.TipsContentType.itemAndGoods)
        this.content = new ItemContent (transform);
      else if (type == BaseTips.TipsContentType.kungfu)
        this.content = new KungfuContent (transform);
      else if (type == BaseTips.TipsContentType.text)
        this.content = new TextContent (transform, type);
      this.content.rect.localPosition = new UnityEngine.Vector3 (0.0f, 0.0f, 0.0f);
      this.content.rect.localScale = new UnityEngine.Vector3 (1f, 1f, 1f);
    }

    private void ShowRes (System.String resid)
    {
      // Skips work when resid is unchanged. A null or empty resid hides the icon frame. Otherwise
      // the frame is shown and the icon gets an instantiated copy of the resource sprite.
      if (this.currResid == resid)
        return;
      if (System.String.IsNullOrEmpty (resid))
        this.iconParent.gameObject.SetActive (false);
      else
      {
        this.iconParent.gameObject.SetActive (true);
        this.icon.sprite = UnityEngine.Object.Instantiate<UnityEngine.Sprite> (managers.Proxies.res.GetRes (resid));
      }
      this.currResid = resid;
    }

    //
    // Quality
    public void ShowQulity (System.Int32 q)
    {
      this.currQ = q;
      System.String str;
      // Quality 0 uses a fixed frame sprite name; any other value asks ResidData for one. The
      // sprite is reloaded only when its name differs from the one already shown.
      if (this.currQ == 0)
        str = "图标品质框_7";
      else
        str = managers.data.ResidData.GetIconQ (this.currQ);
      if (this.iconParent.sprite == null || this.iconParent.sprite.name != str)
        this.iconParent.sprite = managers.Proxies.res.LoadSprite ("UI/图标品质框", str);
    }

    private void OnLayoutDone ()
    {
      this.Refresh ();
    }

    protected void Refresh ()
    {
      if (this.tragetRect == null)
        return;
      this.SetPos (this.tragetRect);
    }

    /// <summary>
    /// Places the window beside targetRect on whichever horizontal side has more room, then clamps
    /// it vertically.
    /// </summary>
    private void SetPos (UnityEngine.RectTransform targetRect)
    {
      // The horizontal gap is the distance from the target's pivot to its edge plus a 20-unit
      // margin. A 100-wide target with pivot 0.5 gives 70.
      var gapX = targetRect.pivot.x * targetRect.sizeDelta.x + 20f;
      var targetPivotY = targetRect.pivot.y * targetRect.sizeDelta.y;
      // The target's world offset from its root is multiplied by 100 to give local units. The z
      // value is copied from the window's current local z, so repositioning keeps the depth that
      // TipsEventBehaviour uses to show or hide it.
      var worldPos = new UnityEngine.Vector3 ((targetRect.transform.position.x - targetRect.parent.root.transform.position.x) * 100f, (targetRect.transform.position.y - targetRect.parent.root.transform.position.y) * 100f, this.transform.localPosition.z);
      var tipPivotX = this.rect.pivot.x * this.rect.sizeDelta.x;
      var tipPivotY = this.rect.pivot.y * this.rect.sizeDelta.y;
      var screenPoint = framework.Core.uiCamera.WorldToScreenPoint (targetRect.transform.position);
      var pixelHeight = framework.Core.uiCamera.pixelHeight;
      var pixelWidth = framework.Core.uiCamera.pixelWidth;
      // A target in the left half of the camera view gets the tip to its right; otherwise the tip
      // goes to its left.
      if (screenPoint.x < pixelWidth / 2f)
        worldPos.x += gapX + tipPivotX;
      else
        worldPos.x -= gapX + tipPivotX;
      // If the raised tip still fits under the screen height, it is shifted by tipPivotY -
      // targetPivotY. Otherwise it is shifted by targetPivotY.
      if (screenPoint.y + tipPivotY - targetPivotY < pixelHeight)
        worldPos.y += tipPivotY - targetPivotY;
      else
        worldPos.y += targetPivotY;
      this.rect.localPosition = worldPos;
      worldPos = (UnityEngine.Vector3) this.rect.anchoredPosition;
      // Pushes the tip up when it would run past the screen. With tipPivotY = 200, an anchored y
      // of -900 and pixelHeight 1080, 200 + 900 exceeds 1080, so y rises by 20 to -880.
      if (tipPivotY - worldPos.y <= pixelHeight)
        return;
      worldPos.y += tipPivotY - worldPos.y - pixelHeight;
      this.rect.anchoredPosition = (UnityEngine.Vector2) worldPos;
    }

    /// <summary>
    /// Only hides the window. Disabling it lets TipsEventBehaviour.OnDisable reset its frame
    /// counter and depth.
    /// </summary>
    public void Close ()
    {
      this.SetActive (false);
    }

    //
    // Nested Types
    //
    public enum TipsContentType
    {
      itemAndGoods = 0,
      kungfu = itemAndGoods + 1,
      text = kungfu + 1,
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// Item panel. It shows a short form for Goods and detailed rows for UpdateItem.
  /// </summary>
  public class ItemContent : BaseContent
  {
    private readonly UnityEngine.UI.Text introTxt;
    private readonly UnityEngine.Transform typeTxt;
    private readonly UnityEngine.Transform requireTxt;
    private readonly UnityEngine.Transform equipTxt;
    private readonly UnityEngine.Transform recoveryTxt;

    //
    // Constructors
    //
    public ItemContent (UnityEngine.Transform transformV) : base (transformV, BaseTips.TipsContentType.itemAndGoods)
    {
      this.introTxt = this.GetChild<UnityEngine.UI.Text> ("introTxt");
      this.typeTxt = this.Find ("typeTxt");
      this.requireTxt = this.Find ("requireTxt");
      this.equipTxt = this.Find ("equipTxt");
      this.recoveryTxt = this.Find ("recoveryTxt");
    }

    //
    // Methods
    //
    public override void ShowContent (System.Object data)
    {
      // Goods fill only the name, icon, quality and intro. Every detail row is hidden because the
      // panel may still show rows from an earlier UpdateItem.
      if (data is protobufdata.Param.Goods)
      {
        var goods = data as protobufdata.Param.Goods;
        this.quality = goods.quality;
        this.nameStr = uihandler.DisStyle.GetQualityName (goods.name, goods.quality);
        this.resid = goods.resid;
        this.introTxt.text = goods.intro;
        this.typeTxt.gameObject.SetActive (false);
        this.requireTxt.gameObject.SetActive (false);
        this.equipTxt.gameObject.SetActive (false);
        this.recoveryTxt.gameObject.SetActive (false);
      }
      else
      {
        // Any other type returns without touching the previous field values.
        if (!(data is messages.down.UpdateItem))
          return;
        var updateItem = data as messages.down.UpdateItem;
        this.resid = updateItem.data.resid;
        this.quality = updateItem.data.quality;
        this.nameStr = framework.utils.ProtobufUtils.GetName (updateItem, true);
        this.requireTxt.gameObject.SetActive (true);
        // The level row appears only when require_level is above zero. A value of 10 is formatted
        // into the localized level string.
        if (updateItem.data.require_level > 0)
          this.ShowElementTxt (this.requireTxt, framwork.cc.C.c ("使用等级"), string.Format (framwork.cc.C.c ("{0}级"), (object) updateItem.data.require_level));
        else
          this.requireTxt.gameObject.SetActive (false);
        this.ShowElementTxt (this.typeTxt, framwork.cc.C.c ("类型"), managers.constant.ItemType.GetTypeName (updateItem.data.type));
        this.introTxt.text = updateItem.data.intro;
        this.ShowElementTxt (this.recoveryTxt, framwork.cc.C.c ("回收价"), string.Format (framwork.cc.C.c ("{0}银币"), (object) framework.utils.ProtobufUtils.GetPrice (updateItem)));
        // Hidden first so an earlier equipment display does not linger on this reused panel. It is
        // shown again below only for equipment types.
        this.equipTxt.gameObject.SetActive (false);
        if (!managers.constant.ItemType.IsEquip (updateItem.data.type))
          return;
        this.ShowElementTxt (this.equipTxt, framwork.cc.C.c ("装备效果"), uihandler.DisStyle.GetEquipIntro (updateItem));
      }
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// Kungfu panel. Besides the current skill, it shows the next level's skill with its own icon,
  /// quality frame and learning requirements.
  /// </summary>
  public class KungfuContent : BaseContent
  {
    private readonly UnityEngine.UI.Text introTxt;
    private readonly UnityEngine.UI.Text introTxt2;
    private readonly UnityEngine.UI.Text title;
    private readonly UnityEngine.UI.Image icon;
    protected readonly UnityEngine.UI.Text nameTxt;
    private readonly UnityEngine.UI.Text requireTitle;
    private readonly UnityEngine.Transform r1;
    private readonly UnityEngine.Transform r2;
    private readonly UnityEngine.Transform r3;
    private System.String currResid;
    private UnityEngine.UI.Image iconParent;
    private System.Int32 currQ;

    //
    // Constructors
    //
    public KungfuContent (UnityEngine.Transform transformV) : base (transformV, BaseTips.TipsContentType.kungfu)
    {
      this.introTxt = this.GetChild<UnityEngine.UI.Text> ("introTxt");
      this.introTxt2 = this.GetChild<UnityEngine.UI.Text> ("introTxt2");
      this.title = this.GetChild<UnityEngine.UI.Text> ("title");
      this.iconParent = this.GetChild<UnityEngine.UI.Image> ("icon");
      this.icon = this.GetChild<UnityEngine.UI.Image> ("icon/icon");
      this.nameTxt = this.GetChild<UnityEngine.UI.Text> ("icon/nameTxt");
      this.requireTitle = this.GetChild<UnityEngine.UI.Text> ("requireTitle");
      this.requireTitle.text = framwork.cc.C.c ("学习要求");
      this.r1 = this.Find ("r1");
      this.r2 = this.Find ("r2");
      this.r3 = this.Find ("r3");
    }

    //
    // Methods
    //
    public override void ShowContent (System.Object data)
    {
      // BaseTips sends only Kungfu data here. Any other type would make protobufKungfu null and
      // throw on the next line.
      var protobufKungfu = data as protobufdata.Param.Kungfu;
      this.nameStr = uihandler.DisStyle.GetQualityName (protobufKungfu.name, protobufKungfu.quality);
      this.resid = protobufKungfu.resid;
      this.quality = protobufKungfu.quality;
      this.introTxt.text = protobufKungfu.intro;
      // A next_id of 0 marks the last level. The title switches, and every next-level element is
      // hidden before returning.
      var hasNext = protobufKungfu.next_id != 0;
      this.title.text = hasNext ? framwork.cc.C.c ("下一等级") : framwork.cc.C.c ("最大等级");
      this.iconParent.gameObject.SetActive (hasNext);
      this.introTxt2.gameObject.SetActive (hasNext);
      this.requireTitle.gameObject.SetActive (hasNext);
      this.r1.gameObject.SetActive (hasNext);
      this.r2.gameObject.SetActive (hasNext);
      this.r3.gameObject.SetActive (hasNext);
      if (!hasNext)
        return;
      // The next level's skill drives this panel's own icon and frame. BaseTips separately shows
      // the current skill's resid and quality.
      var skill = managers.data.SkillData.GetSkill (protobufKungfu.next_id);
      this.ShowRes (skill.resid);
      this.ShowQulity (skill.quality);
      this.nameTxt.text = uihandler.DisStyle.GetQualityName (skill.name, skill.quality);
      this.introTxt2.text = skill.intro;
      // Only the first entry of book is shown, so a skill with a next level needs at least one
      // book entry.
      var item = managers.data.ItemData.GetItem (protobufKungfu.book[0].itemsn);
      var count = protobufKungfu.book[0].count;
      this.ShowElementTxt (this.r1, "·" + framwork.cc.C.c ("船长等级"), skill.level.ToString ());
      this.ShowElementTxt (this.r2, "·" + framwork.cc.C.c ("技能书"), uihandler.DisStyle.GetQualityName (item.name, item.quality) + "×" + count);
      this.ShowElementTxt (this.r3, "·" + framwork.cc.C.c ("学习费用"), string.Format (framwork.cc.C.c ("{0}银币"), (object) uihandler.DisStyle.GetSimpleNum (protobufKungfu.fee)));
    }

    private void ShowRes (System.String resid)
    {
      // Caches the last resid so the same sprite is not instantiated again.
      if (this.currResid == resid)
        return;
      this.currResid = resid;
      this.icon.sprite = UnityEngine.Object.Instantiate<UnityEngine.Sprite> (managers.Proxies.res.GetRes (resid));
    }

    //
    // Quality
    public void ShowQulity (System.Int32 q)
    {
      // Same frame selection as BaseTips.ShowQulity, applied to this panel's own icon frame.
      this.currQ = q;
      System.String str;
      if (this.currQ == 0)
        str = "图标品质框_7";
      else
        str = managers.data.ResidData.GetIconQ (this.currQ);
      if (this.iconParent.sprite == null || this.iconParent.sprite.name != str)
        this.iconParent.sprite = managers.Proxies.res.LoadSprite ("UI/图标品质框", str);
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// Fallback panel that shows any object as plain text. The Text component sits on the panel's
  /// root.
  /// </summary>
  public class TextContent : BaseContent
  {
    private readonly UnityEngine.UI.Text txt;

    //
    // Constructors
    //
    public TextContent (UnityEngine.Transform transformV, BaseTips.TipsContentType type) : base (transformV, type)
    {
      this.txt = transformV.GetComponent<UnityEngine.UI.Text> ();
    }

    //
    // Methods
    //
    public override void ShowContent (System.Object data)
    {
      // Null data reaches here through the fallback branch of BaseTips and throws.
      this.txt.text = data.ToString ();
    }
  }
}
namespace uihandler.tips
{
  /// <summary>
  /// Runs on the tip window itself. It closes the tip when input is released, and it delays showing
  /// until layout has settled for a few frames.
  /// </summary>
  public class TipsEventBehaviour : framework.gui.MonoFrameObject
  {
    public System.Action OnLayoutDone;
    public System.Action CloseFunc;
    public System.Boolean isVisible;
    private System.Int32 changedIdx;

    //
    // Methods
    //
    private void Update ()
    {
      // Closes as soon as no key, mouse button or touch is held, mirroring TipsUsedBehaviour.
      if (!UnityEngine.Input.anyKey && this.CloseFunc != null)
        this.CloseFunc ();
      // changedIdx counts down once per frame from the reset in OnDisable. At -4 the window is
      // repositioned if still hidden, and at -5 it becomes visible. After that it keeps decreasing
      // without further effect.
      --this.changedIdx;
      if (this.changedIdx == -4 && !this.isVisible)
        this.OnLayoutDone ();
      if (this.changedIdx != -5)
        return;
      this.SetVisible (true, false);
    }

    private void OnDisable ()
    {
      // Each disable restarts the five-frame sequence and moves the window to its hidden depth.
      this.changedIdx = 0;
      this.SetVisible (false, false);
    }

    public void SetVisible (System.Boolean bl, System.Boolean isMust = false)
    {
      // Visibility is expressed by z depth rather than activation: 1 when shown, -10 when hidden.
      // A call is ignored when the state is unchanged, unless isMust is true.
      if (this.isVisible == bl && !isMust)
        return;
      this.isVisible = bl;
      if (bl)
        this.transform.localPosition = new UnityEngine.Vector3 (this.transform.localPosition.x, this.transform.localPosition.y, 1f);
      else
        this.transform.localPosition = new UnityEngine.Vector3 (this.transform.localPosition.x, this.transform.localPosition.y, -10f);
    }
  }
}
namespace uihandler.vo
{
  /// <summary>
  /// Plain data holder for a set of award amounts, items and the icons built for them.
  /// </summary>
  public class AwardIconVo
  {
    public System.Int64 honor;
    public System.Int64 money;
    public System.Int64 feiqian;
    public System.Int64 tongbao;
    public System.Int64 shelly;
    public System.Int32 fbnum;
    public System.Int32 snum;
    public System.Collections.Generic.List<messages.down.UpdateItem> items;
    public System.Collections.Generic.List<Icon> iconList;

    //
    // Constructors
    //
    public AwardIconVo ()
    {
    }

    //
    // Properties
    //
    public System.Int64 fqAndTb
    {
      get
      {
        // Combined total of the two currencies; for example, 30 tongbao and 20 feiqian give 50.
        return this.tongbao + this.feiqian;
      }
    }
  }
}
