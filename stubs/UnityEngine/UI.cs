// Stand-in for the Unity engine's UI components: they keep their state and fire their events; nothing is drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperRight = 2,
		LowerRight = 8
	}

	public enum FontStyle
	{
		Normal = 0
	}
}

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		static Material s_DefaultMaterial;
		public Color color = Color.white;
		[SerializeField] Material m_Material;
		public bool raycastTarget = true;

		/// <summary>
		/// The engine's default UI material while none is set.
		/// </summary>
		public Material material
		{
			get
			{
				if (m_Material != null) return m_Material;
				if (s_DefaultMaterial == null)
				{
					s_DefaultMaterial = new Material(new Shader());
					s_DefaultMaterial.name = "Default UI Material";
				}
				return s_DefaultMaterial;
			}
			set { m_Material = value; }
		}

		public RectTransform rectTransform
		{
			get { return (RectTransform)transform; }
		}

		public virtual void SetNativeSize()
		{
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;

		public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
		{
			return true;
		}

		public override void SetNativeSize()
		{
			if (sprite != null) rectTransform.sizeDelta = sprite.rect.size;
		}
	}

	public class Text : Graphic
	{
		const int fontSize = 14;
		[SerializeField] string m_Text = "";
		public TextAnchor alignment;
		public FontStyle fontStyle;

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}

		/// <summary>
		/// The longest line, taking a Latin character as half the font size wide and any other as the full size.
		/// </summary>
		public float preferredWidth
		{
			get
			{
				float widest = 0;
				foreach (string line in m_Text.Split('\n'))
				{
					float width = 0;
					foreach (char c in line) width += c < 128 ? fontSize / 2f : fontSize;
					if (width > widest) widest = width;
				}
				return widest;
			}
		}
	}

	/// <summary>
	/// No pointer hovers here. The host clicks through onClick and isOn at once; the tap's press shows
	/// through the next frame (Pressed), then the object stays selected (Highlighted) until another tap.
	/// </summary>
	public class Selectable : UIBehaviour, IPointerDownHandler
	{
		protected enum SelectionState
		{
			Normal,
			Highlighted,
			Pressed,
			Disabled
		}

		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;
		int pressedThroughFrame = -1;

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		/// <summary>
		/// The object's Image when none was set, as the prefab would have had it.
		/// </summary>
		public Graphic targetGraphic
		{
			get
			{
				if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Graphic>() ?? GetComponent<Image>();
				return m_TargetGraphic;
			}
			set { m_TargetGraphic = value; }
		}

		protected SelectionState currentSelectionState
		{
			get
			{
				if (!m_Interactable) return SelectionState.Disabled;
				if (Engine.frame <= pressedThroughFrame) return SelectionState.Pressed;
				EventSystem events = EventSystem.current;
				if (events != null && events.currentSelectedGameObject == gameObject) return SelectionState.Highlighted;
				return SelectionState.Normal;
			}
		}

		/// <summary>
		/// The press selects the object and holds it down through the next frame.
		/// </summary>
		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (m_Interactable && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
			pressedThroughFrame = Engine.frame + 1;
		}
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		readonly ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		readonly ToggleEvent m_OnValueChanged = new ToggleEvent();
		[SerializeField] bool m_IsOn;

		public ToggleEvent onValueChanged
		{
			get { return m_OnValueChanged; }
		}

		/// <summary>
		/// A change fires onValueChanged.
		/// </summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				m_OnValueChanged.Invoke(value);
			}
		}
	}

	public class InputField : Selectable
	{
		public enum CharacterValidation
		{
			None,
			Integer
		}

		public class SubmitEvent : UnityEvent<string>
		{
		}

		readonly SubmitEvent m_OnEndEdit = new SubmitEvent();
		[SerializeField] string m_Text = "";
		[SerializeField] Text m_TextComponent;
		[SerializeField] Graphic m_Placeholder;
		public int characterLimit;
		public CharacterValidation characterValidation;
		public bool readOnly;

		public SubmitEvent onEndEdit
		{
			get { return m_OnEndEdit; }
		}

		/// <summary>
		/// Validated and cut to characterLimit; textComponent shows it.
		/// </summary>
		public string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (characterValidation == CharacterValidation.Integer)
				{
					StringBuilder digits = new StringBuilder();
					foreach (char c in v)
					{
						if (c >= '0' && c <= '9' || c == '-' && digits.Length == 0) digits.Append(c);
					}
					v = digits.ToString();
				}
				if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
				m_Text = v;
				textComponent.text = v;
			}
		}

		/// <summary>
		/// The child "Text" when none was set, as the prefab would have had it.
		/// </summary>
		public Text textComponent
		{
			get
			{
				if (m_TextComponent == null) m_TextComponent = transform.Find("Text").GetComponent<Text>();
				return m_TextComponent;
			}
		}

		/// <summary>
		/// The child "Placeholder" when none was set, as the prefab would have had it.
		/// </summary>
		public Graphic placeholder
		{
			get
			{
				if (m_Placeholder == null) m_Placeholder = transform.Find("Placeholder").GetComponent<Text>();
				return m_Placeholder;
			}
		}
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		readonly SliderEvent m_OnValueChanged = new SliderEvent();
		[SerializeField] float m_MinValue;
		[SerializeField] float m_MaxValue = 1;
		[SerializeField] float m_Value;

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
		}

		public float minValue
		{
			get { return m_MinValue; }
			set
			{
				m_MinValue = value;
				this.value = m_Value;
			}
		}

		public float maxValue
		{
			get { return m_MaxValue; }
			set
			{
				m_MaxValue = value;
				this.value = m_Value;
			}
		}

		/// <summary>
		/// Kept between minValue and maxValue; a change fires onValueChanged.
		/// </summary>
		public float value
		{
			get { return m_Value; }
			set
			{
				float v = value < m_MinValue ? m_MinValue : value > m_MaxValue ? m_MaxValue : value;
				if (v == m_Value) return;
				m_Value = v;
				m_OnValueChanged.Invoke(v);
			}
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public class ScrollRectEvent : UnityEvent<Vector2>
		{
		}

		readonly ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
		[SerializeField] float m_VerticalNormalizedPosition = 1;

		public ScrollRectEvent onValueChanged
		{
			get { return m_OnValueChanged; }
		}

		/// <summary>
		/// 1 is the top; a change fires onValueChanged.
		/// </summary>
		public float verticalNormalizedPosition
		{
			get { return m_VerticalNormalizedPosition; }
			set
			{
				if (value == m_VerticalNormalizedPosition) return;
				m_VerticalNormalizedPosition = value;
				m_OnValueChanged.Invoke(new Vector2(0, value));
			}
		}
	}

	/// <summary>
	/// Nothing is drawn, so nothing is hit.
	/// </summary>
	public class GraphicRaycaster : UIBehaviour
	{
		public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
		}
	}
}
